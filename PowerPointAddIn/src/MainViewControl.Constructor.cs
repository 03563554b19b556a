/*
 * Builds the main add-in panel once its designer controls exist. It scales the action-menu button
 * for DPI and fills in the free-mode notice. It then pairs every context-menu command with a
 * predicate that decides which tree nodes it applies to, and routes all of those menu items to one
 * click handler. Next it maps custom UI button ids to commands, some of them shared with the
 * action menu, registers the tab pages with their tree lists, and gathers the action and warning
 * columns into lookup sets. The constructor ends by applying colours and skins.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using PowerPointAddIn.Commands;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PowerPointAddIn.Properties;
using Font = Valmeria.SlidewiseCore.Font;
using FontStyle = Valmeria.SlidewiseCore.FontStyle;
using Image = Valmeria.SlidewiseCore.Image;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : BaseUserControl, ICommandContext
    {
        /// <summary>
        /// The status starts at Error, and nothing in this constructor changes it.
        /// </summary>
        private AddInStatus status = AddInStatus.Error;
        /// <summary>
        /// Starts true, and the constructor leaves it as is.
        /// </summary>
        private bool inspectorEmpty = true;

        public MainViewControl()
        {
            // This must run first because every later statement uses designer-created controls,
            // which are still null before this call.
            InitializeComponent();
         


            // Only factor.Width is used below, as the horizontal multiplier for the ellipsis
            // button.
            SizeF factor = DpiScalingUtils.GetScaleFactor(this);

            EditorButton actionMenuEllipsisButton = actionMenuRepositoryItemButtonEdit.Buttons[0];
            // Math.Round uses banker's rounding before the int cast. A 20-pixel button at factor
            // 1.5 becomes 30, 17 × 1.25 = 21.25 becomes 21, and 15 × 1.5 = 22.5 rounds to 22, not
            // 23.
            actionMenuEllipsisButton.Width = (int)Math.Round(actionMenuEllipsisButton.Width * factor.Width);



            // In WinForms z-order, this makes the label draw above any overlapping sibling
            // controls in the same container.
            freeModeLabel.BringToFront();
            freeModeLabel.BackColor = GlobalStyles.NotificationBackColour;
            freeModeLabel.ForeColor = GlobalStyles.BrushColour;
            freeModeLabel.Appearance.BorderColor = GlobalStyles.NotificationBorderColour;
            // The designer text serves as a composite format string: its {0} and {1} placeholders
            // receive the paywall title and body from resources. If the text has no placeholders,
            // both arguments are ignored. If its braces are unbalanced, string.Format throws a
            // FormatException.
            freeModeLabel.Text = string.Format(CultureInfo.CurrentCulture, freeModeLabel.Text, PowerPointAddIn.Properties.Resources.PaywallTitle, PowerPointAddIn.Properties.Resources.PaywallBody);

            // This lets the hypertext label's markup resolve image references against the colour
            // swatch image collection.
            repositoryItemHypertextLabel1.HtmlImages = colourSwatchImageCollection;



            // Each entry pairs a command with a lambda over the node. These lambdas capture this,
            // so fields such as doc, imagesCategoryNode and fontsCategoryNode are read when a
            // lambda runs, not now. Take the three font-embedding entries as an example: each one
            // reads FontEmbedding.GetFontEmbeddingState(doc) and applies only to the fonts
            // category node when the current state differs from its target. With Full embedding,
            // Unembed and Embed Subset qualify, but Embed Full does not. Several predicates pass
            // node.ParentNode or node.FirstNode into the NodeIs helpers. The ReplaceImageCommand
            // instance created here is reused below.
            actionMenuItems = 
            [
                ActionMenuItem.Create(actionsPopupMenu, new ShowInPowerPointCommand(node => NodeIsRef<ObjectRef>(node) || (NodeIsMediaObject<MediaObject>(node) && node.HasChildren && NodeIsRef<ObjectRef>(node.FirstNode)) || (NodeIsNamed(node, "!sections") && node.HasChildren) || (node.Tag is SectionNodeTag s && !s.IsEmpty))),
                ActionMenuItem.Create(actionsPopupMenu, new ShowInSlidewiseCommand(node => IsShowInSlidewiseAvailable(node))),

                ActionMenuItem.Create(actionsPopupMenu, new RunImageAuditCommand(node => node == imagesCategoryNode)),
                ActionMenuItem.Create(actionsPopupMenu, new ReplaceFontsCommand(node => node == fontsCategoryNode || NodeIsMediaObject<Font>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new UnembedFontsCommand(node => node == fontsCategoryNode && FontEmbedding.GetFontEmbeddingState(doc) != FontEmbeddingState.None)),
                ActionMenuItem.Create(actionsPopupMenu, new EmbedFontsFullCommand(node => node == fontsCategoryNode && FontEmbedding.GetFontEmbeddingState(doc) != FontEmbeddingState.Full)),
                ActionMenuItem.Create(actionsPopupMenu, new EmbedFontsSubsetCommand(node => node == fontsCategoryNode && FontEmbedding.GetFontEmbeddingState(doc) != FontEmbeddingState.Subset)),

                ActionMenuItem.Create(actionsPopupMenu, new UpdateLinkedObjectCommand(node => NodeMatchesMediaObject<LinkedMediaObject>(node, lmo => lmo.SourceIsFile && !AllBackgrounds(lmo)))),
                ActionMenuItem.Create(actionsPopupMenu, new OpenLinkedObjectSourceCommand(node => NodeMatchesMediaObject<LinkedMediaObject>(node, lmo => !lmo.SourceIsNull))),
                ActionMenuItem.Create(actionsPopupMenu, new ChangeLinkedObjectSourceCommand(node => NodeMatchesMediaObject<LinkedMediaObject>(node, lmo => (lmo.SourceIsFile || lmo.SourceIsNull) && !AllBackgrounds(lmo)) && !NodeIsChartWithDataRemoved(node))),
                ActionMenuItem.Create(actionsPopupMenu, new BreakLinkedObjectLinkCommand(node => NodeMatchesMediaObject<LinkedMediaObject>(node, lmo => lmo.SourceIsFile && !AllBackgrounds(lmo)))),

                ActionMenuItem.Create(actionsPopupMenu, new OpenFileLocationCommand(node => NodeIsNamed(node, "!presentation") || NodeMatchesMediaObject<LinkedMediaObject>(node, lmo => lmo.SourceIsFile))),
                ActionMenuItem.Create(actionsPopupMenu, new CopyPathCommand(node => NodeIsNamed(node, "!presentation") || NodeMatchesMediaObject<LinkedMediaObject>(node, lmo => lmo.SourceIsFile))),
                ActionMenuItem.Create(actionsPopupMenu, new CopyUrlCommand(node => NodeMatchesMediaObject<LinkedMediaObject>(node, lmo => lmo.SourceIsUrl))),

                ActionMenuItem.Create(actionsPopupMenu, new ReplaceImageCommand(node => NodeMatchesMediaObject<Image>(node, img => CanReplaceImage(img)) || NodeMatchesMediaObject<Image>(node.ParentNode, img => CanReplaceImage(img)))),
                ActionMenuItem.Create(actionsPopupMenu, new FixDistortedImageCommand(node => NodeMatchesMediaObject<Image>(node, img => img.HasProperties))),
                ActionMenuItem.Create(actionsPopupMenu, new ExportImageCommand(node => NodeIsMediaObject<Image>(node))),

                ActionMenuItem.Create(actionsPopupMenu, new ReassignSlidesCommand(node => (NodeIsRef<SlideLayout>(node) && node.HasChildren) || NodeIsRef<SlideLayout>(node.ParentNode))),

                ActionMenuItem.Create(actionsPopupMenu, new CopySlideMastersCommand(node => NodeIsRef<SlideMaster>(node) || ((NodeIsNamed(node, "!activeMasters") || NodeIsNamed(node, "!unusedMasters")) && node.HasChildren))),
                ActionMenuItem.Create(actionsPopupMenu, new ConsolidateMastersCommand(node => (NodeIsNamed(node, "!activeMasters") || NodeIsNamed(node, "!unusedMasters") || NodeIsRef<SlideMaster>(node)) && GetAllMasters().Count() > 1)),

                ActionMenuItem.Create(actionsPopupMenu, new DeleteUnusedMasterCommand(node => IsUnusedMasterNode(node))),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteUnusedMastersCommand(node => NodeIsNamed(node, "!unusedMasters"))),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteUnusedLayoutsCommand(node => NodeIsNamed(node, "!unusedLayouts") && !IsUnusedMasterNode(node.ParentNode))),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteAllUnusedLayoutsCommand(node => NodeIsNamed(node, "!activeMasters") && GetActiveMasters().Any(master => master.Layouts.Any(layout => layout.Slides.Count == 0)))),

                ActionMenuItem.Create(actionsPopupMenu, new UnhideSlidesCommand(node => NodeIsNamed(node, "!hiddenSlides") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new UnhideSlideCommand(node => NodeIsNamed(node.ParentNode, "!hiddenSlides"))),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteHiddenSlidesCommand(node => NodeIsNamed(node, "!hiddenSlides") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteHiddenSlideCommand(node => NodeIsNamed(node.ParentNode, "!hiddenSlides"))),

                ActionMenuItem.Create(actionsPopupMenu, new ExportSpeakerNotesCommand(node => NodeIsNamed(node, "!speakerNotes") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteSpeakerNotesCommand(node => NodeIsNamed(node, "!speakerNotes") && node.HasChildren)),

                ActionMenuItem.Create(actionsPopupMenu, new ExportCommentsCommand(node => NodeIsNamed(node, "!comments") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteCommentsCommand(node => NodeIsNamed(node, "!comments") && node.HasChildren)),

                ActionMenuItem.Create(actionsPopupMenu, new DeleteEmptyPlaceholdersCommand(node => (NodeIsNamed(node, "!emptyPlaceholders") || NodeIsNamed(node, "!emptyNotesPlaceholders")) && node.HasChildren)),

                ActionMenuItem.Create(actionsPopupMenu, new ExportMediaCommand(node => IsExportableCategoryNode(node) || IsExportableMediaNode(node, false) || IsPresentationNode(node))),
                ActionMenuItem.Create(actionsPopupMenu, new ExportSlidewiseReportCommand(node => NodeIsNamed(node, "!presentation"))),

                ActionMenuItem.Create(actionsPopupMenu, new EditEmbeddedChartDataCommand(node => NodeIsMediaObject<EmbeddedChartData>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveEmbeddedChartDataCommand(node => NodeIsMediaObject<EmbeddedChartData>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveAllEmbeddedChartDataCommand(node => NodeIsNamed(node, "!chartData"))),

                ActionMenuItem.Create(actionsPopupMenu, new EditExternalLinkCommand(node => NodeMatchesMediaObject<ExternalLink>(node, link => link.SourceIsWeb))),
                ActionMenuItem.Create(actionsPopupMenu, new OpenExternalLinkCommand(node => NodeIsMediaObject<ExternalLink>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new CopyExternalLinkCommand(node => NodeIsMediaObject<ExternalLink>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveExternalLinkCommand(node => NodeIsMediaObject<ExternalLink>(node))),

                ActionMenuItem.Create(actionsPopupMenu, new BreakAllChartLinksCommand(node => NodeIsNamed(node, "!linkedChartData"))),

                ActionMenuItem.Create(actionsPopupMenu, new ClearRecentColoursCommand(node => NodeIsNamed(node, "!recentColours"))),
                ActionMenuItem.Create(actionsPopupMenu, new CopyThemeColoursCommand(node => NodeIsNamed(node, "!themeColours"))),
                ActionMenuItem.Create(actionsPopupMenu, new ReplaceColoursCommand(node => NodeCanReplaceColours(node))),
                ActionMenuItem.Create(actionsPopupMenu, new SelectSameColourCommand(node => NodeIsMediaObject<Colour>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new CopyRgbCommand(node => node.Tag is ColourNodeTag || NodeIsMediaObject<Colour>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new CopyHexCommand(node => node.Tag is ColourNodeTag || NodeIsMediaObject<Colour>(node))),

                ActionMenuItem.Create(actionsPopupMenu, new DeleteAllMetadataCommand(node => NodeIsNamed(node, "!fileReviewMetadataNode") && node.Nodes.Any(n => n.HasChildren))),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteBuiltInPropertiesCommand(node => NodeIsNamed(node, "!documentProperties") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new DeleteCustomPropertiesCommand(node => NodeIsNamed(node, "!customProperties") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new OpenAdvancedPropertiesCommand(node => NodeIsNamed(node, "!documentProperties") || NodeIsNamed(node, "!customProperties") || NodeIsNamed(node, "!thumbnail"))),

                ActionMenuItem.Create(actionsPopupMenu, new ChangeLanguageCommand(node => NodeIsNamed(node, "!languages") || NodeIsMediaObject<Language>(node))),

                ActionMenuItem.Create(actionsPopupMenu, new RemoveAutofitCommand(node => NodeCanSetAutofit(node, AutofitTypes.DoNotAutofit))),
                ActionMenuItem.Create(actionsPopupMenu, new SetAutofitShrinkTextCommand(node => NodeCanSetAutofit(node, AutofitTypes.ShrinkText))),
                ActionMenuItem.Create(actionsPopupMenu, new SetAutofitResizeToFitCommand(node => NodeCanSetAutofit(node, AutofitTypes.ResizeToFit))),

                ActionMenuItem.Create(actionsPopupMenu, new RemoveFontStylesCommand(node => (NodeIsNamed(node, "!fontStyles") || NodeIsMediaObject<FontStyle>(node)) && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveHiddenListStylesCommand(node => (NodeIsNamed(node, "!hiddenListStyles") && node.HasChildren) || NodeIsNamed(node.ParentNode, "!hiddenListStyles"))),

                ActionMenuItem.Create(actionsPopupMenu, new RemoveAnimationCommand(node => NodeIsNamed(node.ParentNode, "!animations"))),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveAnimationsCommand(node => NodeIsNamed(node, "!animations") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveTransitionsCommand(node => NodeIsNamed(node, "!transitions") && node.HasChildren)),

                ActionMenuItem.Create(actionsPopupMenu, new RemoveEmptySectionCommand(node => node.Tag is SectionNodeTag s && s.IsEmpty)),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveEmptySectionsCommand(node => NodeIsNamed(node, "!sections") && node.Nodes.Any(n => n.Tag is SectionNodeTag t && t.IsEmpty))),

                ActionMenuItem.Create(actionsPopupMenu, new DeleteLayoutCommand(node => NodeIsRef<SlideLayout>(node) && NodeIsNamed(node.ParentNode, "!unusedLayouts"))),
                ActionMenuItem.Create(actionsPopupMenu, new RenameLayoutCommand(node => NodeIsRef<SlideLayout>(node))),
                ActionMenuItem.Create(actionsPopupMenu, new RenameMasterCommand(node => NodeIsRef<SlideMaster>(node) || (node.Tag is ColourContainerNodeTag c && c.ContainerRef is SlideMaster))),

                ActionMenuItem.Create(actionsPopupMenu, new OpenExternalLinksCommand(node => NodeIsNamed(node, "!externalLinks") && node.Nodes.Any(n => n.Tag is NodeTag c && c.IsMedia(out ExternalLink link) && link.SourceIsWeb))),
                ActionMenuItem.Create(actionsPopupMenu, new CopyExternalLinksCommand(node => NodeIsNamed(node, "!externalLinks") && node.HasChildren)),
                ActionMenuItem.Create(actionsPopupMenu, new RemoveExternalLinksCommand(node => NodeIsNamed(node, "!externalLinks") && node.HasChildren)),

                ActionMenuItem.Create(actionsPopupMenu, new CopyNodeToClipboardCommand(node => node.TreeList == fileReviewTreeList && node.HasChildren)),

                //text highlight

                ActionMenuItem.Create(actionsPopupMenu, new RemoveTextHighlightsCommand(node => NodeIsNamed(node, "!highlights") || NodeIsNamed(node.ParentNode, "!highlights")))
                ];


            // All menu items share BarItem_ItemClick, so that handler has to work out which
            // command was clicked. Each item is subscribed once here; a second subscription would
            // make the handler run twice per click.
            foreach (var item in actionMenuItems)
            {
                item.BarItem.ItemClick += BarItem_ItemClick;
            }

            // This must come after actionMenuItems is built. The first two entries are fresh
            // commands created without a node predicate. ReplaceImageButton instead reuses the
            // exact ReplaceImageCommand instance from the action menu. If that list ever stopped
            // containing a ReplaceImageCommand, First() would throw InvalidOperationException and
            // the constructor would fail.
            customUICommands = new Dictionary<string, CommandBase>
            {
                { "ExportImagesButton", new ExportImagesCommand() },
                { "ExportAllMediaButton", new ExportMediaCommand() },
                { "ReplaceImageButton", actionMenuItems.Where(item => item.Command is ReplaceImageCommand).Select(item => item.Command).First() },
            };

            // The leading number does not match the list position: the colours page is last in the
            // list but carries 2, and image audit carries 5 while coming before slide select's 4.
            // Only the fonts-and-media page is marked freeMode. Slide select is the only page
            // without an inspector. Image audit and slide select are the two pages that cannot
            // save state.
            tabPages =
            [
                new TabPageProps(0, fontsAndMediaTabPage, treeList1, freeMode: true, hasInspector: true, canSaveState: true),
                new TabPageProps(1, mastersTabPage, mastersTreeList, freeMode: false, hasInspector: true, canSaveState: true),
                new TabPageProps(3, fileReviewTabPage, fileReviewTreeList, freeMode: false, hasInspector: true, canSaveState: true),
                new TabPageProps(5, imageAuditTabPage, imageAuditTreeList, freeMode: false, hasInspector: true, canSaveState: false),
                new TabPageProps(4, slideSelectTabPage, slideSelectTransitionsTreeList, freeMode: false, hasInspector: false, canSaveState: false),
                new TabPageProps(2, coloursTabPage, coloursTreeList, freeMode: false, hasInspector: true, canSaveState: true),
            ];

            // Tab buttons are set up in the list order above, not in the order of the leading
            // numbers.
            foreach (var tabPage in tabPages)
            {
                SetUpTabButton(tabPage);
            }

            // This puts the tab selector on its first entry once every tab button has been set up.
            tabSelectCombo.SelectedIndex = 0;

            // This holds one action column per tab tree list plus the inspector's. A HashSet gives
            // constant-time membership tests, so shared handlers can check whether a clicked or
            // painted column is an action column. Adding a new tree list with an action column
            // means adding its column here as well.
            actionColumns = new HashSet<TreeListColumn>
            {
                actionColumn,
                masterActionColumn,
                fileReviewActionColumn,
                imageAuditActionColumn,
                coloursActionColumn,
                inspectorActionColumn,
            };

            // Only four tree lists contribute a warning column here: fonts and media, masters,
            // colours and file review. The image audit, slide select and inspector trees are not
            // in this set.
            warningColumns = new HashSet<TreeListColumn>
            {
                warningColumn,
                masterWarningColumn,
                coloursWarningColumn,
                fileReviewWarningColumn,
            };

            // DevExpress formats cell values through this format provider, so these size columns
            // display through SizeFormatter instead of the raw number. Each column gets its own
            // instance.
            sizeColumn.Format.Format = new SizeFormatter();
            // This is the same formatter type as the fonts-and-media size column, applied to the
            // image audit tree.
            imageAuditSizeColumn.Format.Format = new SizeFormatter();

            // The status control raises this event for its save-and-refresh action, and the
            // handler is attached once here.
            statusControl.SaveAndRefreshClicked += StatusControl_SaveAndRefreshClicked;

            AddPopupMenuEvents();



            // Both layout groups get the same foreground brush colour as the free-mode label text.
            layoutControlGroup1.AppearanceGroup.ForeColor = GlobalStyles.BrushColour;
            layoutControlGroup2.AppearanceGroup.ForeColor = GlobalStyles.BrushColour;



            // The main layout and every tab's layout control use PaintHighColour, while the user
            // control itself uses PaintColour. The panel behind the layouts can therefore show a
            // different shade from the content areas.
            mainLayoutControl.BackColor = GlobalStyles.PaintHighColour;
            BackColor = GlobalStyles.PaintColour;
            inspectorObjectName.BackColor = GlobalStyles.PaintHighColour;
            inspectorObjectName.ForeColor = GlobalStyles.HeadingColour;
            belowNavSeparator.BackColor = GlobalStyles.BrushMinorColour;

            imageAuditLayoutControl.BackColor = GlobalStyles.PaintHighColour;
            slideSelectLayoutControl.BackColor = GlobalStyles.PaintHighColour;
            fileReviewLayoutControl.BackColor = GlobalStyles.PaintHighColour;
            mastersLayoutControl.BackColor = GlobalStyles.PaintHighColour;
            coloursLayoutControl.BackColor = GlobalStyles.PaintHighColour;
            fontsAndMediaLayoutControl.BackColor = GlobalStyles.PaintHighColour;
            // The tab selector combo alone uses the lighter accent colour, which sets it apart
            // from the high-colour layout panels around it.
            tabSelectCombo.BackColor = GlobalStyles.AccentPaintLighterColour;


            // Three different skin helpers are used: the first goes to the button edit, the main
            // layout and the bar controller, the second to the slide-select refresh button and
            // mode combo, and the fourth to the tab combo.
            GlobalStyles.ApplyCustomSkin(actionMenuRepositoryItemButtonEdit.LookAndFeel);
            GlobalStyles.ApplyCustomSkin(mainLayoutControl.LookAndFeel);
            GlobalStyles.ApplyCustomSkin(barAndDockingController1.LookAndFeel);
            GlobalStyles.ApplyCustomSkin2(slideSelectRefreshButton.LookAndFeel);
            GlobalStyles.ApplyCustomSkin2(slideSelectModeCombo.LookAndFeel);
            GlobalStyles.ApplyCustomSkin4(tabSelectCombo.LookAndFeel);



            // The null guard skips any tab whose TreeList is null. The inspector tree is not part
            // of tabPages, so it gets the same hot-track setting separately right after this loop.
            foreach (var tabPage in tabPages)
            {
                if (tabPage.TreeList != null)
                {
                    tabPage.TreeList.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.True;
                }
            }

            // Turning on hot-tracked row appearance here keeps the inspector tree's row
            // highlighting consistent with the tab tree lists.
            inspectorTreeList.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.True;

            // Each control instance creates its own RecentlyPickedColours object instead of
            // sharing one between panels.
            RecentlyPickedColours = new RecentlyPickedColours();

            // This runs last, after the refresh button has already received its skin above.
            SuperTipUtils.ConvertToSuperTip(slideSelectRefreshButton);
        }
    }
}
