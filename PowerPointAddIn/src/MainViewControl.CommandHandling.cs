/*
 * Routes user actions in the add-in's tree lists to PowerPoint and to commands. Double-click and
 * Enter show a node in PowerPoint, and inspector nodes jump to the main-tree node stored in their
 * Tag. Right-click menus are built from actionMenuItems, filtered per tree and node. Each menu
 * click is forwarded to a bar item, which runs its command only after the gates in CheckCommand
 * pass; a command that needs a saved presentation is stored in deferredCommand and a save is
 * started instead of running it. Node styling, per-column editors, label formatting and a
 * save-close-edit-reopen cycle for the presentation are here too.
 */
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using Valmeria.CloudFiles;
using Valmeria.SharedAddIn;
using Valmeria.SharedCore;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Commands;
using PowerPointAddIn.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZetaLongPaths;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Image = Valmeria.SlidewiseCore.Image;
using PpShape = Microsoft.Office.Interop.PowerPoint.Shape;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : BaseUserControl, ICommandContext
    {
        private void treeList_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no coordinates, so the hit test uses the current mouse position
            // converted to the tree's client space.
            TreeListHitInfo hit = (sender as TreeList).CalcHitInfo((sender as TreeList).PointToClient(MousePosition));
            // Only leaf nodes are sent to PowerPoint; a double-click on a node with children or on
            // empty space does nothing here.
            if (null != hit.Node && !hit.Node.HasChildren)
            {
                ShowInPowerPoint(hit.Node);
            }
        }

        private void treeList_KeyPress(object sender, KeyPressEventArgs e)
        {
            TreeList treeList = sender as TreeList;
            // Enter arrives in KeyPress as a carriage return. FocusedNode is passed unchecked, so
            // it may be null when nothing is focused.
            if (null != treeList && '\r' == e.KeyChar)
            {
                ShowInPowerPoint(treeList.FocusedNode);
            }
        }

        private void inspectorTreeList_DoubleClick(object sender, EventArgs e)
        {
            TreeList treeList = sender as TreeList;
            Point pt = treeList.PointToClient(MousePosition);
            TreeListHitInfo hit = treeList.CalcHitInfo(pt);

            TreeListNode node = hit.Node;
            if (null != node)
            {
                // Inspector nodes keep the main-tree node they mirror in Tag; any other Tag gives
                // null and the double-click is ignored.
                TreeListNode mainTreeNode = node.Tag as TreeListNode;
                if (null != mainTreeNode && IsShowInSlidewiseAvailable(mainTreeNode))
                {
                    ShowMainTreeNode(mainTreeNode);
                }
            }
        }

        private void StatusControl_SaveAndRefreshClicked(object sender, EventArgs e)
        {
            // CheckPresentationWriteable shows its own warning, so a read-only presentation just
            // returns without saving.
            if (!CheckPresentationWriteable())
            {
                return;
            }

            Presentation.Save();
        }

        public void ShowMainTreeNode(TreeListNode node)
        {
            // If no tab page props match the node's tree, the null-conditional sets
            // SelectedTabPage to null before selecting the node.
            xtraTabControl1.SelectedTabPage = GetTabPagePropsFromTreeList(node.TreeList)?.TabPage;
            node.Selected = true;
        }

        private static bool NodeOrAncestorMatches(TreeListNode node, Predicate<TreeListNode> pred)
        {
            // Walks up through ParentNode until a match or null above the root. For a leaf whose
            // parent is tagged "!hiddenShapes", the leaf fails, the parent matches and the result
            // is true.
            return null != node && (pred(node) || NodeOrAncestorMatches(node.ParentNode, pred));
        }

        private void TreeListNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            TreeListNode node = e.Node;
            TreeList treeList = node.TreeList;
            // Root nodes of every tree except the inspector are drawn bold and underlined in the
            // heading colour.
            if (null == node.ParentNode && inspectorTreeList != treeList)
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Underline | FontStyle.Bold);
                e.Appearance.ForeColor = GlobalStyles.HeadingColour;
            }

            // The colour rules run in order and later ones overwrite ForeColor. A hidden shape
            // that also has a warning ends up in the hidden-shapes colour, and the file review and
            // image audit rule below overrides everything before it.
            NodeWarning warning = GetNodeWarning(node);
            if (null != warning && NodeStatusType.Warning == warning.Type)
            {
                e.Appearance.ForeColor = GlobalStyles.WarningTextColour;
            }

            if (inspectorTreeList == treeList)
            {
                // The inspector's info column holds the status as its enum name, so it is compared
                // with the string form of Warning.
                if (NodeStatusType.Warning.ToString() == node.GetValue(inspectorInfoColumn) as string)
                {
                    e.Appearance.ForeColor = GlobalStyles.WarningTextColour;
                }
            }

            if (node.Tag is NodeTag nodeTag && nodeTag.IsRef(out ShapeRef shapeRef))
            {
                if (shapeRef.Hidden)
                {
                    // Hidden shapes are coloured everywhere except when the node or one of its
                    // ancestors has the "!hiddenShapes" string tag.
                    if (!NodeOrAncestorMatches(node, n => n.Tag is string str && str == "!hiddenShapes"))
                    {
                        e.Appearance.ForeColor = GlobalStyles.HiddenShapesColour;
                    }
                }
            }

            if (fileReviewTreeList == treeList || imageAuditTreeList == treeList)
            {
                // RootNode equal to ParentNode means the node sits at the second level. Such
                // leaves in these two trees get the hidden-shapes colour.
                if (!node.HasChildren && node.RootNode == node.ParentNode)
                {
                    e.Appearance.ForeColor = GlobalStyles.HiddenShapesColour;
                }
            }
        }

        /// <summary>
        /// Wraps UI handlers so that any exception becomes an error dialog with the resource text,
        /// product name and version, and the full exception text, and is not rethrown.
        /// </summary>
        private void ExceptionHandler(Action fn)
        {
            try
            {
                fn();
            }
            catch (Exception ex)
            {
                string versionString = AddIn.ProductName + " version: " + AddIn.AddInServices.VersionNumber;

                OwnerWindow.ShowError(Resources.UnhandledExceptionBody + "\r\n\r\n" + versionString + "\r\n\r\n" + ex.ToString());
            }
        }

        private void BarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExceptionHandler(() =>
            {
                // Bar items carry their command in Tag. Any other Tag is ignored, and a failed
                // gate check skips Execute.
                CommandBase cmd = e.Item.Tag as CommandBase;
                if (null != cmd && CheckCommand(cmd, InvokedFrom.NodeActionMenu))
                {
                    cmd.Execute(this);
                }
            });
        }

        private bool CheckCommand(CommandBase cmd, InvokedFrom invokedFrom)
        {
            // CheckDirty is called before any gate. The saved-state gate below reads the status
            // field.
            CheckDirty();

            // The gates run in a fixed order and the first failure ends the check. Each failing
            // gate shows its own dialog or message and returns false.
            if (!cmd.IsAvailableInFreeMode)
            {
                if (AddIn.AddInServices.TrialAndRegistration.IsFreeMode)
                {
                    // The paywall dialog is shown modally and disposed. The command is refused
                    // even after the dialog closes.
                    using (PaywallForm paywallForm = new PaywallForm(AddIn))
                    {
                        AddIn.ShowDialog(paywallForm, this);
                    }
                    return false;
                }
            }

            if (cmd.NeedsWriteablePresentation && !CheckPresentationWriteable())
            {
                return false;
            }

            if (cmd.NeedsShortPath)
            {
                if (!CheckForPathTooLong())
                {
                    return false;
                }
            }

            if (cmd.NeedsCleanPresentation && !CheckPresentationSaved(cmd, invokedFrom))
            {
                return false;
            }

            return true;
        }

        private bool CheckForPathTooLong()
        {
            string fullName = Presentation.FullName;

            // Cloud URLs are measured as they are against a 259-character limit, and the message
            // gets the excess. For a 300-character URL it reports 41.
            if (CloudFileMapper.IsCloudPath(fullName))
            {
                if (fullName.Length > 259)
                {
                    OwnerWindow.ShowError(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.DisabledFeatureUrlTooLong, fullName.Length - 259));
                    return false;
                }
            }
            else
            {
                // Local paths are passed through ZlpPathHelper.GetLongPath, and any long-path
                // prefix is then removed before measuring.
                string longPath = ZlpPathHelper.GetLongPath(fullName);
                string expandedPath = ZlpIOHelper.ForceRemoveLongPathPrefix(longPath);
                // The error fires only when this expansion changed the length and the result
                // exceeds 259. A 120-character name that expands to 270 reports 11; a path that
                // stays the same length passes at any length.
                if (fullName.Length != expandedPath.Length && expandedPath.Length > 259)
                {
                    OwnerWindow.ShowError(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.DisabledFeaturePathTooLong, expandedPath.Length - 259));
                    return false;
                }
            }

            return true;
        }

        private bool CheckPresentationSaved(CommandBase cmd, InvokedFrom invokedFrom)
        {
            // Any status other than Clean asks the user. Yes stores the command and invocation
            // source in deferredCommand before starting Save. Both answers return false, so the
            // command never runs at once from here.
            if (AddInStatus.Clean != status)
            {
                if (DialogResult.Yes == OwnerWindow.ShowMessage(Resources.SaveBeforeActionMessage, MessageBoxIcon.None, MessageBoxButtons.YesNo))
                {
                    deferredCommand = new DeferredCommand(cmd, invokedFrom);
                    Presentation.Save();
                }
                return false;
            }

            return true;
        }

        private bool CheckPresentationWriteable()
        {
            bool isProtected = false;
            try
            {
                // ReadOnlyRecommended is read through late binding. If it cannot be bound, the
                // RuntimeBinderException is swallowed and the presentation counts as not
                // protected.
                isProtected = ((dynamic)Presentation).ReadOnlyRecommended;
            }
            catch (RuntimeBinderException)
            {
            }

            // ReadOnly is a tri-state where any non-zero value means read-only. Because && binds
            // tighter than ||, the tag probe runs only when the document has restricted fonts and
            // none of the earlier flags is set.
            if (0 != Presentation.ReadOnly || Presentation.Final || isProtected || doc.HasRestrictedFonts && !TryProbeWriteable())
            {
                OwnerWindow.ShowWarning(Resources.ReadOnlyPresentationMessage);
                return false;
            }

            return true;
        }

        // Check for cases where slidewise can't add tags to the presentation, but can actually save. In
        // that case there's not much we can do, so show the exact same message as for regular read-only
        // presentations.
        private bool TryProbeWriteable()
        {
            // Saved is captured so that adding and deleting the probe tag does not leave the
            // presentation marked as changed. The finally block puts it back and ignores COM
            // errors while doing so.
            var saved = Presentation.Saved;
            try
            {
                // A tag is added and then deleted at once; a COMException from either call means
                // tags can't be written.
                Presentation.Tags.Add("SlidewiseWriteProbe", "");
                Presentation.Tags.Delete("SlidewiseWriteProbe");
                return true;
            }
            catch (COMException)
            {
                return false;
            }
            finally
            {
                try
                {
                    Presentation.Saved = saved;
                }
                catch (COMException)
                {
                }
            }
        }

        /// <summary>
        /// The presentation is saved, optionally re-saved with or without embedded fonts, and
        /// closed. editClosedFile then receives the local file path while no handle is open, and the
        /// file is reopened at the same full name. The returned object replaces the current
        /// Presentation, which is invalid after Close.
        /// </summary>
        public Presentation SaveDoActionAndReopen(Action<string> editClosedFile, Action<Presentation> afterReopen = null, bool? embedFonts = null)
        {
            // The Application object and the path are read up front because Presentation is no
            // longer usable once Close has run inside the lambda.
            Microsoft.Office.Interop.PowerPoint.Application app = Presentation.Application;
            string path = Presentation.FullName;
            string localPath = CloudFileMapper.GetLocalPath(path);

            // The view state is captured before closing and restored on the reopened presentation;
            // the null-conditional on Restore allows Capture to return null.
            var viewState = PresentationViewState.Capture(Presentation);

            // Set inside the lambda by Open and returned to the caller as the new presentation.
            Presentation presentation = null;

            AddIn.AddInServices.RunWithWaitAnimation(() =>
            {
                if (embedFonts.HasValue)
                {
                    // With embedFonts set, SaveAs writes to the same path with the embed-fonts
                    // tri-state. Otherwise a plain Save is used.
                    Presentation.SaveAs(path, PpSaveAsFileType.ppSaveAsDefault, embedFonts.Value ? MsoTriState.msoTrue : MsoTriState.msoFalse);
                }
                else
                {
                    Presentation.Save();
                }

                Presentation.Close();
                // editClosedFile gets the local mapping of a cloud path, whereas Open below uses the
                // original path so PowerPoint reopens the same cloud document.
                editClosedFile(localPath);
                SaveState();

                // Called immediately before Open, so the flag applies to this reopen.
                AddIn.IgnoreNextOpenEvent();
                presentation = app.Presentations.Open(path); // ReadOnly == msoFalse, Untitled == msoFalse, WithWindow == msoTrue

                // The view state is restored before afterReopen runs, so the callback sees the
                // presentation with its earlier view.
                viewState?.Restore(presentation);

                afterReopen?.Invoke(presentation);

                AddIn.ShowTaskPane(ThinkingAnimation.Off);
            });

            return presentation;
        }

        private void CollapseAll_MenuItemClick(object sender, EventArgs e)
        {
            if (sender is DXMenuItem menuItem)
            {
                if (menuItem.Collection.Owner is TreeListNodeMenu treeListMenu)
                {
                    // Acts on the tree's FocusedNode. The popup handler sets this to the
                    // right-clicked node before the menu shows.
                    treeListMenu.TreeList.FocusedNode.CollapseAll();
                }
            }
        }

        private void ExpandAll_MenuItemClick(object sender, EventArgs e)
        {
            if (sender is DXMenuItem menuItem)
            {
                if (menuItem.Collection.Owner is TreeListNodeMenu treeListMenu)
                {
                    treeListMenu.TreeList.FocusedNode.ExpandAll();
                }
            }
        }

        private bool ItemIsCommand<T>(object obj) where T : CommandBase
        {
            // True only for an ActionMenuItem whose Command is of type T; any other object,
            // including null, gives false.
            return obj is ActionMenuItem amItem && amItem.Command is T;
        }

        private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu is TreeListNodeMenu menu)
            {
                // CloseUp is subscribed each time a node menu is shown.
                menu.CloseUp += popupMenu_CloseUp;

                TreeListNode node = menu.Node;
                // For inspector nodes, captions and command checks use the main-tree node from
                // Tag. If there is none, no action items are added.
                TreeListNode mainTreeNode = inspectorTreeList == node.TreeList ? node.Tag as TreeListNode : node;
                if (null == mainTreeNode)
                {
                    return;
                }

                actionMenuInvokedNode = mainTreeNode;

                node.TreeList.FocusedNode = node;

                foreach (ActionMenuItem item in actionMenuItems)
                {
                    if (ShouldShowAction(node, item))
                    {
                        SvgImage menuItemImage = GetMenuItemImage(item);

                        // Each menu item forwards its click to the matching bar item's
                        // PerformClick, so the click goes through BarItem_ItemClick and the
                        // CheckCommand gates.
                        DXMenuItem menuItem = (null != menuItemImage) ?
                            new DXMenuItem(item.Command.GetCaption(mainTreeNode), (d, o) => item.BarItem.PerformClick(), menuItemImage) :
                            new DXMenuItem(item.Command.GetCaption(mainTreeNode), (d, o) => item.BarItem.PerformClick());
                        menuItem.Tag = item;

                        DXMenuItem lastExistingMenuItem = menu.Items.LastOrDefault();
                        // A separator is placed after a lone leading Show in PowerPoint or Show in
                        // Slidewise item. The count check also keeps lastExistingMenuItem from
                        // being null.
                        if (1 == menu.Items.Count)
                        {
                            if (ItemIsCommand<ShowInPowerPointCommand>(lastExistingMenuItem.Tag) ||
                                ItemIsCommand<ShowInSlidewiseCommand>(lastExistingMenuItem.Tag))
                            {
                                menuItem.BeginGroup = true;
                            }
                        }

                        // Export Media starts a new group when it directly follows Copy Path.
                        if (ItemIsCommand<ExportMediaCommand>(item) && menu.Items.Any() && ItemIsCommand<CopyPathCommand>(lastExistingMenuItem.Tag))
                        {
                            menuItem.BeginGroup = true;
                        }

                        menu.Items.Add(menuItem);
                    }
                }

                // Holding Shift while opening the menu on a parent node in a main tree, outside
                // free mode, adds an Expand All / Collapse All group.
                if (ModifierKeys.HasFlag(Keys.Shift) && !AddIn.AddInServices.TrialAndRegistration.IsFreeMode && inspectorTreeList != node.TreeList && node.HasChildren)
                {
                    menu.Items.Add(new DXMenuItem(Resources.MenuItemExpandAll, ExpandAll_MenuItemClick));
                    menu.Items.Last().BeginGroup = true;

                    menu.Items.Add(new DXMenuItem(Resources.MenuItemCollapseAll, CollapseAll_MenuItemClick));
                }

                // Tooltips are turned off while the menu is open.
                SetTooltipsActive(false);
            }
        }

        private static string FormatShapeType(PpShape ppShape)
        {
            // A null or empty enum name is shown as the UnidentifiedType resource text.
            Func<string, string> substituteUnknown = str => string.IsNullOrEmpty(str) ? Resources.UnidentifiedType : str;

            string result = substituteUnknown(OfficeEnums.EnumToString(ppShape.Type));

            // Auto shapes and placeholders get their subtype in parentheses after the shape type,
            // in the form "Type (Subtype)". Other shapes return the type name alone.
            switch (ppShape.Type)
            {
                case MsoShapeType.msoAutoShape:
                    string autoShape = substituteUnknown(OfficeEnums.EnumToString(ppShape.AutoShapeType));
                    return $"{result} ({autoShape})";
                case MsoShapeType.msoPlaceholder:
                    string placeholderType = substituteUnknown(OfficeEnums.EnumToString(ppShape.PlaceholderFormat.ContainedType));
                    return $"{result} ({placeholderType})";
            }

            return result;
        }

        private string FormatSize(long bytes)
        {
            IFormatProvider formatProvider = sizeColumn.Format.Format;
            // The size column's format provider is also used as an ICustomFormatter and is given
            // the "k" format for the byte count.
            return (formatProvider as ICustomFormatter).Format(@"k", bytes, formatProvider);
        }

        public bool CanReplaceImage(Image img)
        {
            ContentType contentType = ContentType.FromMimeType(img.ContentType);
            // Only GIF, JPEG, PNG and TIFF images can be replaced; any other content type returns
            // false at once.
            if (ContentType.Gif != contentType && ContentType.Jpeg != contentType && ContentType.Png != contentType && ContentType.Tiff != contentType)
            {
                return false;
            }

            foreach (MediaRef reference in img.References)
            {
                // Replacement is blocked if any other media object found for any of this image's
                // references has BlocksReplaceImage set.
                if (referenceTreeBuilder.GetMediaObjectsFor(reference).Where(otherObj => otherObj != img && otherObj.BlocksReplaceImage).Any())
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsShowInSlidewiseAvailable(TreeListNode node)
        {
            if (null == node)
            {
                return false;
            }

            // In free mode only image and font media nodes can be shown; otherwise every non-null
            // node can.
            if (AddIn.AddInServices.TrialAndRegistration.IsFreeMode)
            {
                return node.Tag is NodeTag nodeTag && (nodeTag.IsMedia<Image>() || nodeTag.IsMedia<Valmeria.SlidewiseCore.Font>());
            }

            return true;
        }

        IEnumerable<TreeListNode> FindNodesReferencingPpObject(object ppObject)
        {
            if (null != ppObject)
            {
                // Searches the main tree, the colours tree and the languages node, which may be
                // null. Union removes duplicates. A null ppObject returns null rather than an
                // empty sequence.
                return this.treeList1.FindNodes(node => NodeReferencesPpObject(node, ppObject))
                    .Union(this.coloursTreeList.FindNodes(node => NodeReferencesPpObject(node, ppObject)))
                    .Union(this.languagesNode?.FindNodes(node => NodeReferencesPpObject(node, ppObject)) ?? Enumerable.Empty<TreeListNode>());
            }
            return null;
        }

        bool NodeReferencesPpObject(TreeListNode node, object ppObject)
        {
            // Only nodes with a NodeTag that has an ObjectRef can match; all others return false.
            if (node.Tag is NodeTag nodeTag && null != nodeTag.ObjectRef)
            {
                return ObjectRefMatchesPpObject(nodeTag.ObjectRef, ppObject);
            }

            return false;
        }

        /// <summary>
        /// Gives a "bg"-suffixed label only when the object has exactly one reference and that
        /// reference has the background role; otherwise it returns null.
        /// </summary>
        static string BackgroundLabelOverride(MediaObject obj) => 1 == obj.References.Count && ObjectRefType.BackgroundRole == obj.References[0].RefType ? GetDisplayName(obj) + FormatLabel.Suffix("bg") : null;

        private void AddObjectsToTreeByContentType(IEnumerable<MediaObject> mediaObjects, TreeListNode categoryNode)
        {
            referenceTreeBuilder.AddObjectsToTreeByContentType(mediaObjects, categoryNode, true, BackgroundLabelOverride);
        }

        private void AddEmbeddedObjectsToTree(IEnumerable<EmbeddedObject> objects, TreeListNode objectsCategoryNode)
        {
            // The category for each object comes from looking up its OLE ProgId.
            referenceTreeBuilder.AddCategorisedObjectsToTree(objects, objectsCategoryNode, (obj) => OleObjectNames.Lookup(((EmbeddedObject)obj).ProgId), true, BackgroundLabelOverride);
        }

        private void AddLinkedObjectsToTree(IEnumerable<LinkedObject> objects, TreeListNode objectsCategoryNode)
        {
            referenceTreeBuilder.AddCategorisedObjectsToTree(objects, objectsCategoryNode, (obj) => OleObjectNames.Lookup(((LinkedObject)obj).ProgId), false, BackgroundLabelOverride);
        }

        static string GetDisplayName(PpShape ppShape)
        {
            return ppShape.Name;
        }

        internal static string GetDisplayName(MediaObject mediaObject)
        {
            // Colours and languages get names built from their value and language id; every other
            // media object uses its Name.
            switch (mediaObject)
            {
                case Colour colour:
                    return GetColourDisplayName(colour.Value);
                case Language lang:
                    return CultureUtils.GetCultureDisplayName(lang.LanguageId);
                default:
                    break;
            }

            return mediaObject.Name;
        }

        private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Action columns get the menu button only when the node has at least one valid action;
            // otherwise checking moves on to the other column types. The inspector's info column
            // reuses the warning icon editor.
            if (actionColumns.Contains(e.Column) && ShouldShowActionsButton(e.Node))
            {
                e.RepositoryItem = this.actionMenuRepositoryItemButtonEdit;
            }
            else if (warningColumns.Contains(e.Column))
            {
                e.RepositoryItem = this.repositoryItemWarningIcon;
            }
            else if (imageAuditInfoColumn == e.Column)
            {
                e.RepositoryItem = this.repositoryItemInfoIcon;
            }
            else if (inspectorInfoColumn == e.Column)
            {
                e.RepositoryItem = this.repositoryItemWarningIcon;
            }
        }

        /// <summary>
        /// Determine if a given action menu item applies to the given tree node.
        /// </summary>
        private bool ShouldShowAction(TreeListNode node, ActionMenuItem item)
        {
            // Main trees need the Index visibility flag. Inspector nodes need InspectorProperty or
            // InspectorSpan depending on their kind, and are then checked against their mapped
            // main-tree node; a missing mapping gives false.
            if (node.TreeList != inspectorTreeList && !item.Command.Visibility.HasFlag(Visibility.Index))
            {
                return false;
            }

            if (node.TreeList == inspectorTreeList)
            {
                Visibility visFlag = IsInspectorPropertyNode(node) ? Visibility.InspectorProperty : Visibility.InspectorSpan;
                if (!item.Command.Visibility.HasFlag(visFlag))
                {
                    return false;
                }

                node = node.Tag as TreeListNode;
            }

            return (null != node) && item.Command.IsValidForNode(node);
        }

        private bool IsInspectorPropertyNode(TreeListNode node)
        {
            // An inspector node is a property node when its Tag and its parent's Tag point to the
            // same main-tree node.
            if (node.TreeList == inspectorTreeList)
            {
                if (node.Tag is TreeListNode mainNode)
                {
                    if (node.ParentNode?.Tag is TreeListNode parentMainNode)
                    {
                        return mainNode == parentMainNode;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Show the actions menu button for this node only if it has actions that are valid
        /// </summary>
        private bool ShouldShowActionsButton(TreeListNode node) => actionMenuItems.Exists(item => ShouldShowAction(node, item));

        private void AddPopupMenuEvents()
        {
            // Reflection finds every non-public instance field declared on the runtime type and
            // subscribes CloseUp on each that holds a PopupMenu. Calling this twice subscribes the
            // handler twice.
            var fields = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (FieldInfo fi in fields)
            {
                if (fi.GetValue(this) is PopupMenu popupMenu)
                {
                    popupMenu.CloseUp += popupMenu_CloseUp;
                }
            }
        }
    }
}
