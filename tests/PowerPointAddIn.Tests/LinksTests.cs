using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PowerPointAddIn.Commands;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using Resources = PowerPointAddIn.Properties.Resources;

namespace PowerPointAddIn.Tests
{
    /// <summary>The link jobs: linked pictures and objects (update, open, change, break, locate, copy) and hyperlinks (open, copy, edit, remove).</summary>
    public sealed class LinksTests : IDisposable
    {
        /// <summary>The linked sources live outside the deck's folder, as they usually do.</summary>
        readonly string src = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "links-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// The delete is recursive, so scripts, pictures, opened.txt and stdout.txt all go with the
        /// folder.
        /// </summary>
        public void Dispose() => Directory.Delete(src, true);

        /// <summary>
        /// Writes a PNG of the given pixel size from TestDeck.Png and returns its full path, which
        /// a test uses both as the link target and as the expected value in asserts.
        /// </summary>
        string Source(string name, int width = 8, int height = 6)
        {
            var path = Path.Combine(src, name);
            File.WriteAllBytes(path, TestDeck.Png(width, height));
            return path;
        }

        /// <summary>
        /// The log that every Opener script appends to; it does not exist until a script runs, and
        /// Read treats that as empty.
        /// </summary>
        string Opened => Path.Combine(src, "opened.txt");

        /// <summary>
        /// A linked source that is a program: Mono's Process.Start runs it (Mono 6.8 hands nothing else to a shell), and
        /// it records that it ran.
        /// </summary>
        string Opener(string address)
        {
            var path = Path.Combine(src, address);
            // The script appends its own name to the log, so every run adds a line and a test can
            // count runs by counting lines.
            File.WriteAllText(path, "#!/bin/sh\necho '" + address + "' >> '" + Opened + "'\n");
            // Sets the file's mode so that the script can be run as a program.
            chmod(path, 493);
            return path;
        }

        /// <summary>
        /// A missing file reads as no lines, so a WaitFor poll can start before anything has been
        /// written.
        /// </summary>
        static string[] Read(string path) => File.Exists(path) ? File.ReadAllLines(path) : new string[0];

        /// <summary>
        /// libc descriptor calls that redirect the process's own standard output; native code
        /// writes to descriptor 1 directly, so swapping Console's writer would not catch its lines.
        /// </summary>
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc", EntryPoint = "open")] static extern int OpenFd(string path, int flags, int mode);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int chmod(string path, int mode);

        /// <summary>What Explorer's stand-in (native, on a pool thread) prints while the action runs: the folder and item, once that many lines are out.</summary>
        string[] Printed(Session s, int lines, Action action)
        {
            var file = Path.Combine(src, "stdout.txt");
            // Keeps a copy of the real standard output so that the finally block can put it back.
            var saved = dup(1);
            // Opens the capture file, puts it in place of descriptor 1 with dup2, then closes the
            // extra descriptor, because descriptor 1 now refers to the file.
            var fd = OpenFd(file, 1 | 64 | 512, 420);
            dup2(fd, 1);
            close(fd);
            try
            {
                action();
                s.WaitFor(() => Read(file).Count(l => l.StartsWith("SHOpenFolderAndSelectItems")) >= lines);
            }
            finally
            {
                // Restored even when the action or the wait throws; otherwise later output would
                // still go into a file in a folder that Dispose deletes.
                dup2(saved, 1);
                close(saved);
            }
            return Read(file).Where(l => l.StartsWith("SHOpenFolderAndSelectItems")).ToArray();
        }

        /// <summary>
        /// Shows the pane before returning, so the index tree exists when a test looks up a node.
        /// </summary>
        static Session Open(Action<TestDeck> build)
        {
            var s = new Session(build);
            s.ShowPane();
            return s;
        }

        /// <summary>
        /// Waits for analysis after the command, because a change to the deck rebuilds the index
        /// that the next Node call searches.
        /// </summary>
        static void Rerun<T>(Session s, string node) where T : CommandBase
        {
            s.Run<T>(s.Node("treeList1", node));
            s.WaitForAnalysis();
        }

        [Fact]
        public void UpdateNowRefreshesEveryCopyOfTheSource()
        {
            var a = Source("a.png");
            // Two slides each hold an embedded copy of the same linked a.png, and the index shows
            // them as a single a.png node.
            using (var s = Open(d => { d.Slide(); d.Slide(); d.LinkedPicture(1, "One", a, embed: true).LinkedPicture(2, "Two", a, embed: true); }))
            {
                Rerun<UpdateLinkedObjectCommand>(s, "a.png");

                using (var doc = TestDeck.Read(s.Path))
                    foreach (var slide in new[] { 1, 2 })
                    {
                        var part = TestDeck.SlidePartOf(doc, slide);
                        using (var image = new MemoryStream())
                        {
                            // Single also checks that each slide still has exactly one blip after
                            // the update, and that its embedded part now holds the source file's
                            // bytes.
                            part.GetPartById(part.Slide.Descendants<A.Blip>().Single().Embed).GetStream().CopyTo(image);
                            Assert.Equal(File.ReadAllBytes(a), image.ToArray());
                        }
                    }
            }
        }

