/*
 * Deletes every slide marked as hidden in the slide show and then saves the presentation. It works
 * in two passes: a first loop only collects the hidden slides, and a second loop deletes them.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    internal class DeleteHiddenSlidesCommand :
        CommandBase
    {
        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionDeleteHiddenSlides; }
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
            get { return SvgImages.Collection["ContextRemoveContent"]; }
        }

        public DeleteHiddenSlidesCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            // Hidden slides are collected first and deleted in a later loop, so the Slides
            // collection is not changed while the foreach is still walking it.
            var toDelete = new List<Slide>();
            foreach (Slide slide in context.Presentation.Slides)
            {
                // Hidden is a tri-state value; only msoTrue counts as hidden, and any other value
                // keeps the slide.
                if (MsoTriState.msoTrue == slide.SlideShowTransition.Hidden)
                {
                    toDelete.Add(slide);
                }
            }

            foreach (var slide in toDelete)
            {
                slide.Delete();
            }

            // The deletions are saved to the file at once.
            context.Presentation.Save();
        }
    }
}
