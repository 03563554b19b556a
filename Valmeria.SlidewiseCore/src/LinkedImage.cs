namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a specific external image.
	/// </summary>
	public class LinkedImage : LinkedMediaObject
	{
		/// <summary>
		/// The id is the external reference of the image.
		/// </summary>
		internal LinkedImage(string id) : base(id)
		{
		}
	}
}