        [Fact]
        public void OpenSourceHandsTheFileToTheShell()
        {
            var tool = Opener("tool");
            using (var s = Open(d => { d.Slide(); d.LinkedObject(1, "Tool", tool); }))
            {
                // The command hands the script to the shell, which runs it; the run is only
                // visible once the script appends to the log.
                s.Run<OpenLinkedObjectSourceCommand>(s.Node("treeList1", "tool"));

                s.WaitFor(() => Read(Opened).Length == 1);
                Assert.Equal(new[] { "tool" }, Read(Opened));
                // No message was shown, which means the command did not take the file-not-found
                // path.
                Assert.Empty(s.Shown);
            }
        }

        [Fact]
        public void ChangeSourceRelinksEveryReferenceOrNothingWhenCancelled()
        {
            var a = Source("a.png");
            var b = Source("b.png");
            using (var s = Open(d => { d.Slide(); d.Slide(); d.LinkedPicture(1, "One", a).LinkedPicture(2, "Two", a); }))
            {
                var before = File.ReadAllBytes(s.Path);
                // A null answer leaves the file dialog without a file, like a cancel; the deck's
                // bytes must stay the same.
                s.AnswerFile(null);
                s.Run<ChangeLinkedObjectSourceCommand>(s.Node("treeList1", "a.png"));
                Assert.Equal(before, File.ReadAllBytes(s.Path));

                s.AnswerFile(b);
                Rerun<ChangeLinkedObjectSourceCommand>(s, "a.png");

                // The one command relinked both slides, so every external relationship now points
                // at b.png.
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Equal(new[] { b, b }, new[] { 1, 2 }.Select(n => TestDeck.SlidePartOf(doc, n).ExternalRelationships.Single().Uri.LocalPath));
                // Both references now share one source, so "Linked pictures" holds a single node,
                // and its text starts with the new file name.
                Assert.StartsWith("b.png", Session.Text(Assert.Single(s.Node("treeList1", "Linked pictures").Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>())));
            }
        }

        [Fact]
        public void BreakLinkKeepsThePictureOrTheObjectsCachedPicture()
        {
            var a = Source("a.png");
            var book = Source("book.xlsx");
            using (var s = Open(d => { d.Slide(); d.LinkedPicture(1, "Pic", a, embed: true).LinkedObject(1, "Sheet", book); }))
            {
                // The picture link and the object link are broken in turn, each with its own
                // reanalysis.
                Rerun<BreakLinkedObjectLinkCommand>(s, "a.png");
                Rerun<BreakLinkedObjectLinkCommand>(s, "book.xlsx");

                using (var doc = TestDeck.Read(s.Path))
                {
                    var part = TestDeck.SlidePartOf(doc, 1);
                    // After breaking, no external relationships remain and the object's graphic
                    // frame is gone; both shapes are now pictures that keep their names and have
                    // only embedded blips.
                    Assert.Empty(part.ExternalRelationships);
                    Assert.Empty(part.Slide.Descendants<P.GraphicFrame>());
                    Assert.Equal(new[] { "Pic", "Sheet" }, part.Slide.Descendants<P.Picture>().Select(p => p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.Value));
                    Assert.All(part.Slide.Descendants<A.Blip>(), blip => Assert.True(blip.Link == null && blip.Embed != null));
                }
            }
        }

        [Fact]
        public void MissingSourceIsReportedExceptWhenBreakingALinkWithACachedCopy()
        {
            // gone.png is never written. It is linked three ways: as slide 1's unnamed background,
            // as an embedded copy on slide 2, and gone.xlsx as an object on slide 1.
            var gone = Path.Combine(src, "gone.png");
            using (var s = Open(d => { d.Slide(); d.Slide(); d.LinkedPicture(1, null, gone, background: true).LinkedPicture(2, "Pic", gone, embed: true).LinkedObject(1, "Sheet", Path.Combine(src, "gone.xlsx")); }))
            {
                var before = File.ReadAllBytes(s.Path);
                var printed = Printed(s, 0, () =>
                {
                    // Each of the four commands runs on the gone.png node, and each is preceded by
                    // an answer for the message it is expected to show.
                    foreach (var run in new Action<DevExpress.XtraTreeList.Nodes.TreeListNode>[] { s.Run<UpdateLinkedObjectCommand>, s.Run<OpenLinkedObjectSourceCommand>, s.Run<BreakLinkedObjectLinkCommand>, s.Run<OpenFileLocationCommand> })
                    {
                        s.AnswerMessage();
                        run(s.Node("treeList1", "gone.png"));
                    }
                });

                Assert.Equal(4, s.Shown.Count);
                Assert.All(s.Shown, m => Assert.EndsWith(": " + Resources.FileNotFoundMessage, m));
                Assert.Empty(printed);
                Assert.Equal(before, File.ReadAllBytes(s.Path));

                // Breaking the gone.xlsx link adds no message, since the count stays at 4, and it
                // removes the OLE object from slide 1.
                Rerun<BreakLinkedObjectLinkCommand>(s, "gone.xlsx");
                Assert.Equal(4, s.Shown.Count);
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Empty(TestDeck.SlidePartOf(doc, 1).Slide.Descendants<P.OleObject>());
            }
        }

