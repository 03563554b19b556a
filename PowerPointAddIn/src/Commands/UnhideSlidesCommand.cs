/*
 * Clears the hidden flag on every slide that is hidden in the slide show, and then saves the
 * presentation. Slides that are already visible are left untouched.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    internal class UnhideSlidesCommand :
        CommandBase
    {
        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionUnhideSlides; }
        }

        public override bool NeedsCleanPresentation
        {
            get { return true; }
        }

        public override bool NeedsWriteablePresentation
        {
            get { return true; }
        }
        
        public override SvgImage Icon
        {
            get { return SvgImages.Collection["ContextView"]; }
        }

        public UnhideSlidesCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            foreach (Slide slide in context.Presentation.Slides)
            {
                // Only slides whose Hidden value is msoTrue are changed, so visible slides are not
                // written to.
                if (MsoTriState.msoTrue == slide.SlideShowTransition.Hidden)
                {
                    slide.SlideShowTransition.Hidden = MsoTriState.msoFalse;
                }
            }

            // The unhidden state is saved once, after all slides have been processed.
            context.Presentation.Save();
        }
    }
}
