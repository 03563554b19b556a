/*
 * Drives the add-in end to end through Session. Each test builds a deck with TestDeck, shows the
 * pane and queues answers for the forms a job will open. It then runs the job from a tree node's
 * action menu and reads the saved file back with the Open XML SDK. Answers are queued before Run,
 * in the order the forms come up, because only the answer at the head of the queue can take a
 * form. Between two jobs the tests wait for analysis again, since At reads the trees as they then
 * stand.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using PowerPointAddIn.Commands;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using P14 = DocumentFormat.OpenXml.Office2010.PowerPoint;

namespace PowerPointAddIn.Tests
{
    /// <summary>Jobs B1-B16: slides, layouts, masters, sections, placeholders and text, run from the pane's action menus.</summary>
    public class SlidesTests
    {
        /// <summary>The node whose text starts with the last name, under ancestors starting with the names before it.</summary>
        internal static TreeListNode At(Session s, string tree, params string[] path) => Session.All(s.Tree(tree)).First(n =>
        {
            // i indexes the name still to be found, and the node itself must match the last one;
            // for the path ("Retro", "Quote", "Slide 3"), a node reading "Slide 3" starts with i =
            // 2.
            int i = path.Length - 1;
            if (!Session.Text(n).TrimStart().StartsWith(path[i], StringComparison.Ordinal))
                return false;
            // Walks up the ancestors, stepping i back each time one starts with the name before
            // it; ancestors matching nothing are skipped, so the names need not sit on consecutive
            // levels. In the example, parent "Quote" takes i to 1 and grandparent "Retro" takes it
            // to 0, where the loop stops.
            for (var up = n.ParentNode; up != null && i > 0; up = up.ParentNode)
                if (Session.Text(up).TrimStart().StartsWith(path[i - 1], StringComparison.Ordinal))
                    i--;
            // True only when every earlier name was found above the node, in order. With a single
            // name, i is already 0, so the first node in depth-first order starting with it is
            // returned. First throws when no node fits.
            return i == 0;
        });

        /// <summary>Runs the action menu entry on the node; no error may come up.</summary>
        static void Run<T>(Session s, TreeListNode node) where T : CommandBase
        {
            // Session.Run picks the single entry of type T that the pane would show for this node,
            // so running a job that is not offered for the node makes Single throw.
            s.Run<T>(node);
            // Session closes any message box that no queued answer awaited and records it with an
            // "Unanswered" prefix; the whole list is checked, so a box left over from an earlier
            // job of the same session fails here too.
            Assert.DoesNotContain(s.Shown, m => m.StartsWith("Unanswered"));
        }

        /// <summary>Clicks a button of a form, which must be enabled (Mono's PerformClick clicks a disabled one too).</summary>
        static void Click(Form form, string button)
        {
            // Get finds the field or property by name through the form's base types and throws
            // MissingMemberException when it is absent.
            var b = Session.Get<Button>(form, button);
            Assert.True(b.Enabled, button + " is disabled");
            b.PerformClick();
        }

        /// <summary>
        /// Masters are resolved through the presentation's master id list, so the array follows the
        /// deck's own order, which Masters and Timings report in.
        /// </summary>
        static SlideMasterPart[] MasterParts(PresentationDocument doc) =>
            doc.PresentationPart.Presentation.SlideMasterIdList.Elements<P.SlideMasterId>().Select(i => (SlideMasterPart)doc.PresentationPart.GetPartById(i.RelationshipId)).ToArray();

        /// <summary>
        /// Slides are resolved through the slide id list, which gives show order with the first
        /// slide at index 0.
        /// </summary>
        static SlidePart[] SlideParts(PresentationDocument doc) =>
            doc.PresentationPart.Presentation.SlideIdList.Elements<P.SlideId>().Select(i => (SlidePart)doc.PresentationPart.GetPartById(i.RelationshipId)).ToArray();

        /// <summary>Each master of the saved deck as "Theme: layout, layout".</summary>
        static string[] Masters(string path)
        {
            // Layout names come from each layout's common slide data, in the order of the master's
            // layout id list. The theme name labels the master, which is what the rename test
            // compares after renaming masters.
            using (var doc = TestDeck.Read(path))
                return MasterParts(doc).Select(m => m.ThemePart.Theme.Name + ": " + string.Join(", ", m.SlideMaster.SlideLayoutIdList.Elements<P.SlideLayoutId>()
                    .Select(l => ((SlideLayoutPart)m.GetPartById(l.RelationshipId)).SlideLayout.CommonSlideData.Name.Value))).ToArray();
        }

        /// <summary>Each slide of the saved deck as "text: Theme/Layout", " (hidden)" added to a hidden one.</summary>
        static string[] Slides(string path)
        {
            // The label is the first a:t anywhere in the shape tree, so a slide built with
            // Text("One") reads "One". A slide counts as hidden only when its show attribute is
            // present and false; a missing attribute reads as shown.
            using (var doc = TestDeck.Read(path))
                return SlideParts(doc).Select(s => s.Slide.CommonSlideData.ShapeTree.Descendants<A.Text>().FirstOrDefault()?.Text + ": "
                    + s.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.Name + "/" + s.SlideLayoutPart.SlideLayout.CommonSlideData.Name
                    + (s.Slide.Show?.Value == false ? " (hidden)" : "")).ToArray();
        }

        /// <summary>
        /// Slide(master, layout) numbers both from 1, as the assertions bear out: Slide(2, 2) is
        /// saved as Retro/Quote.
        /// </summary>
        static void TwoMasters(TestDeck d)
        {
            d.Master("Office Theme", "Title Slide", "Blank").Master("Retro", "Title Slide", "Quote");
            d.Slide(1, 1).Text("One");
            d.Slide(2, 1).Text("Two");
            d.Slide(2, 2).Text("Three");
        }

        [Fact]
        public void ReassignMovesTheLayoutsSlidesAndDropsTheMasterLeftUnused()
        {
            // Adds a fourth slide on Retro/Title Slide and a Spare master with no slides. Spare
            // must survive, so only the master that the job empties is dropped.
            using (var s = new Session(d => { TwoMasters(d); d.Slide(2, 1).Text("Four"); d.Master("Spare", "Blank"); }))
            {
                s.ShowPane();
                // Choosing the first master, Office Theme, makes the layout list land on its
                // layout of the same name, Title Slide.
                s.Answer<ReassignLayoutForm>(f =>
                {
                    Session.Get<ComboBoxEdit>(f, "slideMasterDropdown").SelectedIndex = 0;
                    Assert.Equal("Title Slide", Session.Get<ComboBoxEdit>(f, "layoutDropdown").Text);
                    Click(f, "okButton");
                });
                // The layout node reassigns every slide on Retro's Title Slide, here Two and Four.
                Run<ReassignSlidesCommand>(s, At(s, "mastersTreeList", "Retro", "Title Slide"));
                // The job sets off a new analysis; waiting for it lets At find the next node in
                // the rebuilt tree.
                s.WaitForAnalysis();
                // Both dropdowns are set by index; the assertion below expects this choice to put
                // slide Three on Office Theme's Blank layout.
                s.Answer<ReassignLayoutForm>(f =>
                {
                    Session.Get<ComboBoxEdit>(f, "slideMasterDropdown").SelectedIndex = 0;
                    Session.Get<ComboBoxEdit>(f, "layoutDropdown").SelectedIndex = 0;
                    Click(f, "okButton");
                });
                // A slide node under a layout reassigns just that slide: Three, the last slide
                // left on Retro.
                Run<ReassignSlidesCommand>(s, At(s, "mastersTreeList", "Retro", "Quote", "Slide 3"));

                Assert.Equal(new[] { "One: Office Theme/Title Slide", "Two: Office Theme/Title Slide", "Three: Office Theme/Blank", "Four: Office Theme/Title Slide" }, Slides(s.Path));
                // Retro, with no slides left, is gone; Spare, unused from the start, stays.
                Assert.Equal(new[] { "Office Theme: Title Slide, Blank", "Spare: Blank" }, Masters(s.Path));
            }
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void ReassignKeepsAPreservedOrStillUsedMaster(bool preserved, bool leaveOneSlide)
        {
            // Three slides are built, two of them on Retro's Title Slide. In the first theory row,
            // Retro is marked preserved through Preserve(2), its 1-based position.
            using (var s = new Session(d =>
            {
                d.Master("Office Theme", "Title Slide").Master("Retro", "Title Slide", "Quote");
                d.Slide(1, 1).Text("One");
                d.Slide(2, 1).Text("Two");
                d.Slide(2, 1).Text("Three");
                if (preserved)
                    d.Preserve(2);
            }))
            {
                s.ShowPane();
                // Picking the source master itself (index 1, Retro) keeps OK disabled; only
                // choosing another master enables it.
                s.Answer<ReassignLayoutForm>(f =>
                {
                    var ok = Session.Get<Button>(f, "okButton");
                    Session.Get<ComboBoxEdit>(f, "slideMasterDropdown").SelectedIndex = 1;
                    Assert.Equal("Title Slide", Session.Get<ComboBoxEdit>(f, "layoutDropdown").Text);
                    Assert.False(ok.Enabled);
                    Session.Get<ComboBoxEdit>(f, "slideMasterDropdown").SelectedIndex = 0;
                    Assert.True(ok.Enabled);
                    // Unchecking the second entry of the slide list keeps slide Three on Retro, so
                    // Retro is still in use after the job.
                    if (leaveOneSlide)
                        Session.Get<CheckedComboBoxEdit>(f, "slidesDropdown").Properties.Items[1].CheckState = CheckState.Unchecked;
                    Click(f, "okButton");
                });
                Run<ReassignSlidesCommand>(s, At(s, "mastersTreeList", "Retro", "Title Slide"));

                // In both rows Retro keeps its layouts: in one because it is preserved, in the
                // other because slide Three still uses it.
                Assert.Equal(new[] { "One: Office Theme/Title Slide", "Two: Office Theme/Title Slide", leaveOneSlide ? "Three: Retro/Title Slide" : "Three: Office Theme/Title Slide" }, Slides(s.Path));
                Assert.Equal(new[] { "Office Theme: Title Slide", "Retro: Title Slide, Quote" }, Masters(s.Path));
            }
        }

        [Theory]
        [InlineData("chooseCopyButton")]
        [InlineData("chooseSkipButton")]
        [InlineData("cancelButton")]
        public void ConsolidateMastersMatchesLayoutsByNameAndReports(string unmatchedChoice)
        {
            // One is on Office Theme, Two on Retro/Title Slide, and Three and Four on Retro/Quote.
            // Office Theme has no Quote layout, so Quote is the one left unmatched.
            using (var s = new Session(d => { TwoMasters(d); d.Slide(2, 2).Text("Four"); }))
            {
                s.ShowPane();
                string report = null;
                // The answers are queued in the order the forms open: the consolidate form, then
                // the unmatched-layouts prompt, then the report unless the prompt is cancelled.
                s.Answer<ConsolidateMastersForm>(f =>
                {
                    var all = Session.Get<ListBox>(f, "allMastersList");
                    // Retro (index 1) becomes the source master.
                    all.SelectedIndex = 1;
                    Click(f, "addSourceMasterButton");
                    // The selection is cleared first so that only Office Theme is selected when
                    // the target button is clicked.
                    all.ClearSelected();
                    all.SelectedIndex = 0;
                    Click(f, "addTargetMasterButton");
                    // With comments on, each moved slide gets a comment, which the last assertion
                    // counts per slide.
                    Session.Get<CheckEdit>(f, "tagWithCommentsCheck").Checked = true;
                    Click(f, "okButton");
                });
                // Clicks one of the prompt's three buttons, chosen by the theory row.
                s.Answer<ConsolidateMastersUnmatchedForm>(f => Click(f, unmatchedChoice));
                if (unmatchedChoice != "cancelButton")
                    s.Answer<ConsolidateMastersReportForm>(f =>
                    {
                        Assert.True(Session.Get<TextBox>(f, "summaryText").Multiline);
                        report = Session.Get<TextBox>(f, "summaryText").Text;
                        Click(f, "okButton");
                    });
                Run<ConsolidateMastersCommand>(s, At(s, "mastersTreeList", "Retro"));

                if (unmatchedChoice == "cancelButton")
                {
                    // Cancelling the prompt leaves the deck as built, with Two still on
                    // Retro/Title Slide.
                    Assert.Equal(new[] { "One: Office Theme/Title Slide", "Two: Retro/Title Slide", "Three: Retro/Quote", "Four: Retro/Quote" }, Slides(s.Path));
                    return;
                }
                var copy = unmatchedChoice == "chooseCopyButton";
                // Title Slide is matched by name, so Two moves in both cases. Copying brings Quote
                // into Office Theme and moves Three and Four with it; skipping leaves them on
                // Retro.
                Assert.Equal(new[] { "One: Office Theme/Title Slide", "Two: Office Theme/Title Slide", copy ? "Three: Office Theme/Quote" : "Three: Retro/Quote", copy ? "Four: Office Theme/Quote" : "Four: Retro/Quote" }, Slides(s.Path));
                // Copying empties Retro, so it is removed; skipping keeps it with both of its
                // layouts.
                Assert.Equal(copy ? new[] { "Office Theme: Title Slide, Blank, Quote" } : new[] { "Office Theme: Title Slide, Blank", "Retro: Title Slide, Quote" }, Masters(s.Path));
                // The report gives each layout's mapping with the numbers of the slides it covers,
                // e.g. Title Slide with slide 2; a skipped layout appears without an arrow.
                Assert.Contains("Title Slide → Title Slide (2)", report);
                Assert.Contains(copy ? "Quote → Quote (3, 4)" : "Quote (3, 4)", report);
                // Slide One never moves, so it never gets a comment; when skipping, only the moved
                // slide Two is commented.
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Equal(copy ? new[] { 0, 1, 1, 1 } : new[] { 0, 1, 0, 0 }, SlideParts(doc).Select(p => p.SlideCommentsPart?.CommentList.Count() ?? 0));
            }
        }

        [Fact]
        public void CopySlideMastersPutsTheMastersTreeOnTheClipboard()
        {
            using (var s = new Session(d => { TwoMasters(d); d.Master("Spare", "Blank"); }))
            {
                s.ShowPane();
                // The UNUSED MASTERS group here holds only Spare.
                Run<CopySlideMastersCommand>(s, At(s, "mastersTreeList", "UNUSED MASTERS"));

                // The clipboard holds the group as lines indented by one tab per tree level, with
                // the counts the tree shows after each name. TrimEnd drops the trailing newline
                // before the split.
                Assert.Equal(new[] { "UNUSED MASTERS 1", "\tSpare 0/1", "\t\tUnused layouts 1", "\t\t\tBlank" }, Clipboard.GetText().TrimEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            }
        }

        [Fact]
        public void DeleteUnusedMastersDeletesOneOrAll()
        {
            // Three one-layout masters are built, Spare is marked preserved, and one slide sits on
            // Office Theme, so Retro and Spare are both listed as unused.
            using (var s = new Session(d => { d.Master("Office Theme", "Title Slide").Master("Retro", "Title Slide").Master("Spare", "Blank").Preserve(3); d.Slide().Text("One"); }))
            {
                s.ShowPane();
                // The single-master job removes just Retro.
                Run<DeleteUnusedMasterCommand>(s, At(s, "mastersTreeList", "UNUSED MASTERS", "Retro"));
                Assert.Equal(new[] { "Office Theme: Title Slide", "Spare: Blank" }, Masters(s.Path));

                s.WaitForAnalysis();
                // The group job then deletes Spare as well, even though it was marked preserved.
                Run<DeleteUnusedMastersCommand>(s, At(s, "mastersTreeList", "UNUSED MASTERS"));
                Assert.Equal(new[] { "Office Theme: Title Slide" }, Masters(s.Path));
                Assert.Equal(new[] { "One: Office Theme/Title Slide" }, Slides(s.Path));
            }
        }

        [Fact]
        public void DeleteLayoutsDeletesOneTheUnusedOfAMasterOrOfAllActiveMasters()
        {
            using (var s = new Session(d =>
            {
                // Office Theme uses Title Slide and Title Only, Retro uses only Blank, and Spare
                // uses nothing; every other layout is unused.
                d.Master("Office Theme", "Title Slide", "Blank", "Title Only", "Quote", "Two Content").Master("Retro", "Title Slide", "Blank", "Quote").Master("Spare", "Blank", "Quote");
                d.Slide(1, 1).Text("One");
                d.Slide(1, 3).Text("Two");
                d.Slide(2, 2).Text("Three");
            }))
            {
                s.ShowPane();
                // Deletes one unused layout of Office Theme.
                Run<DeleteLayoutCommand>(s, At(s, "mastersTreeList", "Office Theme", "Unused layouts", "Two Content"));
                Assert.Equal("Office Theme: Title Slide, Blank, Title Only, Quote", Masters(s.Path)[0]);

                s.WaitForAnalysis();
                // Deletes the rest of Office Theme's unused layouts, Blank and Quote, and leaves
                // the other masters alone.
                Run<DeleteUnusedLayoutsCommand>(s, At(s, "mastersTreeList", "Office Theme", "Unused layouts"));
                Assert.Equal(new[] { "Office Theme: Title Slide, Title Only", "Retro: Title Slide, Blank, Quote", "Spare: Blank, Quote" }, Masters(s.Path));

                s.WaitForAnalysis();
                // Run on MASTERS IN USE, the job clears Retro's unused layouts but not Spare's,
                // since Spare has no slides.
                Run<DeleteAllUnusedLayoutsCommand>(s, At(s, "mastersTreeList", "MASTERS IN USE"));
                Assert.Equal(new[] { "Office Theme: Title Slide, Title Only", "Retro: Blank", "Spare: Blank, Quote" }, Masters(s.Path));
                // The slides keep their layouts through all three deletions.
                Assert.Equal(new[] { "One: Office Theme/Title Slide", "Two: Office Theme/Title Only", "Three: Retro/Blank" }, Slides(s.Path));
            }
        }

        [Fact]
        public void RenameRefusesANameInUseThenRenamesLayoutsAndMasters()
        {
            using (var s = new Session(TwoMasters))
            {
                s.ShowPane();
                s.Answer<RenameForm>(f =>
                {
                    Assert.Equal("Quote", Session.Get<TextEdit>(f, "nameText").Text);
                    // "title slide" differs from Retro's "Title Slide" only in case, and the job
                    // refuses it with a message naming it.
                    Session.Get<TextEdit>(f, "nameText").Text = "title slide";
                    // The click is posted rather than made here. Session dequeues an answer only
                    // after its handler returns, so an inline click would open the refusal while
                    // this RenameForm answer still heads the queue, and that answer rejects any
                    // other form. Posted, the click runs after the dequeue, and the message box
                    // meets AnswerMessage at the head.
                    f.BeginInvoke((Action)(() => Click(f, "okButton")));
                });
                s.AnswerMessage("OK");
                // The next RenameForm answer supplies a name that is accepted.
                s.Answer<RenameForm>(f =>
                {
                    Session.Get<TextEdit>(f, "nameText").Text = "Big Quote";
                    Click(f, "okButton");
                });
                Run<RenameLayoutCommand>(s, At(s, "mastersTreeList", "Retro", "Quote"));
                // Shown records a message box as its caption and text, so the refusal can be found
                // by the name it quotes.
                Assert.Contains(s.Shown, m => m.Contains("title slide"));
                Assert.Equal(new[] { "Office Theme: Title Slide, Blank", "Retro: Title Slide, Big Quote" }, Masters(s.Path));

                s.WaitForAnalysis();
                s.Answer<RenameForm>(f =>
                {
                    Session.Get<TextEdit>(f, "nameText").Text = "Modern";
                    Click(f, "okButton");
                });
                // Renaming the Retro master changes the saved theme name.
                Run<RenameMasterCommand>(s, At(s, "mastersTreeList", "Retro"));
                s.WaitForAnalysis();
                s.Answer<RenameForm>(f =>
                {
                    Session.Get<TextEdit>(f, "nameText").Text = "Classic";
                    Click(f, "okButton");
                });
                // The same master rename is offered on a master's node in the colours tree.
                Run<RenameMasterCommand>(s, At(s, "coloursTreeList", "Office Theme"));
                Assert.Equal(new[] { "Classic: Title Slide, Blank", "Modern: Title Slide, Big Quote" }, Masters(s.Path));
            }
        }

        [Fact]
        public void UnhideSlidesUnhidesOneOrAll()
        {
            using (var s = new Session(d => { d.Slide(hidden: true).Text("One"); d.Slide(hidden: true).Text("Two"); d.Slide(hidden: true).Text("Three"); }))
            {
                s.ShowPane();
                // The Slide 2 node under Hidden slides unhides only that slide.
                Run<UnhideSlideCommand>(s, At(s, "fileReviewTreeList", "Hidden slides", "Slide 2"));
                Assert.Equal(new[] { "One: Office Theme/Title Slide (hidden)", "Two: Office Theme/Title Slide", "Three: Office Theme/Title Slide (hidden)" }, Slides(s.Path));

                s.WaitForAnalysis();
                Run<UnhideSlidesCommand>(s, At(s, "fileReviewTreeList", "Hidden slides"));
                Assert.Equal(new[] { "One: Office Theme/Title Slide", "Two: Office Theme/Title Slide", "Three: Office Theme/Title Slide" }, Slides(s.Path));
            }
        }

        [Theory]
        [InlineData("Yes")]
        [InlineData("No")]
        public void UnsavedChangesAreSavedFirstWhenTheUserAgreesAndTheJobRunsAfterTheReanalysis(string answer)
        {
            // Two slides are saved, the second hidden.
            using (var s = new Session(d => { d.Slide().Text("One"); d.Slide(hidden: true).Text("Two"); }))
            {
                s.ShowPane();
                var node = At(s, "fileReviewTreeList", "Hidden slides");
                // Brings the node's tree to the front by selecting each enclosing tab page, then
                // focuses the node, as a user's selection would.
                for (Control c = node.TreeList; c != null; c = c.Parent)
                    if (c is DevExpress.XtraTab.XtraTabPage page)
                        ((DevExpress.XtraTab.XtraTabControl)page.Parent).SelectedTabPage = page;
                node.TreeList.FocusedNode = node;
                // Hides slide 1 in the open presentation only (interop counts slides from 1), so
                // the deck has changes that the file lacks.
                s.Presentation.Slides[1].SlideShowTransition.Hidden = MsoTriState.msoTrue;
                // The job asks whether to save first; the theory row answers Yes or No.
                s.AnswerMessage(answer);
                Run<UnhideSlidesCommand>(s, node);

                // With Yes, the change is saved, and the job runs once the new analysis ends,
                // unhiding both slides; the file is polled until then. With No, neither the save
                // nor the job happens, and the file stays as built.
                if (answer == "Yes")
                    s.WaitFor(() => Slides(s.Path).All(x => !x.EndsWith("(hidden)")));
                else
                    Assert.Equal(new[] { "One: Office Theme/Title Slide", "Two: Office Theme/Title Slide (hidden)" }, Slides(s.Path));
                // Only the save prompt came up, whichever answer was given.
                Assert.Single(s.Shown);
            }
        }

        [Fact]
        public void DeleteHiddenSlidesDeletesOneOrAllAndTakesThemOutOfTheirSections()
        {
            using (var s = new Session(d =>
            {
                d.Slide().Text("One");
                d.Slide(hidden: true).Text("Two");
                d.Slide(hidden: true).Text("Three");
                d.Slide().Text("Four");
                d.Slide(hidden: true).Text("Five");
                // Section A holds the first 2 slides (One and hidden Two); B holds the next 3
                // (hidden Three, Four and hidden Five).
                d.Sections(("A", 2), ("B", 3));
            }))
            {
                s.ShowPane();
                // Deleting the Slide 3 node removes Three only.
                Run<DeleteHiddenSlideCommand>(s, At(s, "fileReviewTreeList", "Hidden slides", "Slide 3"));
                Assert.Equal(new[] { "One", "Two", "Four", "Five" }, Slides(s.Path).Select(t => t.Split(':')[0]));

                s.WaitForAnalysis();
                Run<DeleteHiddenSlidesCommand>(s, At(s, "fileReviewTreeList", "Hidden slides"));
                Assert.Equal(new[] { "One: Office Theme/Title Slide", "Four: Office Theme/Title Slide" }, Slides(s.Path));
                // Each section keeps just its shown slide, so deleted hidden slides leave their
                // sections too.
                Assert.Equal(new[] { "A 1", "B 1" }, Sections(s.Path));
            }
        }

        /// <summary>Each section of the saved deck as "name count".</summary>
        static string[] Sections(string path)
        {
            // Counts each p14 section's slide entries, so an empty section reads as "name 0".
            using (var doc = TestDeck.Read(path))
                return doc.PresentationPart.Presentation.Descendants<P14.Section>().Select(x => x.Name + " " + x.Descendants<P14.SectionSlideIdListEntry>().Count()).ToArray();
        }

        [Fact]
        public void RemoveEmptySectionsRemovesOneOrAll()
        {
            using (var s = new Session(d =>
            {
                for (int i = 0; i < 5; i++)
                    d.Slide().Text("S" + i);
                // Sections follow slide order: Intro takes S0 and S1, Empty none, Rest S2 to S4,
                // and Tail none.
                d.Sections(("Intro", 2), ("Empty", 0), ("Rest", 3), ("Tail", 0));
            }))
            {
                s.ShowPane();
                Run<RemoveEmptySectionCommand>(s, At(s, "fileReviewTreeList", "Sections", "Empty"));
                // Only the chosen empty section goes; Tail is still there.
                Assert.Equal(new[] { "Intro 2", "Rest 3", "Tail 0" }, Sections(s.Path));

                s.WaitForAnalysis();
                Run<RemoveEmptySectionsCommand>(s, At(s, "fileReviewTreeList", "Sections"));
                Assert.Equal(new[] { "Intro 2", "Rest 3" }, Sections(s.Path));
                // Removing sections deletes no slides: all five remain.
                Assert.Equal(5, Slides(s.Path).Length);
            }
        }

        static string[] ShapeNames(string path)
        {
            // Each entry lists the slide's shape names, a bar, then its notes page's shape names;
            // a slide without notes has nothing after the bar.
            using (var doc = TestDeck.Read(path))
                return SlideParts(doc).Select(p => string.Join(", ", p.Slide.CommonSlideData.ShapeTree.Elements<P.Shape>().Select(x => x.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value))
                    + " | " + string.Join(", ", p.NotesSlidePart?.NotesSlide.CommonSlideData.ShapeTree.Elements<P.Shape>().Select(x => x.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value) ?? new string[0])).ToArray();
        }

        [Fact]
        public void DeleteEmptyPlaceholdersOnNotesPagesOrSlides()
        {
            using (var s = new Session(d =>
            {
                d.Slide().Text("One");
                d.Slide().Text("Two");
                d.Slide().Text("Three");
                // Slide 1 gets an empty body placeholder and slide 3 empty title and subtitle
                // placeholders. Every slide gets a notes page, but only slide 2's has text.
                d.EmptyPlaceholder(1, "body", 1).EmptyPlaceholder(3, "ctrTitle").EmptyPlaceholder(3, "subTitle", 1).Notes(1).Notes(2, "Say hello").Notes(3);
            }))
            {
                s.ShowPane();
                // The notes-page group goes first: empty notes placeholders are removed, slide 2's
                // "Say hello" placeholder stays, and the slides themselves are untouched.
                Run<DeleteEmptyPlaceholdersCommand>(s, At(s, "fileReviewTreeList", "Empty placeholders on notes pages"));
                Assert.Equal(new[]
                {
                    "TextBox 1, Placeholder 2 | Slide Image Placeholder 1", "TextBox 1 | Slide Image Placeholder 1, Notes Placeholder 2",
                    "TextBox 1, Placeholder 2, Placeholder 3 | Slide Image Placeholder 1"
                }, ShapeNames(s.Path));

                s.WaitForAnalysis();
                // "Empty placeholders" is also how the notes-page group's text begins, so At
                // returns whichever group comes first in the rebuilt tree. The job here clears the
                // slides' empty placeholders, leaving each slide just its text box.
                Run<DeleteEmptyPlaceholdersCommand>(s, At(s, "fileReviewTreeList", "Empty placeholders"));
                Assert.Equal(new[] { "TextBox 1 | Slide Image Placeholder 1", "TextBox 1 | Slide Image Placeholder 1, Notes Placeholder 2", "TextBox 1 | Slide Image Placeholder 1" }, ShapeNames(s.Path));
            }
        }

        static int[] Timings(string path)
        {
            // Holds one count of p:timing per part: the slides in show order, then each master
            // followed by its layouts in list order.
            using (var doc = TestDeck.Read(path))
                return SlideParts(doc).Select(p => p.RootElement).Concat(MasterParts(doc).SelectMany(m => new[] { m.RootElement }.Concat(m.SlideMaster.SlideLayoutIdList.Elements<P.SlideLayoutId>().Select(l => m.GetPartById(l.RelationshipId).RootElement))))
                    .Select(r => r.Elements<P.Timing>().Count()).ToArray();
        }

        [Fact]
        public void RemoveAnimationsRemovesThoseOfOneSlideOrOfEverySlideLayoutAndMaster()
        {
            using (var s = new Session(d => { d.Slide().Text("One"); d.Slide().Text("Two"); d.Animate(1).Animate(2).AnimateDesign(1, 1).AnimateDesign(1, 0); }))
            {
                s.ShowPane();
                Run<RemoveAnimationCommand>(s, At(s, "fileReviewTreeList", "Animations", "Slide 2"));
                // Only slide 2's count drops to 0; the design entries set up by AnimateDesign keep
                // theirs.
                Assert.Equal(new[] { 1, 0, 1, 1, 0 }, Timings(s.Path));

                s.WaitForAnalysis();
                Run<RemoveAnimationsCommand>(s, At(s, "fileReviewTreeList", "Animations"));
                // The group job clears slides, masters and layouts alike.
                Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Timings(s.Path));
            }
        }

        [Fact]
        public void RemoveTransitionsRunsWithoutAskingToSaveFirst()
        {
            using (var s = new Session(d => { d.Slide().Text("One"); d.Slide().Text("Two"); d.Slide().Text("Three"); d.Fade(1).Fade(3); }))
            {
                s.ShowPane();
                // Hides slide 2 in the open presentation only, so there are unsaved changes.
                s.Presentation.Slides[2].SlideShowTransition.Hidden = MsoTriState.msoTrue;
                // No answer is queued, because this job must not ask to save first.
                Run<RemoveTransitionsCommand>(s, At(s, "fileReviewTreeList", "Transitions"));

                using (var doc = TestDeck.Read(s.Path))
                    Assert.Empty(SlideParts(doc).SelectMany(p => p.Slide.Elements<P.Transition>()));
                // The file still carries the unsaved hiding of slide 2, so what the job saves
                // includes that change.
                Assert.Equal("Two: Office Theme/Title Slide (hidden)", Slides(s.Path)[1]);
                Assert.Empty(s.Shown);
            }
        }

        /// <summary>The autofit of each text box of the saved deck, in slide order: noAutofit, normAutofit, spAutoFit or "-" for none.</summary>
        static string[] Autofits(string path)
        {
            // Reads the first child of each bodyPr, so a box with no autofit element reads "-".
            using (var doc = TestDeck.Read(path))
                return SlideParts(doc).SelectMany(p => p.Slide.Descendants<A.BodyProperties>()).Select(b => b.FirstChild?.LocalName ?? "-").ToArray();
        }

        /// <summary>
        /// Queues the answer to the reopen prompt: go presses OK and otherwise Cancel. dontAskAgain
        /// sets the box that stops later prompts.
        /// </summary>
        static void Reopen(Session s, bool go, bool dontAskAgain = false) => s.Answer<ConfirmReopenForm>(f =>
        {
            Session.Get<CheckEdit>(f, "dontAskAgainCheck").Checked = dontAskAgain;
            Click(f, go ? "okButton" : "cancelButton");
        });

        [Fact]
        public void AutofitChangesTheTypeOfAGroupOrOfAllAfterAskingToReopen()
        {
            using (var s = new Session(d =>
            {
                d.Slide().Text("One").Text("Two");
                d.Slide().Text("Three").Text("Four");
                // Box 2 of slide 1 shrinks text, box 1 of slide 2 resizes, and box 2 of slide 2
                // has an explicit noAutofit; box 1 of slide 1 has no element.
                d.Autofit(1, 2, () => new A.NormalAutoFit()).Autofit(2, 1, () => new A.ShapeAutoFit()).Autofit(2, 2, () => new A.NoAutoFit());
            }))
            {
                s.ShowPane();
                // Cancelling the reopen prompt leaves every box as built.
                Reopen(s, false);
                Run<SetAutofitShrinkTextCommand>(s, At(s, "fileReviewTreeList", "Do not autofit"));
                Assert.Equal(new[] { "-", "normAutofit", "spAutoFit", "noAutofit" }, Autofits(s.Path));

                Reopen(s, true);
                Run<SetAutofitShrinkTextCommand>(s, At(s, "fileReviewTreeList", "Do not autofit"));
                // The Do not autofit group covers both the box with no element and the one with
                // noAutofit, so the first and last boxes turn to normAutofit.
                Assert.Equal(new[] { "normAutofit", "normAutofit", "spAutoFit", "normAutofit" }, Autofits(s.Path));

                s.WaitForAnalysis();
                // Ticking dontAskAgain means the RemoveAutofit job below runs without this prompt.
                Reopen(s, true, dontAskAgain: true);
                Run<SetAutofitResizeToFitCommand>(s, At(s, "fileReviewTreeList", "Autofit text boxes"));
                Assert.Equal(new[] { "spAutoFit", "spAutoFit", "spAutoFit", "spAutoFit" }, Autofits(s.Path));

                s.WaitForAnalysis();
                // Once every box is on spAutoFit, the resize entry is no longer offered.
                Assert.DoesNotContain(s.Actions(At(s, "fileReviewTreeList", "Autofit text boxes")), c => c is SetAutofitResizeToFitCommand);
                Run<RemoveAutofitCommand>(s, At(s, "fileReviewTreeList", "Autofit text boxes"));
                Assert.Equal(new[] { "noAutofit", "noAutofit", "noAutofit", "noAutofit" }, Autofits(s.Path));
                s.WaitForAnalysis();
                // Likewise, once every box is on noAutofit, the remove entry is no longer offered.
                Assert.DoesNotContain(s.Actions(At(s, "fileReviewTreeList", "Autofit text boxes")), c => c is RemoveAutofitCommand);
                // Three reopen prompts were answered; the fourth job asked nothing.
                Assert.Equal(3, s.Shown.Count);
            }
        }

        static int[] ListStyleLevels(string path)
        {
            // Takes the child count of each a:lstStyle, that is, how many list levels it defines.
            using (var doc = TestDeck.Read(path))
                return SlideParts(doc).SelectMany(p => p.Slide.Descendants<A.ListStyle>()).Select(l => l.ChildElements.Count).ToArray();
        }

        [Fact]
        public void RemoveHiddenListStylesFromOneShapeOrAll()
        {
            // ListStyle(slide, box) gives one level to box 1 of slide 1 and to both boxes of slide
            // 2.
            using (var s = new Session(d => { d.Slide().Text("One"); d.Slide().Text("Two").Text("Three"); d.ListStyle(1, 1).ListStyle(2, 1).ListStyle(2, 2); }))
            {
                s.ShowPane();
                Reopen(s, true);
                // The shape node clears only the levels of slide 2's first box.
                Run<RemoveHiddenListStylesCommand>(s, At(s, "fileReviewTreeList", "Hidden list styles", "Slide 2: TextBox 1"));
                Assert.Equal(new[] { 1, 0, 1 }, ListStyleLevels(s.Path));

                s.WaitForAnalysis();
                Reopen(s, true);
                Run<RemoveHiddenListStylesCommand>(s, At(s, "fileReviewTreeList", "Hidden list styles"));
                Assert.Equal(new[] { 0, 0, 0 }, ListStyleLevels(s.Path));
            }
        }

        static string[] Highlights(string path)
        {
            // For each slide, joins the hex colours of its highlights with commas; a slide with
            // none gives an empty string.
            using (var doc = TestDeck.Read(path))
                return SlideParts(doc).Select(p => string.Join(",", p.Slide.Descendants<A.Highlight>().Select(h => h.GetFirstChild<A.RgbColorModelHex>().Val.Value))).ToArray();
        }

        [Fact]
        public void RemoveTextHighlightsOfOneColourOrAllWithoutAsking()
        {
            using (var s = new Session(d =>
            {
                d.Slide().Text("One");
                d.Slide().Text("Two");
                d.Slide().Text("Three");
                d.Highlight(1, 1, "FFFF00").Highlight(2, 1, "00FF00").Highlight(3, 1, "FFFF00");
            }))
            {
                s.ShowPane();
                // The tree names the colour in decimal RGB, where FFFF00 is 255,255,0, so slides 1
                // and 3 lose their yellow.
                Run<RemoveTextHighlightsCommand>(s, At(s, "coloursTreeList", "TEXT HIGHLIGHTS", "255,255,0"));
                Assert.Equal(new[] { "", "00FF00", "" }, Highlights(s.Path));

                s.WaitForAnalysis();
                Run<RemoveTextHighlightsCommand>(s, At(s, "coloursTreeList", "TEXT HIGHLIGHTS"));
                Assert.Equal(new[] { "", "", "" }, Highlights(s.Path));
                // Neither highlight job asked anything.
                Assert.Empty(s.Shown);
            }
        }
    }
}
