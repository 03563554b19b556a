/*
 * Helpers for the task pane's main view. They run a queued command once the UI is free, build the
 * presentation thumbnail, and run the file analysis that fills `doc`. They map PowerPoint interop
 * objects (shapes, slides, layouts, masters) to the analysis references stored in tree node tags,
 * so a PowerPoint selection can be turned into the media objects it shows. Tree state is saved per
 * tab by building a path-like unique name for each node from its tag. Most methods read `doc`,
 * `Presentation` and `PresentationWindow`, so they assume an analysis has already produced `doc`
 * and a window is attached.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;
using Valmeria.CloudFiles;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PowerPointAddIn
{
    /// <summary>
    /// The main view for the task pane.
    /// </summary>
    internal partial class MainViewControl : BaseUserControl, Commands.ICommandContext
    {
        /// <summary>
        /// Runs the single pending deferred command on the UI message loop. Commands from the node
        /// action menu are re-targeted at the node that is focused when the delegate runs, and are
        /// checked against it first. If there is no focused node, or the command is not valid for
        /// it, a message is shown instead. Other commands run through ExecuteCustomUI.
        /// </summary>
        private void InvokeDeferredCommand()
        {
            if (deferredCommand != null)
            {
                DeferredCommand cmd = deferredCommand;
                // The field is cleared before posting, so a repeated call before the delegate runs
                // finds nothing and the command executes at most once.
                deferredCommand = null;
                BeginInvoke(new DeferredCommandDelegate(() =>
                {
                    if (Commands.InvokedFrom.NodeActionMenu == cmd.InvokedFrom)
                    {
                        TreeListNode activeActionNode = GetActiveTabPageProps().TreeList?.FocusedNode;
                        if (activeActionNode != null && cmd.Command.IsValidForNode(activeActionNode))
                        {
                            // The focused node is stored as the action-menu target before Execute
                            // is called with this view as its context.
                            this.actionMenuInvokedNode = activeActionNode;
                            cmd.Command.Execute(this);
                        }
                        else
                        {
                            OwnerWindow.ShowMessage(Properties.Resources.CommandTargetNotFoundAfterSaveMessage);
                        }
                    }
                    else
                    {
                        cmd.Command.ExecuteCustomUI(this);
                    }
                }));
            }
        }

        /// <summary>
        /// Does nothing when the analysis reports a thumbnail size of zero. Otherwise it reads the
        /// thumbnail stored in the local copy of the file and scales it down to at most 256 pixels
        /// wide, inside a 1-pixel frame. If the image cannot be decoded, a 256-wide placeholder
        /// with the slide's aspect ratio and crossed diagonals is drawn instead.
        /// </summary>
        private void LoadThumbnail()
        {
            if (doc.ThumbnailSize != 0)
            {
                using (Stream thumbStream = PresentationFile.GetThumbnailStream(CloudFileMapper.GetLocalPath(Presentation.FullName), new FileOpener()))
                {
                    try
                    {
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(thumbStream))
                        {
                            int thumbWidth = img.Width;
                            int thumbHeight = img.Height;

                            if (img.Width > 256)
                            {
                                thumbWidth = 256;
                                // Keeps the aspect ratio: a 1024x768 thumbnail becomes 256 wide
                                // and 768 * 0.25 = 192 high. Images 256 wide or narrower keep
                                // their size.
                                thumbHeight = (int)Math.Round(img.Height * (256.0 / img.Width));
                            }

                            // The extra 2 pixels leave room for the image drawn at offset (1,1)
                            // plus the frame around it; the 256x192 example gives a 258x194
                            // bitmap.
                            thumbnailImage = new Bitmap(thumbWidth + 2, thumbHeight + 2);
                            using (Graphics g = Graphics.FromImage(thumbnailImage))
                            {
                                g.CompositingQuality = CompositingQuality.HighQuality;
                                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                g.DrawImage(img, new Rectangle(1, 1, thumbWidth, thumbHeight));
                                using (Pen pen = new Pen(GlobalStyles.PaintShadowColour, 1.0f))
                                {
                                    g.DrawRectangle(pen, 0, 0, thumbWidth + 1, thumbHeight + 1);
                                }
                            }
                        }
                        // Returning here skips the placeholder, and only the two caught exception
                        // types reach it.
                        return;
                    }
                    catch (Exception ex) when (ex is ArgumentException || ex is OutOfMemoryException)
                    {
                        // exception expected if it's an unsupported format, such as EMF, or too big
                    }
                }
                // Both page setup values are floating point, so the ratio is not truncated: a
                // 960x540 slide gives 540 / 960 * 256 = 144.
                int defaultHeight = (int)Math.Round(Presentation.PageSetup.SlideHeight / Presentation.PageSetup.SlideWidth * 256);

                thumbnailImage = new Bitmap(256, defaultHeight);
                using (Graphics g = Graphics.FromImage(thumbnailImage))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    using (Pen pen = new Pen(GlobalStyles.WarningTextColour, 1.0f))
                    {
                        // DrawRectangle covers width+1 by height+1 pixels, so 255 and
                        // defaultHeight - 1 put the outline on the bitmap's outer edge.
                        g.DrawRectangle(pen, 0, 0, 255, defaultHeight - 1);
                        g.DrawLine(pen, 0, 0, 255, defaultHeight - 1);
                        g.DrawLine(pen, 0, defaultHeight - 1, 255, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a top-level node whose text is the heading upper-cased in the current culture.
        /// </summary>
        private static TreeListNode AddHeadingNode(TreeList treeList, string heading)
        {
            return treeList.Nodes.Add(FormatHeading(heading));
        }

        private static string FormatHeading(string heading)
        {
            return heading.ToUpper(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Sets what is visible under the first root node according to free mode. Link sections
        /// (tags "!internalLinks", "!externalLinks" or starting with "!linked") are shown or hidden
        /// as a whole. Every other section except the image and font categories stays visible, but
        /// its children are shown or hidden. Calling it again after a mode change makes the same
        /// nodes visible again.
        /// </summary>
        private void TrimIndexForFreeMode()
        {
            bool visible = !AddIn.AddInServices.TrialAndRegistration.IsFreeMode;
            foreach (TreeListNode section in treeList1.Nodes.FirstNode.Nodes)
            {
                string secTag = section.Tag as string;
                if (secTag != null && ("!internalLinks" == secTag || "!externalLinks" == secTag || secTag.StartsWith("!linked", StringComparison.InvariantCulture)))
                {
                    section.Visible = visible;
                }
                else if (imagesCategoryNode != section && fontsCategoryNode != section)
                {
                    foreach (TreeListNode node in section.Nodes)
                    {
                        node.Visible = visible;
                    }
                }
            }
        }

        /// <summary>
        /// FixedWidth is lifted so BestFit can resize the column, then set again so the fitted
        /// width stays put.
        /// </summary>
        private static void FitColumnWidth(DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            column.OptionsColumn.FixedWidth = false;
            column.BestFit();
            column.OptionsColumn.FixedWidth = true;
        }

        public void SaveState()
        {
            // Hands the current snapshot of tab trees, selected tab and picked colours to the
            // add-in for storage.
            AddIn.SaveState(GetSavedState());
        }

        public void ResetMainTreeAfterReplaceFonts()
        {
            // BeginUpdate/EndUpdate batch the collapse, expand and focus changes into a single
            // repaint. The fonts node is missing when the analysis failed.
            treeList1.BeginUpdate();
            treeList1.CollapseAll();
            fontsCategoryNode?.Expand();
            treeList1.FocusedNode = fontsCategoryNode;
            treeList1.EndUpdate();
        }

        private void SetTooltipsActive(bool active)
        {
            warningToolTipController.Active = active;
        }

        private void SetUpTabButton(TabPageProps tabPageProps)
        {
            tabPageProps.TabPage.Tag = tabPageProps;
        }

        /// <summary>
        /// Returns all slide masters in use.
        /// </summary>
        public IEnumerable<SlideMaster> GetActiveMasters()
        {
            // A master counts as in use when at least one of its layouts has a slide; a master
            // with no layouts is therefore not returned here.
            return doc.SlideMasters.Where(master => master.Layouts.Any(layout => layout.Slides.Count > 0));
        }

        /// <summary>
        /// Returns all slide masters not used by any slides.
        /// </summary>
        public IEnumerable<SlideMaster> GetUnusedMasters()
        {
            // The complement of GetActiveMasters: every layout has zero slides, which also holds
            // for a master with no layouts at all.
            return doc.SlideMasters.Where(master => master.Layouts.All(layout => layout.Slides.Count == 0));
        }

        /// <summary>
        /// Returns all slide masters.
        /// </summary>
        public IEnumerable<SlideMaster> GetAllMasters()
        {
            return doc.SlideMasters;
        }

        /// <summary>
        /// A picture counts as cropped when any side has a positive crop value; zero or negative
        /// values on every side mean not cropped.
        /// </summary>
        private static bool IsShapeCropped(Shape ppShape)
        {
            PictureFormat pf = ppShape.PictureFormat;
            bool cropped = false;
            try
            {
                cropped = (pf.CropLeft > 0 || pf.CropTop > 0 || pf.CropRight > 0 || pf.CropBottom > 0);
            }
            catch (ArgumentException) { /* exception expected for non-image Shapes */ }
            return cropped;
        }

        private bool ShapeHasThemeOverride(Shape ppShape)
        {
            // True when any shape reference that the analysis recorded as overriding the theme
            // resolves to this interop shape.
            return doc.ShapesWithThemeOverrides.Any(shapeRef => ObjectRefMatchesPpObject(shapeRef, ppShape));
        }

        /// <summary>
        /// Walks up recursively, expanding every ancestor up to the root; the node itself is left
        /// as it is.
        /// </summary>
        private void ExpandAncestors(TreeListNode node)
        {
            TreeListNode parent = node.ParentNode;
            if (parent != null)
            {
                parent.Expand();
                ExpandAncestors(parent);
            }
        }

        /// <summary>
        /// Returns the slide shown in normal, notes page or slide sorter view. It returns null for
        /// any other view, when the view's Slide is not a Slide, or when reading it raises a COM
        /// exception.
        /// </summary>
        private Slide GetCurrentSlide()
        {
            Slide ret = null;
            DocumentWindow pptWindow = PresentationWindow;
            PpViewType viewType = pptWindow.GetRealViewType();
            if (PpViewType.ppViewNormal == viewType ||
                PpViewType.ppViewNotesPage == viewType ||
                PpViewType.ppViewSlideSorter == viewType)
            {
                // can get an exception in this state, so just ignore failures
                try
                {
                    if (pptWindow.View.Slide is Slide)
                    {
                        ret = pptWindow.View.Slide;
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // do nothing
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the display text for an internal link. A specific-slide link shows SlideIndex
        /// plus slideNumberOffset, so an index of 4 with an offset of 1 shows as 5. Anything that
        /// is not an InternalLink, or has another link type, yields "*ERROR*".
        /// </summary>
        private string GetInternalLinkName(MediaObject obj)
        {
            InternalLink link = obj as InternalLink;
            if (link != null)
            {
                switch (link.LinkType)
                {
                    case InternalLinkType.FirstSlide:
                        return Properties.Resources.InternalLinkTypeFirstSlide;
                    case InternalLinkType.LastSlide:
                        return Properties.Resources.InternalLinkTypeLastSlide;
                    case InternalLinkType.NextSlide:
                        return Properties.Resources.InternalLinkTypeNextSlide;
                    case InternalLinkType.PreviousSlide:
                        return Properties.Resources.InternalLinkTypePreviousSlide;
                    case InternalLinkType.SpecificSlide:
                        return string.Format(CultureInfo.CurrentCulture, Properties.Resources.InternalLinkTypeSpecificSlide, link.SlideIndex + slideNumberOffset);
                }
            }
            return "*ERROR*";
        }

        private bool HasExcessiveCustomXml
        {
            get
            {
                // The limit is inclusive: exactly 2000 custom XML parts already counts as
                // excessive.
                return doc.CustomXmlCount >= 2000;
            }
        }

        /// <summary>
        /// Return true if node is of a supplied node type, comes from a node client that this code controls, and the node may contain exportable items.
        /// </summary>
        private bool IsExportableCategoryNode(TreeListNode node)
        {
            // Only nodes in the main tree or the image audit tree qualify.
            if (!ReferenceEquals(treeList1, node.TreeList) && !ReferenceEquals(imageAuditTreeList, node.TreeList))
            {
                return false;
            }

            if (!node.Nodes.Any())
            {
                return false;
            }

            // Only the first child, or that child's first child, is tested, so a category is
            // judged by its first entry at one or two levels down.
            return IsExportableMediaNode(node.Nodes[0])
                || (
                    node.Nodes[0].Nodes.Any()
                    && IsExportableMediaNode(node.Nodes[0].Nodes[0])
                  );
        }

        /// <summary>
        /// Return true if node may contain exportable items.
        /// </summary>
        public bool IsExportableMediaNode(TreeListNode node, bool includeImages = true)
        {
            // Audio and video always qualify; images qualify only while includeImages is true.
            NodeTag tag = node.Tag as NodeTag;
            return tag != null && (tag.IsMedia<AudioClip>() || (tag.IsMedia<Valmeria.SlidewiseCore.Image>() && includeImages) || tag.IsMedia<Video>());
        }

        public bool IsEmptyNotesPlaceholderNode(TreeListNode node)
        {
            // Identified only by the node's name tag, through NodeIsNamed.
            return NodeIsNamed(node, "!emptyNotesPlaceholders");
        }

        public IEnumerable<MediaObject> GetMediaObjectsForSelection()
        {
            // The same media object can be reached through several shapes or nodes, so duplicates
            // are removed with the default equality of MediaObject.
            return GetMediaObjectsForSelectionInternal().Distinct();
        }

        /// <summary>
        /// Lazy: the selection is read when enumeration starts. Only shape and text selections
        /// produce results; any other selection yields nothing.
        /// </summary>
        private IEnumerable<MediaObject> GetMediaObjectsForSelectionInternal()
        {
            Selection pptSelection = PresentationWindow.Selection;
            if (PpSelectionType.ppSelectionShapes == pptSelection.Type || PpSelectionType.ppSelectionText == pptSelection.Type)
            {
                ShapeRange selectedShapes;
                ShapeRange headerFooterShapes;
                pptSelection.GetShapeRanges(out selectedShapes, out headerFooterShapes);
                // COM collections are 1-based, so index 1 is the first header/footer shape. When
                // it is a pseudo shape, that range is searched instead of the regular selection.
                if (headerFooterShapes != null && headerFooterShapes[1].GetIsPseudoShape())
                {
                    selectedShapes = headerFooterShapes;
                }

                foreach (MediaObject mediaObj in GetMediaObjectsFromShapes(EnumerateShapes(selectedShapes)))
                {
                    yield return mediaObj;
                }
            }
        }

        /// <summary>
        /// Wraps the COM range as a lazily evaluated, typed sequence of shapes.
        /// </summary>
        private IEnumerable<Shape> EnumerateShapes(ShapeRange ppShapeRange)
        {
            // there are performance reasons for implementing IEnumerable like this rather than using "Cast<ShapeRange>..."
            foreach (Shape shape in ppShapeRange)
            {
                yield return shape;
            }
        }

        /// <summary>
        /// The same wrapping for the members of a group shape.
        /// </summary>
        private static IEnumerable<Shape> EnumerateShapes(GroupShapes ppGroupShapes)
        {
            // there are performance reasons for implementing IEnumerable like this rather than using "Cast<ShapeRange>..."
            foreach (Shape shape in ppGroupShapes)
            {
                yield return shape;
            }
        }
        /// <summary>
        /// Groups are searched recursively through their members. Every other shape is mapped to
        /// the tree nodes that reference it, and each node is lifted to its nearest ancestor
        /// carrying a MediaObject. One shape can therefore yield several objects.
        /// </summary>
        private IEnumerable<MediaObject> GetMediaObjectsFromShapes(IEnumerable<Shape> ppShapes)
        {
            foreach (Shape ppShape in ppShapes)
            {
                if (Microsoft.Office.Core.MsoShapeType.msoGroup == ppShape.Type)
                {
                    // a group shape: recursive call
                    foreach (MediaObject mediaObj in GetMediaObjectsFromShapes(EnumerateShapes(ppShape.GroupItems)))
                    {
                        yield return mediaObj;
                    }
                }
                else
                {
                    IEnumerable<TreeListNode> objNodes = FindNodesReferencingPpObject(ppShape).Select(node => FindMediaObjectAncestor(node));
                    foreach (TreeListNode objectNode in objNodes)
                    {
                        yield return ((NodeTag)objectNode.Tag).MediaObject;
                    }
                }
            }
        }

        /// <summary>
        /// A slide master node is treated as unused when its only child is not a slide-layout
        /// reference, such as a plain marker node.
        /// </summary>
        private static bool IsUnusedMasterNode(TreeListNode node)
        {
            NodeTag tag = node.Tag as NodeTag;
            if (tag != null && tag.IsRef<SlideMaster>() && 1 == node.Nodes.Count)
            {
                // only has a single node: if that node doesn't have a RefTag (i.e. has a string FeatureMarker instead), can return true
                NodeTag childTag = node.Nodes[0].Tag as NodeTag;
                return childTag == null || !childTag.IsRef<SlideLayout>();
            }
            return false;
        }

        private static string FormatLabelWithCount(Type t, int count, int minToShow = 1)
        {
            // Looks up the category name for the type and lets FormatLabel add the count, with the
            // threshold passed on as minToShow.
            return FormatLabel.WithCount(CategoryNames.Get(t), count, minToShow);
        }

        private string FormatSlideName(int slideIndex)
        {
            // Same numbering rule as internal links: index plus slideNumberOffset, formatted in
            // the current culture.
            return string.Format(CultureInfo.CurrentCulture, Properties.Resources.DisplayNameSlide, slideIndex + slideNumberOffset);
        }

        /// <summary>
        /// Builds one entry per tab page in tab order. The entry is null when the tab cannot save
        /// state or its tree is empty, so list positions stay aligned with tabs. Saved nodes are
        /// identified by the paths from GetUniqueNameForNode.
        /// </summary>
        internal SlidewiseState GetSavedState()
        {
            List<TreeListViewState> treeListViewStateList = new List<TreeListViewState>();
            foreach (TabPageProps tabPageProps in tabPages)
            {
                TreeListViewState treeListViewState = null;
                if (tabPageProps.CanSaveState)
                {
                    if (tabPageProps.TreeList.Nodes.Any())
                    {
                        treeListViewState = new TreeListViewState(GetUniqueNameForNode);
                        treeListViewState.SaveState(tabPageProps.TreeList);
                    }
                }

                treeListViewStateList.Add(treeListViewState);
            }
            return new SlidewiseState(tabSelectCombo.SelectedIndex, treeListViewStateList, RecentlyPickedColours);
        }

        public void InspectCurrentSelection()
        {
            InspectSelection(PresentationWindow.Selection);
        }

        /// <summary>
        /// Builds a root-to-node path of tag names joined by "/". The segment is chosen by tag type
        /// in this order: NodeTag stable id, string tag, colour tag, colour container name,
        /// ColourUsages text, section name, otherwise "!error". A NodeTag whose stable id is null
        /// goes on to the later checks.
        /// </summary>
        private string GetUniqueNameForNode(TreeListNode node)
        {
            string tagName = null;

            NodeTag tag = node.Tag as NodeTag;
            if (tag != null)
            {
                tagName = tag.GetStableId();
            }
            if (tagName == null)
            {
                string stringTag = node.Tag as string;
                if (stringTag != null)
                {
                    tagName = stringTag;
                }
                else
                {
                    ColourNodeTag colourTag = node.Tag as ColourNodeTag;
                    if (colourTag != null)
                    {
                        tagName = "";
                        if (colourTag.Name != null)
                        {
                            // A named colour becomes "Name(rgb)". For example, a colour named
                            // "Accent 1" with RgbValue 255 under a root container named "Theme"
                            // gives "Theme/Accent 1(255)".
                            tagName = string.Format("{0}({1})", colourTag.Name, colourTag.RgbValue);
                        }
                        else
                        {
                            tagName = string.Format("{0}", colourTag.RgbValue);
                        }
                    }
                    else
                    {
                        ColourContainerNodeTag colourContainerTag = node.Tag as ColourContainerNodeTag;
                        if (colourContainerTag != null)
                        {
                            tagName = colourContainerTag.Name;
                        }
                        else if (node.Tag is ColourUsages colourUsages)
                        {
                            tagName = colourUsages.ToString();
                        }
                        else
                        {
                            SectionNodeTag sectionTag = node.Tag as SectionNodeTag;
                            if (sectionTag != null)
                            {
                                tagName = sectionTag.UniqueName;
                            }
                            else
                            {
                                tagName = "!error";
                            }
                        }
                    }
                }
            }

            // Recursion stops at a root node, whose segment alone is returned.
            if (node.ParentNode != null)
            {
                return GetUniqueNameForNode(node.ParentNode) + "/" + tagName;
            }
            return tagName;
        }

        private static bool IsSmartArt(Shape ppShape)
        {
            // Uses the effective type, so a shape is judged by what it behaves as rather than by
            // its raw Type value.
            return OfficeEnums.MsoShapeType.msoSmartArt == ppShape.GetEffectiveType();
        }

        private static bool CanCalculateImageDimensions(Shape ppShape)
        {
            // Image dimensions can be calculated for every effective type except tables and
            // SmartArt.
            OfficeEnums.MsoShapeType type = ppShape.GetEffectiveType();
            if (type != OfficeEnums.MsoShapeType.msoTable && type != OfficeEnums.MsoShapeType.msoSmartArt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Return the font names that are assumed available - i.e. installed locally, plus those installed in the cloud (e.g. Office 365).
        /// </summary>
        public IEnumerable<string> GetInstalledFontNames()
        {
            // Locally installed family names come first, then the cloud font names; duplicates
            // between the two are not removed.
            using (InstalledFontCollection installedFonts = new InstalledFontCollection())
            {
                return installedFonts.Families.Select(fam => fam.Name).Concat(CloudFonts.FamilyNames);
            }
        }

        /// <summary>
        /// An empty Path is treated as a file with nothing on disk to analyse and returns Empty
        /// without starting analysis. Otherwise the analysis runs as a task and waits either with
        /// visible feedback or by blocking on Result. `doc` and any reported error are stored
        /// before the status is returned. Any exception, including one wrapped by the task, becomes
        /// Error with its text recorded.
        /// </summary>
        private AddInStatus TryAnalyseFile(ThinkingAnimation animation)
        {
            try
            {
                if (!string.IsNullOrEmpty(Presentation.Path))
                {
                    var task = Analyser.AnalysePresentationAsync(CloudFileMapper, Presentation.FullName, GetInstalledFontNames(), AddIn.Settings, ref missingLinkSources);
                    AnalysisResult result;
                    if (ThinkingAnimation.On == animation)
                    {
                        // While waiting, the status can be switched to the slow-file state through
                        // the supplied callback.
                        result = AddIn.AddInServices.WaitWithFeedback(task, TaskPane, TaskPane.StatusIconScreenBounds, () => ShowStatus(AddInStatus.WorkingSlowFileOpen));
                    }
                    else
                    {
                        result = task.Result;
                    }
                    // doc is replaced even when the result also carries an error.
                    doc = result.Doc;
                    if (result.Error != null)
                    {
                        SetLastErrorString(result.Error);
                    }

                    return result.Status;
                }
                return AddInStatus.Empty;
            }
            catch (Exception ex)
            {
                SetLastErrorString(ex);
                return AddInStatus.Error;
            }
        }

        private void SetLastErrorString(Exception e)
        {
            // The text is the exception's own string, followed by a "Data:" heading and one
            // key=value line per Data entry. It uses invariant formatting so the output does not
            // vary with the user's culture.
            StringBuilder sb = new StringBuilder(e.ToString());
            if (e.Data.Count > 0)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0}Data:{0}", Environment.NewLine);
                foreach (DictionaryEntry entry in e.Data)
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}{2}", entry.Key, entry.Value, Environment.NewLine);
                }
            }
            this.lastErrorString = sb.ToString();
        }

        /// <summary>
        /// Locate an ancestor of node (or node itself) that refers to a MediaObject.
        /// </summary>
        private TreeListNode FindMediaObjectAncestor(TreeListNode node)
        {
            // Returns the node itself if its tag carries a MediaObject, otherwise searches its
            // parents recursively; the result is null once the root is passed without a match.
            if (node != null)
            {
                NodeTag tag = node.Tag as NodeTag;
                if (tag != null && tag.MediaObject != null)
                {
                    return node;
                }
                else
                {
                    return FindMediaObjectAncestor(node.ParentNode);
                }
            }
            return null;
        }

        /// <summary>
        /// Return true if objectRef represents the supplied object, false otherwise.
        /// </summary>
        private bool ObjectRefMatchesPpObject(ObjectRef objectRef, object ppObject)
        {
            // Dispatches on the interop type and compares it with the matching kind of reference.
            // A mismatched reference kind, a null on either side or an unrecognised object all
            // give false.
            if (objectRef != null && ppObject != null)
            {
                Shape ppShape = ppObject as Shape;
                if (ppShape != null)
                {
                    // If objectRef is not a ShapeRef, the id comparison is against null and is
                    // false, so the cast to MediaRef is never reached. Otherwise the shape's
                    // container is matched recursively against the reference's parent.
                    return ppShape.Id == (objectRef as ShapeRef)?.Id
                        && ObjectRefMatchesPpObject(((MediaRef)objectRef).Parent, ppShape.Parent);
                }
                else
                {
                    Slide ppSlide = ppObject as Slide;
                    // A slide whose parent is the presentation is a normal slide and is matched by
                    // SlideIndex.
                    if (ppSlide != null && ppSlide.Parent is Presentation)
                    {
                        var sr = objectRef as SlideRef;
                        return sr != null && ppSlide.SlideIndex == sr.SlideIndex;
                    }
                    else
                    {
                        Slide ppNotesSlide = ppObject as Slide;
                        // A slide whose parent is another slide is a notes slide, matched against
                        // a notes slide reference by SlideIndex.
                        if (ppNotesSlide != null && ppNotesSlide.Parent is Slide)
                        {
                            var nsr = objectRef as NotesSlideRef;
                            return nsr != null && ppNotesSlide.SlideIndex == nsr.SlideIndex;
                        }
                        else
                        {
                            CustomLayout ppCustomLayout = ppObject as CustomLayout;
                            if (ppCustomLayout != null)
                            {
                                var lr = objectRef as SlideLayoutRef;
                                // A layout matches only when both its own index and its design's
                                // index agree with the layout number and master number.
                                return lr != null
                                    && ppCustomLayout.Index == lr.SlideLayoutNumber
                                    && ppCustomLayout.Design.Index == lr.SlideMaster.MasterNumber;
                            }
                            else
                            {
                                Master ppMaster = ppObject as Master;
                                if (ppMaster != null)
                                {
                                    // Handout and notes masters are matched by reference kind
                                    // alone, since each presentation has one of each; any other
                                    // master is compared by design index.
                                    if (Presentation.HandoutMaster == ppMaster)
                                    {
                                        return objectRef is HandoutMasterRef;
                                    }
                                    else if (Presentation.NotesMaster == ppMaster)
                                    {
                                        return objectRef is NotesMasterRef;
                                    }
                                    else
                                    {
                                        var smr = objectRef as SlideMasterRef;
                                        return smr != null && ppMaster.Design != null && ppMaster.Design.Index == smr.MasterNumber;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
