using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace PowerPointAddIn.Tests
{
    /// <summary>Deck parts for the task pane tests: transitions, coloured text, picture transforms, links, a thumbnail, custom XML, another saving program.</summary>
    public partial class TestDeck
    {
        /// <summary>A fade transition on the slide (1-based), advancing after the time when given.</summary>
        public TestDeck Transition(int slide, int? advanceMilliseconds = null) => Then(doc =>
        {
            var transition = new P.Transition(new P.FadeTransition());
            if (advanceMilliseconds != null)
                transition.AdvanceAfterTime = advanceMilliseconds.ToString();
            SlidePartOf(doc, slide).Slide.Append(transition);
        });

        /// <summary>Fills the text runs of the slide's text box (1-based) with the colour.</summary>
        public TestDeck TextColour(int slide, int textBox, string rgb) => Then(doc =>
        {
            foreach (var run in SlidePartOf(doc, slide).Slide.Descendants<P.Shape>().ElementAt(textBox - 1).Descendants<A.RunProperties>())
                run.PrependChild(new A.SolidFill(new A.RgbColorModelHex { Val = rgb }));
        });

        /// <summary>Sets the frame of the slide's picture (1-based): size in points, rotation in degrees, horizontal flip.</summary>
        public TestDeck PictureFrame(int slide, int picture, int widthPt, int heightPt, int rotation = 0, bool flip = false) => Then(doc =>
        {
            var xfrm = SlidePartOf(doc, slide).Slide.Descendants<P.Picture>().ElementAt(picture - 1).ShapeProperties.Transform2D;
            xfrm.Extents = new A.Extents { Cx = widthPt * 12700L, Cy = heightPt * 12700L };
            xfrm.Rotation = rotation == 0 ? null : (Int32Value)(rotation * 60000);
            xfrm.HorizontalFlip = flip ? (BooleanValue)true : null;
        });

        /// <summary>Hides the slide's shape (1-based, in shape tree order).</summary>
        public TestDeck HideShape(int slide, int shape) => Then(doc =>
            SlidePartOf(doc, slide).Slide.CommonSlideData.ShapeTree.Descendants<P.NonVisualDrawingProperties>().ElementAt(shape).Hidden = true);

        /// <summary>A hyperlink to the address on the first run of the slide's first text box.</summary>
        public TestDeck LinkText(int slide, string address) => Then(doc =>
        {
            var part = SlidePartOf(doc, slide);
            var rel = part.AddHyperlinkRelationship(new System.Uri(address), true);
            part.Slide.Descendants<A.RunProperties>().First().Append(new A.HyperlinkOnClick { Id = rel.Id });
        });

        /// <summary>A thumbnail picture of the size, as PowerPoint saves one.</summary>
        public TestDeck Thumbnail(int width, int height) => Then(doc =>
        {
            using (var png = new MemoryStream(Png(width, height)))
                doc.AddThumbnailPart("image/png").FeedData(png);
        });

        /// <summary>A custom XML part of the given text (hidden data).</summary>
        public TestDeck CustomXml(string xml) => Then(doc =>
        {
            using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
                doc.PresentationPart.AddCustomXmlPart(CustomXmlPartType.CustomXml).FeedData(stream);
        });

        /// <summary>Marks the deck as saved by another program than PowerPoint.</summary>
        public TestDeck SavedBy(string application) => Then(doc =>
            doc.ExtendedFilePropertiesPart.Properties.Application.Text = application);
    }
}
