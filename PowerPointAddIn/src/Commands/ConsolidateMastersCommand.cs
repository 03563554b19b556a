/*
 * Moves slides from chosen source slide masters onto one target master by matching each used
 * source layout to the closest target layout. Execute runs a dialog to pick the sources and
 * target, then AnalyseLayouts builds mappings keyed by slide index. If a layout has no match, a
 * second dialog asks whether to copy those layouts into the target, skip them or cancel, and it
 * can show a preview report. ConsolidateMasters then pastes any copied layouts, reassigns slide
 * layouts in slide order and optionally tags slides with comments. It then removes designs the
 * slides left, saves and shows the final report.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static PowerPointAddIn.Commands.ConsolidateMastersCommand;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Derives from UnusedDesignsBaseCommand, whose RemoveUnusedDesignsIfNotPreserved is called
    /// once all slides have moved.
    /// </summary>
    class ConsolidateMastersCommand : UnusedDesignsBaseCommand
    {
        /// <summary>
        /// Pairs a slide's current layout with the target layout chosen for it. A null NewLayout
        /// marks the slide as unmatched, and the command then either copies that layout or leaves
        /// the slide alone.
        /// </summary>
        public class LayoutMapping
        {
            public SlideLayout OriginalLayout { get; }
            public SlideLayout NewLayout { get; }

            public bool IsMatched => null != NewLayout;

            public LayoutMapping(SlideLayout originalLayout, SlideLayout newLayout = null)
            {
                OriginalLayout = originalLayout;
                NewLayout = newLayout;
            }
        }

        /// <summary>
        /// Per-slide mappings keyed by slide index. Enumeration follows dictionary order, so
        /// ConsolidateMasters sorts by key before applying them.
        /// </summary>
        public class LayoutMappings : IEnumerable<KeyValuePair<int, LayoutMapping>>
        {
            private Dictionary<int, LayoutMapping> mappings;

            public LayoutMappings()
            {
                mappings = new Dictionary<int, LayoutMapping>();
            }

            public void Add(int slideIndex, LayoutMapping mapping)
            {
                // This uses indexer assignment, so adding the same slide index again replaces the
                // earlier mapping instead of throwing.
                mappings[slideIndex] = mapping;
            }

            public void Add(int slideIndex, SlideLayout originalLayout, SlideLayout newLayout = null)
            {
                Add(slideIndex, new LayoutMapping(originalLayout, newLayout));
            }

            public IEnumerator<KeyValuePair<int, LayoutMapping>> GetEnumerator()
            {
                foreach (var pair in mappings)
                {
                    yield return pair;
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public override string DefaultCaption => Resources.CommandCaptionConsolidateMasters;

        public override SvgImage Icon => SvgImages.Collection["ContextUnionCombine"];

        public ConsolidateMastersCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        /// <summary>
        /// Returns without changing anything if the first dialog is not confirmed with OK or the
        /// unmatched-layouts dialog is cancelled.
        /// </summary>
        public override void Execute(ICommandContext context)
        {
            LayoutMappings mappings;

            using (var initialDlg = new ConsolidateMastersForm(context.GetAllMasters(), context.AddIn))
            {
                var initialResult = initialDlg.ShowDialog(context.Window);
                if (DialogResult.OK != initialResult) return;

                mappings = AnalyseLayouts(initialDlg.SourceMasters, initialDlg.TargetMaster);
                // The user is only asked about unmatched layouts when at least one slide has no
                // target layout.
                var hasUnmatchedLayouts = mappings.Any(pair => !pair.Value.IsMatched);

                var copyUnmatchedLayouts = false;
                if (hasUnmatchedLayouts)
                {
                    using (var unmatchedDlg = new ConsolidateMastersUnmatchedForm(context.AddIn))
                    {
                        // The preview report is shown from the unmatched dialog. Nothing has been
                        // copied or tagged yet, so the name map is null and both comment flags are
                        // false.
                        unmatchedDlg.ShowReport += (object o, EventArgs e) =>
                        {
                            using (var reportDlg = new ConsolidateMastersReportForm(
                                Resources.ConsolidateMastersReportMatchedHeading,
                                Resources.ConsolidateMastersReportNoMatchHeading,
                                mappings,
                                null,
                                initialDlg.TargetMaster,
                                context.SlideNumberOffset,
                                addCommentsRequested: false,
                                addCommentsFailed: false))
                            {
                                reportDlg.ShowDialog(unmatchedDlg);
                            }
                        };

                        var unmatchedResult = unmatchedDlg.ShowDialog(context.Window);
                        // Yes copies unmatched layouts into the target and Cancel aborts. Any
                        // other result goes on with unmatched slides left on their current layout.
                        switch (unmatchedResult)
                        {
                            case DialogResult.Yes:
                                copyUnmatchedLayouts = true;
                                break;
                            case DialogResult.Cancel:
                                return;
                        }
                    }
                }

                ConsolidateMasters(
                    context,
                    mappings,
                    initialDlg.TargetMaster,
                    initialDlg.TagWithComments,
                    copyUnmatchedLayouts);
            }
        }

        /// <summary>
        /// Scores every target layout against each source layout that has slides: 2 points for the
        /// same LayoutType (never for CustomLayout sources) and 1 point for a similar name. For
        /// example, a Title source scores 3 against a Title target with a similar name, 2 against a
        /// Title target with another name, and 1 against a similarly named target of another type.
        /// The highest score wins. A best score of 0, or a target master with no layouts, leaves
        /// the slides unmatched.
        /// </summary>
        private LayoutMappings AnalyseLayouts(IEnumerable<SlideMaster> sourceMasters, SlideMaster targetMaster)
        {
            IEnumerable<SlideLayout> usedSourceLayouts = new List<SlideLayout>();
            foreach (var sourceMaster in sourceMasters)
            {
                // Layouts whose Slides collection is empty are filtered out, so unused source
                // layouts produce no mapping.
                usedSourceLayouts = usedSourceLayouts.Concat(
                    sourceMaster.Layouts.Where(
                        (layout) => layout.Slides.Any()));
            }

            var mappings = new LayoutMappings();
            foreach (var usedSourceLayout in usedSourceLayouts)
            {
                // Dictionary from target layout unique name to score
                var layoutScores = new Dictionary<string, int>();

                foreach (var targetLayout in targetMaster.Layouts)
                {
                    layoutScores[targetLayout.UniqueName] =
                        (usedSourceLayout.LayoutType != "CustomLayout" &&
                            targetLayout.LayoutType == usedSourceLayout.LayoutType ? 2 : 0) +
                        (LayoutNameUtils.AreSimilar(usedSourceLayout.Name, targetLayout.Name) ? 1 : 0);
                }

                // OrderByDescending keeps the original order among equal keys, so on a tied score
                // the first layout in the target master's order wins.
                var mostSimilarTargetLayout = targetMaster.Layouts
                    .OrderByDescending(layout => layoutScores[layout.UniqueName])
                    .FirstOrDefault();

                if (null != mostSimilarTargetLayout &&
                    layoutScores[mostSimilarTargetLayout.UniqueName] > 0)
                {
                    // Every slide using the source layout gets its own entry, keyed by its
                    // SlideIndex.
                    foreach (var slide in usedSourceLayout.Slides)
                    {
                        mappings.Add(slide.SlideIndex, usedSourceLayout, mostSimilarTargetLayout);
                    }
                }
                else
                {
                    foreach (var slide in usedSourceLayout.Slides)
                    {
                        mappings.Add(slide.SlideIndex, usedSourceLayout);
                    }
                }
            }

            return mappings;
        }

        /// <summary>
        /// Applies the mappings to the open presentation. When tagWithComments is set, a comment is
        /// added to each reassigned slide until one add fails, and that outcome goes to the final
        /// report.
        /// </summary>
        private void ConsolidateMasters(
            ICommandContext context,
            LayoutMappings mappings,
            SlideMaster targetMaster,
            bool tagWithComments,
            bool copyUnmatchedLayouts)
        {
            var vacatedDesignIndices = new HashSet<int>();
            var presentation = context.Presentation;
            var addCommentsFailed = false;

            var unmatchedLayoutsMap = default(Dictionary<string, CustomLayout>);
            var unmatchedLayoutNameMap = default(Dictionary<string, string>);
            if (copyUnmatchedLayouts)
            {
                unmatchedLayoutsMap = new Dictionary<string, CustomLayout>();
                unmatchedLayoutNameMap = new Dictionary<string, string>();
                var targetOfficeMaster = presentation.Designs[targetMaster.MasterNumber].SlideMaster;

                // Each distinct unmatched source layout is copied once, keyed by UniqueName,
                // however many slides use it. The pasted layout's name is kept for the report.
                foreach (var unmatchedLayout in mappings
                    .Where((pair) => !pair.Value.IsMatched)
                    .Select((pair) => pair.Value.OriginalLayout))
                {
                    if (!unmatchedLayoutsMap.ContainsKey(unmatchedLayout.UniqueName))
                    {
                        var officeMaster = presentation.Designs[unmatchedLayout.SlideMaster.MasterNumber].SlideMaster;

                        // Copy layout
                        var copiedLayout = officeMaster.CustomLayouts[unmatchedLayout.SlideLayoutNumber];
                        copiedLayout.Copy();

                        // Paste into target master
                        var pastedLayout = targetOfficeMaster.CustomLayouts.Paste();

                        unmatchedLayoutsMap[unmatchedLayout.UniqueName] = pastedLayout;
                        unmatchedLayoutNameMap[unmatchedLayout.UniqueName] = pastedLayout.Name;
                    }
                }

                // Runs after every copy-paste round trip through the clipboard is finished.
                Clipboard.Clear();
            }

            // Slides are reassigned in ascending slide index order.
            foreach (var pair in mappings.OrderBy((pair) => pair.Key))
            {
                var slideIndex = pair.Key;
                var layoutMapping = pair.Value;

                // Unless unmatched layouts were copied, their slides keep their current layout and
                // their design is not a candidate for removal.
                if (!copyUnmatchedLayouts && !layoutMapping.IsMatched) continue;

                var slide = presentation.Slides[slideIndex];

                // The design that this slide leaves may be unused once every slide is reassigned
                vacatedDesignIndices.Add(slide.Design.Index);

                if (tagWithComments && !addCommentsFailed)
                {
                    try
                    {
                        slide.Comments.Add(
                            0,
                            0,
                            "Slidewise",
                            "SLW",
                            Resources.ReplacedLayoutComment);
                    }
                    catch (COMException ex) when (unchecked(ex.HResult == (int)0x80004005))
                    {
                        // After the first failure with this HResult, no more comments are tried
                        // and the failure is passed to the report. Other COM errors propagate.
                        addCommentsFailed = true;
                    }
                }

                CustomLayout newOfficeLayout;
                if (layoutMapping.IsMatched)
                {
                    var targetLayout = layoutMapping.NewLayout;
                    var targetOfficeMaster = presentation.Designs[targetLayout.SlideMaster.MasterNumber].SlideMaster;
                    newOfficeLayout = targetOfficeMaster.CustomLayouts[targetLayout.SlideLayoutNumber];
                }
                else
                {
                    // This branch is only reached when copyUnmatchedLayouts is true, so the map
                    // exists and holds every unmatched layout pasted above.
                    newOfficeLayout = unmatchedLayoutsMap[layoutMapping.OriginalLayout.UniqueName];
                }

                slide.CustomLayout = newOfficeLayout;
            }

            // Runs after every reassignment, so the vacated designs are checked only once all
            // slides have moved.
            RemoveUnusedDesignsIfNotPreserved(presentation, vacatedDesignIndices);

            presentation.Save();

            // The report's second section is headed as added or skipped, depending on whether
            // unmatched layouts were copied.
            var title = copyUnmatchedLayouts
                ? Resources.ConsolidateMastersReportAddedHeading
                : Resources.ConsolidateMastersReportSkippedHeading;
            using (var reportDlg = new ConsolidateMastersReportForm(
                Resources.ConsolidateMastersReportReassignedHeading,
                title,
                mappings,
                unmatchedLayoutNameMap,
                targetMaster,
                context.SlideNumberOffset,
                tagWithComments,
                addCommentsFailed))
            {
                reportDlg.ShowDialog(context.Window);
            }
        }
    }
}
