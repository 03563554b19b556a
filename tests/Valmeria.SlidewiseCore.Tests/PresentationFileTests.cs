using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Valmeria.SharedCore;
using Xunit;

namespace Valmeria.SlidewiseCore.Tests
{
    public class PresentationFileTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pptx");

        public void Dispose() => File.Delete(path);

        [Fact]
        public void Analyse_FindsSlidesHiddenSlidePictureAndFont()
        {
            TestPresentation.Write(path);

            var pf = PresentationFile.Analyse(path, new FileOpener(), new[] { "Arial" });

            Assert.Equal(2, pf.Slides.Count);
            Assert.Equal(2, Assert.Single(pf.HiddenSlides).SlideIndex);
            var image = Assert.Single(pf.Images);
            Assert.Equal((4, 3, 32), (image.Width, image.Height, image.BitsPerPixel));
            Assert.Equal(1, Assert.IsType<SlideRef>(Assert.Single(image.References).Parent).SlideIndex);
            var font = Assert.Single(pf.Fonts, f => f.Name == "Arial");
            Assert.False(font.Substituted);
            Assert.Equal("TextBox 1", ((ShapeRef)Assert.Single(font.References)).Name);
        }

        [Fact]
        public void Analyse_PartSizesAreTheZipEntriesAndAddUpToTheFile()
        {
            TestPresentation.Write(path);
            long pictureEntrySize;
            using (var zip = new ZipArchive(File.OpenRead(path)))
            {
                pictureEntrySize = zip.Entries.Single(e => e.FullName.StartsWith("ppt/media/")).CompressedLength;
            }

            var pf = PresentationFile.Analyse(path, new FileOpener(), new string[0]);

            Assert.Equal(pictureEntrySize, pf.Images.Single().Size);
            Assert.Equal(new FileInfo(path).Length, pf.Size);
            Assert.Equal(pf.Size, pf.ZipOverheadSize + pf.DocumentStructureSize + pf.Images.Sum(i => i.Size) + pf.UnidentifiedParts.Sum(p => p.Size));
        }

        [Fact]
        public void Analyse_FileThatIsNoPresentation_ThrowsInvalidFileFormatException()
        {
            File.WriteAllText(path, "This is plain text, not a presentation.");

            Assert.Throws<InvalidFileFormatException>(() => PresentationFile.Analyse(path, new FileOpener(), new string[0]));
        }
    }
}
