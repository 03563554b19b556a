using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Metadata;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using SixLabors.ImageSharp.Formats.Png;


namespace PowerPointAddIn
{
    /// <summary>
    /// This is a static class which extends Microsoft.Office.Interop.PowerPoint.Slide
    /// It takes the output of the original Slide.Export() function and writes it out again in the requested format, optionally with a specific DPI
    /// </summary>
    static class PowerPointSlideExportExtensionMethod
    {
        /// <summary>
        /// Render the slide to a specific image file, overriding the metadata dpi
        /// </summary>
        /// <param name="fileName">filename to export to; it should not exist</param>
        /// <param name="format">format to export to; JPEG or PNG</param>
        /// <param name="width">width of output image in pixels</param>
        /// <param name="height">height of output image in pixels</param>
        /// <param name="dpi">target dots per inch setting for the image after processing; optional without a resample</param>
        public static void ExportEx(this PowerPoint.Slide ppSlide, string fileName, SlideImageExportFormat format, int width, int height, double? dpi = null)
        {
            // Use a temp file for processing
            string temp = null;

            try
            {
                // Load the output into an image; we'll change the DPI here
                temp = Path.GetTempFileName();
                // PowerPoint always renders to PNG first so the pixels are lossless before
                // re-encoding to the requested format.
                ppSlide.Export(temp, "png", width, height);
                using (Image current = Image.Load(temp, new PngDecoder()))
                {
                    // Modify the image DPI
                    if (dpi is double targetDpi)
                    {
                        // Set it to a specific DPI; do not resample
                        current.Metadata.ResolutionUnits = PixelResolutionUnit.PixelsPerInch;
                        // Only metadata changes; the pixel dimensions stay at width by height.
                        // With a dpi of 96, a 1920-pixel width prints 20 inches wide.
                        current.Metadata.HorizontalResolution = targetDpi;
                        current.Metadata.VerticalResolution = targetDpi;
                    }

                    // Create an encoder specific to the format required
                    SixLabors.ImageSharp.Formats.IImageEncoder encoder = null;
                    // Any other format value leaves encoder null when it is passed to Save.
                    switch (format)
                    {
                        case SlideImageExportFormat.Jpeg:
                            // Quality 90 with 4:2:0 chroma subsampling halves colour resolution in
                            // both directions.
                            encoder = new JpegEncoder
                            {
                                ColorType = JpegColorType.YCbCrRatio420,
                                Quality = 90
                            };
                            break;

                        case SlideImageExportFormat.Png:
                            encoder = new PngEncoder
                            {
                                ChunkFilter = PngChunkFilter.None,
                                CompressionLevel = PngCompressionLevel.Level5,
                                FilterMethod = PngFilterMethod.Adaptive,
                                IgnoreMetadata = false
                            };
                            break;
                    }

                    // Write out the image file
                    current.Save(fileName, encoder);
                }
            }
            finally
            {
                // Clean up the temporary file
                if (!string.IsNullOrEmpty(temp) && File.Exists(temp))
                {
                    // The temp file is removed even when export or encoding throws;
                    // Path.GetTempFileName creates it, so it exists after that call.
                    File.Delete(temp);
                }
            }
        }
    }
}
