/*
 * Handles the row action menu, editor gating, status and notification banners, tab switching and
 * free-mode limits for the main view. A mouse-down on a row's action button edit filters
 * actionMenuItems, sets their grouping, icons and captions, and opens the popup below the edit.
 * popupMenu_CloseUp records where the mouse was so a later press can be recognised as the one that
 * closed the menu. The state shared across calls is currentActionMenuNode,
 * lastActionMenuClosedMousePosition and actionMenuInvokedNode. The tab combo and xtraTabControl1
 * are kept in step through each page's TabPageProps.ComboIndex, and free mode changes which tab
 * controls are enabled and which icons the combo shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;

using Microsoft.Office.Interop.PowerPoint;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;

using Valmeria.SlidewiseCore;
using Valmeria.CloudFiles;
using Valmeria.SharedCore;
using Valmeria.SharedAddIn;

using PowerPointAddIn.Properties;
using PowerPointAddIn.Commands;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : BaseUserControl, ICommandContext
    {
        /// <summary>
        /// Acts as a toggle. If the press is on the node whose menu was last opened, at the exact
        /// screen point where the menu last closed, the menu stays closed and the node is
        /// forgotten. Otherwise the menu opens just below the edit.
        /// </summary>
        private void ShowPopupMenuUnderButtonEdit(ButtonEdit buttonEdit, DevExpress.XtraBars.PopupMenu popupMenu, TreeListNode node, Point mousePosition)
        {
            if (node == currentActionMenuNode && mousePosition == lastActionMenuClosedMousePosition)
            {
                currentActionMenuNode = null;
            }
            else
            {
                // Location is relative to the edit's parent, so the point is converted through
                // Parent.PointToScreen and not through the edit itself.
                var buttonsBelow = new Point(buttonEdit.Location.X, buttonEdit.Location.Y + buttonEdit.Height);
                // Tooltips stay off while the menu is open; popupMenu_CloseUp turns them back on.
                SetTooltipsActive(false);
                popupMenu.ShowPopup(buttonEdit.Parent.PointToScreen(buttonsBelow));
                currentActionMenuNode = node;
                // Clears the stored close point so an old position cannot later pass for a closing
                // click.
                lastActionMenuClosedMousePosition = Point.Empty;
            }
        }


        /// <summary>
        /// Short names for the two BarItemVisibility values used when filtering menu items.
        /// </summary>
        const DevExpress.XtraBars.BarItemVisibility hidden = DevExpress.XtraBars.BarItemVisibility.Never;
        const DevExpress.XtraBars.BarItemVisibility shown = DevExpress.XtraBars.BarItemVisibility.Always;

        private void actionMenuRepositoryItemButtonEdit_MouseDown(object sender, MouseEventArgs e)
        {
            var repositoryItemButtonEdit = sender as ButtonEdit;
            if (repositoryItemButtonEdit != null)
            {
                // Converted to screen coordinates so it can be compared with the
                // Control.MousePosition value that popupMenu_CloseUp stores.
                var pos = repositoryItemButtonEdit.PointToScreen(e.Location);
                TreeListNode node = null;
                ActionMenuItem prevMenuItem = null;
                var treeList = repositoryItemButtonEdit.Parent as TreeList;
                if (treeList != null)
                {
                    node = treeList.FocusedNode;

                    // In the inspector tree a row's Tag may hold a node from another tree, and
                    // captions are built for that node. Visibility below is still decided by the
                    // row itself.
                    actionMenuInvokedNode = (inspectorTreeList == treeList) ? ((node.Tag as TreeListNode) ?? node) : node;

                    foreach (var myMenuItem in actionMenuItems)
                    {
                        // Items are visited in list order, and prevMenuItem only moves on shown
                        // items, so hidden items never affect where separators fall.
                        bool show = ShouldShowAction(node, myMenuItem);
                        if (show)
                        {
                            // A separator goes after a ShowInPowerPoint or ShowInSlidewise item,
                            // and before ExportMedia when the previous shown item is CopyPath. For
                            // example, shown items ShowInPowerPoint, CopyPath, ExportMedia give
                            // separators before both CopyPath and ExportMedia.
                            var addGroup = ItemIsCommand<ShowInPowerPointCommand>(prevMenuItem)
                                        || ItemIsCommand<ShowInSlidewiseCommand>(prevMenuItem)
                                        || (ItemIsCommand<ExportMediaCommand>(myMenuItem) && ItemIsCommand<CopyPathCommand>(prevMenuItem));
                            myMenuItem.BarItem.Links[0].BeginGroup = addGroup;
                            myMenuItem.BarItem.ImageOptions.SvgImage = GetMenuItemImage(myMenuItem);
                            myMenuItem.BarItem.Caption = myMenuItem.Command.GetCaption(actionMenuInvokedNode);
                            prevMenuItem = myMenuItem;
                        }

                        // Set for every item, hidden ones included, so items shown on an earlier
                        // open are hidden again when they no longer apply.
                        myMenuItem.BarItem.Visibility = show ? shown : hidden;
                    }

                    ShowPopupMenuUnderButtonEdit(repositoryItemButtonEdit, actionsPopupMenu, node, pos);
                }
            }
        }

        /// <summary>
        /// Commands not available in free mode show the first premium icon while the add-in is in
        /// free mode. In every other case the command's own icon is used.
        /// </summary>
        private DevExpress.Utils.Svg.SvgImage GetMenuItemImage(ActionMenuItem item)
        {
            if (!item.Command.IsAvailableInFreeMode && AddIn.AddInServices.TrialAndRegistration.IsFreeMode)
            {
                return premiumFeatureIconImageCollection[0];
            }
            else
            {
                return item.Command.Icon;
            }
        }

        /// <summary>
        /// MousePosition is in screen coordinates, matching the point ShowPopupMenuUnderButtonEdit
        /// compares against.
        /// </summary>
        private void popupMenu_CloseUp(object sender, EventArgs e)
        {
            lastActionMenuClosedMousePosition = MousePosition;
            SetTooltipsActive(true);
        }

        /// <summary>
        /// Editors open only in a warning column on a node that has a warning, or in an action
        /// column where the actions button applies. Every other cell is cancelled and stays
        /// display-only.
        /// </summary>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            var treeList = sender as TreeList;
            if (treeList != null)
            {
                var showWarning = warningColumns.Contains(treeList.FocusedColumn) && GetNodeWarning(treeList.FocusedNode) != null;
                var showAction = actionColumns.Contains(treeList.FocusedColumn) && ShouldShowActionsButton(treeList.FocusedNode);
                if (!showWarning && !showAction)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns true without asking when the warning is suppressed. "Don't ask again" is saved
        /// only when the user confirms with OK, and the ribbon is invalidated so it picks up the
        /// new setting.
        /// </summary>
        public bool ConfirmReopen()
        {
            var reopen = true;

            if (!AddIn.Settings.SuppressCloseFileWarning)
            {
                using (var confirmForm = new ConfirmReopenForm())
                {
                    reopen = DialogResult.OK == confirmForm.ShowDialog(this);
                    if (reopen && confirmForm.DontAskAgainChecked)
                    {
                        AddIn.Settings.SuppressCloseFileWarning = true;
                        AddIn.Settings.Save();
                        AddIn.AddInServices.OfficeRibbon.Invalidate();
                    }
                }
            }

            return reopen;
        }

        private void ShowStatus(AddInStatus status, string errorString = null)
        {
            // The banner is refreshed first, so trial, update and ad notices are current whatever
            // the status is.
            UpdateNotificationArea();

            // The status shown and stored is the one returned by HandleTrialStatus, which may
            // differ from the one passed in.
            var effectiveStatus = AddIn.AddInServices.HandleTrialStatus(status);

            statusControl.ShowStatus(effectiveStatus, errorString);

            if (effectiveStatus != this.status)
            {
                this.status = effectiveStatus;
            }
        }

        private void UpdateNotificationArea()
        {
            // The two arrays pair up by index: label i is shown or hidden through layout item i.
            var labels = new[] { notification1, notification2, notification3 };
            var labelLayouts = new[] { notification1LayoutItem, notification2LayoutItem, notification3LayoutItem };
            int visibleCount = 0;

            var trialStatus = AddIn.AddInServices.TrialAndRegistration;
            // Fills labels in a fixed order, with at most one each: trial or free mode (trial
            // wins), then update available, then the ad. That makes three at most, which fits the
            // three labels.
            if (trialStatus.IsTrialMode)
            {
                labels[visibleCount].Text = String.Format(CultureInfo.CurrentCulture, Resources.NotificationTrialTemplate, trialStatus.TrialDaysRemaining);
                ++visibleCount;
            }
            else if (trialStatus.IsFreeMode)
            {
                labels[visibleCount].Text = String.Format(CultureInfo.CurrentCulture, Resources.NotificationFreeMode);
                ++visibleCount;
            }

            if (AddIn.AddInServices.UpdateCheckerService.IsUpdateAvailable)
            {
                labels[visibleCount].Text = String.Format(CultureInfo.CurrentCulture, Resources.NotificationUpdateAvailable);
                ++visibleCount;
            }

            var ad = AddIn.Ad;
            if (ad != null)
            {
                // The ad's title and body are joined into one line with a single space.
                labels[visibleCount].Text = String.Format(CultureInfo.CurrentCulture, "{0} {1}", ad.Title, ad.Body);
                ++visibleCount;
            }

            const DevExpress.XtraLayout.Utils.LayoutVisibility visible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            const DevExpress.XtraLayout.Utils.LayoutVisibility hidden = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Styling is applied to every label. Labels past visibleCount keep their old text but
            // are hidden. For example, free mode plus an ad fills labels 1 and 2 and hides label
            // 3.
            for (int i = 0; i < labels.Length; ++i)
            {
                var aLabel = labels[i];
                aLabel.Appearance.ForeColor = GlobalStyles.TrialTextColour;
                aLabel.Appearance.BackColor = GlobalStyles.NotificationBackColour;
                aLabel.Appearance.BorderColor = GlobalStyles.NotificationBorderColour;
                aLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                labelLayouts[i].Visibility = i < visibleCount ? visible : hidden;
            }

            topLayoutControl.BackColor = GlobalStyles.PaintHighColour;
        }

        /// <summary>
        /// The page must appear in tabPages, because First throws InvalidOperationException when
        /// nothing matches. The combo is set first; its change handler selects the same page.
        /// </summary>
        private void SelectTabPage(DevExpress.XtraTab.XtraTabPage tabPage)
        {
            tabSelectCombo.SelectedIndex = tabPages.Where((props) => tabPage == props.TabPage).First().ComboIndex;
            xtraTabControl1.SelectedTabPage = tabPage;
        }
        /// <summary>
        /// Opening the image audit tab goes through xtraTabControl1_SelectedPageChanged, which
        /// starts the first analysis when the selection changes.
        /// </summary>
        public void RunImageAudit()
        {
            SelectTabPage(imageAuditTabPage);
        }

        /// <summary>
        /// Unknown command names give false; known ones decide for themselves against this context.
        /// </summary>
        public bool GetCustomUICommandAvailable(string commandName)
        {
            CommandBase command;
            return customUICommands.TryGetValue(commandName, out command) && command.GetCustomUICommandAvailable(this);
        }

        /// <summary>
        /// Unknown names are ignored, and a known command runs only if CheckCommand accepts it for
        /// a ribbon or context-menu call.
        /// </summary>
        public void InvokeCustomUICommand(string commandName)
        {
            CommandBase command;
            if (customUICommands.TryGetValue(commandName, out command) && CheckCommand(command, InvokedFrom.RibbonOrContextMenu))
            {
                command.ExecuteCustomUI(this);
            }
        }

        /// <summary>
        /// Each page carries its TabPageProps in Tag; the result is null when the Tag holds
        /// something else.
        /// </summary>
        private TabPageProps GetActiveTabPageProps()
        {
            return xtraTabControl1.SelectedTabPage.Tag as TabPageProps;
        }

        private TreeList GetActiveTreeList()
        {
            // Null-conditional, so a page without props gives null rather than throwing.
            return GetActiveTabPageProps()?.TreeList;
        }
        private TabPageProps GetTabPagePropsFromTreeList(TreeList treeList)
        {
            // Null when no registered page uses this tree list.
            return tabPages.Where(x => x.TreeList == treeList).FirstOrDefault();
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The first time the image audit tab is opened outside free mode, an analysis starts.
            // The early return skips the combo sync, inspector update and label placement for that
            // change.
            if (!haveRunImageAudit && imageAuditTabPage == e.Page && !AddIn.AddInServices.TrialAndRegistration.IsFreeMode)
            {
                Analyse(ThinkingAnimation.Images);
                return;
            }
            else
            {
                var props = e.Page.Tag as TabPageProps;
                if (props != null)
                {
                    tabSelectCombo.SelectedIndex = props.ComboIndex;
                    UpdateInspectorVisibility();
                }
            }
            // Reached only on the non-analysis path, so the free-mode overlay follows the newly
            // active tab.
            PositionFreeModeLabel();

        }

        private void TreeList_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            // Top-level nodes can never collapse, so each tree's root groups always stay open.
            if (e.Node != null && e.Node.ParentNode == null)
            {
                e.CanCollapse = false;
            }
        }

        private static string Esc(string s)
        {
            // Only '<' is doubled, so "a<b" becomes "a<<b"; every other character passes through.
            return s.Replace("<", "<<");
        }

        /// <summary>
        /// False for a null node or a Tag that is not a NodeTag; otherwise the NodeTag decides.
        /// </summary>
        private bool NodeIsMediaObject<T>(DevExpress.XtraTreeList.Nodes.TreeListNode node) where T : MediaObject
        {
            if (node != null)
            {
                var tag = node.Tag as NodeTag;
                if (tag != null)
                {
                    return tag.IsMedia<T>();
                }
            }
            return false;
        }
        /// <summary>
        /// Same null and tag checks as NodeIsMediaObject, but asks the NodeTag about the object
        /// reference type.
        /// </summary>
        private bool NodeIsRef<T>(DevExpress.XtraTreeList.Nodes.TreeListNode node) where T : ObjectRef
        {
            if (node != null)
            {
                var tag = node.Tag as NodeTag;
                if (tag != null)
                {
                    return tag.IsRef<T>();
                }
            }
            return false;
        }

        /// <summary>
        /// Group nodes are identified by a string Tag; any other Tag type or a null node gives
        /// false.
        /// </summary>
        private bool NodeIsNamed(DevExpress.XtraTreeList.Nodes.TreeListNode node, string nameTag)
        {
            if (node != null)
            {
                var tag = node.Tag as string;
                if (tag != null)
                {
                    return tag == nameTag;
                }
            }
            return false;
        }

        /// <summary>
        /// cond is only called when the tag holds a media object of type T, so it never sees a null
        /// or another type.
        /// </summary>
        private bool NodeMatchesMediaObject<T>(DevExpress.XtraTreeList.Nodes.TreeListNode node, Func<T, bool> cond) where T : MediaObject
        {
            if (node != null)
            {
                var tag = node.Tag as NodeTag;
                T mo;
                if (tag != null && tag.IsMedia(out mo))
                {
                    return cond(mo);
                }
            }
            return false;
        }

        private bool NodeIsChartWithDataRemoved(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Matches linked chart data whose source is null.
            return NodeMatchesMediaObject<LinkedChartData>(node, chartData => chartData.SourceIsNull);
        }

        private bool NodeCanReplaceColours(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // The node or an ancestor must be one of the two colour group nodes, and no node in
            // that chain may be tagged ColourUsages.Morph.
            if (NodeOrAncestorMatches(node, n => NodeIsNamed(n, "!nonThemeColours") || NodeIsNamed(n, "!customColours")))
            {
                if (!NodeOrAncestorMatches(node, n => n.Tag is ColourUsages && ColourUsages.Morph == (ColourUsages)n.Tag))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The review summary node allows a type when some shape uses another type. For example,
        /// ResizeToFit is allowed when any shape has no autofit or shrinks text. Per-type nodes
        /// allow any type but their own, and other tags give false.
        /// </summary>
        private bool NodeCanSetAutofit(DevExpress.XtraTreeList.Nodes.TreeListNode node, AutofitTypes withType)
        {
            var tag = node.Tag as string;
            switch (tag)
            {
                case "!fileReviewAutofitNode":
                    {
                        return (AutofitTypes.ResizeToFit == withType && (doc.ShapesWithNoAutofit.Any() || doc.ShapesWithShrinkText.Any()))
                               || (AutofitTypes.NoAutofit == withType && (doc.ShapesWithResizeToFit.Any() || doc.ShapesWithShrinkText.Any()))
                               || (AutofitTypes.ShrinkText == withType && (doc.ShapesWithNoAutofit.Any() || doc.ShapesWithResizeToFit.Any()));
                    }

                case "!fileReviewNoAutofit":
                case "!fileReviewResizeToFitNode":
                case "!fileReviewShrinkTextNode":
                    {
                        return GetAutofitTypes(node) != withType;
                    }

                default:
                    break;
            }
            return false;
        }

        private bool AllBackgrounds(LinkedMediaObject lmo)
        {
            // All returns true for an empty References list, so an object with no references
            // counts as background-only.
            return lmo.References.All(x => x is BackgroundRef);
        }

        private void toolTipController_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            AddIn.AddInServices.WebLinkService.OpenWebLink(e.Link);
        }

        /// <summary>
        /// Uses the presentation's only window when it has exactly one, and otherwise the
        /// application's active window, whether there are none or several.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.DocumentWindow PresentationWindow
        {
            get
            {
                //NOTE: open document in protected view causes there to be a presentation with no windows, so a new window is never created
                return (Presentation.Windows.Count != 1) ? AddIn.Application.ActiveWindow : Presentation.Windows[1];
            }
        }

        private DocumentWindow FindWindowSlideIsIn(Slide slide)
        {
            // PowerPoint's Windows collection is 1-based, so the loop runs from 1 up to Count
            // inclusive.
            for (var i = 1; i <= Presentation.Windows.Count; ++i)
            {
                var w = Presentation.Windows[i];
                if (w.View.Slide == slide)
                {
                    return w;
                }
            }
            // Null when no window of the presentation is showing this slide.
            return null;
        }

        /// <summary>
        /// Recursive walk up to the root; a root node counts as visible, and any collapsed ancestor
        /// gives false.
        /// </summary>
        private bool NodeAncestorsAreExpanded(TreeListNode node)
        {
            if (node.ParentNode == null)
            {
                return true;
            }

            return node.ParentNode.Expanded && NodeAncestorsAreExpanded(node.ParentNode);
        }

        private void EnforceFreeModeTabs()
        {
            var freeMode = AddIn.AddInServices.TrialAndRegistration.IsFreeMode;

            foreach (var props in tabPages)
            {
                foreach (Control control in props.TabPage.Controls)
                {
                    // In free mode only pages flagged FreeMode keep their controls enabled;
                    // outside free mode everything is enabled.
                    control.Enabled = !freeMode || props.FreeMode;
                }
            }
            // The large image collection holds the normal icons in its first half and the
            // free-mode icons in the second half.
            var halfCount = (tabSelectCombo.Properties.LargeImages as DevExpress.Utils.DPIAwareImageCollection).Images.Count / 2;

            foreach (ImageComboBoxItem item in tabSelectCombo.Properties.Items)
            {
                var offset = freeMode ? halfCount : 0;
                // The modulo maps either variant back to its base index before the offset is
                // added, so repeated calls do not drift. With 10 images (half 5), index 3 becomes
                // 8 in free mode, and 8 becomes 3 again when free mode is off.
                item.ImageIndex = (item.ImageIndex % halfCount) + offset;
            }
        }

        private void PositionFreeModeLabel()
        {
            // The width equals the control's width, so the centring below yields Left = 0.
            freeModeLabel.Width = this.Width;
            freeModeLabel.Left = (this.Width - freeModeLabel.Width) / 2;
            // Centres the label vertically over the tree list's layout item.
            freeModeLabel.Top = treeListLayoutItem.Location.Y + treeListLayoutItem.Height / 2 - freeModeLabel.Height / 2;
            if (AddIn != null)  // do not try this in design mode
            {
                // Shown only in free mode on tabs not flagged FreeMode, covering the disabled
                // controls.
                freeModeLabel.Visible = AddIn.AddInServices.TrialAndRegistration.IsFreeMode && ! GetActiveTabPageProps().FreeMode;
            }
        }

        private void MainViewControl_Resize(object sender, EventArgs e)
        {
            PositionFreeModeLabel();
        }

        private void tabSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = sender as ImageComboBoxEdit;
            if (combo != null)
            {
                // Every selectable combo index must belong to a registered page, since First
                // throws when none matches.
                xtraTabControl1.SelectedTabPage = tabPages
                    .Where(props => combo.SelectedIndex == props.ComboIndex)
                    .First()
                    .TabPage;
            }
        }

        private void ImageComboBoxEdit_MouseEnter(object sender, EventArgs e)
        {
            var combo = sender as ComboBoxEdit;
            if (combo != null)
            {
                // Hover highlight; the MouseLeave handlers restore a background colour.
                combo.BackColor = GlobalStyles.AccentPaintColour;
            }
        }

        private void ImageComboBoxEdit_MouseLeave(object sender, EventArgs e)
        {
            var combo = sender as ComboBoxEdit;
            if (combo != null)
            {
                combo.BackColor = GlobalStyles.AccentPaintLighterColour;
            }
        }

        private void slideSelectModeCombo_MouseLeave(object sender, EventArgs e)
        {
            var combo = sender as ComboBoxEdit;
            if (combo != null)
            {
                // This combo goes back to PaintHighColour, the top layout's background, rather
                // than the lighter accent.
                combo.BackColor = GlobalStyles.PaintHighColour;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base control disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
