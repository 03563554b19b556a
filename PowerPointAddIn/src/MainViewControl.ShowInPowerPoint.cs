/*
 * Turns a selection in the add-in's tree views into navigation inside the PowerPoint window, and
 * builds the slide master tree. ShowInPowerPoint is the entry point: it activates the slide pane
 * and resolves a tree node to an ObjectRef or a section tag. It then hands the ref to a
 * ShowPptObject overload chosen at run time by the ref's concrete type. Afterwards, depending on
 * which tree and parent heading the node came from, it may open a ribbon tab or task pane.
 * PopulateSlideMasterTree tags structural nodes with "!"-prefixed strings and object nodes with
 * NodeTag, and ShowInPowerPoint tests these same tags.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using Valmeria.SharedCore;
using PowerPointAddIn.Commands;
using PowerPointAddIn.Properties;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Globalization;
using PowerPointAddIn.PPAdapters;
using System.Windows.Forms;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : BaseUserControl, PowerPointAddIn.Commands.ICommandContext
    {
        #region PowerPoint interop

        /// <summary>
        /// Finds the ShapeRef among the media object's references that points at this PowerPoint
        /// shape, or null. A match needs the same shape ID and also a parent whose adapter exposes
        /// the same Shapes collection as the shape's parent, so an equal ID under another slide or
        /// master does not match.
        /// </summary>
        public ShapeRef GetCoreShapeRef(MediaObject mediaObj, Microsoft.Office.Interop.PowerPoint.Shape ppShape)
        {
            Microsoft.Office.Interop.PowerPoint.Shapes ppShapesCollection = ppShape.Parent.Shapes;
            return mediaObj.References.FirstOrDefault(r => r is ShapeRef shapeRef
                && PPAdapters.Adapter.GetAdapter(Presentation, r.Parent).PPShapes == ppShapesCollection
                && shapeRef.Id == ppShape.Id) as ShapeRef;
        }

        #endregion

        #region Add-In Views

        /// <summary>
        /// Rebuilds the masters tree from scratch under two headings. A master goes under the
        /// active heading if any of its layouts has slides, otherwise under the unused heading.
        /// Within a master, used layouts list their slides, and unused layouts are gathered under
        /// one extra group node. A heading left without masters is deleted.
        /// </summary>
        private void PopulateSlideMasterTree()
        {
            // BeginUpdate is paired with EndUpdate at the end of the method, so the whole rebuild
            // is applied in one pass.
            mastersTreeList.BeginUpdate();
            mastersTreeList.Nodes.Clear();

            var activeHeading = AddHeadingNode(mastersTreeList, Resources.TitleActiveMasters);
            // String tags beginning with "!" mark structural nodes, which keeps them apart from
            // nodes whose NodeTag carries an object reference.
            activeHeading.Tag = "!activeMasters";

            var unusedHeading = AddHeadingNode(mastersTreeList, Resources.TitleUnusedMasters);
            unusedHeading.Tag = "!unusedMasters";

            foreach (var sm in doc.SlideMasters)
            {
                // This counts layouts in use, not slides: a master with 5 layouts of which 2 have
                // slides gets counts 2 and 5 and is filed under the active heading.
                var slideUsingLayoutCount = sm.Layouts.Where(x => x.Slides.Count != 0).Count();
                var name = sm.GetDisplayName().WithCounts(slideUsingLayoutCount, sm.Layouts.Count);
                if (sm.Preserved)
                {
                    // A preserved master's label is rebuilt through a resource format that places
                    // HTML suffix markup after the counted name.
                    name = string.Format(CultureInfo.CurrentCulture, Resources.PreservedSlideMasterName, name, FormatLabel.SuffixBeforeHtml(null, null), FormatLabel.SuffixAfterHtml);
                }
                var smHeading = (slideUsingLayoutCount == 0 ? unusedHeading : activeHeading).Nodes.Add(name);
                smHeading.Tag = new NodeTag(sm);
                // Unused layouts are held back so they can be added after all used layouts, under
                // a single group node whose label carries their count.
                var unusedLayouts = new List<SlideLayout>();
                foreach (var sl in sm.Layouts)
                {
                    if (sl.Slides.Count == 0)
                    {
                        unusedLayouts.Add(sl);
                    }
                    else
                    {
                        var layoutNode = smHeading.Nodes.Add(FormatSlideLayoutNodeName(sl));
                        layoutNode.Tag = new NodeTag(sl);
                        foreach (var s in sl.Slides)
                        {
                            var slideNode = layoutNode.Nodes.Add(FormatSlideName(s.SlideIndex));
                            slideNode.Tag = new NodeTag(s);
                        }
                    }
                }
                if (unusedLayouts.Count != 0)
                {
                    var unusedLayoutsNode = smHeading.Nodes.Add(Resources.TitleUnusedLayouts.WithCount(unusedLayouts.Count));
                    unusedLayoutsNode.Tag = "!unusedLayouts";
                    foreach (var lay in unusedLayouts)
                    {
                        var layoutNode = unusedLayoutsNode.Nodes.Add(FormatSlideLayoutNodeName(lay));
                        layoutNode.Tag = new NodeTag(lay);
                    }
                }
            }

            // Heading labels get their master counts only here, once the loop has filled them;
            // activeHeading.Nodes.Count is the number of masters, not layouts.
            if (activeHeading.Nodes.Any())
            {
                activeHeading.SetValue(masterNameColumn, FormatHeading(Resources.TitleActiveMasters).WithCount(activeHeading.Nodes.Count));
                activeHeading.Expand();
            }
            else
            {
                mastersTreeList.DeleteNode(activeHeading);
            }
            if (unusedHeading.Nodes.Any())
            {
                unusedHeading.SetValue(masterNameColumn, FormatHeading(Resources.TitleUnusedMasters).WithCount(unusedHeading.Nodes.Count));
                unusedHeading.Expand();
            }
            else
            {
                mastersTreeList.DeleteNode(unusedHeading);
            }

            mastersTreeList.EndUpdate();
            new FocusHider(mastersTreeList);
        }

        /// <summary>
        /// Used layouts get their slide count appended with WithCount, while unused ones are passed
        /// through Esc. When the ShowLayoutTypes setting is on, the layout type is appended as a
        /// suffix label in both cases.
        /// </summary>
        private string FormatSlideLayoutNodeName(SlideLayout slideLayout)
        {
            string name;
            if (slideLayout.Slides.Count > 0)
            {
                name = slideLayout.GetDisplayName().WithCount(slideLayout.Slides.Count);
            }
            else
            {
                name = Esc(slideLayout.GetDisplayName());
            }
            if (AddIn.Settings.ShowLayoutTypes)
            {
                name += FormatLabel.Suffix(slideLayout.LayoutType);
            }
            return name;
        }

        /// <summary>
        /// Does nothing when the presentation has no window. A node carrying a NodeTag overrides
        /// the objectRef argument. The "!sections" heading and section nodes are handed to
        /// ShowSectionsInPowerPoint and stop there.
        /// </summary>
        public void ShowInPowerPoint(TreeListNode node = null, Valmeria.SlidewiseCore.ObjectRef objectRef = null)
        {
            if (Presentation.Windows.Count > 0)
            {
                var presentationWindow = PresentationWindow;

                // The slide pane is activated first so the following navigation targets it; if the
                // window has no such pane, the null-conditional call skips this step.
                if (PpViewType.ppViewSlide != presentationWindow.ActivePane.ViewType)
                {
                    FindPaneWithViewType(presentationWindow, PpViewType.ppViewSlide)?.Activate();
                }

                if (node != null && node.Tag != null)
                {
                    if ("!sections" == node.Tag as string || node.Tag is SectionNodeTag)
                    {
                        ShowSectionsInPowerPoint(node);
                        return;
                    }
                    var nodeTag = node.Tag as NodeTag;
                    if (nodeTag != null)
                    {
                        objectRef = nodeTag.ObjectRef;
                    }
                }

                if (objectRef != null)
                {
                    // Casting to dynamic moves overload resolution to run time, so the
                    // ShowPptObject overload matching the ref's actual type is chosen; a ref type
                    // with no matching overload raises a RuntimeBinderException.
                    ShowPptObject(presentationWindow, objectRef as dynamic);

                    // After navigating, the parent heading tag of a file review node selects extra
                    // UI: the comments pane, the Transitions tab, the Animations tab with the
                    // animation pane, or the Review tab for nodes under a Language media object.
                    // Only the first matching case runs.
                    if (fileReviewTreeList == node?.TreeList)
                    {
                        if (node.ParentNode?.Tag as string == "!comments")
                        {
                            ShowPaneIfNotAlready("CommentsPane");
                            return;
                        }
                        if (node.ParentNode?.Tag as string == "!transitions")
                        {
                            AddIn.AddInServices.OfficeRibbon.ActivateTabMso("TabTransitions");
                            return;
                        }
                        if (node.ParentNode?.Tag as string == "!animations")
                        {
                            AddIn.AddInServices.OfficeRibbon.ActivateTabMso("TabAnimations");
                            ShowPaneIfNotAlready("AnimationCustom");
                            return;
                        }
                        var parentRef = FindMediaObjectAncestor(node);
                        if (parentRef != null && parentRef.Tag is NodeTag ancestorRef && ancestorRef.IsMedia<Language>())
                        {
                            AddIn.AddInServices.OfficeRibbon.ActivateTabMso("TabReview");
                            return;
                        }
                    }
                    else if (coloursTreeList == node?.TreeList)
                    {
                        // In the colours tree, the Drawing Tools Format tab opens only when the
                        // selection yields a single shape that is a drawing shape.
                        var ppShape = presentationWindow.Selection.GetSingleShape();
                        if (ppShape != null && ppShape.GetIsDrawingShape())
                        {
                            AddIn.AddInServices.OfficeRibbon.ActivateTabMso("TabDrawingToolsFormat");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first pane of the window with the given view type, or null; callers use ?.
        /// so a missing pane is skipped.
        /// </summary>
        public static Microsoft.Office.Interop.PowerPoint.Pane FindPaneWithViewType(DocumentWindow wnd, PpViewType viewType)
        {
            return wnd.Panes.Cast<Microsoft.Office.Interop.PowerPoint.Pane>()
                .FirstOrDefault(ppPane => ppPane.ViewType == viewType);
        }

        /// <summary>
        /// Normal and slide sorter views are kept, and any other view switches to normal view
        /// first. For a section node, the section is expanded and its first slide shown; a section
        /// that is not found or has no slides leads to no further action. The sections heading
        /// collapses all sections, but only when the presentation has any.
        /// </summary>
        public void ShowSectionsInPowerPoint(TreeListNode node)
        {
            var wnd = PresentationWindow;
            var viewType = wnd.GetRealViewType();
            if (PpViewType.ppViewNormal != viewType && PpViewType.ppViewSlideSorter != viewType)
            {
                SwitchToNormalView(wnd);
            }
            var secProps = Presentation.SectionProperties;
            if (node.Tag is SectionNodeTag sectionTag)
            {
                // Section indexes start at 1, so FirstOrDefault's 0 means "not found". With 3
                // sections and the ID matching the second, index is 2.
                var index = Enumerable.Range(1, secProps.Count).FirstOrDefault(i => secProps.SectionID(i) == sectionTag.SectionId);
                if (index != default(int)
                    && secProps.SlidesCount(index) > 0)
                {
                    // The thumbnails pane is activated before the section is expanded, and the
                    // slide pane is activated before the slide is set, so each step acts on its
                    // own pane.
                    FindPaneWithViewType(wnd, PpViewType.ppViewThumbnails)?.Activate();
                    wnd.ExpandSection(index, true);
                    var ppPresentation = Presentation;
                    // FirstSlide gives the presentation-wide slide index of the section's first
                    // slide, which is then used to index Slides.
                    var firstIndex = secProps.FirstSlide(index);
                    FindPaneWithViewType(wnd, PpViewType.ppViewSlide)?.Activate();
                    wnd.View.Slide = ppPresentation.Slides[firstIndex];
                    return;
                }
            }
            else if (secProps.Count > 0)
            {
                AddIn.Application.CommandBars.ExecuteMso("SectionCollapseAll");
            }
        }

        /// <summary>
        /// Scans top-level shapes in order. For a group, its members are checked before the group's
        /// own ID, so a member with the requested ID is returned ahead of a later top-level match.
        /// Returns null when nothing matches.
        /// </summary>
        private static Microsoft.Office.Interop.PowerPoint.Shape FindShapeById(Microsoft.Office.Interop.PowerPoint.Shapes ppShapes, uint id)
        {
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in ppShapes)
            {
                if (MsoShapeType.msoGroup == shape.Type)
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape item in shape.GroupItems)
                        if (item.Id == id)
                        {
                            return item;
                        }
                }
                if (shape.Id == id)
                {
                    return shape;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the shape and scrolls its bounds into view. Linked or embedded pictures open the
        /// Picture Tools tab, and linked or embedded graphics open the Graphics Tools tab; the type
        /// comes from GetEffectiveType rather than Type. Returns whether the shape was found.
        /// </summary>
        private bool SelectShapeById(Microsoft.Office.Interop.PowerPoint.Shapes ppShapes, uint id)
        {
            var ppShape = FindShapeById(ppShapes, id);
            if (ppShape != null)
            {
                ppShape.Select();
                PresentationWindow.ScrollIntoView(ppShape.Left, ppShape.Top, ppShape.Width, ppShape.Height);
                string tab = null;
                switch (ppShape.GetEffectiveType())
                {
                    case OfficeEnums.MsoShapeType.msoLinkedPicture:
                    case OfficeEnums.MsoShapeType.msoPicture:
                        tab = "TabPictureToolsFormat";
                        break;
                    case OfficeEnums.MsoShapeType.msoGraphic:
                    case OfficeEnums.MsoShapeType.msoLinkedGraphic:
                        tab = "TabGraphicsToolsFormat";
                        break;
                }
                if (tab != null)
                {
                    AddIn.AddInServices.OfficeRibbon.ActivateTabMso(tab);
                }
            }
            return ppShape != null;
        }

        /// <summary>
        /// The pressed state is checked first so that an already open pane is not executed again.
        /// </summary>
        private void ShowPaneIfNotAlready(string name)
        {
            var cmdBars = AddIn.Application.CommandBars;
            if (!cmdBars.GetPressedMso(name))
            {
                cmdBars.ExecuteMso(name);
            }
        }

        /// <summary>
        /// Overload for callers without a window; it uses the current presentation window and the
        /// same run-time dispatch on the ref's type.
        /// </summary>
        private void ShowPptObject(ObjectRef objectRef)
        {
            ShowPptObject(PresentationWindow, objectRef as dynamic);
        }

        /// <summary>
        /// Views that cannot show a regular slide in the slide pane switch to normal view first,
        /// then the slide is selected by its SlideIndex.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, SlideRef slide)
        {
            switch (wnd.GetRealViewType())
            {
                case PpViewType.ppViewSlideMaster:
                case PpViewType.ppViewNotesPage:
                case PpViewType.ppViewHandoutMaster:
                case PpViewType.ppViewNotesMaster:
                case PpViewType.ppViewSlideSorter:
                case PpViewType.ppViewMasterThumbnails:
                    SwitchToNormalView(wnd);
                    break;
            }
            wnd.View.Slide = Presentation.Slides[slide.SlideIndex];
        }

        /// <summary>
        /// Notes slides are shown by switching to notes page view on the owning slide.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, NotesSlideRef notesSlide)
        {
            wnd.ViewType = PpViewType.ppViewNotesPage;
            wnd.View.Slide = Presentation.Slides[notesSlide.SlideIndex];
        }

        /// <summary>
        /// Slide masters are shown through ShowSlideMaster by their master number.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, SlideMasterRef slideMaster)
        {
            ShowSlideMaster(wnd, slideMaster.MasterNumber);
        }

        private void ShowPptObject(DocumentWindow wnd, NotesMasterRef notesMaster)
        {
            wnd.ViewType = PpViewType.ppViewNotesMaster; ;
        }

        private void ShowPptObject(DocumentWindow wnd, HandoutMasterRef handoutMaster)
        {
            wnd.ViewType = PpViewType.ppViewHandoutMaster;
        }

        /// <summary>
        /// Switches to master view and selects the layout, using the master number and layout
        /// number directly as indexes into Designs and CustomLayouts.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, SlideLayoutRef slideLayout)
        {
            wnd.ViewType = PpViewType.ppViewMasterThumbnails;
            Presentation.Designs[slideLayout.SlideMaster.MasterNumber].SlideMaster.CustomLayouts[slideLayout.SlideLayoutNumber].Select();
        }

        /// <summary>
        /// A theme is resolved to its design by name, and the design's Index then serves as the
        /// master number.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, ThemeRef theme)
        {
            ShowSlideMaster(wnd, Presentation.Designs[theme.Name].Index);
        }

        /// <summary>
        /// Backgrounds re-dispatch on their parent ref, so navigation ends at whichever slide,
        /// layout or master owns them.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, BackgroundRef background)
        {
            ShowPptObject(wnd, background.Parent as dynamic);
        }

        /// <summary>
        /// Master styles likewise re-dispatch on their parent ref.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, MasterStyleRef masterStyle)
        {
            ShowPptObject(wnd, masterStyle.Parent as dynamic);
        }

        /// <summary>
        /// Presentation-level refs need no navigation; this empty body still gives the dynamic call
        /// a target for this type.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, PresentationRef presentation)
        {
        }

        /// <summary>
        /// Default text styles also have nothing to show and are accepted without action.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, DefaultTextStyleRef defaultTextStyle)
        {
        }

        /// <summary>
        /// Default shapes and text boxes re-dispatch on their parent ref, like backgrounds.
        /// </summary>
        private void ShowPptObject(DocumentWindow wnd, DefaultShapeRef defaultShape)
        {
            ShowPptObject(wnd, defaultShape.Parent as dynamic);
        }

        private void ShowPptObject(DocumentWindow wnd, DefaultTextBoxRef defaultTextBox)
        {
            ShowPptObject(wnd, defaultTextBox.Parent as dynamic);
        }

        #endregion

    }
}
