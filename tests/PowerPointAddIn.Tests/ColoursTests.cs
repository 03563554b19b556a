/*
 * Tests for the add-in's colour commands: replacing colours through ReplaceColoursForm, selecting
 * shapes of the same colour, copying colour values and clearing recent colours. Each test builds a
 * deck in the Session constructor's lambda, shows the pane, and registers answers for the form,
 * the colour picker and the message box before running a command on a tree row. The helpers below
 * find form rows by their tag and parent text, click a row's target cell at a point found by hit
 * testing, and read a colour from the XML as a theme name or hex. The checks compare the titles in
 * s.Shown and the colours in the file read back with TestDeck.Read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ColorPick.Picker;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using PowerPointAddIn.Commands;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Tests
{
    public class ColoursTests
    {
        /// <summary>The colour row (hex RRGGBB) under a usage group of the colours tree.</summary>
        static TreeListNode Colour(Session s, string usage, string hex) =>
            s.Node("coloursTreeList", n => n.ParentNode != null && Session.Text(n.ParentNode).StartsWith(usage) && Session.Text(n).Contains("#" + hex));

        /// <summary>The first row of the colours tree whose text starts so (swatches and spacing before it left out).</summary>
        static TreeListNode Named(Session s, string text) => s.Node("coloursTreeList", n => Session.Text(n).Trim().StartsWith(text));

        static TreeList FormTree(ReplaceColoursForm f) => Session.Get<TreeList>(f, "treeList");

        /// <summary>
        /// Matches on the tag's SourceValue and on the parent row's exact text. First throws when
        /// no row matches, so a missing usage or colour fails the test at this point.
        /// </summary>
        static TreeListNode FormNode(ReplaceColoursForm f, string usage, int rgb) => Session.All(FormTree(f))
            .First(n => n.Tag is ReplaceColoursFormNodeTag t && t.SourceValue == rgb && Session.Text(n.ParentNode) == usage);

        /// <summary>The form's rows as "usage: RRGGBB" lines.</summary>
        static string[] FormRows(ReplaceColoursForm f) => Session.All(FormTree(f)).Where(n => n.Tag is ReplaceColoursFormNodeTag)
            .Select(n => Session.Text(n.ParentNode) + ": " + ((ReplaceColoursFormNodeTag)n.Tag).SourceValue.ToString("X6")).ToArray();

        /// <summary>Clicks the target cell of a colour row, as a user does, and returns the editor that it puts there.</summary>
        static PopupContainerEdit TargetEditor(ReplaceColoursForm f, TreeListNode node)
        {
            var tree = FormTree(f);
            // The row is focused first, which puts it into the tree's layout before the scan
            // below.
            tree.FocusedNode = node;
            var column = Session.Get<TreeListColumn>(f, "targetColumn");
            // Scans the whole tree in steps of 4 pixels across and 2 down, and keeps the first
            // point whose hit info falls on this row's target column. First throws if the cell
            // lies between those points.
            var point = Enumerable.Range(0, tree.Height / 2).SelectMany(y => Enumerable.Range(0, tree.Width / 4).Select(x => new Point(x * 4, y * 2)))
                .First(p => { var hit = tree.CalcHitInfo(p); return hit.Node == node && hit.Column == column; });
            // OnMouseDown is protected on Control, so it is called through reflection to give the
            // tree a left click at that point.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
            // Single needs exactly one popup editor among the tree's controls after the click.
            return tree.Controls.OfType<PopupContainerEdit>().Single();
        }

        /// <summary>Opens the colour popup of a row's target cell.</summary>
        static PopupContainerControl TargetPopup(ReplaceColoursForm f, TreeListNode node)
        {
            var editor = TargetEditor(f, node);
            // The popup is shown only when it is closed, so one row can ask for it more than once.
            if (!editor.IsPopupOpen)
                editor.ShowPopup();
            return editor.Properties.PopupControl;
        }

        /// <summary>
        /// Theme colour buttons carry a ThemeColour tag, and the one whose Name matches is clicked.
        /// For example, "Accent 2" is saved as accent2.
        /// </summary>
        static void PickTheme(ReplaceColoursForm f, TreeListNode node, string themeColourName) =>
            TargetPopup(f, node).Controls.OfType<SimpleButton>().First(b => b.Tag is ThemeColour t && t.Name == themeColourName).PerformClick();

        /// <summary>
        /// The "more colours" button is the only popup button without a tag. Single throws if there
        /// are none or more than one.
        /// </summary>
        static SimpleButton MoreColours(ReplaceColoursForm f, TreeListNode node) =>
            TargetPopup(f, node).Controls.OfType<SimpleButton>().Single(b => b.Tag == null);

        static SimpleButton Button(Control f, string name) => f.Controls.Find(name, true).OfType<SimpleButton>().Single();

        static P.Shape Shape(PresentationDocument doc, int slide, string name)
        {
            var pp = doc.PresentationPart;
            // The slide number is 1-based and follows SlideIdList, which is the show order, not
            // the order of SlideParts.
            var part = (SlidePart)pp.GetPartById(pp.Presentation.SlideIdList.Elements<P.SlideId>().ElementAt(slide - 1).RelationshipId);
            return part.Slide.Descendants<P.Shape>().First(x => x.NonVisualShapeProperties.NonVisualDrawingProperties.Name == name);
        }

        /// <summary>The colour held by an element: a theme colour's name or RRGGBB.</summary>
        static string ColourOf(OpenXmlElement holder)
        {
            // Only a scheme colour or an RGB hex child is read; any other colour kind makes First
            // throw. The result is the scheme name (accent2, dk1) or the hex (FF0000).
            var colour = holder.ChildElements.First(c => c is A.SchemeColor || c is A.RgbColorModelHex);
            return colour is A.SchemeColor scheme ? scheme.Val.InnerText : ((A.RgbColorModelHex)colour).Val.Value;
        }

        static string Fill(P.Shape shape) => ColourOf(shape.ShapeProperties.GetFirstChild<A.SolidFill>());

        static string Line(P.Shape shape) => ColourOf(shape.ShapeProperties.GetFirstChild<A.Outline>().GetFirstChild<A.SolidFill>());

        [Fact]
        public void ReplaceColoursWithThemeCustomAndAutoMatchedTargets()
        {
            using (var s = new Session(d =>
            {
                d.Slide(); d.Slide();
                d.ColouredShape(1, "Red", "FF0000", line: "00FF00").ColouredShape(2, "Red2", "FF0000", line: "FF0000").ColouredShape(2, "Blue", "4472C4");
            }))
            {
                s.ShowPane();
                bool preselected = false, autoMatch = false;
                s.Answer<ReplaceColoursForm>(f =>
                {
                    var red = FormNode(f, "Shape fill", 0xFF0000);
                    // The row for the clicked colour must already be focused when the form opens.
                    preselected = FormTree(f).FocusedNode == red;
                    PickTheme(f, red, "Accent 2");
                    // Auto-match is read after a target has been picked and before it is clicked.
                    autoMatch = Button(f, "autoMatchButton").Enabled;
                    Button(f, "autoMatchButton").PerformClick();
                    // The green outline row gets a custom colour from the picker, which opens in
                    // the posted call below.
                    var more = MoreColours(f, FormNode(f, "Shape outline", 0x00FF00));
                    // Posted, so that this answer ends before the picker opens; OK once the picker has closed.
                    f.BeginInvoke((Action)(() => { more.PerformClick(); Button(f, "okButton").PerformClick(); }));
                });
                // The picker's hex box is set to 00B050 before OK, which gives Red's outline its
                // new colour.
                s.Answer<FrmColorPicker>(p =>
                {
                    p.Controls.Find("txtHexadecimal", true).OfType<TextEdit>().First().Text = "00B050";
                    Button(p, "btnOK").PerformClick();
                });
                // The message box, titled Slidewise in s.Shown, is answered with Continue, so the
                // changes are saved.
                s.AnswerMessage("Continue");

                s.Run<ReplaceColoursCommand>(Colour(s, "Shape fill", "FF0000"));
                s.WaitForAnalysis();

                Assert.True(preselected && autoMatch);
                Assert.Equal(new[] { "Replace Colours", "Select Colour", "Slidewise" }, s.Shown);
                using (var doc = TestDeck.Read(s.Path))
                {
                    // Red's fill and Red2's fill are in the same FF0000 fill row, so both become
                    // accent2. Red's line becomes the picker's 00B050. Blue's 4472C4 becomes
                    // accent1 through auto-match. Red2's FF0000 line has no target and stays.
                    Assert.Equal(new[] { "accent2", "00B050", "accent2", "FF0000", "accent1" }, new[] {
                        Fill(Shape(doc, 1, "Red")), Line(Shape(doc, 1, "Red")), Fill(Shape(doc, 2, "Red2")), Line(Shape(doc, 2, "Red2")), Fill(Shape(doc, 2, "Blue")) });
                }
            }
        }

        /// <summary>Each usage that the colours tree lists is replaced in its own place only.</summary>
        [Fact]
        public void ReplaceColoursKeepsToEachUsageTheTreeLists()
        {
            using (var s = new Session(d =>
            {
                d.Slide();
                // One shape holds FF0000 in eight usages, a table fills a cell with it, and ABCDEF
                // is a recent colour.
                d.ColouredShape(1, "Red", "FF0000", line: "FF0000", textColour: "FF0000", shadow: "FF0000", glow: "FF0000", textLine: "FF0000", textShadow: "FF0000", bullet: "FF0000")
                 .Table(1, "Table", "FF0000").RecentColours("ABCDEF");
            }))
            {
                s.ShowPane();
                // Each usage gets a different theme colour, so each value in the saved XML shows
                // which row changed it.
                var targets = new Dictionary<string, string> { ["Text fill"] = "Accent 1", ["Shape outline"] = "Accent 2", ["Shape fill"] = "Accent 3", ["Shape shadow"] = "Accent 4",
                    ["Shape glow"] = "Accent 5", ["Text outline"] = "Accent 6", ["Text shadow"] = "Dark 1", ["Bullet"] = "Light 1" };
                string[] rows = null;
                s.Answer<ReplaceColoursForm>(f =>
                {
                    rows = FormRows(f);
                    foreach (var target in targets)
                        PickTheme(f, FormNode(f, target.Key, 0xFF0000), target.Value);
                    // Recent colour buttons carry their RGB as an int tag. The table fill row
                    // takes 0xABCDEF that way.
                    TargetPopup(f, FormNode(f, "Table fill", 0xFF0000)).Controls.OfType<SimpleButton>().First(b => b.Tag is int rgb && rgb == 0xABCDEF).PerformClick();
                    Button(f, "okButton").PerformClick();
                });
                s.AnswerMessage("Continue");

                s.Run<ReplaceColoursCommand>(Named(s, "Non-theme colours"));
                s.WaitForAnalysis();

                // The form must list exactly the eight usages plus Table fill, each at FF0000.
                // Both sides are sorted, so row order does not matter.
                Assert.Equal(targets.Keys.Concat(new[] { "Table fill" }).OrderBy(k => k), rows.Select(r => r.Replace(": FF0000", "")).OrderBy(k => k));
                using (var doc = TestDeck.Read(s.Path))
                {
                    var red = Shape(doc, 1, "Red");
                    var text = red.TextBody.Descendants<A.RunProperties>().Single();
                    // The expected order follows the targets: text fill accent1, outline accent2,
                    // fill accent3, shadow accent4, glow accent5, text outline accent6, text
                    // shadow Dark 1 saved as dk1, bullet Light 1 saved as lt1, and the table cell
                    // ABCDEF.
                    Assert.Equal(new[] { "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "dk1", "lt1", "ABCDEF" }, new[] {
                        ColourOf(text.GetFirstChild<A.SolidFill>()), Line(red), Fill(red), ColourOf(red.ShapeProperties.Descendants<A.OuterShadow>().Single()),
                        ColourOf(red.Descendants<A.Glow>().Single()), ColourOf(text.GetFirstChild<A.Outline>().GetFirstChild<A.SolidFill>()),
                        ColourOf(text.Descendants<A.OuterShadow>().Single()), ColourOf(red.Descendants<A.BulletColor>().Single()),
                        ColourOf(doc.PresentationPart.SlideParts.Single().Slide.Descendants<A.TableCellProperties>().Single().GetFirstChild<A.SolidFill>()) });
                }
            }
        }

        /// <summary>
        /// The job starts from a colour, a reference, a usage group or a category (non-theme or custom colours), each
        /// listing its category's colours with the clicked colour preselected; cancelling the form or the reopen changes nothing.
        /// </summary>
        [Fact]
        public void ReplaceColoursFromEachLevelAndCancelled()
        {
            using (var s = new Session(d => { d.Slide(); d.ColouredShape(1, "Red", "FF0000", line: "00FF00").ColouredShape(1, "Cyan", "00B0F0").CustomColours(null, "00B0F0").RecentColours("ABCDEF"); }))
            {
                s.ShowPane();
                // The file's bytes are kept so the end can prove nothing was written.
                var before = File.ReadAllBytes(s.Path);
                var opened = new List<string>();
                // Each opening records the form's rows and the focused row's colour, then cancels.
                void Open(TreeListNode node)
                {
                    s.Answer<ReplaceColoursForm>(f =>
                    {
                        // With no focused colour row, the value is null, so the record ends in " |
                        // " with nothing after it.
                        var focused = FormTree(f).FocusedNode?.Tag as ReplaceColoursFormNodeTag;
                        opened.Add(string.Join("; ", FormRows(f)) + " | " + focused?.SourceValue.ToString("X6"));
                        Button(f, "cancelButton").PerformClick();
                    });
                    s.Run<ReplaceColoursCommand>(node);
                }

                var red = Colour(s, "Shape fill", "FF0000");
                Open(red);
                // Nodes[0] is the first child of the colour row, a level below it.
                Open(red.Nodes[0]);
                Open(Named(s, "Shape outline"));
                Open(Named(s, "Non-theme colours"));
                Open(Named(s, "Custom colours"));
                // This last run confirms a target with OK, but the message is answered Cancel, so
                // nothing may change.
                s.Answer<ReplaceColoursForm>(f => { PickTheme(f, FormNode(f, "Shape fill", 0xFF0000), "Accent 2"); Button(f, "okButton").PerformClick(); });
                s.AnswerMessage("Cancel");
                s.Run<ReplaceColoursCommand>(red);

                const string nonTheme = "Shape outline: 00FF00; Shape fill: FF0000";
                // The colour row and its child preselect FF0000, while the usage group and the
                // category preselect nothing. Non-theme colours leave out Cyan's 00B0F0, which
                // only the custom colours entry lists.
                Assert.Equal(new[] { nonTheme + " | FF0000", nonTheme + " | FF0000", nonTheme + " | ", nonTheme + " | ", "Shape fill: 00B0F0 | " }, opened);
                // Five cancelled forms, then the sixth form and its message box.
                Assert.Equal(new[] { "Replace Colours", "Replace Colours", "Replace Colours", "Replace Colours", "Replace Colours", "Replace Colours", "Slidewise" }, s.Shown);
                Assert.Equal(before, File.ReadAllBytes(s.Path));
                // Theme colour rows and recent colour rows must not offer the replace command.
                Assert.DoesNotContain(s.Actions(Named(s, "Accent 1")), a => a is ReplaceColoursCommand);
                Assert.DoesNotContain(s.Actions(s.Node("coloursTreeList", n => n.ParentNode != null && Session.Text(n.ParentNode).StartsWith("RECENT"))), a => a is ReplaceColoursCommand);
            }
        }

        /// <summary>
        /// OK needs a target (clearing it takes OK away again); auto-match needs a colour with exactly one theme match,
        /// colours matching any get the info icon; the picker refuses the colour being replaced; the deck's recent
        /// colours (kept as BGR) are offered as RGB.
        /// </summary>
        [Fact]
        public void ReplaceColoursFormRules()
        {
            // Blue's 4472C4 is also a custom colour. Navy's 123456 is the row the form is opened
            // from.
            using (var s = new Session(d => { d.Slide(); d.ColouredShape(1, "Blue", "4472C4").ColouredShape(1, "Navy", "123456").CustomColours("4472C4").RecentColours("ABCDEF"); }))
            {
                s.ShowPane();
                var seen = new List<object>();
                s.Answer<ReplaceColoursForm>(f =>
                {
                    var navy = FormNode(f, "Shape fill", 0x123456);
                    // The icon column values are joined. The expected "Info," means Blue's row has
                    // the Info icon and Navy's has none, because a null value joins as empty.
                    var icons = new[] { FormNode(f, "Shape fill", 0x4472C4), navy }.Select(n => n.GetValue(Session.Get<TreeListColumn>(f, "iconColumn")));
                    // These are recorded before any target is chosen.
                    seen.AddRange(new object[] { Button(f, "autoMatchButton").Enabled, string.Join(",", icons), Button(f, "okButton").Enabled });
                    PickTheme(f, navy, "Accent 2");
                    seen.Add(Button(f, "okButton").Enabled);
                    // The editor's only button clears the target, and the next entry checks that
                    // OK is off again.
                    TargetEditor(f, navy).ButtonControls.Single().PerformClick();
                    seen.Add(Button(f, "okButton").Enabled);
                    var more = MoreColours(f, navy);
                    f.BeginInvoke((Action)(() =>
                    {
                        more.PerformClick();
                        // The picker is cancelled first, so the row then takes the recent colour
                        // ABCDEF instead.
                        TargetPopup(f, navy).Controls.OfType<SimpleButton>().First(b => b.Tag is int rgb && rgb == 0xABCDEF).PerformClick();
                        Button(f, "okButton").PerformClick();
                    }));
                });
                s.Answer<FrmColorPicker>(p =>
                {
                    var hex = p.Controls.Find("txtHexadecimal", true).OfType<TextEdit>().First();
                    // The picker opens on the colour being replaced, 123456, with OK off. It turns
                    // on once the hex is 654321.
                    seen.AddRange(new object[] { hex.Text, Button(p, "btnOK").Enabled });
                    hex.Text = "654321";
                    seen.Add(Button(p, "btnOK").Enabled);
                    Button(p, "btnCancel").PerformClick();
                });
                s.AnswerMessage("Continue");

                s.Run<ReplaceColoursCommand>(Colour(s, "Shape fill", "123456"));
                s.WaitForAnalysis();

                // The values in order are: auto-match off, icons, OK off; OK on after Accent 2;
                // off after clearing; then the picker's text, its OK off and its OK on.
                Assert.Equal(new object[] { false, "Info,", false, true, false, "123456", false, true }, seen);
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Equal(new[] { "4472C4", "ABCDEF" }, new[] { Fill(Shape(doc, 1, "Blue")), Fill(Shape(doc, 1, "Navy")) });
            }
        }

        [Fact]
        public void SelectShapesWithTheSameColourAndUsage()
        {
            using (var s = new Session(d =>
            {
                d.Slide(); d.Slide();
                // Slide 1 has Red and Red3 filled FF0000, Other with only its line FF0000, and a
                // group of GRed, GBlue and GRed2. Red2 sits on slide 2.
                d.ColouredShape(1, "Red", "FF0000").ColouredShape(1, "Red3", "FF0000").ColouredShape(1, "Other", "00FF00", line: "FF0000")
                 .ColouredShape(1, "GRed", "FF0000").ColouredShape(1, "GRed2", "FF0000").ColouredShape(1, "GBlue", "0000FF").Group(1, "Group", "GRed", "GBlue", "GRed2")
                 .ColouredShape(2, "Red2", "FF0000");
            }))
            {
                s.ShowPane();
                var slide = s.Presentation.Slides[1];
                // Selects a shape, lets pending events run, then runs the command on the
                // inspector's "255,0,0" row under Shape fill. The names are read from the child
                // range when group members are selected.
                string SelectSame(PP.Shape shape)
                {
                    shape.Select();
                    s.DoEvents();
                    s.Run<SelectSameColourCommand>(s.Node("inspectorTreeList", n => Session.Text(n).Contains("255,0,0") && Session.Text(n.ParentNode).StartsWith("Shape fill")));
                    var selection = s.Presentation.Windows[1].Selection;
                    return string.Join(",", (selection.HasChildShapeRange ? selection.ChildShapeRange : selection.ShapeRange).Cast<PP.Shape>().Select(x => x.Name));
                }

                // Only Red and Red3 are chosen. Other's red line, the group members and slide 2's
                // Red2 are left out.
                Assert.Equal("Red,Red3", SelectSame(slide.Shapes.Cast<PP.Shape>().First(x => x.Name == "Red")));
                // Starting from a group member selects its red siblings as a child range, and
                // GBlue is left out.
                Assert.Equal("GRed,GRed2", SelectSame(slide.Shapes.Cast<PP.Shape>().First(x => x.Name == "Group").GroupItems.Cast<PP.Shape>().First(x => x.Name == "GRed2")));
                // The colours tree must not offer this command.
                Assert.DoesNotContain(s.Actions(Colour(s, "Shape fill", "FF0000")), a => a is SelectSameColourCommand);
            }
        }

        [Fact]
        public void CopyColourAsRgbOrHexAndThemeColoursAsTable()
        {
            using (var s = new Session(d => { d.Slide(); d.ColouredShape(1, "Red", "FF0000").RecentColours("ABCDEF"); }))
            {
                s.ShowPane();
                var copied = new List<string>();
                void Copy<T>(TreeListNode node) where T : CommandBase
                {
                    s.Run<T>(node);
                    copied.Add(Clipboard.GetText());
                }

                Copy<CopyRgbCommand>(Colour(s, "Shape fill", "FF0000"));
                Copy<CopyHexCommand>(Colour(s, "Shape fill", "FF0000"));
                Copy<CopyRgbCommand>(Named(s, "Accent 1"));
                Copy<CopyHexCommand>(s.Node("coloursTreeList", n => n.ParentNode != null && Session.Text(n.ParentNode).StartsWith("RECENT")));
                Copy<CopyThemeColoursCommand>(Named(s, "Theme colours: Office"));

                // FF0000 gives 255,0,0 and #FF0000. Accent 1 gives 68,114,196, which is 44 72 C4
                // in hex.
                Assert.Equal(new[] { "255,0,0", "#FF0000", "68,114,196", "#ABCDEF" }, copied.Take(4));
                // Blank lines are dropped, so the count below covers text lines only.
                var table = copied[4].Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // The table begins with the theme name and a header with tab-separated columns.
                Assert.Equal(new[] { "Office Theme", "Color\tRGB\tHex", "Dark 1\t0,0,0\t#000000" }, table.Take(3));
                Assert.Equal(new[] { "Accent 1\t68,114,196\t#4472C4", "Accent 6\t112,173,71\t#70AD47" }, new[] { table[6], table[11] });
                Assert.Equal(12, table.Length);
            }
        }

        [Fact]
        public void ClearRecentColours()
        {
            using (var s = new Session(d => { d.Slide(); d.RecentColours("ABCDEF", "FEDCBA"); }))
            {
                s.ShowPane();

                s.Run<ClearRecentColoursCommand>(Named(s, "RECENT COLOURS"));
                s.WaitForAnalysis();

                // The live presentation has no extra colours left after the command.
                Assert.Equal(0, s.Presentation.ExtraColors.Count);
                // The RECENT group is gone from the tree.
                Assert.DoesNotContain(s.Tree("coloursTreeList").Nodes.Cast<TreeListNode>(), n => Session.Text(n).StartsWith("RECENT"));
                // The saved file no longer holds a most-recently-used colours element.
                using (var doc = TestDeck.Read(s.Path))
                    Assert.Null(doc.PresentationPart.PresentationPropertiesPart?.PresentationProperties?.ColorMostRecentlyUsed);
            }
        }
    }
}