        [Fact]
        public void OpenFileLocationSelectsThePresentationOrTheSource()
        {
            var a = Source("a.png");
            using (var s = Open(d => { d.Slide(); d.LinkedPicture(1, "Pic", a); }))
            {
                var deck = new[] { "SHOpenFolderAndSelectItems: folder " + s.Dir + " item deck.pptx" };
                Assert.Equal(deck, Printed(s, 1, () => s.Run<OpenFileLocationCommand>(s.Node("treeList1", "PRESENTATION"))));
                Assert.Equal(new[] { "SHOpenFolderAndSelectItems: folder " + src + " item a.png" }, Printed(s, 1, () => s.Run<OpenFileLocationCommand>(s.Node("treeList1", "a.png"))));
                // The ribbon button, with nothing else chosen, acts on the presentation.
                Assert.Equal(deck, Printed(s, 1, () => s.Host.ClickRibbonControl("RibbonOpenFileLocationButton")));
            }
        }

        [Fact]
        public void CopyPathCopiesThePresentationsPathTheSourcePathOrTheUrl()
        {
            var a = Source("a.png");
            using (var s = Open(d => { d.Slide(); d.LinkedPicture(1, "Pic", a).LinkedPicture(1, "Web", "https://img.example/x.png"); }))
            {
                // The clipboard is cleared first, so a value left from an earlier step cannot make
                // an assert pass.
                string Copy(Action action)
                {
                    Clipboard.Clear();
                    action();
                    return Clipboard.GetText();
                }

                Assert.Equal(s.Path, Copy(() => s.Run<CopyPathCommand>(s.Node("treeList1", "PRESENTATION"))));
                Assert.Equal(a, Copy(() => s.Run<CopyPathCommand>(s.Node("treeList1", "a.png"))));
                Assert.Equal("https://img.example/x.png", Copy(() => s.Run<CopyUrlCommand>(s.Node("treeList1", "x.png"))));
                Assert.Equal(s.Path, Copy(() => s.Host.ClickRibbonControl("RibbonCopyPathButton")));
                // A web address has no file on disk, so its node offers neither Copy Path nor Open
                // File Location.
                Assert.DoesNotContain(s.Actions(s.Node("treeList1", "x.png")), c => c is CopyPathCommand || c is OpenFileLocationCommand);
            }
        }

        static void Hyperlinks(TestDeck d)
        {
            // Slide 1 gets title text plus "one" and "doc". Slide 2 gets "one again", a
            // shape-level link "two", the relative file link "other.pptx" and "grouped", followed
            // by a Group call on slide 2. The one.example address is used three times.
            d.Slide().Text("Title");
            d.Slide();
            d.Hyperlink(1, "one", "https://one.example/page").Hyperlink(2, "one again", "https://one.example/page")
             .Hyperlink(2, "two", "http://two.example/two", onShape: true).Hyperlink(2, "file", "other.pptx")
             .Hyperlink(2, "grouped", "https://one.example/page").Group(2, "Group", "Link 5").Hyperlink(1, "doc", "/docs/doc.pdf");
        }

        [Fact]
        public void OpenOneHyperlinkHandsItsAddressToTheShellOrReportsItUnopened()
        {
            using (var browser = new Browser("https://one.example/page"))
            using (var s = Open(Hyperlinks))
            {
                // The node for one.example stands for all three uses; opening it hands the address
                // to the shell once.
                s.Run<OpenExternalLinkCommand>(s.Node("treeList1", "https://one.example"));
                s.WaitFor(() => browser.Opened.Length == 1);
                Assert.Equal(new[] { "https://one.example/page" }, browser.Opened);

                s.AnswerMessage();
                // The Browser was given only one.example's address; opening two.example ends in a
                // single file-not-found message.
                s.Run<OpenExternalLinkCommand>(s.Node("treeList1", "http://two.example"));
                Assert.EndsWith(": " + Resources.FileNotFoundMessage, Assert.Single(s.Shown));
            }
        }

