/*
 * Clears all animation effects from the one slide, layout or master behind the clicked tree node,
 * then saves. Execute resolves the node's object reference. The static
 * RemoveAnimationsFromContainer then maps that reference to the matching PowerPoint interop
 * timeline; the command that strips all animated containers uses it too. Clearing a timeline
 * empties its main sequence and each interactive sequence.
 */
using System;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Delete animation effects.
    /// </summary>
    internal class RemoveAnimationCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveAnimation;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveAnimations"];

        public RemoveAnimationCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            // If the tag is not a NodeTag or has no object ref, the result is null and the command
            // does nothing, not even a save.
            var containerRef = (context.InvokedNode.Tag as NodeTag)?.ObjectRef;
            if (containerRef != null)
            {
                RemoveAnimationsFromContainer(context.Presentation, containerRef);
                context.Presentation.Save();
            }
        }
        /// <summary>
        /// Any reference other than a slide, layout or master falls through with no effect. Numbers
        /// taken from the refs index the 1-based interop collections directly.
        /// </summary>
        internal static void RemoveAnimationsFromContainer(Presentation pres, ObjectRef objectRef)
        {
            if (objectRef is SlideRef slide)
            {
                RemoveAnimationsFromSlide(pres.Slides[slide.SlideIndex]);
            }
            else if (objectRef is SlideLayoutRef layout)
            {
                // A layout is reached through its master's design: Designs[master
                // number].SlideMaster.CustomLayouts[layout number].
                RemoveAnimationsFromTimeLine(pres.Designs[layout.SlideMaster.MasterNumber].SlideMaster.CustomLayouts[layout.SlideLayoutNumber].TimeLine);
            }
            else if (objectRef is SlideMasterRef master)
            {
                RemoveAnimationsFromTimeLine(pres.Designs[master.MasterNumber].SlideMaster.TimeLine);
            }
        }
        static void RemoveAnimationsFromSlide(Slide ppSlide)
        {
            RemoveAnimationsFromTimeLine(ppSlide.TimeLine);
        }
        static void RemoveAnimationsFromTimeLine(TimeLine timeLine)
        {
            {
                var sequence = timeLine.MainSequence;
                {
                    // Item 1 is always deleted because the interop collection is 1-based and
                    // reindexes after each Delete, so the loop ends when Count reaches 0. Walking
                    // the indexes upward would skip effects.
                    while (sequence.Count > 0)
                    {
                        sequence[1].Delete();
                    }
                }
            }
            // OfType turns the untyped interop enumeration into Sequence objects.
            foreach (var sequence in timeLine.InteractiveSequences.OfType<Sequence>())
            {
                while (sequence.Count > 0)
                {
                    sequence[1].Delete();
                }
            }
        }
    }
}
