/*
 * Sets the entry effect of every slide to none and saves, leaving layouts and masters untouched.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Delete transition effects.
    /// </summary>
    internal class RemoveTransitionsCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveTransitions;
        /// <summary>
        /// This command declares a writable requirement but, unlike the other remove commands here,
        /// no clean one.
        /// </summary>
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveTransitions"];

        public RemoveTransitionsCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            var pres = context.Presentation;
            // Declaring the loop variable as Slide casts each item of the untyped interop Slides
            // collection.
            foreach (Slide slide in pres.Slides)
            {
                // Only the entry effect is cleared; other SlideShowTransition settings keep their
                // values.
                slide.SlideShowTransition.EntryEffect = PpEntryEffect.ppEffectNone;
            }
            pres.Save();
        }
    }
}