        [Fact]
        public void CopyHyperlinksResolvesAFileLinkAgainstThePresentationsFolder()
        {
            using (var s = Open(Hyperlinks))
            {
                s.Run<CopyExternalLinkCommand>(s.Node("treeList1", "other.pptx"));
                // A relative file link is copied as a full path in the presentation's folder.
                Assert.Equal(Path.Combine(s.Dir, "other.pptx"), Clipboard.GetText());

                s.Run<CopyExternalLinksCommand>(s.Node("treeList1", "External links"));
                // Copying all links gives one line per address, with the three one.example uses
                // copied once. "/docs/doc.pdf" stays as written, and the lines are sorted
                // ordinally only so that they can be compared.
                Assert.Equal(new[] { "/docs/doc.pdf", Path.Combine(s.Dir, "other.pptx"), "http://two.example/two", "https://one.example/page" },
                    Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.None).OrderBy(l => l, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void RemoveOneHyperlinkRemovesItEverywhereAndKeepsTheText()
        {
            using (var s = Open(Hyperlinks))
            {
                // The doc.pdf link is then named by its file URI form; each removal is followed by
                // a reanalysis.
                Rerun<RemoveExternalLinkCommand>(s, "https://one.example");
                Rerun<RemoveExternalLinkCommand>(s, "file:///docs/doc.pdf");

                using (var doc = TestDeck.Read(s.Path))
                {
                    Assert.Empty(TestDeck.Hyperlinks(doc, 1));
                    // Slide 1 loses both links. On slide 2 only the two.example and other.pptx
                    // links remain, so the grouped use of one.example went as well.
                    Assert.Equal(new[] { "http://two.example/two", "other.pptx" }, TestDeck.Hyperlinks(doc, 2));
                    // The link texts stay in the slide; only the links go.
                    Assert.Equal("one againtwofilegrouped", TestDeck.SlidePartOf(doc, 2).Slide.InnerText);
                }
            }
        }

        [Fact]
        public void EditHyperlinkSetsTheNewAddressOnEveryUse()
        {
            using (var s = Open(Hyperlinks))
            {
                // A file link cannot be edited, so its node does not offer the Edit command.
                Assert.DoesNotContain(s.Actions(s.Node("treeList1", "other.pptx")), c => c is EditExternalLinkCommand);
                // The queued answer types the new address into the rename dialog and confirms it.
                s.Answer<RenameForm>(f =>
                {
                    Session.Get<TextEdit>(f, "nameText").Text = "https://new.example/";
                    Session.Get<SimpleButton>(f, "okButton").PerformClick();
                });
                Rerun<EditExternalLinkCommand>(s, "https://one.example");

                using (var doc = TestDeck.Read(s.Path))
                {
                    // Every use of one.example, including the grouped one, now has the new
                    // address; doc.pdf reads back in its file URI form.
                    Assert.Equal(new[] { "https://new.example/", "file:///docs/doc.pdf" }, TestDeck.Hyperlinks(doc, 1));
                    Assert.Equal(new[] { "https://new.example/", "http://two.example/two", "other.pptx", "https://new.example/" }, TestDeck.Hyperlinks(doc, 2));
                }
            }
        }

        [Fact]
        public void OpenAllWebLinksOpensEachWebAddressOnce()
        {
            using (var browser = new Browser("https://one.example/page", "http://two.example/two"))
            using (var s = Open(Hyperlinks))
            {
                // Three uses of one.example and one of two.example give exactly two opens; the
                // file links are not opened.
                s.Run<OpenExternalLinksCommand>(s.Node("treeList1", "External links"));
                s.WaitFor(() => browser.Opened.Length == 2);
                Assert.Equal(new[] { "http://two.example/two", "https://one.example/page" }, browser.Opened.OrderBy(l => l, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void RemoveAllHyperlinksKeepsTheirTexts()
        {
            using (var s = Open(Hyperlinks))
            {
                Rerun<RemoveExternalLinksCommand>(s, "External links");

                using (var doc = TestDeck.Read(s.Path))
                {
                    Assert.Empty(TestDeck.Hyperlinks(doc, 1).Concat(TestDeck.Hyperlinks(doc, 2)));
                    // Slide 2's hyperlink relationships are removed too, not just the link
                    // elements.
                    Assert.Empty(TestDeck.SlidePartOf(doc, 2).HyperlinkRelationships);
                    // The link texts stay on both slides.
                    Assert.Equal("Titleonedoc", TestDeck.SlidePartOf(doc, 1).Slide.InnerText);
                    Assert.Equal("one againtwofilegrouped", TestDeck.SlidePartOf(doc, 2).Slide.InnerText);
                }
            }
        }
    }
}
