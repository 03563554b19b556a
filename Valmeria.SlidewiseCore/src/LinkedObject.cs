namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a specific linked MsoObject, which may be an external OLE object or an ActiveX
	/// control.
	/// </summary>
	public class LinkedObject : LinkedMediaObject
	{
		/// <summary>
		/// The initializer default is overwritten by the constructor, even with null.
		/// </summary>
		public string ProgId { get; } = "*Unknown*";

		internal LinkedObject(string id, string progId) : base(id)
		{
			this.ProgId = progId;
		}
	}
}
