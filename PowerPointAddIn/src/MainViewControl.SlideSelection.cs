/*
 * Drives the add-in's slide-selection panel and brings PowerPoint objects into view. Two tree
 * lists each get one row per slide, tagged with its SlideID: one lists transitions, the other
 * lists master, layout and visibility. Selecting rows selects the same slides in the presentation
 * window. A flag and a stored slide-number offset keep rebuilds from feeding back into selection
 * handling. The show-object methods resolve a shape's parent chain through dynamic overload
 * dispatch, then select the shape in the matching shapes collection.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PowerPointAddIn
{
    internal partial class MainViewControl : BaseUserControl, ICommandContext
    {
        #region show objects
        private void ShowPptObject(DocumentWindow wnd, DefaultLineRef defaultLine)
        {
            // The dynamic cast makes the runtime type of Parent pick the ShowPptObject overload,
            // so the parent is shown first.
            ShowPptObject(wnd, (dynamic)defaultLine.Parent);
        }

        private void ShowPptObject(DocumentWindow wnd, ShapeRef shape)
        {
            try
            {
                // On a COMException the whole show-and-select sequence runs once more; a second
                // failure propagates to the caller.
                ShowPptShape(wnd, shape);
            }
            catch (COMException)
            {
                ShowPptShape(wnd, shape);
            }
        }

        private void ShowPptShape(DocumentWindow wnd, ShapeRef shape)
        {
            // The parent is shown before anything is selected. The Slide and NotesPage case below
            // reads wnd.View.Slide, so it depends on this step having brought the right slide into
            // view.
            ShowPptObject(wnd, (dynamic)shape.Parent);
            // Hidden shapes are not selected; the Selection Pane is opened instead so the user can
            // find them there.
            if (shape.Hidden)
            {
                ShowPaneIfNotAlready("SelectionPane");
                return;
            }

            switch (shape.Parent.RefType)
            {
                case ObjectRefType.Slide:
                case ObjectRefType.NotesPage:
                    {
                        var slide = wnd.View.Slide as Slide;
                        SelectShapeById(slide.Shapes, shape.Id);
                        return;
                    }
                case ObjectRefType.SlideLayout:
                    {
                        var layoutRef = shape.Parent as SlideLayoutRef;
                        // Designs and CustomLayouts are 1-based PowerPoint collections, indexed
                        // here by the numbers stored in the layout reference and its master
                        // reference.
                        CustomLayout layout = wnd.Presentation.Designs[layoutRef.SlideMaster.MasterNumber].SlideMaster.CustomLayouts[layoutRef.SlideLayoutNumber];
                        SelectShapeById(layout.Shapes, shape.Id);
                        return;
                    }
                case ObjectRefType.SlideMaster:
                    {
                        var masterRef = shape.Parent as SlideMasterRef;
                        Master master = wnd.Presentation.Designs[masterRef.MasterNumber].SlideMaster;
                        SelectShapeById(master.Shapes, shape.Id);
                        return;
                    }
                case ObjectRefType.NotesMaster:
                    {
                        Master master = wnd.Presentation.NotesMaster;
                        SelectShapeById(master.Shapes, shape.Id);
                        return;
                    }
                case ObjectRefType.HandoutMaster:
                    {
                        Master master = wnd.Presentation.HandoutMaster;
                        SelectShapeById(master.Shapes, shape.Id);
                        return;
                    }
                // Other parent kinds do nothing beyond the parent display already done above.
                default:
                    return;
            }
        }

        private void ShowSlideMaster(DocumentWindow wnd, int slideMasterNumber)
        {
            // This uses the control's Presentation rather than wnd.Presentation to look up the
            // master.
            Master master = Presentation.Designs[slideMasterNumber].SlideMaster;
            wnd.ViewType = PpViewType.ppViewMasterThumbnails;
            // The first custom layout of the chosen master is selected in thumbnail view, so the
            // Slide Master view opened by the ribbon command shows that master.
            master.CustomLayouts[1].Select();
            AddIn.Application.CommandBars.ExecuteMso("ViewSlideMasterView");
            // Pumps pending window messages so the view switch is processed before the caller
            // continues.
            System.Windows.Forms.Application.DoEvents();
        }

        private static void SwitchToNormalView(DocumentWindow wnd)
        {
            // Going through slide master view first means the final assignment is always a change
            // of view, even if the window already reported normal view.
            wnd.ViewType = PpViewType.ppViewSlideMaster;
            wnd.ViewType = PpViewType.ppViewNormal;
        }
        #endregion

        #region slide selection
        private void PopulateSlideSelectionViews()
        {
            // Set for the whole rebuild, and reset in the outer finally, so that
            // slideSelectTreeList_SelectionChanged ignores the selection changes caused by
            // clearing and re-adding nodes.
            populatingSlideSelectionViews = true;
            try
            {
            // Saved so the selection handler can spot a later FirstSlideNumber change. For
            // example, FirstSlideNumber 3 gives offset 2, and the row showing slide 3 maps back to
            // index 1.
            slideNumberOffsetWhenTransitionsPopulated = Presentation.PageSetup.FirstSlideNumber - 1;

            // Reads the SlideID tag of the top visible row so the scroll position can be restored
            // by slide identity. An empty list yields -1, which matches no slide, so no scroll is
            // restored.
            Func<TreeList, int> topNodeSlideId = treeList => treeList.Nodes.Any() ? (int)treeList.Nodes[treeList.TopVisibleNodeIndex].Tag : -1;
            int transitionsTopSlideId = topNodeSlideId(slideSelectTransitionsTreeList);
            int mastersTopSlideId = topNodeSlideId(slideSelectMastersTreeList);
            int transitionsTopIndex = -1;
            int mastersTopIndex = -1;

            slideSelectTransitionsTreeList.BeginUpdate();
            slideSelectTransitionsTreeList.Nodes.Clear();
            slideSelectMastersTreeList.BeginUpdate();
            try
            {
            slideSelectMastersTreeList.Nodes.Clear();

            var selectedSlideIds = new HashSet<int>();
            DocumentWindow wnd = PresentationWindow;
            Selection selection = wnd.Selection;
            // PowerPoint's selected slides are mirrored only when the selection is slides and the
            // real view is not slide master; otherwise both lists end up with nothing selected.
            if (PpSelectionType.ppSelectionSlides == selection.Type && PpViewType.ppViewSlideMaster != PowerPointExtensionMethods.GetRealViewType(wnd))
            {
                foreach (Slide slide in selection.SlideRange)
                {
                    selectedSlideIds.Add(slide.SlideID);
                }
            }

            bool firstNode = true;
            foreach (Slide slide in Presentation.Slides)
            {
                SlideShowTransition transition = slide.SlideShowTransition;
                string effect = OfficeEnums.EnumToString(transition.EntryEffect, true);
                object duration = null;
                // Duration stays null (an empty cell) when the slide has no entry effect.
                if (PpEntryEffect.ppEffectNone != transition.EntryEffect)
                {
                    duration = transition.Duration;
                }

                object advanceTime = null;
                // Advance time is shown only when the slide advances on time; otherwise the cell
                // stays null.
                if (MsoTriState.msoTrue == transition.AdvanceOnTime)
                {
                    advanceTime = transition.AdvanceTime;
                }

                string masterName = slide.Design.Name;
                string layoutName = slide.CustomLayout.Name;
                string visibility = MsoTriState.msoTrue == slide.SlideShowTransition.Hidden
                    ? Properties.Resources.SlideVisibilityHidden
                    : Properties.Resources.SlideVisibilityVisible;

                TreeListNode transitionsNode = slideSelectTransitionsTreeList.Nodes.Add(new object[] { slide.SlideNumber, effect, duration, advanceTime });
                // The tag holds the SlideID rather than the slide number because the ID stays the
                // same when slides are reordered. Restoring the top row and selection mapping rely
                // on it.
                transitionsNode.Tag = slide.SlideID;
                TreeListNode mastersNode = slideSelectMastersTreeList.Nodes.Add(new object[] { slide.SlideNumber, masterName, layoutName, visibility });
                mastersNode.Tag = slide.SlideID;

                if (slide.SlideID == transitionsTopSlideId)
                {
                    transitionsTopIndex = slideSelectTransitionsTreeList.Nodes.Count - 1;
                }

                if (slide.SlideID == mastersTopSlideId)
                {
                    mastersTopIndex = slideSelectMastersTreeList.Nodes.Count - 1;
                }

                // Selection is cleared once, right after the first row is added and before any row
                // is selected, so only slides selected in PowerPoint end up selected.
                if (firstNode)
                {
                    slideSelectTransitionsTreeList.ClearSelection();
                    slideSelectMastersTreeList.ClearSelection();
                    firstNode = false;
                }

                if (selectedSlideIds.Contains(slide.SlideID))
                {
                    slideSelectTransitionsTreeList.SelectNode(transitionsNode);
                    slideSelectMastersTreeList.SelectNode(mastersNode);
                }
            }

            }
            finally
            {
            slideSelectTransitionsTreeList.EndUpdate();
            slideSelectMastersTreeList.EndUpdate();
            }

            // Scroll positions are restored after EndUpdate; if the former top slide no longer
            // exists, the index stays -1 and the scroll is left alone.
            if (-1 != transitionsTopIndex)
            {
                slideSelectTransitionsTreeList.TopVisibleNodeIndex = transitionsTopIndex;
            }

            if (-1 != mastersTopIndex)
            {
                slideSelectMastersTreeList.TopVisibleNodeIndex = mastersTopIndex;
            }
            }
            finally
            {
            populatingSlideSelectionViews = false;
            }
        }

        private void slideSelectModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = (sender as ImageComboBoxEdit).SelectedIndex;
            // Index 0 shows the transitions page and any other index shows the masters page; the
            // choice is saved to settings right away.
            slideSelectTabControl.SelectedTabPage = index == 0 ? slideSelectTransitionsTabPage : slideSelectMastersTabPage;
            AddIn.Settings.SlideSelectMode = SlideSelectModeString(index);
            AddIn.Settings.Save();
        }

        private void slideSelectTreeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo(e.Point);
            // Only for these hit-test areas are the listed built-in menu items removed; each is
            // found by comparing its caption with the active localizer's text for that string ID.
            if ((HitInfoType)4 == hitInfo.HitInfoType || (HitInfoType)30 == hitInfo.HitInfoType || (HitInfoType)3 == hitInfo.HitInfoType || (HitInfoType)12 == hitInfo.HitInfoType)
            {
                var unwantedItems = new TreeListStringId[]
                {
                    (TreeListStringId)19,
                    (TreeListStringId)20,
                    (TreeListStringId)21,
                    (TreeListStringId)35,
                    (TreeListStringId)59,
                    (TreeListStringId)60,
                };
                foreach (TreeListStringId stringId in unwantedItems)
                {
                    e.Menu.Items.Remove(e.Menu.Items.FirstOrDefault(x => x.Caption == TreeListLocalizer.Active.GetLocalizedString(stringId)));
                }
            }

            var nodeMenu = e.Menu as TreeListNodeMenu;
            if (nodeMenu != null)
            {
                // Every node menu gets one extra item showing the resource message; no click
                // handler is attached here.
                nodeMenu.Items.Add(new DXMenuItem(Properties.Resources.SlideSelectRightClickMessage));
            }
        }

        private void slideSelectTreeList_SelectionChanged(object sender, EventArgs e)
        {
            var treeList = sender as TreeList;
            // Changes made while PopulateSlideSelectionViews is running are ignored.
            if (populatingSlideSelectionViews)
            {
                return;
            }

            int slideNumberOffset = Presentation.PageSetup.FirstSlideNumber - 1;
            // If first-slide numbering changed since the last rebuild, the numbers in the rows are
            // stale, so the lists are rebuilt instead of selecting the wrong slides.
            if (slideNumberOffset != slideNumberOffsetWhenTransitionsPopulated)
            {
                PopulateSlideSelectionViews();
                return;
            }

            DocumentWindow wnd;
            try
            {
                wnd = PresentationWindow;
            }
            catch (COMException ex) when (-2147188160 == ex.HResult)
            {
                return;
            }

            bool slidePaneActive = true;
            var slideViewTypes = new HashSet<PpViewType>() { PpViewType.ppViewThumbnails, PpViewType.ppViewOutline, PpViewType.ppViewSlideSorter };
            // Slide selection needs a thumbnail, outline or slide-sorter pane to be active. The
            // first such pane is activated; if there is none, the window is forced back to normal
            // view.
            if (!slideViewTypes.Contains(wnd.ActivePane.ViewType))
            {
                slidePaneActive = false;
                foreach (Pane pane in wnd.Panes)
                {
                    if (slideViewTypes.Contains(pane.ViewType))
                    {
                        pane.Activate();
                        slidePaneActive = true;
                        break;
                    }
                }
            }

            if (!slidePaneActive)
            {
                SwitchToNormalView(wnd);
            }

            var slideIndexes = new List<int>();
            foreach (TreeListNode node in treeList.Nodes)
            {
                if (node.IsSelected)
                {
                    TreeListColumn slideColumn = treeList == slideSelectTransitionsTreeList ? slideSelectTransitionsSlideColumn : slideSelectMastersSlideColumn;
                    // The displayed slide number minus the offset gives the 1-based index that
                    // Slides.Range expects.
                    slideIndexes.Add((int)node.GetValue(slideColumn) - slideNumberOffset);
                }
            }

            if (slideIndexes.Any())
            {
                if (PpViewType.ppViewOutline != PowerPointExtensionMethods.GetRealViewType(wnd))
                {
                    // Going to the last selected slide and then the first scrolls the view so the
                    // range is covered and ends on the first slide. Outline view skips this step.
                    wnd.View.GotoSlide(slideIndexes.Last());
                    wnd.View.GotoSlide(slideIndexes.First());
                }

                Presentation.Slides.Range(slideIndexes.ToArray()).Select();
                if (slideSelectTransitionsTreeList == treeList)
                {
                    // Selecting in the transitions list also switches the ribbon to the
                    // Transitions tab.
                    AddIn.AddInServices.OfficeRibbon.ActivateTabMso("TabTransitions");
                }
            }
        }

        private void transitionsRefreshButton_Click(object sender, EventArgs e)
        {
            PopulateSlideSelectionViews();
        }

        private static int SlideSelectModeIndex(string mode)
        {
            // The inverse of SlideSelectModeString. "Masters" maps to 1; "Transitions", null or
            // any unknown string maps to 0.
            switch (mode)
            {
                case "Masters":
                    return 1;
                case "Transitions":
                default:
                    return 0;
            }
        }

        private string SlideSelectModeString(int index)
        {
            if (index != 0)
            {
                return "Masters";
            }

            return "Transitions";
        }

        private void slideSelectMastersTreeList_CustomRowFilter(object sender, CustomRowFilterEventArgs e)
        {
            if (e.IsFitDefaultFilter)
            {
                // Only an equality filter on the layout column is tightened. Rows that pass the
                // default filter are rechecked with an exact, case-sensitive current-culture
                // comparison of the layout name.
                var criteria = slideSelectMastersTreeList.ActiveFilter.GetColumnCriteria(slideSelectMastersLayoutColumn) as BinaryOperator;
                if (criteria != null && criteria.OperatorType == BinaryOperatorType.Equal)
                {
                    var layoutName = e.Node.GetValue(slideSelectMastersLayoutColumn) as string;
                    // Rows with no layout string, or a filter whose right operand is not a plain
                    // value, keep the default filter result.
                    if (layoutName != null)
                    {
                        var operand = criteria.RightOperand as OperandValue;
                        if (operand != null && !layoutName.Equals(operand.Value as string, StringComparison.CurrentCulture))
                        {
                            e.Visible = false;
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region warnings
        private void PopulateWarnings(TreeList treeList, TreeListColumn specificWarningColumn)
        {
            // Visits every node through NodesIterator and writes the warning type's name into the
            // given column. Nodes for which GetNodeWarning returns null keep their existing value.
            treeList.NodesIterator.Do(node =>
            {
                NodeWarning warning = GetNodeWarning(node, specificWarningColumn);
                if (warning != null)
                {
                    node.SetValue(specificWarningColumn, warning.Type.ToString());
                }
            });
        }
        #endregion
    }
}
