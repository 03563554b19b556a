/*
 * Strips animations from every slide, layout or master that the analysed file lists as animated,
 * reusing the single-container routine, then saves once at the end.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Delete animation effects.
    /// </summary>
    internal class RemoveAnimationsCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveAnimations;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveAnimations"];

        public RemoveAnimationsCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            var pres = context.Presentation;

            // The containers come from context.PresentationFile, and each one is dispatched by its
            // reference type. Save still runs when the list is empty.
            foreach (var animatedContainer in context.PresentationFile.AnimatedSlides)
            {
                RemoveAnimationCommand.RemoveAnimationsFromContainer(pres, animatedContainer);
            }
            pres.Save();
        }
    }
}
