/*
 * Records an embedded picture's content type and byte size. Its width, height and bit depth stay
 * at zero until SetProperties is called, and HasProperties shows whether that has happened.
 * IsBroken is set separately through SetBroken.
 */
namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes an image (picture) contained within a document.
	/// </summary>
	public class Image : MediaObject
	{
		internal Image(string id, long size, string contentType) : base(contentType, id, size)
		{
		}

		public override bool BlocksReplaceImage
		{
			get { return true; }
		}

		public bool HasProperties { get; private set; }

		public bool IsBroken { get; private set; }

		public int Width { get; private set; }

		public int Height { get; private set; }

		public int BitsPerPixel { get; private set; }

		internal void SetBroken()
		{
			IsBroken = true;
		}

		internal void SetProperties(int width, int height, int bitsPerPixel)
		{
			HasProperties = true;
			Width = width;
			Height = height;
			BitsPerPixel = bitsPerPixel;
		}
	}
}
