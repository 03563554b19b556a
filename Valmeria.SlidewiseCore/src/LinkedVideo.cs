namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a specific external video.
	/// </summary>
	public class LinkedVideo : LinkedMediaObject
	{
		/// <summary>
		/// The id is the external reference of the video.
		/// </summary>
		internal LinkedVideo(string id) : base(id)
		{
		}
	}
}
