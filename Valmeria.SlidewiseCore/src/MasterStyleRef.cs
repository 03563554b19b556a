/*
 * Its unique name is the parent's plus "/masterStyle", such as "notesMaster1/masterStyle".
 */
namespace Valmeria.SlidewiseCore
{
	public class MasterStyleRef : MediaRef
	{
		internal MasterStyleRef(MediaRefContainerRef parent)
			: base(ObjectRefType.MasterStyle, parent.UniqueName + "/masterStyle", parent)
		{
		}
	}
}
