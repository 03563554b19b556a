using System.IO;
using SixLabors.ImageSharp;

namespace Valmeria.SharedCore
{
    public static class IdentifyImage
    {
        public class Result
        {
            public bool IsBroken { get; internal set; }

            public int Width { get; internal set; }

            public int Height { get; internal set; }

            public int BitsPerPixel { get; internal set; }
        }

        /// <summary>
        /// Reads the size and bit depth from the image header, then decodes the content. Returns
        /// null for a format that is not recognised (e.g. EMF, WMF, SVG), and a broken result for
        /// a recognised format whose content can't be read.
        /// </summary>
        public static Result Identify(Stream stream)
        {
            try
            {
                long start = stream.Position;
                var info = Image.Identify(stream);
                if (info != null)
                {
                    stream.Position = start;
                    Image.Load(stream).Dispose();
                }
                return info == null ? null : new Result { Width = info.Width, Height = info.Height, BitsPerPixel = info.PixelType.BitsPerPixel };
            }
            catch (UnknownImageFormatException)
            {
                return null;
            }
            catch (ImageFormatException)
            {
                return new Result { IsBroken = true };
            }
        }
    }
}
