/*
 * Builds and formats the Colours tab of the add-in's main panel, listing the presentation's
 * non-theme colours under the colour scheme context each one is used in. PopulateColoursTree reads
 * the live Presentation through interop and the doc model side by side. It first finds slides and
 * notes pages whose colour scheme differs from their master's, then makes one container per slide
 * master design plus one each for the notes and handout masters. Next it routes every reference of
 * every non-theme colour into exactly one container and emits heading nodes for each group.
 * FormatColoursTree then rewrites every node's raw name into its display name, showing either hex
 * or RGB text as AddIn.Settings.ShowHexColours selects. GetColourDisplayName produces raw names
 * that carry both forms, so the choice can be remade later without rebuilding the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using PowerPointAddIn.Properties;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using ZetaLongPaths;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Microsoft.Office.Interop.PowerPoint;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;
using Valmeria.CloudFiles;
using Valmeria.SharedAddIn;
using System.Web;
using PowerPointAddIn.Commands;
using SixLabors.ImageSharp;
using MsoThemeColorSchemeIndex = Microsoft.Office.Core.MsoThemeColorSchemeIndex;
using MsoTriState = Microsoft.Office.Core.MsoTriState;
using PPShape = Microsoft.Office.Interop.PowerPoint.Shape;

namespace PowerPointAddIn {
    internal partial class MainViewControl : BaseUserControl, ICommandContext {
        private TreeListNode hiddenListStylesNode;
        private TreeListNode inspectorRootNode;
        private bool populatingSlideSelectionViews = false;
        private int slideNumberOffsetWhenTransitionsPopulated = 0;
        private Dictionary<TreeListNode, NodeWarning> nodeWarnings;
        /// <summary>
        /// Document model read alongside the interop Presentation; PopulateColoursTree indexes its
        /// SlideMasters by Design.Index - 1 and its Slides by SlideIndex - 1, so both must list the
        /// same items in the same order.
        /// </summary>
        private PresentationFile doc;
        private TreeListNode fontsCategoryNode;
        private TreeListNode imagesCategoryNode;
        private TreeListNode audioCategoryNode;
        private TreeListNode videoCategoryNode;
        /// <summary>
        /// Added to a reference's SlideIndex in PopulateColoursTree to reach the SlideNumber keys
        /// of its per-slide dictionaries; with an offset of 0, slide index 3 looks up key 3, and
        /// with an offset of 9 it looks up key 12.
        /// </summary>
        private int slideNumberOffset = 0;
        private string lastErrorString;
        private MissingLinkSources missingLinkSources;
        private Dictionary<TreeListNode, NodeInfo> inspectorNodeInfos;

        private PptMediaReferenceTreeBuilder referenceTreeBuilder;
        private TreeListNode currentActionMenuNode = null;
        private System.Drawing.Point lastActionMenuClosedMousePosition = System.Drawing.Point.Empty;
        private TreeListNode actionMenuInvokedNode = null;
        private bool haveRunImageAudit = false;
        private readonly HashSet<TreeListColumn> actionColumns;
        private readonly HashSet<TreeListColumn> warningColumns;

        private readonly List<TabPageProps> tabPages;
        private Dictionary<TreeListNode, ShapeRef> inspectorFontShapes;
        private List<ActionMenuItem> actionMenuItems;
        private Dictionary<string, CommandBase> customUICommands;
        private DeferredCommand deferredCommand;

        private TreeListNode languagesNode;
        private System.Drawing.Image thumbnailImage;

        private DevExpress.XtraTreeList.TreeList inspectorTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn objectColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn sizeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn actionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn inspectorNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn inspectorValueColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn inspectorActionColumn;
        private DevExpress.XtraBars.BarManager popupManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit actionMenuRepositoryItemButtonEdit;
        private Valmeria.SharedAddIn.StatusControl statusControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.PopupMenu actionsPopupMenu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn warningColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemWarningIcon;
        private DevExpress.Utils.ToolTipController warningToolTipController;
        private DevExpress.XtraLayout.LayoutControlItem statusControlLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem treeListLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup mainTreeLayoutGroup;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage fontsAndMediaTabPage;
        private DevExpress.XtraTab.XtraTabPage mastersTabPage;
        private DevExpress.XtraTreeList.TreeList mastersTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn masterNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn masterActionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn masterWarningColumn;
        private DevExpress.XtraTab.XtraTabPage imageAuditTabPage;
        private DevExpress.XtraLayout.LayoutControl imageAuditLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList imageAuditTreeList;
        private DevExpress.XtraLayout.LayoutControlItem imageAuditTreeListLayoutItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn imageAuditObjectColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn imageAuditSizeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn imageAuditActionColumn;
        private DevExpress.XtraEditors.LabelControl inspectorObjectName;
        private DevExpress.XtraLayout.LayoutControlItem inspectorObjectNameLayoutItem;
        private Valmeria.SharedAddIn.NPCustomSkinManager skinManager1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel repositoryItemHypertextLabel1;
        private DevExpress.XtraTab.XtraTabPage fileReviewTabPage;
        private DevExpress.XtraTreeList.TreeList fileReviewTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn fileReviewNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn fileReviewActionColumn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceRightOfTabButtons;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBelowTabButtons;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceAboveTabButtons;
        private DevExpress.XtraEditors.SeparatorControl belowNavSeparator;
        private DevExpress.XtraLayout.LayoutControlItem belowNavSeparatorLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceLeftOfTabButtons;
        private DevExpress.XtraTreeList.Columns.TreeListColumn imageAuditInfoColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemInfoIcon;
        private DevExpress.XtraTreeList.Columns.TreeListColumn inspectorInfoColumn;
        private DevExpress.XtraTab.XtraTabPage slideSelectTabPage;
        private DevExpress.XtraLayout.LayoutControl slideSelectLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraTreeList.TreeList slideSelectTransitionsTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectTransitionsSlideColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectTransitionsTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectTransitionsDurationColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectTransitionsAutoTimingColumn;
        private DevExpress.XtraEditors.SimpleButton slideSelectRefreshButton;
        private DevExpress.XtraLayout.LayoutControlItem slideSelectRefreshLayoutItem;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraLayout.LayoutControl fileReviewLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem fileReviewTreeListLayoutItem;
        private DevExpress.XtraLayout.LayoutControl mastersLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem mastersTreelistLayoutItem;
        private DevExpress.XtraTab.XtraTabPage coloursTabPage;
        private DevExpress.XtraLayout.LayoutControl coloursLayoutControl;
        private DevExpress.XtraTreeList.TreeList coloursTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coloursNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coloursActionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coloursWarningColumn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem coloursTreelistLayoutItem;
        private DevExpress.Utils.SvgImageCollection colourSwatchImageCollection;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coloursRawNameColumn;
        private DevExpress.XtraTab.XtraTabControl slideSelectTabControl;
        private DevExpress.XtraTab.XtraTabPage slideSelectTransitionsTabPage;
        private DevExpress.XtraLayout.LayoutControlItem slideSelectTabControlLayoutItem;
        private DevExpress.XtraTab.XtraTabPage slideSelectMastersTabPage;
        private DevExpress.XtraTreeList.TreeList slideSelectMastersTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectMastersSlideColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectMastersMasterColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectMastersLayoutColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slideSelectMastersVisibilityColumn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBetweenSlideSelectButtons;
        private DevExpress.Utils.SvgImageCollection premiumFeatureIconImageCollection;
        private DevExpress.XtraLayout.LayoutControl topLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem mainLayoutControlLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem inspectorTreeListLayoutItem;
        private DevExpress.XtraEditors.ImageComboBoxEdit tabSelectCombo;
        private DevExpress.XtraLayout.LayoutControlItem tabSelectLayoutItem;
        private DevExpress.Utils.DPIAwareImageCollection tabButtonImages;
        private DevExpress.XtraEditors.ImageComboBoxEdit slideSelectModeCombo;
        private DevExpress.XtraLayout.LayoutControlItem slideSelectModeComboLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem spaceRightOfSlideSelectRefreshButton;
        private DevExpress.Utils.DPIAwareImageCollection dpiAwareSelectModeSpacers;
        private DevExpress.XtraLayout.LayoutControl fontsAndMediaLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem fontsAndMediaTreeListLayoutItem;
        private DevExpress.XtraEditors.LabelControl notification1;
        private DevExpress.XtraLayout.LayoutControlItem notification1LayoutItem;
        private DevExpress.XtraEditors.LabelControl notification3;
        private DevExpress.XtraEditors.LabelControl notification2;
        private DevExpress.XtraLayout.LayoutControlItem notification2LayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem notification3LayoutItem;
        private DevExpress.XtraEditors.LabelControl freeModeLabel;
        private DevExpress.XtraEditors.LabelControl emptyInspectorLabel;
        private DevExpress.XtraLayout.LayoutControlItem emptyInspectorLabelLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBelowEmptyInspectorLabel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn fileReviewWarningColumn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceRightOfStatusControl;
        private DevExpress.Utils.SvgImageCollection treelistSvgImageCollection;

        /// <summary>
        /// Populates the colours tree.
        /// </summary>
        private void PopulateColoursTree() {
            // Every node is rebuilt from scratch each call, so the whole rebuild runs inside one
            // update block that closes with EndUpdate near the end of the method.
            coloursTreeList.BeginUpdate();
            coloursTreeList.Nodes.Clear();

            // find slideNumbers with non-standard masters in use, list the scheme
            var slideNumberToContainer = new Dictionary<int, ColoursTreeContainer>();
            // Keyed by slide number, filled only for slides that have a notes page whose scheme
            // differs from the notes master's theme.
            var notesPageNumberToContainer = new Dictionary<int, ColoursTreeContainer>();
            // Records every slide's Design.Index; the design containers' Matches predicates read
            // it to send a slide without its own scheme to its master's container.
            var slideNumberToSlideMasterNumber = new Dictionary<int, int>();

            // First pass: a slide gets its own container only when at least one theme colour
            // differs, so slides that keep their master's scheme fall through to that master's
            // container later.
            foreach (Slide slide in Presentation.Slides) {
                foreach (MsoThemeColorSchemeIndex i in ThemeColours.ColourIndices) {
                    // RGB is compared for each index in ThemeColours.ColourIndices; the first
                    // mismatch is enough, and the break below stops the scan so the container is
                    // created only once.
                    if (slide.ThemeColorScheme.Colors(i).RGB != slide.Master.Theme.ThemeColorScheme.Colors(i).RGB) {
                        int iSlide = slide.SlideIndex;
                        // SlideIndex is 1-based while doc.Slides is 0-based, hence the - 1.
                        var schemeName = doc.GetColourSchemeName(doc.Slides[iSlide - 1]);
                        var container = new ColoursTreeContainer(slide.ThemeColorScheme,
                            MakeCustomColourSet(doc.SlideMasters[slide.Design.Index - 1]), schemeName);
                        // iSlide is declared inside the loop, so each lambda captures its own
                        // slide; it compares the raw SlideIndex, while the dictionary key on the
                        // next line is the SlideNumber.
                        container.Matches = containerRef => (containerRef as SlideRef)?.SlideIndex == iSlide;
                        slideNumberToContainer[slide.SlideNumber] = container;
                        break;
                    }
                }
                // Notes pages are checked only when the slide reports msoTrue for HasNotesPage,
                // and they are compared against the presentation's single notes master rather than
                // the slide's design.
                if (MsoTriState.msoTrue == slide.HasNotesPage) {
                    foreach (MsoThemeColorSchemeIndex i in ThemeColours.ColourIndices) {
                        if (slide.NotesPage.ThemeColorScheme.Colors(i).RGB != Presentation.NotesMaster.Theme.ThemeColorScheme.Colors(i).RGB) {
                            int iSlide = slide.SlideIndex;
                            var notesSchemeName = doc.GetColourSchemeName(
                                doc.NotesSlides.FirstOrDefault(ns => iSlide == ns.SlideIndex));
                            var container = new ColoursTreeContainer(slide.NotesPage.ThemeColorScheme,
                                MakeCustomColourSet(doc.NotesMaster), notesSchemeName);
                            // Matches only NotesSlideRef references, so a slide and its notes page
                            // never share a container even when both differ from their masters.
                            container.Matches = containerRef => (containerRef as NotesSlideRef)?.SlideIndex == iSlide;
                            notesPageNumberToContainer[slide.SlideNumber] = container;
                            break;
                        }
                    }
                }
                // Recorded for every slide, not only overriding ones, because the design
                // predicates below need the master of any slide they test.
                slideNumberToSlideMasterNumber[slide.SlideNumber] = slide.Design.Index;
            }

            // One container per design, keyed by ppDesign.Name; a later design with the same Name
            // replaces the earlier entry.
            var themeNameToContainer = new Dictionary<string, ColoursTreeContainer>();
            foreach (Design ppDesign in Presentation.Designs) {
                // Design.Index is 1-based, so the matching doc slide master is at Index - 1.
                var slideMaster = doc.SlideMasters[ppDesign.Index - 1];
                var designThemeName = doc.GetColourSchemeName(slideMaster);
                var containerForDesign = new ColoursTreeContainer(
                    ppDesign.SlideMaster.Theme.ThemeColorScheme,
                    MakeCustomColourSet(slideMaster),
                    designThemeName
                );
                // Claims references to this design's slide master, to its layouts, and to any
                // slide that has no container of its own and whose recorded Design.Index equals
                // this design. For example, with offset 0, slide index 2 on design 1 with no
                // scheme override resolves to key 2, is absent from slideNumberToContainer, and
                // maps to master 1, so design 1 matches.
                containerForDesign.Matches =
                    containerRef => (containerRef as SlideMasterRef)?.MasterNumber == ppDesign.Index ||
                                    (containerRef as SlideLayoutRef)?.SlideMaster.MasterNumber == ppDesign.Index ||
                                    ((containerRef as SlideRef) != null &&
                                     !slideNumberToContainer.ContainsKey(
                                         (containerRef as SlideRef).SlideIndex + slideNumberOffset) &&
                                     slideNumberToSlideMasterNumber[
                                             (containerRef as SlideRef).SlideIndex + slideNumberOffset] ==
                                         ppDesign.Index);
                themeNameToContainer[ppDesign.Name] = containerForDesign;
                // Set up front so the ordering by MasterNumber further down can cast it to
                // MasterRef without a null check.
                containerForDesign.CoreContainerRef = slideMaster;
            }

            // Handout and notes masters each get exactly one container, since a presentation has
            // one of each.
            var handoutMasterThemeName = doc.GetColourSchemeName(doc.HandoutMaster);
            var handoutMasterContainer = new ColoursTreeContainer(
                Presentation.HandoutMaster.Theme.ThemeColorScheme,
                MakeCustomColourSet(doc.HandoutMaster),
                handoutMasterThemeName
            ) {
                Matches = containerRef => containerRef is HandoutMasterRef
            };
            var notesMasterThemeName = doc.GetColourSchemeName(doc.NotesMaster);
            // Besides the notes master itself, this container takes every notes slide whose page
            // did not get its own container in the first pass.
            var notesMasterContainer = new ColoursTreeContainer(
                Presentation.NotesMaster.Theme.ThemeColorScheme,
                MakeCustomColourSet(doc.NotesMaster),
                notesMasterThemeName
            ) {
                Matches = containerRef =>
                    containerRef is NotesMasterRef ||
                    (containerRef as NotesSlideRef) != null &&
                    !notesPageNumberToContainer.ContainsKey((containerRef as NotesSlideRef).SlideIndex + SlideNumberOffset)
            };
            // Caches theme names by UniqueName so the adapter lookup below runs at most once per
            // parent object, not once per colour reference.
            var objectRefToCachedSchemeName = new Dictionary<string, string>();
            // Each reference is routed separately, so a colour used in several contexts is added
            // to each matching container.
            foreach (var nonThemeColour in doc.NonThemeColours) {
                foreach (var colourRef in nonThemeColour.References) {
                    // Routing depends only on the kind of object that contains the reference,
                    // tested in the order below.
                    var parentRef = colourRef.Parent;
                    ColoursTreeContainer container = null;
                    // Slide references go to the slide's own container only if its scheme was
                    // found to differ; otherwise they drop through to the design lookup in the
                    // final branch.
                    if (parentRef is SlideRef slideRef && slideNumberToContainer.TryGetValue(slideRef.SlideIndex + slideNumberOffset,
                            out var slideContainer)) {
                        container = slideContainer;
                        // Overwritten on each matching reference, but all of them belong to the
                        // same slide, so the value stays consistent.
                        container.CoreContainerRef = slideRef;
                    }
                    else if (parentRef is NotesSlideRef notesSlideRef &&
                             notesPageNumberToContainer.TryGetValue(notesSlideRef.SlideIndex + slideNumberOffset,
                                 out var notesContainer)) {
                        container = notesContainer;
                        container.CoreContainerRef = notesSlideRef;
                    }
                    else if (parentRef is HandoutMasterRef) {
                        container = handoutMasterContainer;
                        container.CoreContainerRef = parentRef;
                    }
                    else if (parentRef is NotesMasterRef || parentRef is NotesSlideRef) {
                        // Notes slides reach this branch only when they have no container of their
                        // own, because the earlier notes branch did not match.
                        container = notesMasterContainer;
                        container.CoreContainerRef = doc.NotesMaster;
                    }
                    else {
                        // Any other parent, such as a slide, layout or slide master, is resolved
                        // through its adapter's ThemeName and then looked up by design name.
                        if (!objectRefToCachedSchemeName.TryGetValue(parentRef.UniqueName, out var themeName)) {
                            var parentSlideLike =
                                Adapter.GetAdapter(Presentation, parentRef);
                            themeName = parentSlideLike.ThemeName;
                            objectRefToCachedSchemeName[parentRef.UniqueName] = themeName;
                        }

                        // The dictionary indexer throws if the adapter returns a theme name that
                        // no design carries.
                        container = themeNameToContainer[themeName];
                        if (container.CoreContainerRef == null)
                            container.CoreContainerRef = doc.SlideMasters.Where(x => x.Name == themeName).First();
                    }

                    // The container collects the colour; how it is shown is decided when
                    // PopulateColoursTreeContainer renders the container.
                    container.AddNonThemeColour(nonThemeColour);
                }
            }

            // Slide master containers appear first and are listed in master number order, not the
            // order of design names.
            var themesNode = AddHeadingNode(coloursTreeList, Resources.ColoursCategorySlideMasters.WithCount(themeNameToContainer.Count, 1, false));
            themesNode.Tag = "!coloursSlideMasters";
            // Relies on CoreContainerRef having been set in the Designs loop to a doc slide
            // master, which the cast treats as a MasterRef.
            foreach (var themeNameAndContainer in themeNameToContainer
                         .OrderBy(themeNameAndContainer =>
                             ((MasterRef)themeNameAndContainer.Value.CoreContainerRef).MasterNumber)) {
                PopulateColoursTreeContainer(
                    themesNode.Nodes,
                    themeNameAndContainer.Key,
                    themeNameAndContainer.Value,
                    true
                );
            }

            // Each heading is expanded after its children are added, so the groups open fully
            // populated.
            themesNode.Expand();

            // The count is fixed at 2 because exactly two children follow: the notes master and
            // the handout master.
            var othersNode = AddHeadingNode(coloursTreeList, Resources.ColoursCategoryOtherMasters.WithCount(2, 1, false));
            othersNode.Tag = "!coloursOtherMasters";
            PopulateColoursTreeContainer(
                othersNode.Nodes,
                Resources.DisplayNameNotesMasterOnly,
                notesMasterContainer,
                true
            );
            PopulateColoursTreeContainer(
                othersNode.Nodes,
                Resources.DisplayNameHandoutMasterOnly,
                handoutMasterContainer,
                true
            );
            othersNode.Expand();

            // Slide and notes page headings are added only when at least one override was found,
            // so a presentation with no overrides shows just the master groups.
            if (slideNumberToContainer.Any()) {
                var slidesNode =
                    AddHeadingNode(coloursTreeList,
                        Resources.ColoursCategorySlides.WithCount(slideNumberToContainer.Count, 1, false));
                slidesNode.Tag = "!coloursSlides";
                // Ordered by slide number, which is the dictionary key, and labelled with that
                // number through Resources.DisplayNameSlide.
                foreach (var slideNumberAndContainer in slideNumberToContainer.OrderBy(slideNumberAndContainer =>
                             slideNumberAndContainer.Key)) {
                    PopulateColoursTreeContainer(
                        slidesNode.Nodes,
                        String.Format(CultureInfo.CurrentCulture, Resources.DisplayNameSlide,
                            slideNumberAndContainer.Key),
                        slideNumberAndContainer.Value,
                        true
                    );
                }

                slidesNode.Expand();
            }

            if (notesPageNumberToContainer.Any()) {
                var slidesNode = AddHeadingNode(coloursTreeList,
                    Resources.ColoursCategoryNotesPages.WithCount(notesPageNumberToContainer.Count, 1, false));
                slidesNode.Tag = "!coloursNotesPages";
                // Notes pages are labelled with the same slide-number format as slides, and the
                // separate heading tells the two groups apart.
                foreach (var notesPageNumberAndContainer in notesPageNumberToContainer.OrderBy(
                             notesPageNumberAndContainer => notesPageNumberAndContainer.Key)) {
                    PopulateColoursTreeContainer(
                        slidesNode.Nodes,
                        String.Format(CultureInfo.CurrentCulture, Resources.DisplayNameSlide,
                            notesPageNumberAndContainer.Key),
                        notesPageNumberAndContainer.Value,
                        true
                    );
                }

                slidesNode.Expand();
            }

            // Run before FormatColoursTree and inside the same update block, so any raw names they
            // write are formatted in the same pass.
            PopulateHighlightColours();
            PopulateRecentColours();
            FormatColoursTree();

            coloursTreeList.EndUpdate();

            // Constructed for its effect on coloursTreeList; the instance is not kept.
            new FocusHider(coloursTreeList);
        }

        /// <summary>
        /// Rewrites the visible name of every node that holds a raw name string and skips all other
        /// nodes. Its own BeginUpdate and EndUpdate pair lets it run inside PopulateColoursTree's
        /// update block or on its own.
        /// </summary>
        private void FormatColoursTree() {
            coloursTreeList.BeginUpdate();
            // NodesIterator visits nodes at every depth, so colour nodes under the heading nodes
            // are reached.
            coloursTreeList.NodesIterator.DoOperation(
                node => {
                    // Nodes whose raw name column is empty or not a string, such as headings,
                    // return null here and are left unchanged.
                    var raw = node.GetValue(coloursRawNameColumn) as string;
                    if (raw != null) {
                        node.SetValue(coloursNameColumn, FormatRawColourName(raw));
                    }
                }
            );
            coloursTreeList.EndUpdate();
        }

        /// <summary>
        /// Keeps one of the two tagged colour forms and removes the other. For example,
        /// "&lt;slwrgbclr&gt;X&lt;/slwrgbclr&gt;&lt;slwhexclr&gt;Y&lt;/slwhexclr&gt;" becomes "Y"
        /// when hex is on and "X" when it is off. Text outside the tags, such as a theme name or
        /// swatch markup, passes through unchanged.
        /// </summary>
        private string FormatRawColourName(string raw) {
            string trimmedCols;
            // The setting is read on every call, so running FormatColoursTree again after it
            // changes switches all labels without rebuilding the tree.
            if (AddIn.Settings.ShowHexColours) {
                // [^<]+ needs non-empty tag content with no "<", so an empty tag pair is not
                // matched and stays in the text.
                trimmedCols = Regex.Replace(raw, @"<slwhexclr>([^<]+)<\/slwhexclr>", "$1");
                trimmedCols = Regex.Replace(trimmedCols, @"<slwrgbclr>([^<]+)<\/slwrgbclr>", "");
            }
            else {
                // The mirror case: RGB text is unwrapped and the hex tag, along with its content,
                // is removed.
                trimmedCols = Regex.Replace(raw, @"<slwrgbclr>([^<]+)<\/slwrgbclr>", "$1");
                trimmedCols = Regex.Replace(trimmedCols, @"<slwhexclr>([^<]+)<\/slwhexclr>", "");
            }

            return trimmedCols;
        }

        /// <summary>
        /// Builds a raw name that carries both the RGB and hex forms of rgb inside the tags
        /// FormatRawColourName recognises, so the hex or RGB choice is made at display time.
        /// </summary>
        private static string GetColourDisplayName(int rgb, string themeColourName = null) {
            string hex = ColourUtils.HexString(rgb);
            string cols = ColourUtils.RgbString(rgb);
            // Both forms are always present; which one shows depends on the setting when the name
            // is formatted.
            string colsRaw = $"<slwrgbclr>{cols}</slwrgbclr><slwhexclr>{hex}</slwhexclr>";
            // A theme colour name, when given, sits outside the tags and therefore survives
            // formatting in either mode.
            if (themeColourName != null)
                colsRaw = themeColourName + " — " + colsRaw;
            return
                $"{ColourUtils.GetColourSwatchHtml(rgb)} {colsRaw}";
        }

        /// <summary>
        /// Gathers the master's custom colour values into a HashSet, so repeated values collapse to
        /// one entry and lookups are by RGB value alone.
        /// </summary>
        private static HashSet<int> MakeCustomColourSet(IMaster master) {
            var set1 = master.CustomColours.Select(x => x.Value).ToHashSet();
            return set1;
        }
    }
}
