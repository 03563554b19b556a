namespace Valmeria.SlidewiseCore
{
	public class MasterRef : MediaRefContainerRef
	{
		/// <summary>
		/// The unique name joins prefix and number, for example "slideMaster" and 2 give
		/// "slideMaster2".
		/// </summary>
		internal MasterRef(ObjectRefType refType, string uniqueNamePrefix, int masterNumber, string themeName)
			: base(refType, string.Format("{0}{1}", uniqueNamePrefix, masterNumber))
		{
			this.MasterNumber = masterNumber;
			this.Name = themeName;
		}

		/// <summary>
		/// Gets the number of the master file in the file.
		/// </summary>
		public int MasterNumber { get; }

		/// <summary>
		/// Gets the name of the theme associated with the master.
		/// </summary>
		public string Name { get; }
	}
}
