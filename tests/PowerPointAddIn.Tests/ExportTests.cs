/*
 * Exercises the add-in's export and clean-up commands against generated decks. Each test builds a
 * deck through a Session, queues answers for the forms, messages and file dialogs it expects, and
 * then clicks a ribbon control or runs a command on a tree node. It then checks what was written:
 * HTML tables parsed with HtmlAgilityPack, presentations read back with the Open XML SDK, images
 * through ImageSharp, and PDF as raw text. Commands that change the deck are followed by a wait
 * for re-analysis, so the tree and the saved file are checked only after the add-in has refreshed
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using DocumentFormat.OpenXml.Packaging;
using HtmlAgilityPack;
using PowerPointAddIn.Commands;
using SixLabors.ImageSharp;
using Xunit;
using P = DocumentFormat.OpenXml.Presentation;
using P14 = DocumentFormat.OpenXml.Office2010.PowerPoint;
using Units = PowerPointAddIn.ExportSlidesSettings.UnitsType;
using Format = PowerPointAddIn.ExportSlidesSettings.FormatType;

namespace PowerPointAddIn.Tests
{
    /// <summary>Jobs G1-G4 and H1-H5: export slides, the report, comments and notes; delete comments, notes and metadata; advanced properties; copy a node's text.</summary>
    public class ExportTests
    {
        /// <summary>
        /// Fixed local time shared by the comment fixtures, so expected timestamps can be worked
        /// out from it; for example, When with an offset of -60 is expected to show as 13:30.
        /// </summary>
        static readonly DateTime When = new DateTime(2024, 3, 5, 14, 30, 0);

        /// <summary>
        /// Adds three slides whose text is One, Two and Three, in that order, and returns the same
        /// builder so further fixture calls can be chained on it.
        /// </summary>
        static TestDeck ThreeSlides(TestDeck d)
        {
            d.Slide().Text("One");
            d.Slide().Text("Two");
            d.Slide().Text("Three");
            return d;
        }

        /// <summary>Fills in the export form; the click is posted so that a message it raises is answered by the next queued answer.</summary>
        static void ExportAs(Session s, Format format, Action<ExportSlidesForm> more = null) => s.Answer<ExportSlidesForm>(f =>
        {
            // The enum value is cast straight to a list index, so the dropdown's item order has to
            // match the order of the format enum.
            Session.Get<ComboBoxEdit>(f, "formatDropdown").SelectedIndex = (int)format;
            more?.Invoke(f);
            // Posting the click lets this answer callback return first; the export then runs from
            // the form's own message loop.
            f.BeginInvoke((Action)(() => Session.Get<SimpleButton>(f, "exportButton").PerformClick()));
        });

        /// <summary>
        /// Slide numbers are 1-based here: the tests pass 1 and 3 for the first and last of three
        /// slides.
        /// </summary>
        static void Select(Session s, params int[] slides) => s.Presentation.Slides.Range(slides).Select();

        /// <summary>
        /// Returns one string array per table row, header row included. The XPath only matches tr
        /// elements that are direct children of a table. Inside a cell, a br element becomes a
        /// newline and other child text is de-entitized, so an escaped "&lt;" comes back as "&lt;".
        /// </summary>
        static List<string[]> Rows(string path)
        {
            var html = new HtmlAgilityPack.HtmlDocument();
            html.Load(path);
            return html.DocumentNode.SelectNodes("//table/tr").Select(tr => tr.SelectNodes("th|td").Select(cell =>
                string.Concat(cell.ChildNodes.Select(n => n.Name == "br" ? "\n" : HtmlEntity.DeEntitize(n.InnerText)))).ToArray()).ToList();
        }

        /// <summary>
        /// Walks the SlideIdList rather than the slide parts, so the texts come back in
        /// presentation order, which is the order the assertions compare against.
        /// </summary>
        static string[] SlideTexts(PresentationDocument doc) =>
            doc.PresentationPart.Presentation.SlideIdList.Elements<P.SlideId>()
                .Select(i => ((SlidePart)doc.PresentationPart.GetPartById(i.RelationshipId)).Slide.InnerText).ToArray();

        [Fact]
        public void ExportSlidesAsPptxKeepsTheSelectedSlidesAndDropsEmptiedSections()
        {
            // Each section holds exactly one slide. Exporting slides 1 and 3 therefore leaves
            // section B with no slides, and the exported deck is expected to list only A and C.
            using (var s = new Session(d => ThreeSlides(d).Sections(("A", 1), ("B", 1), ("C", 1))))
            {
                var target = Path.Combine(s.Dir, "out.pptx");
                Select(s, 1, 3);
                ExportAs(s, Format.PPTX);
                s.AnswerFile(target);
                s.Host.ClickRibbonControl("RibbonExportSlidesButton");

                using (var doc = TestDeck.Read(target))
                {
                    Assert.Equal(new[] { "One", "Three" }, SlideTexts(doc));
                    Assert.Equal(new[] { "A", "C" }, doc.PresentationPart.Presentation.Descendants<P14.Section>().Select(x => x.Name.Value));
                }
                // The source deck keeps all three slides, and only one presentation remains open
                // afterwards.
                Assert.Equal(3, s.Presentation.Slides.Count);
                Assert.Equal(1, ((PowerPointHost.Presentations)s.Host.Application.Presentations).Count);
                // The last item in Shown is the title of the export's save dialog.
                Assert.Equal("Export Slides as a Presentation", s.Shown.Last());
            }
        }

        [Fact]
        public void ExportSlidesAsPdfWritesAPageForEachSelectedSlide()
        {
            using (var s = new Session(d => ThreeSlides(d)))
            {
                var target = Path.Combine(s.Dir, "out.pdf");
                Select(s, 1, 3);
                ExportAs(s, Format.PDF);
                s.AnswerFile(target);
                s.Host.ClickRibbonControl("RibbonExportSlidesButton");

                var pdf = File.ReadAllText(target);
                // The \b stops "/Type /Pages" from matching, because "e" and "s" are both word
                // characters; only page objects are counted, one per selected slide.
                Assert.Equal(2, Regex.Matches(pdf, @"/Type /Page\b").Count);
                // The page is 960 by 540 points, which is the slide's 16:9 size.
                Assert.Contains("/MediaBox [0 0 960 540]", pdf);
            }
        }

        [Fact]
        public void ExportSlidesAsPngWritesTheSelectedSlidesAtTheTypedPercentage()
        {
            using (var s = new Session(d => ThreeSlides(d)))
            {
                var folder = Directory.CreateDirectory(Path.Combine(s.Dir, "png")).FullName;
                Select(s, 2, 3);
                // Typing 60 into the size box scales each image to 60 percent: 960 × 0.6 = 576 and
                // 540 × 0.6 = 324, which is what the assertion below checks.
                ExportAs(s, Format.PNG, f => Session.Get<ComboBoxEdit>(f, "sizeCombo").Text = "60");
                s.AnswerFile(folder);
                s.Host.ClickRibbonControl("RibbonExportSlidesButton");

                // Files are named from the deck's file name and the slide number. The names are
                // sorted because Directory.GetFiles returns them in no guaranteed order.
                Assert.Equal(new[] { "deck.pptx - Slide 2.png", "deck.pptx - Slide 3.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                using (var image = Image.Load(Path.Combine(folder, "deck.pptx - Slide 2.png")))
                    Assert.Equal((576, 324), (image.Width, image.Height));
            }
        }

        [Fact]
        public void ExportSlidesAsJpgInCentimetresSetsPixelsAndResolutionFromTheDpi()
        {
            using (var s = new Session(d => ThreeSlides(d)))
            {
                var folder = Directory.CreateDirectory(Path.Combine(s.Dir, "jpg")).FullName;
                Select(s, 1);
                ExportAs(s, Format.JPG, f =>
                {
                    // Units are switched before width and resolution are typed, so the width of 10
                    // is read as centimetres.
                    Session.Get<ComboBoxEdit>(f, "unitsDropdown").SelectedIndex = (int)Units.Centimetres;
                    Session.Get<TextEdit>(f, "resolutionText").Text = "300";
                    Session.Get<TextEdit>(f, "widthText").Text = "10";
                    // The form fills in the height from the slide's aspect ratio: 10 × 540 / 960 =
                    // 5.625, which is shown rounded as 5.63.
                    Assert.Equal(5.63, double.Parse(Session.Get<TextEdit>(f, "heightText").Text));
                });
                s.AnswerFile(folder);
                s.Host.ClickRibbonControl("RibbonExportSlidesButton");

                var info = Image.Identify(Path.Combine(folder, "deck.pptx - Slide 1.jpg"), out var format);
                Assert.Equal("JPEG", format.Name);
                // Pixels come from the unrounded size: 10 cm / 2.54 × 300 = 1181.1, giving 1181,
                // and 5.625 cm / 2.54 × 300 = 664.4, giving 664. The rounded 5.63 would have given
                // 665.
                Assert.Equal((1181, 664), (info.Width, info.Height));
                // The precision argument of 0 compares the stored horizontal DPI to 300 after
                // rounding to whole numbers.
                Assert.Equal(300, info.Metadata.HorizontalResolution, 0);
            }
        }

        [Fact]
        public void ExportSlidesRefusesMoreThanAHundredMillionPixelsAndKeepsTheFormOpen()
        {
            using (var s = new Session(d => ThreeSlides(d)))
            {
                Select(s, 1);
                // A typed width of 20000 makes the export ask for an image size above the limit.
                ExportAs(s, Format.PNG, f => Session.Get<TextEdit>(f, "widthText").Text = "20000");
                // The OK answer closes the size warning; the form stays open and receives the
                // second queued form answer, which clicks Cancel.
                s.AnswerMessage("OK");
                s.Answer<ExportSlidesForm>(f => f.BeginInvoke((Action)(() => Session.Get<SimpleButton>(f, "cancelButton").PerformClick())));
                s.Host.ClickRibbonControl("RibbonExportSlidesButton");

                // Three items are expected in Shown, with the size warning second. No PNG may
                // appear anywhere under the session directory.
                Assert.Equal(3, s.Shown.Count);
                Assert.Contains("13333 × 7500 pixels is too large", s.Shown[1]);
                Assert.Empty(Directory.GetFiles(s.Dir, "*.png", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void ExportSlidesAndPicturesAreOffWithATipSayingWhatToSelect()
        {
            // Looks up the ribbon element by id and asks the ribbon for its tip, passing the
            // context the ribbon gives for that element.
            string Tip(Session s, string id)
            {
                var element = Session.Call(s.Host.Ribbon, "Find", id);
                return (string)Session.Call(s.Host.Ribbon, "Tip", element, Session.Call(s.Host.Ribbon, "ContextOf", element));
            }

            // An empty deck has no slides to select, so slide export is expected to be disabled
            // with a tip.
            using (var s = new Session(d => { }))
            {
                Assert.False(s.Host.Ribbon.IsEnabled("RibbonExportSlidesButton"));
                Assert.Contains("Select one or more slides first.", Tip(s, "RibbonExportSlidesButton"));
            }
            // Selecting the slide enables slide export. The picture shape itself is not selected,
            // so picture export stays disabled.
            using (var s = new Session(d => d.Slide().Picture()))
            {
                s.ShowPane();
                Select(s, 1);
                Assert.True(s.Host.Ribbon.IsEnabled("RibbonExportSlidesButton"));
                Assert.False(s.Host.Ribbon.IsEnabled("RibbonExportImagesButton"));
                Assert.Contains("Select shapes that hold pictures first.", Tip(s, "RibbonExportImagesButton"));
            }
        }

        [Fact]
        public void ReportListsEachMediaObjectWithItsSizeAndThePartSizes()
        {
            // Slide 1 has Arial text and a 4×3 picture; slide 2 has two 8×6 pictures. This gives
            // one font row and several picture rows.
            using (var s = new Session(d => { d.Slide().Text("Hello", "Arial").Picture(4, 3); d.Slide().Picture(8, 6).Picture(8, 6); }))
            {
                s.ShowPane();
                var target = Path.Combine(s.Dir, "report.html");
                s.AnswerFile(target);
                s.Run<ExportSlidewiseReportCommand>(s.Node("treeList1", n => n.Tag as string == "!presentation"));

                var rows = Rows(target);
                Assert.Equal(new[] { "Category", "Type", "Name or URL", "Shapes", "Size (bytes)" }, rows[0]);
                // A font row has an empty Type cell, is used by one shape and is counted as 0
                // bytes.
                Assert.Equal("Font||Arial|1|0", string.Join("|", rows[1]));
                using (var doc = TestDeck.Read(s.Path))
                {
                    var images = doc.PresentationPart.SlideParts.SelectMany(p => p.ImageParts).Select(p => Path.GetFileName(p.Uri.ToString())).OrderBy(x => x);
                    // Every image part in the saved deck must appear, by file name, as a PNG
                    // picture row used by one shape with a positive size.
                    Assert.Equal(images, rows.Where(r => r[0] == "Picture" && r[1] == "PNG" && r[3] == "1" && long.Parse(r[4]) > 0).Select(r => r[2]).OrderBy(x => x));
                }
                // The sizes in all rows after the header must add up to exactly the file's length,
                // so every byte of the package is assigned to some row.
                Assert.Equal(new FileInfo(s.Path).Length, rows.Skip(1).Sum(r => long.Parse(r[4])));
            }
        }

        [Fact]
        public void ExportCommentsListsCommentsAndRepliesSlideBySlide()
        {
            // In a zone other than UTC (with no daylight saving), a modern comment, stored in UTC, still shows its UTC time.
            var zone = Environment.GetEnvironmentVariable("TZ");
            // TZ is set to a fixed +5:30 zone, and the cache is cleared so TimeZoneInfo.Local
            // reads the new value. The finally block restores both.
            Environment.SetEnvironmentVariable("TZ", "Asia/Kolkata");
            TimeZoneInfo.ClearCachedData();
            try
            {
                using (var s = new Session(d =>
                {
                    // Legacy comments take a minute offset: 14:30 with -60 is expected as 13:30,
                    // 15:30 with -60 as 14:30, and Cy's 16:30 has no offset. Bob's replyTo: 1
                    // files his reply under #1.1. The modern comment's replies share its #3.1 ID
                    // and keep the UTC time 14:30 even though the zone is set to +5:30.
                    ThreeSlides(d).Title(1, "Intro").Comment(1, "Ann", "First", When, -60).Comment(1, "Bob", "Agreed", When.AddHours(1), -60, replyTo: 1)
                        .Comment(1, "Cy", "Second", When.AddHours(2)).ModernComment(3, "Dee", "Modern <one>", When, ("Ann", "Reply one"), ("Bob", "Reply two"));
                }))
                {
                    s.ShowPane();
                    var target = Path.Combine(s.Dir, "comments.html");
                    s.AnswerFile(target);
                    s.Run<ExportCommentsCommand>(s.Node("fileReviewTreeList", n => n.Tag as string == "!comments"));

                    var rows = Rows(target);
                    Assert.Equal(new[] { "Slide number", "Slide title", "Comment ID", "Type", "Author", "Time stamp", "Comment" }, rows[0]);
                    Assert.Equal(new[]
                    {
                        "1|Intro|#1.1|Comment|Ann|2024-03-05 13:30:00|First",
                        "1|Intro|#1.1|Reply|Bob|2024-03-05 14:30:00|Agreed",
                        "1|Intro|#1.2|Comment|Cy|2024-03-05 16:30:00|Second",
                        "3||#3.1|Comment|Dee|2024-03-05 14:30:00|Modern <one>",
                        "3||#3.1|Reply|Ann|2024-03-05 14:30:00|Reply one",
                        "3||#3.1|Reply|Bob|2024-03-05 14:30:00|Reply two"
                    }, rows.Skip(1).Select(r => string.Join("|", r)));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void ExportSpeakerNotesWritesARowForEachSlideWithNotes()
        {
            // Slide 2 gets an empty notes page, so no row is expected for it. Slide 3's lines are
            // written separated by br and read back joined by a newline.
            using (var s = new Session(d => ThreeSlides(d).Notes(1, "Say hello").Notes(2).NotesLines(3, "Line one", "Line two")))
            {
                s.ShowPane();
                var target = Path.Combine(s.Dir, "notes.html");
                s.AnswerFile(target);
                s.Run<ExportSpeakerNotesCommand>(s.Node("fileReviewTreeList", n => n.Tag as string == "!speakerNotes"));

                Assert.Equal(new[] { "Slide number|Speaker notes", "1|Say hello", "3|Line one\nLine two" }, Rows(target).Select(r => string.Join("|", r)));
            }
        }

        [Fact]
        public void CancellingTheSaveDialogWritesNothing()
        {
            using (var s = new Session(d => ThreeSlides(d).Notes(1, "Say hello")))
            {
                s.ShowPane();
                // A null file answer cancels the save dialog, so the dialog title is the only
                // thing shown and no HTML file may exist.
                s.AnswerFile(null);
                s.Run<ExportSpeakerNotesCommand>(s.Node("fileReviewTreeList", n => n.Tag as string == "!speakerNotes"));

                Assert.Equal("Export Speaker Notes", s.Shown.Single());
                Assert.Empty(Directory.GetFiles(s.Dir, "*.html"));
            }
        }

        [Fact]
        public void DeleteCommentsRemovesLegacyAndModernCommentsAndSaves()
        {
            using (var s = new Session(d => ThreeSlides(d).Comment(1, "Ann", "First", When).Comment(1, "Bob", "Agreed", When, replyTo: 1)
                .ModernComment(2, "Cy", "Modern", When, ("Ann", "Reply"))))
            {
                s.ShowPane();
                var node = s.Node("fileReviewTreeList", n => n.Tag as string == "!comments");
                // The comments node has one child per slide that has comments, which is why slide
                // 3 is not listed.
                Assert.Equal(new[] { "Slide 1", "Slide 2" }, node.Nodes.Cast<TreeListNode>().Select(Session.Text));
                s.Run<DeleteCommentsCommand>(node);
                // Deletion saves the deck and starts a new analysis; the checks wait for it so the
                // tree reflects the deck after the deletion.
                s.WaitForAnalysis();

                using (var doc = TestDeck.Read(s.Path))
                    Assert.Empty(doc.PresentationPart.SlideParts.SelectMany(p => p.Parts).Where(p => p.OpenXmlPart is SlideCommentsPart || p.OpenXmlPart is PowerPointCommentPart));
                // Once no comments remain, the refreshed comments node no longer offers the delete
                // command.
                Assert.DoesNotContain(s.Actions(s.Node("fileReviewTreeList", n => n.Tag as string == "!comments")), c => c is DeleteCommentsCommand);
            }
        }

        [Fact]
        public void DeleteSpeakerNotesEmptiesTheNotesBodiesAndKeepsTheNotesPages()
        {
            using (var s = new Session(d => ThreeSlides(d).Notes(1, "Say hello").NotesLines(3, "Line one", "Line two")))
            {
                s.ShowPane();
                s.Run<DeleteSpeakerNotesCommand>(s.Node("fileReviewTreeList", n => n.Tag as string == "!speakerNotes"));
                s.WaitForAnalysis();

                using (var doc = TestDeck.Read(s.Path))
                {
                    // Notes pages still exist for slides 1 and 3, but their text must be empty,
                    // and the notes node loses all of its children.
                    var notes = doc.PresentationPart.SlideParts.Select(p => p.NotesSlidePart).Where(p => p != null).ToList();
                    Assert.Equal(2, notes.Count);
                    Assert.All(notes, n => Assert.Equal("", n.NotesSlide.InnerText));
                }
                Assert.Empty(s.Node("fileReviewTreeList", n => n.Tag as string == "!speakerNotes").Nodes);
            }
        }

        [Fact]
        public void DeleteCommentsOnAnUnsavedDeckAsksToSaveAndRunsAfterTheSave()
        {
            using (var s = new Session(d => ThreeSlides(d).Comment(1, "Ann", "First", When)))
            {
                s.ShowPane();
                // Deleting a slide leaves the deck with unsaved changes; the index is 1-based, so
                // slide "Two" is removed.
                s.Presentation.Slides[2].Delete();
                var node = s.Node("fileReviewTreeList", n => n.Tag as string == "!comments");
                // The file review tab is selected and the comments node is focused before the
                // command is run.
                Session.Get<XtraTabControl>(s.Main, "xtraTabControl1").SelectedTabPage = Session.Get<XtraTabPage>(s.Main, "fileReviewTabPage");
                node.TreeList.FocusedNode = node;
                // "Yes" answers the single prompt to save; the saved file must then lack slide Two
                // and hold no comment parts.
                s.AnswerMessage("Yes");
                s.Run<DeleteCommentsCommand>(node);
                // The deletion is finished once the refreshed comments node exists and has no
                // children.
                s.WaitFor(() => Session.All(s.Tree("fileReviewTreeList")).Any(n => n.Tag as string == "!comments" && !n.HasChildren));

                Assert.Contains("save", s.Shown.Single(), StringComparison.OrdinalIgnoreCase);
                using (var doc = TestDeck.Read(s.Path))
                {
                    Assert.Equal(new[] { "One", "Three" }, SlideTexts(doc));
                    Assert.All(doc.PresentationPart.SlideParts, p => Assert.Null(p.SlideCommentsPart));
                }
            }
        }

        /// <summary>
        /// Each row gives the command to run, the tag of the node it runs on, and whether built-in
        /// properties, custom properties, and comments and notes are expected to be gone.
        /// </summary>
        public static IEnumerable<object[]> MetadataCases => new[]
        {
            new object[] { (Action<Session, TreeListNode>)((s, n) => s.Run<DeleteBuiltInPropertiesCommand>(n)), "!documentProperties", true, false, false },
            new object[] { (Action<Session, TreeListNode>)((s, n) => s.Run<DeleteCustomPropertiesCommand>(n)), "!customProperties", false, true, false },
            new object[] { (Action<Session, TreeListNode>)((s, n) => s.Run<DeleteAllMetadataCommand>(n)), "!fileReviewMetadataNode", true, true, true },
        };

        [Theory]
        [MemberData(nameof(MetadataCases))]
        public void DeletePropertiesOrAllMetadataRemovesWhatItsNodeLists(Action<Session, TreeListNode> run, string node, bool builtIn, bool custom, bool commentsAndNotes)
        {
            using (var s = new Session(d => ThreeSlides(d).Properties("Plan", "Ann", "Acme").Custom(("Client", "Zeta"), ("Project", "X")).Comment(1, "Ann", "First", When).Notes(2, "Say hello")))
            {
                s.ShowPane();
                run(s, s.Node("fileReviewTreeList", n => n.Tag as string == node));
                s.WaitForAnalysis();

                using (var doc = TestDeck.Read(s.Path))
                {
                    // Built-in properties count as gone only if the title and creator are empty
                    // and the company element is absent.
                    Assert.Equal(builtIn, string.IsNullOrEmpty(doc.PackageProperties.Title) && string.IsNullOrEmpty(doc.PackageProperties.Creator)
                        && doc.ExtendedFilePropertiesPart.Properties.Company == null);
                    // Custom properties count as gone whether the custom part is missing or has no
                    // properties left.
                    Assert.Equal(custom, !(doc.CustomFilePropertiesPart?.Properties.Any() ?? false));
                    Assert.Equal(commentsAndNotes, doc.PresentationPart.SlideParts.All(p => p.SlideCommentsPart == null)
                        && doc.PresentationPart.SlideParts.All(p => p.NotesSlidePart == null || p.NotesSlidePart.NotesSlide.InnerText == ""));
                }
            }
        }

        [Fact]
        public void AdvancedPropertiesRunsPowerPointsOwnCommand()
        {
            using (var s = new Session(d => ThreeSlides(d).Custom(("Client", "Zeta"))))
            {
                s.ShowPane();
                // Only the commands recorded after this count are compared, so anything executed
                // while the pane opened is ignored.
                var executed = ((PowerPointHost.CommandBars)s.Host.Application.CommandBars).Executed;
                int before = executed.Count;
                s.Run<OpenAdvancedPropertiesCommand>(s.Node("fileReviewTreeList", n => n.Tag as string == "!customProperties"));

                Assert.Equal(new[] { "AdvancedFileProperties" }, executed.Skip(before));
            }
        }

        [Fact]
        public void CopyNodeTextPutsTheNodeAndItsChildrenIndentedOnTheClipboard()
        {
            using (var s = new Session(d => ThreeSlides(d).Custom(("Client", "a<b"), ("Project", "X"))))
            {
                s.ShowPane();
                s.Run<CopyNodeToClipboardCommand>(s.Node("fileReviewTreeList", n => n.Tag as string == "!customProperties"));

                // The node's own line comes first, and each child follows indented by one tab with
                // its value unescaped. Every line ends with a newline, so splitting leaves an
                // empty last element.
                Assert.Equal(new[] { "Custom properties 2", "\tClient: a<b", "\tProject: X", "" }, Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            }
        }
    }
}
