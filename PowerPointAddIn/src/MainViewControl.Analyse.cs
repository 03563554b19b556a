/*
 * Exposes the control's state to command handlers through ICommandContext, turns add-in events
 * into selection inspection and status updates, and rebuilds the main size tree in Analyse.
 * Analyse clears the action-menu nodes, stops early when the trial or subscription has expired,
 * and works out the slide number offset. It then runs TryAnalyseFile and, only when the result is
 * Unchanged, fills the tree with categories from doc, fills the other views, restores any saved
 * tab state and runs a deferred command. The shared status field gates work elsewhere:
 * OnSelectionChange and CheckDirty only act while it is Unchanged or Unsaved.
 */
using System.Linq;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : Valmeria.SharedAddIn.BaseUserControl, Commands.ICommandContext
    {
        /// <summary>
        /// Returns the node the action menu was invoked on; Analyse sets it back to null, so after
        /// a rebuild commands see no invoked node until the menu is used again.
        /// </summary>
        public DevExpress.XtraTreeList.Nodes.TreeListNode InvokedNode { get { return actionMenuInvokedNode; } }
        public Valmeria.SlidewiseCore.PresentationFile PresentationFile { get { return doc; } }
        public Microsoft.Office.Interop.PowerPoint.Presentation Presentation { get; set; }
        public ThisAddIn AddIn { get; set; }
        /// <summary>
        /// OwnerWindow and CloudFileMapper read through AddIn, so AddIn must be assigned before
        /// either is read, or a NullReferenceException follows.
        /// </summary>
        public Valmeria.SharedAddIn.OwnerWindow OwnerWindow { get { return AddIn.AddInServices.OwnerWindow; } }
        public SlidewiseTaskPane TaskPane { get; set; }
        public System.Windows.Forms.IWin32Window Window { get { return this; } }
        /// <summary>
        /// Set by Analyse from PageSetup.FirstSlideNumber; for example, numbering that starts at 5
        /// gives an offset of 4, and numbering that starts at 1 gives 0.
        /// </summary>
        public int SlideNumberOffset { get { return slideNumberOffset; } }
        public Valmeria.CloudFiles.CloudFileMapper CloudFileMapper { get { return AddIn.AddInServices.CloudFileMapper; } }
        public MissingLinkSources MissingLinkSources { get { return missingLinkSources; } }

        public bool IsPresentationNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Uses the same "!presentation" string that Analyse stores in the root node's Tag.
            return NodeIsNamed(node, "!presentation");
        }

        public System.Collections.Generic.IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> InternalMediaNodes
        {
            get
            {
                // Filters out null nodes, because Analyse resets each of these fields to null and
                // only creates a node when the document has items of that kind; a file with images
                // but no audio or video yields one node.
                return new[] { imagesCategoryNode, audioCategoryNode, videoCategoryNode }.Where(x => x != null);
            }
        }

        public RecentlyPickedColours RecentlyPickedColours { get; private set; }

        /// <summary>
        /// A Tag that is not a string becomes null under the "as" cast and, like any unknown tag,
        /// falls through to None; note that the "!fileReviewNoAutofit" tag maps to ShapeAutosize.
        /// </summary>
        public Valmeria.SlidewiseCore.AutofitTypes GetAutofitTypes(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            switch (node.Tag as string)
            {
                case "!fileReviewAutofitNode": return Valmeria.SlidewiseCore.AutofitTypes.All;
                case "!fileReviewNoAutofit": return Valmeria.SlidewiseCore.AutofitTypes.ShapeAutosize;
                case "!fileReviewResizeToFitNode": return Valmeria.SlidewiseCore.AutofitTypes.ResizeToFit;
                case "!fileReviewShrinkTextNode": return Valmeria.SlidewiseCore.AutofitTypes.ShrinkText;
            }

            return Valmeria.SlidewiseCore.AutofitTypes.None;
        }

        public System.Collections.Generic.IEnumerable<Valmeria.SharedAddIn.ContentType> SupportedReplacementImageTypes { get { return supportedReplacementImageTypes; } }

        /// <summary>
        /// statusControl needs AddInServices before it can report status, and the combo's index is
        /// taken from the saved SlideSelectMode setting before the free-mode tab rules are applied.
        /// </summary>
        public void OnInit()
        {
            statusControl.AddInServices = AddIn.AddInServices;

            slideSelectModeCombo.SelectedIndex = SlideSelectModeIndex(AddIn.Settings.SlideSelectMode);

            EnforceFreeModeTabs();
        }

        /// <summary>
        /// Subscriptions go straight to statusControl, so handlers are called whenever
        /// statusControl raises StatusChanged, not by this control.
        /// </summary>
        public event System.EventHandler<Valmeria.SharedAddIn.StatusChangedEventArgs> StatusChanged
        {
            add { statusControl.StatusChanged += value; }
            remove { statusControl.StatusChanged -= value; }
        }

        public void OnRegistrationStatusChanged()
        {
            // Resetting activation status once we know registration information.
            if (Valmeria.SharedAddIn.AddInStatus.CannotReadFile == status || Valmeria.SharedAddIn.AddInStatus.FileIsRestricted == status)
            {
                // Try analysing the document again.
                Analyse(Valmeria.SharedAddIn.ThinkingAnimation.TickTock);
            }
            else
            {
                // When no re-analysis is needed, only the notification area is refreshed for the
                // new registration state.
                UpdateNotificationArea();
            }

            // These free-mode adjustments run in both branches, after any re-analysis, so tabs,
            // label position and index reflect the new registration state.
            EnforceFreeModeTabs();

            PositionFreeModeLabel();

            TrimIndexForFreeMode();
        }

        public void OnShowHexColoursSettingChanged()
        {
            // The colours tree is reformatted first, then the selection is inspected again, so
            // both views show colours in the new format.
            FormatColoursTree();
            InspectCurrentSelection();
        }

        public void OnSelectionChange(Microsoft.Office.Interop.PowerPoint.Selection sel)
        {
            // Selection is inspected only after a successful analysis; error statuses such as
            // CannotReadFile skip it because there is no analysed document to match against.
            if (Valmeria.SharedAddIn.AddInStatus.Unchanged == status || Valmeria.SharedAddIn.AddInStatus.Unsaved == status)
            {
                InspectSelection(sel);
            }
        }

        public void OnShapeSizeChange(Microsoft.Office.Interop.PowerPoint.Shape ppShape)
        {
            // Unlike OnSelectionChange, this passes the shape on without checking status.
            InspectShape(ppShape);
        }

        public void CheckDirty()
        {
            if (Valmeria.SharedAddIn.AddInStatus.Unchanged == status || Valmeria.SharedAddIn.AddInStatus.Unsaved == status)
            {
                // Only msoFalse counts as unsaved: it moves Unchanged or Unsaved to Unsaved. Any
                // other Saved value moves Unsaved back to Unchanged, and other statuses are left
                // alone.
                if (Microsoft.Office.Core.MsoTriState.msoFalse == Presentation.Saved)
                {
                    status = Valmeria.SharedAddIn.AddInStatus.Unsaved;
                }
                else if (Valmeria.SharedAddIn.AddInStatus.Unsaved == status)
                {
                    status = Valmeria.SharedAddIn.AddInStatus.Unchanged;
                }
            }

            // Runs for every status, so the display is refreshed even when nothing changed.
            ShowStatus(status);
        }

        public void Analyse(Valmeria.SharedAddIn.ThinkingAnimation animation, SlidewiseState savedState = null)
        {
            // These nodes belong to the tree that is about to be cleared, so they are dropped; the
            // image audit flag is reset so the audit can run again for the new analysis.
            currentActionMenuNode = null;
            actionMenuInvokedNode = null;
            haveRunImageAudit = false;

            // Shows the current status before any analysis is attempted.
            ShowStatus(status);

            // Check registration status
            var reg = AddIn.AddInServices.TrialAndRegistration;
            // An expired trial or subscription returns at once: the tree, status and ribbon are
            // left as they were, and the selection is not inspected.
            if (reg.IsTrialExpired || reg.IsSubscriptionExpired)
            {
                return;
            }

            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

            // FirstSlideNumber 3 gives an offset of 2, which the labeller below and
            // SlideNumberOffset use to match PowerPoint's displayed slide numbers.
            if (Presentation.PageSetup.FirstSlideNumber != 1)
                slideNumberOffset = Presentation.PageSetup.FirstSlideNumber - 1;
            else
                slideNumberOffset = 0;

            // The builder is recreated on each analysis so that its labeller holds the offset just
            // computed.
            referenceTreeBuilder = new PptMediaReferenceTreeBuilder(new PptMediaNodeLabeller(slideNumberOffset));

            // BeginUpdate is matched by an EndUpdate in both branches of the status check below,
            // so the tree is not left suspended whatever the result.
            treeList1.BeginUpdate();
            treeList1.Nodes.Clear();
            sw.Start();
            // The outcome of reading the file becomes the shared status; every step that builds a
            // tree depends on it being Unchanged.
            status = TryAnalyseFile(animation);
            sw.Stop();

            if (Valmeria.SharedAddIn.AddInStatus.Unchanged == status)
            {
                sw.Restart();

                // Each row holds a label and a size; the root shows the whole file size from doc.
                DevExpress.XtraTreeList.Nodes.TreeListNode presentationNode = treeList1.Nodes.Add(new object[] { FormatHeading(PowerPointAddIn.Properties.Resources.NodeNamePresentation), doc.Size });
                presentationNode.Tag = "!presentation";

                long fontsSize = doc.Fonts.Sum(x => x.Size);
                long imagesSize = doc.Images.Sum(x => x.Size);
                long embeddedObjectsSize = doc.EmbeddedObjects.Sum(x => x.Size);
                long audioClipsSize = doc.AudioClips.Sum(x => x.Size);
                long embeddedChartDataSize = doc.EmbeddedCharts.Sum(x => x.Size);
                long videosSize = doc.Videos.Sum(x => x.Size);
                long thumbnailSize = doc.ThumbnailSize;
                long unidentifiedPartsSize = doc.UnidentifiedParts.Sum(x => x.Size);
                // Hidden data is custom XML plus revision tracking plus tags, and otherSize
                // matches the children of the "!other" node: for example, unidentified 10, hidden
                // 5, structure 20 and zip overhead 3 gives 38.
                long hiddenDataSize = doc.CustomXmlSize + doc.RevisionTrackingSize + doc.TagsSize;
                long inkSize = doc.InkMarks.Sum(x => x.Size);
                long threeDModelsSize = doc.ThreeDModels.Sum(x => x.Size);
                long otherSize = unidentifiedPartsSize + hiddenDataSize + doc.DocumentStructureSize + doc.ZipOverheadSize;

                int imageCount = doc.Images.Count;
                int chartCount = doc.EmbeddedCharts.Count;
                int objectCount = doc.EmbeddedObjects.Count;
                int audioCount = doc.AudioClips.Count;
                int videoCount = doc.Videos.Count;
                int extLinkCount = doc.ExternalLinks.Count;
                int intLinkCount = doc.InternalLinks.Count;
                int inkCount = doc.InkMarks.Count;
                int model3DCount = doc.ThreeDModels.Count;
                int linkedImageCount = doc.LinkedImages.Count;
                int linkedObjectCount = doc.LinkedObjects.Count;
                int linkedAudioCount = doc.LinkedAudioClips.Count;
                int linkedVideoCount = doc.LinkedVideos.Count;

                // The fonts category is always added, even with no fonts; its label adds the
                // embedding state, as a suffix, to the count.
                fontsCategoryNode = presentationNode.Nodes.Add(new object[] {
                    FormatLabelWithCount(typeof(Valmeria.SlidewiseCore.Font), doc.Fonts.Count)
                        + Valmeria.SharedAddIn.FormatLabel.Suffix(
                            FontEmbedding.GetEmbeddingStateStringResource(
                                FontEmbedding.GetFontEmbeddingState(doc)),
                            true),
                    fontsSize });
                fontsCategoryNode.Tag = "!fonts";
                // Fonts are added in two passes, non-substituted before substituted, and both go
                // under the same category node.
                referenceTreeBuilder.AddObjectsToTree(doc.Fonts.Where(font => !font.Substituted), fontsCategoryNode, true);
                referenceTreeBuilder.AddObjectsToTree(doc.Fonts.Where(font => font.Substituted), fontsCategoryNode, true);

                // Reset to null so InternalMediaNodes never returns a node left over from an
                // earlier analysis.
                imagesCategoryNode = null;
                if (doc.Images.Any())
                {
                    imagesCategoryNode = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.Image), imageCount),
                        imagesSize });
                    imagesCategoryNode.Tag = "!images";
                    AddObjectsToTreeByContentType(doc.Images, imagesCategoryNode);
                }

                // Linked categories are given only a label cell and no size value, since their
                // content lives outside the file.
                if (doc.LinkedImages.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.LinkedImage), linkedImageCount) });
                    n.Tag = "!linkedImages";
                    referenceTreeBuilder.AddObjectsToTree(doc.LinkedImages, n, false);
                }

                if (doc.EmbeddedCharts.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.EmbeddedChartData), chartCount),
                        embeddedChartDataSize });
                    n.Tag = "!chartData";
                    referenceTreeBuilder.AddObjectsToTree(doc.EmbeddedCharts, n, true);
                }

                if (doc.LinkedCharts.Any())
                {
                    // Linked charts are split by SourceIsNull; both are lazy queries that run
                    // again on each Any, Count or First call.
                    var linkedData = doc.LinkedCharts.Where(chartData => !chartData.SourceIsNull);
                    var removedData = doc.LinkedCharts.Where(chartData => chartData.SourceIsNull);

                    if (linkedData.Any())
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                            FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.LinkedChartData), linkedData.Count()) });
                        n.Tag = "!linkedChartData";
                        referenceTreeBuilder.AddObjectsToTree(linkedData, n, false);
                    }

                    if (removedData.Any())
                    {
                        // The count and the flat reference tree both come from the first removed
                        // chart only.
                        DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                            Valmeria.SharedAddIn.FormatLabel.WithCount(PowerPointAddIn.Properties.Resources.CategoryNameChartDataRemoved, removedData.First().References.Count) });
                        n.Tag = "!chartDataRemoved";
                        referenceTreeBuilder.CreateReferenceNodeTreeFlat(n, removedData.First());
                    }
                }

                if (doc.EmbeddedObjects.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode embeddedObjectsNode = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.EmbeddedObject), objectCount),
                        embeddedObjectsSize });
                    embeddedObjectsNode.Tag = "!embeddedObjects";
                    AddEmbeddedObjectsToTree(doc.EmbeddedObjects, embeddedObjectsNode);
                }

                if (doc.LinkedObjects.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.LinkedObject), linkedObjectCount) });
                    n.Tag = "!linkedObjects";
                    AddLinkedObjectsToTree(doc.LinkedObjects, n);
                }

                audioCategoryNode = null;
                if (doc.AudioClips.Any())
                {
                    audioCategoryNode = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.AudioClip), audioCount),
                        audioClipsSize });
                    audioCategoryNode.Tag = "!audio";
                    AddObjectsToTreeByContentType(doc.AudioClips, audioCategoryNode);
                }

                if (doc.LinkedAudioClips.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.LinkedAudioClip), linkedAudioCount) });
                    n.Tag = "!linkedAudio";
                    referenceTreeBuilder.AddObjectsToTree(doc.LinkedAudioClips, n, false);
                }


                videoCategoryNode = null;
                if (doc.Videos.Any())
                {
                    videoCategoryNode = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.Video), videoCount),
                        videosSize });
                    videoCategoryNode.Tag = "!videos";
                    AddObjectsToTreeByContentType(doc.Videos, videoCategoryNode);
                }

                if (doc.LinkedVideos.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.LinkedVideo), linkedVideoCount) });
                    n.Tag = "!linkedVideo";
                    referenceTreeBuilder.AddObjectsToTree(doc.LinkedVideos, n, false);
                }

                if (doc.InkMarks.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.Ink), inkCount),
                        inkSize });
                    n.Tag = "!ink";
                    referenceTreeBuilder.AddObjectsToTree(doc.InkMarks, n, true);
                }

                if (doc.ThreeDModels.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.ThreeDModel), model3DCount),
                        threeDModelsSize });
                    n.Tag = "!threedmodels";
                    referenceTreeBuilder.AddObjectsToTree(doc.ThreeDModels, n, true);
                }

                if (doc.ExternalLinks.Any())
                {
                    // Links are given a size of 0 instead of a measured size.
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.ExternalLink), extLinkCount),
                        0});
                    n.Tag = "!externalLinks";
                    referenceTreeBuilder.AddObjectsToTree(doc.ExternalLinks, n, true);
                }

                if (doc.InternalLinks.Any())
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = presentationNode.Nodes.Add(new object[] {
                        FormatLabelWithCount( typeof (Valmeria.SlidewiseCore.InternalLink), intLinkCount),
                        0});
                    n.Tag = "!internalLinks";
                    // Internal links use the overload that takes a naming function, so each is
                    // labelled by GetInternalLinkName.
                    referenceTreeBuilder.AddObjectsToTree(doc.InternalLinks, n, x => GetInternalLinkName(x));
                }

                // Thumbnail and Other nodes are always added, whatever the document contains.
                DevExpress.XtraTreeList.Nodes.TreeListNode thumbnailNode = presentationNode.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.OtherCategoryThumbnail, thumbnailSize });
                thumbnailNode.Tag = "!thumbnail";

                DevExpress.XtraTreeList.Nodes.TreeListNode otherNode = presentationNode.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.CategoryGroupOther, otherSize });
                otherNode.Tag = "!other";

                // The hidden-data node appears only when its total is positive, and each child
                // only when its own size is positive.
                if (0 < hiddenDataSize)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = otherNode.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.OtherCategoryHiddenData, hiddenDataSize });
                    n.Tag = "!hiddenData";

                    if (0 < doc.CustomXmlSize)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode n2 = n.Nodes.Add(new object[] { Valmeria.SharedAddIn.FormatLabel.WithCount(PowerPointAddIn.Properties.Resources.OtherCategoryCustomXml, doc.CustomXmlCount), doc.CustomXmlSize });
                        n2.Tag = "!customXmlData";
                    }

                    if (0 < doc.RevisionTrackingSize)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode n2 = n.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.OtherCategoryRevisionTracking, doc.RevisionTrackingSize });
                        n2.Tag = "!revTrackingData";
                    }

                    if (0 < doc.TagsSize)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode n2 = n.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.OtherCategoryTags, doc.TagsSize });
                        n2.Tag = "!tags";
                    }
                }

                DevExpress.XtraTreeList.Nodes.TreeListNode unidentifiedPartsNode = null;
                if (doc.UnidentifiedParts.Any())
                {
                    unidentifiedPartsNode = otherNode.Nodes.Add(new object[] {
                        Valmeria.SharedAddIn.FormatLabel.WithCount(PowerPointAddIn.Properties.Resources.OtherCategoryUnidentified, doc.UnidentifiedParts.Count),
                        unidentifiedPartsSize });
                    unidentifiedPartsNode.Tag = "!unidentified";
                }

                // With no unidentified parts the loop body never runs, so the null node above is
                // not used. Parts are ordered by MediaObjectComparer, and each node's Tag holds
                // the part Id rather than a "!" category string.
                foreach (Valmeria.SlidewiseCore.UnidentifiedPart part in doc.UnidentifiedParts.OrderBy(x => x, new Valmeria.SharedAddIn.MediaObjectComparer()))
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode partNode = unidentifiedPartsNode.Nodes.Add(new object[] { Esc(part.Name), part.Size });
                    partNode.Tag = part.Id;
                }

                // Document structure and zip overhead are added even when their size is zero.
                otherNode.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.OtherCategoryDocumentStructure, doc.DocumentStructureSize }).Tag = "!documentStructure";
                otherNode.Nodes.Add(new object[] { PowerPointAddIn.Properties.Resources.OtherCategoryZipOverhead, doc.ZipOverheadSize }).Tag = "!zipOverhead";

                presentationNode.Expand();

                // A new dictionary on each run drops warnings tied to the discarded nodes; the
                // main tree's warnings are filled while updates are still suspended.
                nodeWarnings = new System.Collections.Generic.Dictionary<DevExpress.XtraTreeList.Nodes.TreeListNode, NodeWarning>();
                PopulateWarnings(treeList1, warningColumn);

                FocusHider hider = new FocusHider(treeList1);
                // Free-mode trimming runs before EndUpdate so the trimmed tree is drawn once;
                // OnRegistrationStatusChanged calls it again when registration changes.
                TrimIndexForFreeMode();

                treeList1.EndUpdate();

                sw.Stop();

                // The secondary views are filled only after the main tree is complete.
                PopulateSlideMasterTree();
                PopulateFileReviewTree();
                PopulateSlideSelectionViews();
                PopulateColoursTree();

                if (savedState != null)
                {
                    // TreeStates is indexed in parallel with tabPages; pages that cannot save
                    // state are skipped, and a null entry is passed over by the null-conditional
                    // call.
                    for (int i = 0; i < tabPages.Count; i++)
                    {
                        var tabPage = tabPages[i];
                        if (tabPage.CanSaveState)
                        {
                            savedState.TreeStates[i]?.LoadState(tabPage.TreeList);
                        }
                    }
                    // First needs a tab whose ComboIndex equals the saved one; if none matches it
                    // throws InvalidOperationException.
                    SelectTabPage(tabPages.Where(tabPage => tabPage.ComboIndex == savedState.ComboIndex).First().TabPage);
                    // Without saved state, RecentlyPickedColours keeps whatever value it already
                    // held.
                    RecentlyPickedColours = savedState.RecentlyPickedColours;
                }

                // The flag is true only when the image audit tab is the active one, which ties in
                // with haveRunImageAudit having been reset above.
                PopulateImageAuditTree(imageAuditTabPage == GetActiveTabPageProps().TabPage);

                // Warnings for these trees are filled here because the trees were only just
                // populated above.
                PopulateWarnings(mastersTreeList, masterWarningColumn);
                PopulateWarnings(coloursTreeList, coloursWarningColumn);
                PopulateWarnings(fileReviewTreeList, fileReviewWarningColumn);

                // The size column is fitted after every row exists, so its width fits the widest
                // value.
                FitColumnWidth(sizeColumn);

                LoadThumbnail();

                // Any deferred command runs only after the views and saved state are in place.
                InvokeDeferredCommand();
            }
            else
            {
                // On failure the tree was already cleared, so it stays empty, and the status below
                // reports the error.
                treeList1.EndUpdate();
            }

            // Reached for every status except the early return above; the ribbon is invalidated so
            // its controls are queried again for the new status.
            InspectCurrentSelection();
            ShowStatus(status, lastErrorString);
            AddIn.AddInServices.OfficeRibbon.Invalidate();
        }
    }
}
