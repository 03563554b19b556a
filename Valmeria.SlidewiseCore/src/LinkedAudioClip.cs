namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes a specific external audio clip.
	/// </summary>
	public class LinkedAudioClip : LinkedMediaObject
	{
		/// <summary>
		/// The id is the external reference of the clip.
		/// </summary>
		internal LinkedAudioClip(string id) : base(id)
		{
		}
	}
}
