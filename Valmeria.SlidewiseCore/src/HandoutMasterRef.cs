/*
 * Builds a master reference whose unique name is "handoutMaster" plus its number, such as
 * "handoutMaster2".
 */
namespace Valmeria.SlidewiseCore
{
	public class HandoutMasterRef : MasterRef
	{
		internal HandoutMasterRef(int handoutMasterNumber, string name)
			: base(ObjectRefType.HandoutMaster, "handoutMaster", handoutMasterNumber, name)
		{
		}
	}
}
