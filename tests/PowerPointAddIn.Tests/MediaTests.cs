/*
 * Tests of the media commands: replacing, fixing and exporting images, exporting audio and video,
 * and removing or unlinking chart data. Each test builds a deck in a Session, queues its answers
 * for dialogs and file pickers before the Run or ribbon click that shows them, in the order they
 * appear, then reads the saved package to check image parts, picture frames and chart parts.
 * Helpers find index nodes by their NodeTag: images by use count, media by the slide a shape shows
 * them on, and categories by a string tag. Pictures are read by slide and order among shapes named
 * "Picture…", and frames are compared in points rounded to two places.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ImageEditor;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DocumentFormat.OpenXml.Packaging;
using PowerPointAddIn.Commands;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using P = DocumentFormat.OpenXml.Presentation;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Tests
{
    /// <summary>Jobs E1-E9: replace an image, fix a distorted one, the image audit, export images and media, chart data and chart links.</summary>
    public class MediaTests
    {
        /// <summary>
        /// Finds the named SimpleButton on the form and clicks it.
        /// </summary>
        static void Click(Form form, string button) => Session.Get<SimpleButton>(form, button).PerformClick();

        /// <summary>A folder in the session's: pictures are kept out of the deck's own folder, as Mono's file dialog, quickly answered, can crash making thumbnails of those in the folder it shows.</summary>
        static string Folder(Session s, string name) => Directory.CreateDirectory(Path.Combine(s.Dir, name)).FullName;

        /// <summary>
        /// Replacement and input files go under the "in" subfolder of the session folder.
        /// </summary>
        static string Write(Session s, string name, byte[] bytes)
        {
            var path = Path.Combine(Folder(s, "in"), name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>The index node of the image with this many uses.</summary>
        static TreeListNode ImageNode(Session s, int uses) =>
            s.Node("treeList1", n => n.Tag is NodeTag t && t.IsMedia(out Image i) && i.References.Count == uses && i.HasProperties);

        /// <summary>The index node of the media object of type T that a shape on the slide (1-based) shows.</summary>
        static TreeListNode MediaNode<T>(Session s, int slide) where T : MediaObject =>
            s.Node("treeList1", n => n.Tag is NodeTag t && t.IsMedia(out T m) && m.References.OfType<ShapeRef>().Any(r => r.Parent is SlideRef sr && sr.SlideIndex == slide));

        /// <summary>
        /// Matches a node whose Tag is exactly this string, such as "!images" or "!chartData".
        /// </summary>
        static TreeListNode Category(Session s, string tag) => s.Node("treeList1", n => n.Tag as string == tag);

        /// <summary>
        /// slide is 1-based and follows SlideIdList order, so slide 2 reads the second SlideId's
        /// part.
        /// </summary>
        static SlidePart SlidePart(PresentationDocument doc, int slide) =>
            (SlidePart)doc.PresentationPart.GetPartById(doc.PresentationPart.Presentation.SlideIdList.Elements<P.SlideId>().ElementAt(slide - 1).RelationshipId);

        /// <summary>
        /// Counts only pictures whose name starts with "Picture", taking the nth (1-based) in
        /// document order, so backgrounds and other shapes are skipped.
        /// </summary>
        static P.Picture Picture(PresentationDocument doc, int slide, int n = 1) =>
            SlidePart(doc, slide).Slide.Descendants<P.Picture>().Where(p => p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.Value.StartsWith("Picture")).ElementAt(n - 1);

        /// <summary>
        /// Disposes the stream it is given after copying it.
        /// </summary>
        static byte[] ReadAll(Stream stream)
        {
            using (stream)
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        static byte[] Bytes(OpenXmlPart part) => ReadAll(part.GetStream());

        /// <summary>
        /// Follows the nth picture's blip embed id to its image part and returns that part's bytes.
        /// </summary>
        static byte[] PictureBytes(PresentationDocument doc, int slide, int n = 1) =>
            Bytes(SlidePart(doc, slide).GetPartById(Picture(doc, slide, n).BlipFill.Blip.Embed));

        /// <summary>A picture's frame in points: left, top, width, height.</summary>
        static double[] Frame(PresentationDocument doc, int slide, int n = 1)
        {
            var xfrm = Picture(doc, slide, n).ShapeProperties.Transform2D;
            // There are 12700 EMU to a point, so an offset of 914400 EMU reads as 72 and an extent
            // of 2540000 EMU reads as 200.
            return new[] { xfrm.Offset.X.Value, xfrm.Offset.Y.Value, xfrm.Extents.Cx.Value, xfrm.Extents.Cy.Value }.Select(v => Math.Round(v / 12700.0, 2)).ToArray();
        }

        /// <summary>Whether the ribbon shows the button enabled, as the user sees it: Office asks getEnabled again only on Invalidate.</summary>
        static bool ShownEnabled(Session s, string id) =>
            Controls(s.Host.Ribbon.Tabs).OfType<Button>().Single(b => b.Text == s.Host.Ribbon.GetLabel(id)).Enabled;

        /// <summary>
        /// Walks the control tree depth first, yielding each control before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// Returns the width and height that ImageSharp's Identify reports for the image.
        /// </summary>
        static (int, int) PixelSize(byte[] image)
        {
            var info = SixLabors.ImageSharp.Image.Identify(image);
            return (info.Width, info.Height);
        }

        [Fact]
        public void ReplaceImageInChosenUsesAndASingleUseWithoutAsking()
        {
            // Slides 1 to 3 share one 40 x 30 picture, and slide 4 has its own 8 x 6 picture.
            using (var s = new Session(d => { d.Slide(); d.Slide(); d.Slide(); d.Slide().Picture(8, 6); d.SharedPicture(40, 30, new[] { 1, 2, 3 }); }))
            {
                s.ShowPane();
                var file = Write(s, "new.png", TestDeck.Png(80, 60));
                s.Answer<ReplaceImageInstancesForm>(f =>
                {
                    var tree = Session.Get<TreeList>(f, "treeList");
                    // Unchecks the use on slide 2 in the instance dialog, so only slides 1 and 3
                    // get the new picture.
                    tree.Nodes.Single(n => (n.GetValue(tree.Columns[0]) as MediaRef)?.GetFullDisplayName(0).StartsWith("Slide 2") == true).Checked = false;
                    Click(f, "okButton");
                });
                s.AnswerFile(file);
                s.Answer<ConfirmReopenForm>(f => Click(f, "okButton"));
                s.Run<ReplaceImageCommand>(ImageNode(s, 3));
                s.WaitForAnalysis();

                var single = Write(s, "single.png", TestDeck.Png(16, 12));
                s.AnswerFile(single);
                s.Answer<ConfirmReopenForm>(f => Click(f, "okButton"));
                // The single-use picture is found by its width of 8; no instance dialog is queued,
                // because a single use is replaced without asking.
                s.Run<ReplaceImageCommand>(s.Node("treeList1", n => n.Tag is NodeTag t && t.IsMedia(out Image i) && i.Width == 8));
                s.WaitForAnalysis();

                // The first run shows the instance dialog, the file dialog and the reopen
                // confirmation; the second run shows only the file dialog and the confirmation.
                Assert.Equal(new[] { "Replace Picture", "Replace Picture", "Slidewise", "Replace Picture", "Slidewise" }, s.Shown);
                using (var doc = TestDeck.Read(s.Path))
                {
                    Assert.Equal(File.ReadAllBytes(file), PictureBytes(doc, 1));
                    Assert.Equal(TestDeck.Png(40, 30), PictureBytes(doc, 2));
                    Assert.Equal(File.ReadAllBytes(file), PictureBytes(doc, 3));
                    Assert.Equal(File.ReadAllBytes(single), PictureBytes(doc, 4));
                    // A new part for each slide; the old picture stays for slide 2 only, the single use's old one is gone.
                    Assert.Equal(new[] { (16, 12), (40, 30), (80, 60), (80, 60) }, doc.GetAllParts().OfType<ImagePart>().Select(p => PixelSize(Bytes(p))).OrderBy(x => x));
                }
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ReplaceImageOfSelectedShapeFromRibbonCropsOrResizes(bool crop)
        {
            // Slides 1 and 2 share a 40 x 30 picture in a 200 x 150 point frame; the 160 x 90
            // replacement has a different shape from it.
            using (var s = new Session(d => { d.Slide(); d.Slide(); d.SharedPicture(40, 30, new[] { 1, 2 }, 200, 150); }))
            {
                s.ShowPane();
                var file = Write(s, "wide.png", TestDeck.Png(160, 90));
                // Selecting slide 2's picture makes the ribbon button act on that shape's use.
                s.Presentation.Slides[2].Shapes[1].Select();
                s.DoEvents();
                // The instance dialog opens with only the selected shape's use checked.
                s.Answer<ReplaceImageInstancesForm>(f => Click(f, "okButton"));
                s.AnswerFile(file);
                if (crop)
                {
                    // BeginInvoke queues the click on the form's message loop, so it runs once the
                    // dialog is up rather than inside the answer callback.
                    s.Answer<ReplaceImageCropForm>(f => f.BeginInvoke((Action)(() => Click(f, "chooseCropButton"))));
                    s.Answer<ImageEditorDialogForm>(f => f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btnApply", true)[0]).PerformClick())));
                }
                else
                    s.Answer<ReplaceImageCropForm>(f => Click(f, "noCropButton"));
                s.Answer<ConfirmReopenForm>(f => Click(f, "okButton"));
                // The ribbon path goes through the same instance, file, crop and reopen dialogs as
                // the menu path.
                s.Host.ClickRibbonControl("RibbonReplaceImageButton");
                s.WaitForAnalysis();

                using (var doc = TestDeck.Read(s.Path))
                {
                    // Slide 1's use was not selected, so it keeps the old picture and frame.
                    Assert.Equal(TestDeck.Png(40, 30), PictureBytes(doc, 1));
                    Assert.Equal(new[] { 72, 72, 200, 150.0 }, Frame(doc, 1));
                    // Cropping 160 x 90 to the old 4:3 keeps the full height of 90 and cuts the
                    // width to 90 × 4 / 3 = 120.
                    if (crop)
                    {
                        // Cropped to the old 4:3 shape; the frame stays.
                        Assert.Equal((120, 90), PixelSize(PictureBytes(doc, 2)));
                        Assert.Equal(new[] { 72, 72, 200, 150.0 }, Frame(doc, 2));
                    }
                    else
                    {
                        // The picture is kept and the frame takes its 16:9 shape, keeping width and centre.
                        Assert.Equal(File.ReadAllBytes(file), PictureBytes(doc, 2));
                        // The height is 200 × 90 / 160 = 112.5. The old centre at 72 + 75 = 147 is
                        // kept, so the top is 147 − 56.25 = 90.75.
                        Assert.Equal(new[] { 72, 90.75, 200, 112.5 }, Frame(doc, 2));
                    }
                }
            }
        }

        [Fact]
        public void ReplaceImageChangesNothingWhenCancelledOrGivenNoUsableImage()
        {
            // Slides 1 and 2 share a 40 x 30 picture; slide 3 has an 8 x 6 picture and an SVG
            // picture.
            using (var s = new Session(d => { d.Slide(); d.Slide(); d.SharedPicture(40, 30, new[] { 1, 2 }); d.Slide().Picture(8, 6); d.Svg(3, 1); }))
            {
                s.ShowPane();
                // The PNG of an SVG picture is not offered: replacing it would leave the SVG shown.
                Assert.DoesNotContain(s.Actions(ImageNode(s, 1)), c => c is ReplaceImageCommand);
                var before = File.ReadAllBytes(s.Path);
                // The text file carries a .png name but is not a picture; the BMP is a real 4 x 3
                // image written with ImageSharp.
                var text = Write(s, "notes.png", System.Text.Encoding.ASCII.GetBytes("not a picture"));
                var bmp = Path.Combine(Folder(s, "in"), "old.bmp");
                using (var image = new SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(4, 3))
                    SixLabors.ImageSharp.ImageExtensions.SaveAsBmp(image, bmp);
                var png = Write(s, "new.png", TestDeck.Png(80, 60));

                // The first run stops at the instance dialog.
                s.Answer<ReplaceImageInstancesForm>(f => Click(f, "cancelButton"));
                s.Run<ReplaceImageCommand>(ImageNode(s, 2));
                // In turn: no file chosen, the fake PNG and the BMP, each rejected with a message
                // answered "OK", and then a valid PNG whose reopen confirmation is cancelled.
                foreach (var file in new[] { null, text, bmp, png })
                {
                    s.Answer<ReplaceImageInstancesForm>(f => Click(f, "okButton"));
                    s.AnswerFile(file);
                    if (file == text || file == bmp)
                        s.AnswerMessage("OK");
                    if (file == png)
                        s.Answer<ConfirmReopenForm>(f => Click(f, "cancelButton"));
                    s.Run<ReplaceImageCommand>(ImageNode(s, 2));
                }

                // Nothing more was asked than answered: the cancelled instance choice asked for no file.
                Assert.Equal(12, s.Shown.Count);
                // The count of 12 is 1 for the first run, then 2 for the null file and 3 each for
                // the text file, the BMP and the PNG; the two broken-image messages come from the
                // text file and the BMP.
                Assert.Equal(2, s.Shown.Count(x => x.EndsWith(Properties.Resources.BrokenReplacementImageMessage)));
                // Only the PNG run got as far as the reopen confirmation.
                Assert.Equal(1, s.Shown.Count(x => x == "Slidewise"));
                Assert.Equal(before, File.ReadAllBytes(s.Path));
                // Nothing was applied, so the deck's bytes are unchanged and the add-in status is
                // Clean.
                Assert.Equal(AddInStatus.Clean, s.Status);
            }
        }

        [Fact]
        public void FixDistortedImageGivesEachFrameTheImageShape()
        {
            using (var s = new Session(d =>
            {
                d.Slide(); d.Slide(); d.Slide();
                // The 40 x 30 picture is shown in a 200 x 200 frame on all three slides.
                d.SharedPicture(40, 30, new[] { 1, 2, 3 }, 200, 200);
                // On slide 3 the picture is cropped to half its width: 100 x 150 shows a 200 x 150 picture, which is not distorted.
                d.Then(doc =>
                {
                    var pic = Picture(doc, 3);
                    // Extents are in EMU, 12700 to a point.
                    pic.ShapeProperties.Transform2D.Extents.Cx = 100 * 12700;
                    pic.ShapeProperties.Transform2D.Extents.Cy = 150 * 12700;
                    // Left and Right are in thousandths of a percent, so 25000 cuts 25% from each
                    // side and leaves half the width.
                    pic.BlipFill.Blip.InsertAfterSelf(new A.SourceRectangle { Left = 25000, Right = 25000 });
                });
            }))
            {
                s.ShowPane();
                s.Run<FixDistortedImageCommand>(ImageNode(s, 3));
                s.WaitForAnalysis();

                using (var doc = TestDeck.Read(s.Path))
                {
                    // A 4:3 picture 200 wide is 150 high. The centre at 72 + 100 = 172 is kept, so
                    // the top is 172 − 75 = 97.
                    Assert.Equal(new[] { 72, 97, 200, 150.0 }, Frame(doc, 1));
                    Assert.Equal(new[] { 72, 97, 200, 150.0 }, Frame(doc, 2));
                    // Half of 40 x 30 shows 20 x 30, and a 100 x 150 frame has that same 2:3
                    // shape, so slide 3 is left alone.
                    Assert.Equal(new[] { 72, 72, 100, 150.0 }, Frame(doc, 3));
                }
            }
        }

        [Fact]
        public void RunImageAuditSwitchesToTheAuditAndListsTheImages()
        {
            // A 40 x 30 picture is shown at 200 x 200, enlarged and unevenly; a 400 x 300 picture
            // is shown at 40 x 30, reduced evenly.
            using (var s = new Session(d => { d.Slide(); d.Slide(); d.SharedPicture(40, 30, new[] { 1 }, 200, 200); d.SharedPicture(400, 300, new[] { 2 }, 40, 30); }))
            {
                s.ShowPane();
                s.Run<RunImageAuditCommand>(Category(s, "!images"));
                s.WaitForAnalysis();

                // Running the audit switches the main form's tab control to the audit page.
                Assert.Same(Session.Get<object>(s.Main, "imageAuditTabPage"), Session.Get<DevExpress.XtraTab.XtraTabControl>(s.Main, "xtraTabControl1").SelectedTabPage);
                // Widths of the images a group of the audit lists.
                int[] Group(string name) => s.Node("imageAuditTreeList", name).Nodes.Select(n => n.Tag is NodeTag t && t.IsMedia(out Image i) ? i.Width : 0).ToArray();
                Assert.Equal(new[] { 400 }, Group("Scaled down"));
                Assert.Equal(new[] { 40 }, Group("Scaled up"));
                Assert.Equal(new[] { 40 }, Group("Unevenly scaled"));
                Assert.Empty(Group("Cropped"));
            }
        }

        [Fact]
        public void ExportImageWritesThePictureAsInThePackage()
        {
            using (var s = new Session(d => { d.Slide(); d.Slide(); d.SharedPicture(40, 30, new[] { 1, 2 }); }))
            {
                s.ShowPane();
                var target = Path.Combine(Folder(s, "out"), "out.png");
                // A cancelled save dialog writes nothing.
                s.AnswerFile(null);
                s.Run<ExportImageCommand>(ImageNode(s, 2));
                Assert.False(File.Exists(target));

                s.AnswerFile(target);
                s.Run<ExportImageCommand>(ImageNode(s, 2));

                using (var doc = TestDeck.Read(s.Path))
                    Assert.Equal(PictureBytes(doc, 1), File.ReadAllBytes(target));
            }
        }

        /// <summary>Asserts that the folder holds exactly the named media of the package, byte for byte; "name (1).ext" is a second copy of name.ext.</summary>
        static void AssertExported(Session s, string folder, params string[] names)
        {
            using (var doc = TestDeck.Read(s.Path))
            {
                // Collects every part and data part by file name, keeping the first when names
                // repeat; the regex strips " (n)" so that a renamed copy maps back to its part.
                var parts = doc.GetAllParts().Select(p => (p.Uri, Bytes: Bytes(p))).Concat(doc.DataParts.Select(p => (p.Uri, Bytes: ReadAll(p.GetStream()))))
                    .GroupBy(p => Path.GetFileName(p.Uri.OriginalString)).ToDictionary(g => g.Key, g => g.First().Bytes);
                // The folder must hold exactly these file names, no more and no fewer.
                Assert.Equal(names.OrderBy(n => n), Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                foreach (var name in names)
                    Assert.Equal(parts[System.Text.RegularExpressions.Regex.Replace(name, @" \(\d+\)", "")], File.ReadAllBytes(Path.Combine(folder, name)));
            }
        }

        [Fact]
        public void ExportMediaOfANodeACategoryOrAllFromMenuAndRibbon()
        {
            // Slide 1 has its own 8 x 6 picture, and slides 1 and 2 share a 40 x 30 picture; slide
            // 2 also gets an audio clip of bytes 1, 2, 3 and a video clip of bytes 4, 5, 6, 7.
            using (var s = new Session(d => { d.Slide().Picture(8, 6); d.Slide(); d.SharedPicture(40, 30, new[] { 1, 2 }); d.Clip(2, false, new byte[] { 1, 2, 3 }); d.Clip(2, true, new byte[] { 4, 5, 6, 7 }); }))
            {
                s.ShowPane();
                // One clip: a save dialog.
                var one = Folder(s, "one");
                s.AnswerFile(Path.Combine(one, "clip.mp3"));
                s.Run<ExportMediaCommand>(MediaNode<AudioClip>(s, 2));
                // A single clip asks only for a save file name.
                Assert.Equal(new[] { "Export Media" }, s.Shown);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(one, "clip.mp3")));

                // A category: a folder dialog; the pictures and the clips' poster frames.
                var pictures = Folder(s, "pictures");
                s.AnswerFile(pictures);
                s.Run<ExportMediaCommand>(Category(s, "!images"));
                var images = Directory.GetFiles(pictures).Select(Path.GetFileName).ToArray();
                // Four image files: the two pictures and the two poster frames.
                Assert.Equal(4, images.Length);
                AssertExported(s, pictures, images);

                // The presentation, then the ribbon, into the same folder: all images, audio and video, the second time under new names.
                var all = Folder(s, "all");
                s.AnswerFile(all);
                // The "!presentation" node exports everything, as does the ribbon button that
                // follows.
                s.Run<ExportMediaCommand>(s.Node("treeList1", n => n.Tag as string == "!presentation"));
                s.AnswerFile(all);
                s.Host.ClickRibbonControl("RibbonExportAllMediaButton");
                var media = images.Concat(new[] { "mediadata.mp3", "mediadata.mpeg" }).ToArray();
                // The second export into the same folder adds " (1)" before each extension, so
                // each name appears twice.
                AssertExported(s, all, media.Concat(media.Select(n => Path.GetFileNameWithoutExtension(n) + " (1)" + Path.GetExtension(n))).ToArray());
            }
        }

        [Fact]
        public void ExportImagesOfTheSelectedShapesFromRibbon()
        {
            using (var s = new Session(d => { d.Slide().Picture(8, 6); d.Slide(); d.SharedPicture(40, 30, new[] { 1, 2 }); }))
            {
                s.ShowPane();
                var both = Folder(s, "both");
                // With no shape selected the ribbon shows the button disabled.
                Assert.False(ShownEnabled(s, "RibbonExportImagesButton"));
                // Selecting both pictures on slide 1 enables the button, and a folder dialog is
                // used.
                s.Presentation.Slides[1].Shapes.Range(new[] { 1, 2 }).Select();
                Assert.True(ShownEnabled(s, "RibbonExportImagesButton"));
                s.AnswerFile(both);
                s.Host.ClickRibbonControl("RibbonExportImagesButton");
                // Two selected pictures give two files, each matching its package part.
                Assert.Equal(2, Directory.GetFiles(both).Length);
                AssertExported(s, both, Directory.GetFiles(both).Select(Path.GetFileName).ToArray());

                // One picture: a save dialog for it.
                var one = Path.Combine(Folder(s, "one"), "picture.png");
                // A single selected picture gets a save dialog for one file.
                s.Presentation.Slides[2].Shapes[1].Select();
                s.AnswerFile(one);
                s.Host.ClickRibbonControl("RibbonExportImagesButton");
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Equal(PictureBytes(doc, 2), File.ReadAllBytes(one));

                // No picture selected: the button is off, and a late call only says so.
                ((PowerPointHost.Selection)s.Host.Application.ActiveWindow.Selection).Unselect();
                // Clicking a disabled button fails in the host.
                Assert.ThrowsAny<Exception>(() => s.Host.ClickRibbonControl("RibbonExportImagesButton"));
                s.AnswerMessage("OK");
                // Calling the command directly skips the enabled check, so the command reports
                // that there is nothing to export.
                s.AddIn.InvokeCustomUICommand("ExportImagesButton");
                Assert.EndsWith(Properties.Resources.ExportImagesNothingToExportMessage, s.Shown.Last());
            }
        }

        [Fact]
        public void EditChartDataGoesToTheChartAndOpensItsData()
        {
            using (var s = new Session(d => { d.Slide(); d.Slide(); d.Chart(2); }))
            {
                s.ShowPane();
                // The command selects the chart's slide and shape, then runs the host's
                // ChartShowData command.
                s.Run<EditEmbeddedChartDataCommand>(MediaNode<EmbeddedChartData>(s, 2));

                var window = s.Host.Application.ActiveWindow;
                Assert.Equal(2, window.Selection.SlideRange.Cast<PP.Slide>().Single().SlideIndex);
                Assert.StartsWith("Chart", window.Selection.ShapeRange[1].Name);
                Assert.Equal("ChartShowData", ((PowerPointHost.CommandBars)s.Host.Application.CommandBars).Executed.Last());
            }
        }

        /// <summary>
        /// Each slide holds one chart; its data is embedded when the chart part has an embedded
        /// package part.
        /// </summary>
        static bool HasEmbeddedData(PresentationDocument doc, int slide) => SlidePart(doc, slide).ChartParts.Single().EmbeddedPackagePart != null;

        [Fact]
        public void RemoveEmbeddedChartDataOfOneChartThenOfAll()
        {
            using (var s = new Session(d => { d.Slide(); d.Slide(); d.Slide(); d.Chart(1); d.Chart(2); d.Chart(3); }))
            {
                s.ShowPane();
                var before = File.ReadAllBytes(s.Path);
                // Cancelling the reopen confirmation leaves the deck's bytes as they were.
                s.Answer<ConfirmReopenForm>(f => Click(f, "cancelButton"));
                s.Run<RemoveEmbeddedChartDataCommand>(MediaNode<EmbeddedChartData>(s, 2));
                Assert.Equal(before, File.ReadAllBytes(s.Path));

                s.Answer<ConfirmReopenForm>(f => Click(f, "okButton"));
                s.Run<RemoveEmbeddedChartDataCommand>(MediaNode<EmbeddedChartData>(s, 2));
                s.WaitForAnalysis();
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Equal(new[] { true, false, true }, new[] { 1, 2, 3 }.Select(i => HasEmbeddedData(doc, i)));
                // The index gains a "!chartDataRemoved" category, and "!chartData" keeps the two
                // charts that still have data.
                s.WaitFor(() => Session.All(s.Tree("treeList1")).Any(n => n.Tag as string == "!chartDataRemoved") && Category(s, "!chartData").Nodes.Count == 2);

                s.Answer<ConfirmReopenForm>(f => Click(f, "okButton"));
                // Removing all data empties the "!chartData" category, so it leaves the tree.
                s.Run<RemoveAllEmbeddedChartDataCommand>(Category(s, "!chartData"));
                s.WaitForAnalysis();
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Equal(new[] { false, false, false }, new[] { 1, 2, 3 }.Select(i => HasEmbeddedData(doc, i)));
                s.WaitFor(() => !Session.All(s.Tree("treeList1")).Any(n => n.Tag as string == "!chartData"));
            }
        }

        [Fact]
        public void BreakAllChartLinksKeepsTheChartsAndDropsTheirSources()
        {
            // The linked workbooks sit in a temp folder outside the session folder; finally
            // deletes it.
            var source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "charts-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllBytes(Path.Combine(source, "data.xlsx"), new byte[] { 1 });
            try
            {
                // The second chart's workbook is missing: a chart keeps its values, so its link is broken all the same.
                using (var s = new Session(d => { d.Slide(); d.Slide(); d.Slide(); d.Chart(1, linkTo: Path.Combine(source, "data.xlsx")); d.Chart(2, linkTo: Path.Combine(source, "gone.xlsx")); d.Chart(3); }))
                {
                    s.ShowPane();
                    // Slides 1 and 2 have linked charts, and slide 3 has a chart with embedded
                    // data.
                    s.Run<BreakAllChartLinksCommand>(Category(s, "!linkedChartData"));
                    // The wait ends only when the add-in is Clean and the "!linkedChartData"
                    // category is gone.
                    s.WaitFor(() => s.Status == AddInStatus.Clean && !Session.All(s.Tree("treeList1")).Any(n => n.Tag as string == "!linkedChartData"));

                    // No message was shown, even for the missing gone.xlsx.
                    Assert.Empty(s.Shown);
                    using (var doc = TestDeck.Read(s.Path))
                    {
                        foreach (var chart in new[] { 1, 2 }.Select(i => SlidePart(doc, i).ChartParts.Single()))
                        {
                            Assert.Empty(chart.ExternalRelationships);
                            Assert.Null(chart.ChartSpace.GetFirstChild<C.ExternalData>());
                            // The external relationship and ExternalData element are gone, and the
                            // cached value stays.
                            Assert.Equal("4", chart.ChartSpace.Descendants<C.NumericValue>().Single().Text);
                        }
                        // The unlinked chart on slide 3 keeps its embedded data.
                        Assert.True(HasEmbeddedData(doc, 3));
                    }
                }
            }
            finally
            {
                Directory.Delete(source, true);
            }
        }
    }
}
