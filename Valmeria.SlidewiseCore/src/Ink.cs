namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes an ink-annotated image.
	/// </summary>
	public class Ink : MediaObject
	{
		/// <summary>
		/// Ink is treated like an image part and blocks image replacement.
		/// </summary>
		internal Ink(string id, long size, string contentType) : base(contentType, id, size)
		{
		}

		public override bool BlocksReplaceImage
		{
			get { return true; }
		}
	}
}
