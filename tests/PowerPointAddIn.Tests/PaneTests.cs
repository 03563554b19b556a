using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Commands;
using Valmeria.SharedAddIn;
using Xunit;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Tests
{
    public class PaneTests
    {
        /// <summary>
        /// Declared as object because the caller casts to what the current view shows: a PP.Slide
        /// in normal view, a PP.CustomLayout in slide master view.
        /// </summary>
        static object Shown(PP.DocumentWindow window) { object shown = window.View.Slide; return shown; }

        /// <summary>
        /// Column indexes count into the node's own tree, so column 0 is the caption and column 1
        /// the size read by Size below.
        /// </summary>
        static object Value(TreeListNode node, int column) => node.GetValue(node.TreeList.Columns[column]);

        /// <summary>
        /// Convert.ToInt64 accepts whichever numeric type the cell holds; a null cell gives 0 and a
        /// non-numeric one throws.
        /// </summary>
        static long Size(TreeListNode node) => Convert.ToInt64(Value(node, 1));

        /// <summary>
        /// Nodes whose Tag is not a string, or is null, fail the match instead of throwing.
        /// </summary>
        static TreeListNode Tagged(Session s, string tree, string tag) => s.Node(tree, n => n.Tag as string == tag);

        /// <summary>
        /// Collapses every run of whitespace, tabs and line breaks included, into one space and
        /// trims; for example "Arial\n 1" becomes "Arial 1".
        /// </summary>
        static string Plain(TreeListNode node) => System.Text.RegularExpressions.Regex.Replace(Session.Text(node), @"\s+", " ").Trim();

        /// <summary>
        /// Direct children only, in tree order, as an array so Assert.Equal compares whole
        /// sequences.
        /// </summary>
        static string[] Children(TreeListNode node) => node.Nodes.Cast<TreeListNode>().Select(Plain).ToArray();

        /// <summary>A click on a control of the pane (the host window is not shown, so PerformClick would not click).</summary>
        static void Click(Control control) => Session.Call(control, "OnClick", EventArgs.Empty);

        /// <summary>
        /// The second slide is hidden, so the analysis must still reach Clean with a hidden slide
        /// in the deck.
        /// </summary>
        [Fact]
        public void ShowPaneAnalysesTheDeck()
        {
            using (var s = new Session(d => { d.Slide().Text("Hello", "Arial").Picture(); d.Slide(hidden: true); }))
            {
                s.ShowPane();

                Assert.Equal(AddInStatus.Clean, s.Status);
                // Collects the text of every node in the tree, so the font may sit at any depth.
                var texts = Session.All(s.Tree("treeList1")).Select(Session.Text).ToList();
                Assert.Contains(texts, t => t.StartsWith("Arial"));
            }
        }

        /// <summary>
        /// The Home tab is selected first, so the later assertion proves that the Home show button
        /// moved the ribbon to the add-in's tab.
        /// </summary>
        [Fact]
        public void ShowHideButtonsToggleThePaneAndShowingActivatesItsTab()
        {
            using (var s = new Session(d => d.Slide().Text("Hello")))
            {
                var tabs = s.Host.Ribbon.Tabs;
                // The tab pages carry their ribbon XML element in Tag; built-in tabs are found by
                // idMso, custom ones (below) by id.
                tabs.SelectedIndex = tabs.TabPages.Cast<TabPage>().ToList().FindIndex(p => (string)((XElement)p.Tag).Attribute("idMso") == "TabHome");

                s.Host.ClickRibbonControl("HomeTabShowHideButton");
                s.WaitForAnalysis();
                Assert.Equal("TabSlidewise", (string)((XElement)tabs.SelectedTab.Tag).Attribute("id"));

                // Two clicks on the same button hide and then show the pane again; Assert.Single
                // then shows that showing reuses the pane rather than adding one.
                s.Host.ClickRibbonControl("SlidewiseTabShowHideButton");
                Assert.False(s.AddIn.IsTaskPaneVisible);
                s.Host.ClickRibbonControl("SlidewiseTabShowHideButton");
                Assert.True(s.AddIn.IsTaskPaneVisible);
                Assert.Single(s.Host.TaskPanes.Cast<object>());
            }
        }

        [Fact]
        public void SaveAndRefreshSavesTheEditAndAnalysesAgainKeepingTheView()
        {
            using (var s = new Session(d => { d.Slide().Text("One", "Arial"); d.Slide().Text("Two", "Verdana"); }))
            {
                s.ShowPane();
                Tagged(s, "treeList1", "!fonts").Expanded = true;
                Session.Get<DevExpress.XtraEditors.ImageComboBoxEdit>(s.Main, "tabSelectCombo").SelectedIndex = 1;
                // Slides are indexed from 1; deleting slide 2 removes the only Verdana text, and
                // moving the selection lets the add-in register the edit as Dirty.
                s.Presentation.Slides[2].Delete();
                s.Host.Form.ActiveWindow.SetSelection(s.Presentation.Slides[1], null);
                Assert.Equal(AddInStatus.Dirty, s.Status);

                // The status control's active button does the save and refresh; the check at 846
                // shows the new analysis, and the file read at 847 shows the save.
                Click(Session.Get<Button>(Session.Get<StatusControl>(s.Main, "statusControl"), "statusActiveButton"));
                s.WaitForAnalysis();

                Assert.Equal(AddInStatus.Clean, s.Status);
                Assert.Equal("mastersTabPage", Session.Get<DevExpress.XtraTab.XtraTabControl>(s.Main, "xtraTabControl1").SelectedTabPage.Name);
                Assert.True(Tagged(s, "treeList1", "!fonts").Expanded);
                Assert.DoesNotContain(Session.All(s.Tree("treeList1")), n => Session.Text(n).StartsWith("Verdana"));
                using (var saved = TestDeck.Read(s.Path))
                    Assert.Single(saved.PresentationPart.SlideParts);
            }
        }

        /// <summary>
        /// The local server answers "page", so the external link in the deck points to an address
        /// that responds.
        /// </summary>
        [Fact]
        public void IndexTreeListsEachKindWithItsSize()
        {
            using (var web = new LicensingTests.Server().Answer("page", "a page"))
            using (var s = new Session(d =>
            {
                d.Slide().Text("Hello", "Arial").Picture(40, 30).Picture(8, 6);
                d.Slide().Text("World", "Verdana");
                d.LinkText(2, web.Address + "page").Thumbnail(64, 48).CustomXml("<data>hidden</data>").Svg(1, 2);
                d.Hyperlink(1, "Next", "ppaction://hlinkshowjump?jump=nextslide");
            }))
            {
                s.ShowPane();
                // Saved from the host once the pane has read the document properties, which the deck lacks.
                s.Presentation.Save();
                s.WaitForAnalysis();

                var root = Tagged(s, "treeList1", "!presentation");
                // The root's size must equal the file length on disk, which is why the deck is
                // saved and re-analysed first.
                Assert.Equal(new FileInfo(s.Path).Length, Size(root));
                var fonts = Tagged(s, "treeList1", "!fonts");
                Assert.Equal("Fonts 2 Not embedded", Plain(fonts));
                Assert.Equal(new[] { "Arial 1", "Verdana 1" }, Children(fonts));
                var images = Tagged(s, "treeList1", "!images");
                Assert.Equal(new[] { "PNG 2", "SVG 1" }, Children(images));
                // Three picture entries sit two levels under the images group: two under PNG and
                // one under SVG, matching the "PNG 2" and "SVG 1" counts.
                Assert.Equal(3, Session.All(s.Tree("treeList1")).Count(n => n.ParentNode?.ParentNode == images));
                // A group's size must equal the sum of its kinds' sizes; the same rule is checked
                // for the other group at 883.
                Assert.Equal(Size(images), images.Nodes.Cast<TreeListNode>().Sum(Size));
                Assert.Contains(web.Address + "page", Children(Tagged(s, "treeList1", "!externalLinks"))[0]);
                Assert.Equal(new[] { "Next slide" }, Children(Tagged(s, "treeList1", "!internalLinks")));
                Assert.True(Size(Tagged(s, "treeList1", "!thumbnail")) > 0);
                var other = Tagged(s, "treeList1", "!other");
                Assert.DoesNotContain(Children(other), c => c.StartsWith("Unidentified content"));
                Assert.Equal(Size(other), other.Nodes.Cast<TreeListNode>().Sum(Size));
                Assert.True(Size(Tagged(s, "treeList1", "!customXmlData")) > 0);
                // All top-level groups except the external links add up to the root, that is to
                // the file's length.
                Assert.Equal(Size(root), root.Nodes.Cast<TreeListNode>().Where(n => n.Tag as string != "!externalLinks").Sum(Size));
                using (var saved = TestDeck.Read(s.Path))
                    Assert.Equal("/docProps/core.xml", saved.CoreFilePropertiesPart.Uri.OriginalString);
            }
        }

        /// <summary>
        /// Slides 1, 2 and 3 use layouts 1, 2 and 2 of the first master; "Unused" and the second
        /// master's only layout have no slides.
        /// </summary>
        [Fact]
        public void MastersTreeSeparatesUsedFromUnusedMastersAndLayouts()
        {
            using (var s = new Session(d =>
            {
                d.Master("Office Theme", "Title Slide", "Blank", "Unused").Master("Other Theme", "Only");
                d.Slide(layout: 1);
                d.Slide(layout: 2);
                d.Slide(layout: 2);
            }))
            {
                s.ShowPane();

                var active = Tagged(s, "mastersTreeList", "!activeMasters");
                // "2/3" reads as two of the master's three layouts used; the second master shows
                // "0/1".
                Assert.Equal(new[] { "Office Theme 2/3" }, Children(active));
                Assert.Equal(new[] { "Title Slide 1", "Blank 2", "Unused layouts 1" }, Children(active.FirstNode));
                // Nodes[1] is the Blank layout, whose children are the two slides that use it.
                Assert.Equal(new[] { "Slide 2", "Slide 3" }, Children(active.FirstNode.Nodes[1]));
                var unused = Tagged(s, "mastersTreeList", "!unusedMasters");
                Assert.Equal(new[] { "Other Theme 0/1" }, Children(unused));
            }
        }

        [Fact]
        public void ColoursTreeListsNonThemeColoursAndNotesThoseMatchingTheTheme()
        {
            // Colours are set on the first and second text of slide 1; per the test name, 4472C4
            // is the one that matches the theme.
            using (var s = new Session(d => { d.Slide().Text("Accent").Text("Red").Text("Plain"); d.TextColour(1, 1, "4472C4").TextColour(1, 2, "FF0000"); }))
            {
                s.ShowPane();

                var nonTheme = Tagged(s, "coloursTreeList", "!nonThemeColours");
                Assert.Equal("Office Theme", Plain(nonTheme.ParentNode));
                var colours = Session.All(s.Tree("coloursTreeList")).Where(n => n.ParentNode?.ParentNode == nonTheme).ToList();
                // The expected order puts the red entry first, and each caption joins the RGB
                // triple, the hex code and the use count.
                Assert.Equal(new[] { "255,0,0#FF0000 1", "68,114,196#4472C4 1" }, colours.Select(Plain));
                // Only the colour that matches the theme carries "Info" in the warning column; the
                // other cell is null.
                Assert.Equal(new object[] { null, "Info" }, colours.Select(n => n.GetValue(Session.Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(s.Main, "coloursWarningColumn"))));
                Assert.Equal("Slide 1: TextBox 2", Plain(colours[0].FirstNode));
                // Only the number of theme colour entries is checked, not their values.
                Assert.Equal(10, Tagged(s, "coloursTreeList", "!themeColours").Nodes.Count);
            }
        }

        [Fact]
        public void FileReviewTreeListsHiddenItemsTransitionsAndAutofit()
        {
            using (var s = new Session(d =>
            {
                d.Slide().Text("One").Text("Two");
                d.Slide(hidden: true).Text("Three");
                d.HideShape(1, 2).Transition(2, 3000);
            }))
            {
                s.ShowPane();

                Assert.Equal(new[] { "Slide 1: TextBox 2" }, Children(Tagged(s, "fileReviewTreeList", "!hiddenShapes")));
                Assert.Equal(new[] { "Slide 2" }, Children(Tagged(s, "fileReviewTreeList", "!hiddenSlides")));
                Assert.Equal(new[] { "Slide 2: Fade" }, Children(Tagged(s, "fileReviewTreeList", "!transitions")));
                Assert.Equal("Do not autofit 3", Plain(Tagged(s, "fileReviewTreeList", "!fileReviewNoAutofit")));
                // Children would throw on a null node, so this also proves that the
                // empty-placeholders group exists.
                Assert.Empty(Children(Tagged(s, "fileReviewTreeList", "!emptyPlaceholders")));
            }
        }

        [Fact]
        public void ImageAuditRunsOnItsFirstVisitAndSortsPicturesByTheirFlaws()
        {
            // The third picture is cut after its header; the fourth is the PNG of an SVG picture.
            using (var s = new Session(d => { d.Slide().Picture(400, 300).Picture(8, 6).Picture(12, 7).Picture(); d.PictureFrame(1, 1, 100, 75).PictureFrame(1, 2, 400, 200, 90, true).CutPicture(1, 3).Svg(1, 4); }))
            {
                s.ShowPane();
                // The audit tree stays empty until its page is first visited, which combo index 5
                // does next.
                Assert.Empty(s.Tree("imageAuditTreeList").Nodes);

                Session.Get<DevExpress.XtraEditors.ImageComboBoxEdit>(s.Main, "tabSelectCombo").SelectedIndex = 5;
                s.WaitForAnalysis();

                // Keeps nodes one level below a root that have children, that is the category
                // nodes; ToDictionary throws on a repeated caption, so each category must appear
                // once.
                var audit = Session.All(s.Tree("imageAuditTreeList")).Where(n => n.ParentNode?.ParentNode == null && n.ParentNode != null && n.HasChildren)
                    .ToDictionary(Plain, n => Children(n));
                Assert.Equal(new[] { "Scaled down 1", "Auto-generated from SVG 1", "Scaled up 1", "Unevenly scaled 1", "Flipped 1", "Rotated 1", "Broken 1" }, audit.Keys);
                Assert.Equal(new[] { "image.png" }, audit["Scaled down 1"]);
                Assert.Equal(new[] { "image4.png" }, audit["Auto-generated from SVG 1"]);
                Assert.All(audit.Keys.Skip(2).Take(4), k => Assert.Equal(new[] { "image2.png" }, audit[k]));
                Assert.Equal(new[] { "image3.png" }, audit["Broken 1"]);
            }
        }

        [Fact]
        public void SelectingRowsInSlideSelectSelectsThoseSlides()
        {
            using (var s = new Session(d =>
            {
                d.Master("Office Theme", "Title Slide", "Blank");
                d.Slide();
                d.Slide(layout: 2, hidden: true);
                d.Slide(layout: 2);
                d.Transition(2, 3000).Transition(3);
            }))
            {
                s.ShowPane();
                var transitions = s.Tree("slideSelectTransitionsTreeList");
                // Four cells per row joined by "|"; InvariantCulture fixes the decimal point
                // whatever the machine's culture, and null cells become empty strings.
                // Transition(2, 3000) gives 3 in the last cell, while slide 3's transition without
                // a number leaves it empty.
                Assert.Equal(new[] { "1|None||", "2|Fade|0.5|3", "3|Fade|0.5|" },
                    transitions.Nodes.Cast<TreeListNode>().Select(n => string.Join("|", Enumerable.Range(0, 4).Select(i => Convert.ToString(Value(n, i), System.Globalization.CultureInfo.InvariantCulture)))));
                Assert.Equal(new[] { "Title Slide|Visible", "Blank|Hidden", "Blank|Visible" },
                    s.Tree("slideSelectMastersTreeList").Nodes.Cast<TreeListNode>().Select(n => Value(n, 2) + "|" + Value(n, 3)));

                // Tree rows are 0-based, so rows 1 and 2 stand for slides 2 and 3; both stay
                // selected, as the assertion on the SlideRange shows.
                transitions.SelectNode(transitions.Nodes[1]);
                transitions.SelectNode(transitions.Nodes[2]);

                // This Selection object is read again at 1001, after the mode change, so it must
                // reflect the window's current selection.
                var selection = s.Host.Form.ActiveWindow.Selection;
                Assert.Equal(PP.PpSelectionType.ppSelectionSlides, selection.Type);
                Assert.Equal(new[] { 2, 3 }, selection.SlideRange.Cast<PP.Slide>().Select(sl => sl.SlideIndex));

                Session.Get<DevExpress.XtraEditors.ImageComboBoxEdit>(s.Main, "slideSelectModeCombo").SelectedIndex = 1;
                var masters = s.Tree("slideSelectMastersTreeList");
                // Row 1 is the hidden Blank-layout slide, so only slide 2 is selected, and the
                // mode combo has also switched the tab page.
                masters.SelectNode(masters.Nodes[1]);
                Assert.Equal(new[] { 2 }, selection.SlideRange.Cast<PP.Slide>().Select(sl => sl.SlideIndex));
                Assert.Equal("slideSelectMastersTabPage", Session.Get<DevExpress.XtraTab.XtraTabControl>(s.Main, "slideSelectTabControl").SelectedTabPage.Name);
            }
        }

        [Fact]
        public void InspectorDescribesTheShapeSelectedInPowerPointAndShowsItInThePane()
        {
            using (var s = new Session(d => { d.Master("Office Theme", "Title Slide"); d.Slide().Text("Hello").Picture(400, 300); d.PictureFrame(1, 1, 100, 75).Svg(1, 1); }))
            {
                s.ShowPane();
                Session.Get<DevExpress.XtraEditors.ImageComboBoxEdit>(s.Main, "tabSelectCombo").SelectedIndex = 1;

                // Shape 2 is the picture (the text comes first); selecting it in PowerPoint must
                // fill the inspector without any click in the pane.
                s.Host.Form.ActiveWindow.SetSelection(null, new[] { s.Presentation.Slides[1].Shapes[2] });

                Assert.Equal(new[] { "image.svg", "image.png auto-generated" }, Children(s.Node("inspectorTreeList", "Pictures")));
                var image = s.Node("inspectorTreeList", "image.png");
                // 400×300 shown at 200×150 gives a single 50% scale, because both axes agree.
                Assert.Equal(new[] { "Picture size|400×300", "Displayed size|200×150", "Scale|50%", "Bits per pixel|32" },
                    image.Nodes.Cast<TreeListNode>().Select(n => Value(n, 0) + "|" + Value(n, 1)));
                Assert.Equal("PICTURE 2", Session.Get<Control>(s.Main, "inspectorObjectName").Text);

                s.Presentation.Slides[1].Shapes[2].Width = 150;
                image = s.Node("inspectorTreeList", "image.png");
                // Width 150 is displayed as 300, so the scales split: 300/400 = 75% across and
                // 150/300 = 50% down, and the row changes to its two-value caption.
                Assert.Equal(new[] { "Displayed size|300×150", "Scale (width / height)|75% / 50%" },
                    image.Nodes.Cast<TreeListNode>().Skip(1).Take(2).Select(n => Value(n, 0) + "|" + Value(n, 1)));

                // The command takes the inspector node back to the main tree: it switches to the
                // fonts-and-media page and selects the same picture there.
                s.Run<ShowInSlidewiseCommand>(image);

                Assert.Equal("fontsAndMediaTabPage", Session.Get<DevExpress.XtraTab.XtraTabControl>(s.Main, "xtraTabControl1").SelectedTabPage.Name);
                Assert.True(s.Node("treeList1", "image.png").Selected);
            }
        }

        [Fact]
        public void ShowInPowerPointGoesToTheShapeTheLayoutOrTheSlide()
        {
            using (var s = new Session(d => { d.Master("Office Theme", "Title Slide", "Blank"); d.Slide().Text("One"); d.Slide(layout: 2).Text("Two").Picture(); }))
            {
                s.ShowPane();
                var window = s.Host.Form.ActiveWindow;

                // A picture node selects its shape and shows its slide; Shown is cast to the type
                // that the current view gives.
                s.Run<ShowInPowerPointCommand>(s.Node("treeList1", "image.png"));
                Assert.Equal("Picture 2", window.Selection.ShapeRange[1].Name);
                Assert.Equal(2, ((PP.Slide)Shown(window)).SlideIndex);

                // A layout node switches to slide master view on that layout; a slide node (1050)
                // returns to normal view.
                s.Run<ShowInPowerPointCommand>(s.Node("mastersTreeList", n => Plain(n).StartsWith("Blank")));
                Assert.Equal(PP.PpViewType.ppViewSlideMaster, window.ViewType);
                Assert.Equal("Blank", ((PP.CustomLayout)Shown(window)).Name);

                s.Run<ShowInPowerPointCommand>(s.Node("mastersTreeList", "Slide 1"));
                Assert.Equal(PP.PpViewType.ppViewNormal, window.ViewType);
                Assert.Equal(1, ((PP.Slide)Shown(window)).SlideIndex);
            }
        }

        [Fact]
        public void TabsSwitchWithTheirInspectorAndNodeMenusExpandAndCollapseAll()
        {
            using (var s = new Session(d => { d.Slide().Text("One", "Arial").Picture(); d.Slide().Text("Two", "Verdana"); }))
            {
                s.ShowPane();
                var combo = Session.Get<DevExpress.XtraEditors.ImageComboBoxEdit>(s.Main, "tabSelectCombo");
                var tabs = Session.Get<DevExpress.XtraTab.XtraTabControl>(s.Main, "xtraTabControl1");
                var inspector = Session.Get<DevExpress.XtraLayout.LayoutControlItem>(s.Main, "inspectorObjectNameLayoutItem");

                // The slide-select page hides the inspector's name row (Never), while the colours
                // page shows it (Always).
                combo.SelectedIndex = 4;
                Assert.Equal("slideSelectTabPage", tabs.SelectedTabPage.Name);
                Assert.Equal(DevExpress.XtraLayout.Utils.LayoutVisibility.Never, inspector.Visibility);
                combo.SelectedIndex = 2;
                Assert.Equal("coloursTabPage", tabs.SelectedTabPage.Name);
                Assert.Equal(DevExpress.XtraLayout.Utils.LayoutVisibility.Always, inspector.Visibility);

                combo.SelectedIndex = 0;
                var tree = s.Tree("treeList1");
                var fonts = Tagged(s, "treeList1", "!fonts");
                // The node menu is built here and passed to the handler directly, since no real
                // right-click happens; the handler must also focus the node.
                var menu = new DevExpress.XtraTreeList.Menu.TreeListNodeMenu(tree, fonts);
                Session.Call(s.Main, "treeList_PopupMenuShowing", tree, new DevExpress.XtraTreeList.PopupMenuShowingEventArgs(menu, System.Drawing.Point.Empty));
                Assert.Equal(tree.FocusedNode, fonts);
                // ReplaceFontsCommand is built only to get the caption expected for the fonts
                // node; its predicate plays no part.
                Assert.Contains(menu.Items, i => i.Caption == new ReplaceFontsCommand(n => true).GetCaption(fonts));
                foreach (var handler in new[] { "ExpandAll_MenuItemClick", "CollapseAll_MenuItemClick" })
                {
                    // Each handler is called with a menu item named after it and already in the
                    // menu, and then every font row must be expanded for Expand and collapsed for
                    // Collapse.
                    var item = new DevExpress.Utils.Menu.DXMenuItem(handler);
                    menu.Items.Add(item);
                    Session.Call(s.Main, handler, item, EventArgs.Empty);
                    Assert.Equal(handler.StartsWith("Expand"), Session.All(tree).Where(n => n.ParentNode == fonts).All(n => n.Expanded));
                }
            }
        }

        [Fact]
        public void NewPresentationNeverSavedIsAnalysedOnceSavedAs()
        {
            using (var s = new Session(d => d.Slide()))
            {
                // The host window is shown for this test; Add then opens a presentation that has
                // never been saved.
                s.Host.Form.Show();
                ((PowerPointHost.Presentations)s.Host.Application.Presentations).Add();
                s.ShowPane();
                Assert.Equal(AddInStatus.NotSaved, s.Status);

                var status = Session.Get<GlobalStatusControl>(s.Pane, "globalStatusControl");
                Assert.True(Session.Get<Control>(status, "saveAsButton").Visible);
                var path = Path.Combine(s.Dir, "new.pptx");
                // Replacing the file dialog handler answers the Save As dialog with the path,
                // without any UI.
                s.Host.Application.FileDialogHandler = dialog => path;
                Click(Session.Get<Control>(status, "saveAsButton"));
                s.WaitForAnalysis();

                Assert.Equal(AddInStatus.Clean, s.Status);
                // Once the deck is saved and analysed, the global status control hides.
                Assert.False(status.Visible);
                Assert.Equal(path, s.Presentation.FullName);
                Assert.True(File.Exists(path));
            }
        }

        [Fact]
        public void DeckSavedByAnotherProgramIsUnsupported()
        {
            // SavedBy marks the deck as saved by another application; the add-in then refuses to
            // analyse it, so the tree stays empty.
            using (var s = new Session(d => { d.Slide().Text("Hello"); d.SavedBy("Other Office"); }))
            {
                s.Host.Form.Show();
                s.ShowPane();

                Assert.Equal(AddInStatus.UnsupportedFile, s.Status);
                Assert.True(Session.Get<GlobalStatusControl>(s.Pane, "globalStatusControl").Visible);
                Assert.Empty(s.Tree("treeList1").Nodes);
            }
        }

        [Fact]
        public void MissingFileOffersRetryAndCancel()
        {
            using (var s = new Session(d => d.Slide().Text("Hello")))
            {
                // The bytes are kept so the file can be restored before the first retry.
                var bytes = File.ReadAllBytes(s.Path);
                File.Delete(s.Path);
                s.Host.Form.Show();
                s.ShowPane();
                Assert.Equal(AddInStatus.Unsynced, s.Status);
                var status = Session.Get<GlobalStatusControl>(s.Pane, "globalStatusControl");
                Assert.True(Session.Get<Control>(status, "retryButton").Visible && Session.Get<Control>(status, "cancelButton").Visible);

                File.WriteAllBytes(s.Path, bytes);
                Click(Session.Get<Control>(status, "retryButton"));
                s.WaitForAnalysis();
                Assert.Equal(AddInStatus.Clean, s.Status);

                // A second deletion followed by a retry leaves the deck unsynced again; Cancel
                // then hides the pane.
                File.Delete(s.Path);
                Click(Session.Get<Control>(status, "retryButton"));
                s.WaitForAnalysis();
                Click(Session.Get<Control>(status, "cancelButton"));
                Assert.False(s.AddIn.IsTaskPaneVisible);
            }
        }

        [Fact]
        public void DamagedDeckShowsAnErrorWhoseDetailsCanBeCopied()
        {
            // The appended master id points to a relationship that does not exist, so the analysis
            // fails with Error.
            using (var s = new Session(d => { d.Slide().Text("Hello"); d.Then(doc => doc.PresentationPart.Presentation.SlideMasterIdList.Append(new DocumentFormat.OpenXml.Presentation.SlideMasterId { Id = 2147483900U, RelationshipId = "rIdMissing" })); }))
            {
                s.ShowPane();
                Assert.Equal(AddInStatus.Error, s.Status);

                // The answer is queued before the click because the copy shows a message;
                // Assert.Single then shows that exactly one message appeared.
                s.AnswerMessage("OK");
                Click(Session.Get<Control>(Session.Get<GlobalStatusControl>(s.Pane, "globalStatusControl"), "copyErrorDetailsButton"));

                Assert.Single(s.Shown);
                var details = Clipboard.GetText();
                Assert.Contains("Full name: " + s.Path, details);
                Assert.Contains("ArgumentOutOfRangeException", details);
            }
        }

        [Fact]
        public void ShowingOnOpenAnalysesEachDeckInItsOwnPane()
        {
            // The second callback writes the setting before the add-in starts, so the pane shows
            // on open without ShowPane.
            using (var s = new Session(d => d.Slide().Text("One", "Arial"), home =>
            {
                using (var settings = new RegistryPersistSettings(@"Software\Valmeria\Slidewise"))
                    settings.WriteBool("ShowOnPresentationOpen", true);
            }))
            {
                s.WaitForAnalysis();
                Assert.Equal(AddInStatus.Clean, s.Status);

                var second = Path.Combine(s.Dir, "second.pptx");
                var deck = new TestDeck();
                deck.Slide().Text("Two", "Verdana");
                deck.Save(second);
                s.Host.Application.Presentations.Open(second);
                s.WaitForAnalysis();

                // Opening the second deck adds a second pane instead of reusing the first.
                Assert.Equal(2, s.Host.TaskPanes.Cast<object>().Count());
                Assert.Contains(Session.All(s.Tree("treeList1")), n => Session.Text(n).StartsWith("Verdana"));
            }
        }

        [Fact]
        public void WarningsMarkTheirNodesAndTheirTipShowsOnHover()
        {
            // A font family that is surely installed gives the case without a warning, next to a
            // name that is not installed.
            var installed = new System.Drawing.Text.InstalledFontCollection().Families.First().Name;
            using (var s = new Session(d => d.Slide().Text("Here", installed).Text("Missing", "No Such Font")))
            {
                s.Host.Form.Show();
                s.ShowPane();
                var warning = Session.Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(s.Main, "warningColumn");
                var fonts = Tagged(s, "treeList1", "!fonts");
                // The group is expanded so the font rows are laid out, since Hover needs the row's
                // cell on screen to hit it.
                fonts.Expanded = true;
                var missing = s.Node("treeList1", "No Such Font");

                Assert.Equal("Warning", missing.GetValue(warning));
                Assert.Null(s.Node("treeList1", installed).GetValue(warning));
                Assert.Equal(Properties.Resources.WarningTitleFontSubstituted.MakeSuperToolTip(Properties.Resources.WarningTipFontSubstituted).ToPlainText(), Hover(missing, warning));
            }
        }

        /// <summary>Moves the mouse over the node's cell in the column; returns the tip shown.</summary>
        static string Hover(TreeListNode node, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            // Scans the tree's area every 2 pixels, row by row, until the hit test finds the
            // node's cell in the column. A 300×200 tree costs up to 150 × 100 = 15000 hit tests.
            var tree = node.TreeList;
            for (int y = 0; y < tree.Height; y += 2)
                for (int x = 0; x < tree.Width; x += 2)
                {
                    var hit = tree.CalcHitInfo(new System.Drawing.Point(x, y));
                    if (hit.Node == node && hit.Column == column && hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                    {
                        // A synthetic mouse move at that point makes the tooltip controller show
                        // the tip for the cell.
                        Session.Call(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                        return tree.ToolTipController.LastShownText;
                    }
                }
            // The loop returns null when the cell is never hit, for example because the row is
            // collapsed or scrolled out of view.
            return null;
        }

        [Fact]
        public void RibbonXmlNamesOnlyControlsItsCallbacksHandle()
        {
            // The ids that the switches of OnButtonClick, OnTestDialogButtonClick and ThisAddIn.InvokeCustomUICommand name.
            var buttons = new[] { "ShowHideMenuButton", "ShowHideButton", "SlidewiseTabShowHideButton", "EnterKeyButton", "AboutButton", "BuyNowButton", "PreferencesButton",
                "HelpCentreButton", "ContactSupportButton", "CheckForUpdatesButton", "ReleaseNotesButton", "ViewUpdatesButton", "GuideButton" };
            var tests = new[] { "TestConfirmReopenButton", "TestEnterKeyButton", "TestReplaceFontsButton", "TestPaywallButton" };
            using (var s = new Session(d => d.Slide()))
            {
                s.ShowPane();
                // The pane's command dictionary gives the ids that OnCustomUIAction handles, plus
                // three ids that are added by hand.
                var custom = Session.Get<System.Collections.Generic.Dictionary<string, CommandBase>>(s.Main, "customUICommands").Keys
                    .Concat(new[] { "ExportSlidesButton", "CopyPathButton", "OpenFileLocationButton" }).ToList();
                var ribbon = (PowerPointAddInRibbon)s.AddIn.OfficeRibbon;
                var controls = XDocument.Parse(ribbon.GetCustomUI("Microsoft.PowerPoint.Presentation")).Descendants().Where(e => e.Attribute("id") != null).ToList();

                // Every id in the ribbon XML must be unique.
                Assert.Equal(controls.Count, controls.Select(e => (string)e.Attribute("id")).Distinct().Count());
                // A Master-prefixed copy of a control must exist; GetBaseControlId maps such ids
                // to the base id under which strings and handlers are looked up.
                Assert.Contains(controls, e => (string)e.Attribute("id") == "MasterHomeTabShowHideButton");
                foreach (var e in controls)
                {
                    var id = (string)e.Attribute("id");
                    var baseId = ribbon.GetBaseControlId(id);
                    // Type.GetMethod(string) finds public methods only and throws on overloads, so
                    // every get/on callback must be one public, unambiguous method.
                    Assert.All(e.Attributes().Where(a => a.Name.LocalName.StartsWith("get") || a.Name.LocalName.StartsWith("on")), a => Assert.NotNull(typeof(PowerPointAddInRibbon).GetMethod(a.Value)));
                    if (e.Attribute("getLabel") != null)
                        Assert.False(string.IsNullOrEmpty(RibbonStrings.ResourceManager.GetString(baseId + "_Label")), id + " has no label");
                    var tip = (string)e.Attribute("getSupertip");
                    // Both supertip resources are required, since these callbacks can show either
                    // text.
                    if (tip == "GetSuperTip" || tip == "GetSlidewiseRequiredSuperTip")
                        Assert.All(new[] { "_Supertip", "_NotAvailableSupertip" }, suffix => Assert.False(string.IsNullOrEmpty(RibbonStrings.ResourceManager.GetString(baseId + suffix)), id + suffix));
                    var action = (string)e.Attribute("onAction");
                    // A control without onAction counts as handled; any callback name other than
                    // these three fails the test.
                    var handled = action == "OnButtonClick" ? buttons.Contains(baseId) : action == "OnTestDialogButtonClick" ? tests.Contains(id) : action == "OnCustomUIAction" ? custom.Contains(baseId) : action == null;
                    Assert.True(handled, id + " is not handled by " + action);
                }
            }
        }

        [Fact]
        public void FontsWarningTipHasAHelpLinkThatOpensItsSupportPage()
        {
            using (var s = new Session(d => d.Slide().Text("Missing", "No Such Font")))
            {
                s.Host.Form.Show();
                s.ShowPane();
                var address = "https://vendor.example/" + s.AddIn.WebLinkLanguagePrefix + s.AddIn.ProductId + "/supportfontsubstituted";
                // The Browser places a logging script at the expected address, so Process.Start on
                // the link writes to the log instead of opening a page.
                using (var browser = new Browser(address))
                {
                    var tree = s.Tree("treeList1");
                    Assert.EndsWith("\nLearn more", Hover(Tagged(s, "treeList1", "!fonts"), Session.Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(s.Main, "warningColumn")));
                    // The tooltip's popup form is read from a field; it must hold exactly one
                    // LinkLabel.
                    var link = Session.Get<Form>(tree.ToolTipController, "popup").Controls.OfType<LinkLabel>().Single();
                    Session.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));

                    // The script runs in another process, so the test waits until the log has its
                    // line.
                    s.WaitFor(() => browser.Opened.Length == 1);
                    Assert.Equal(new[] { address }, browser.Opened);
                    // The click must also close the popup, which leaves the field null.
                    Assert.Null(Session.Get<Form>(tree.ToolTipController, "popup"));
                }
            }
        }
    }
}
