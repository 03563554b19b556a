using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Deletes the one hidden slide of the invoked node and then saves the presentation.
    /// </summary>
    internal class DeleteHiddenSlideCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionDeleteHiddenSlide;

        public override bool NeedsCleanPresentation => true;

        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextRemoveContent"];

        public DeleteHiddenSlideCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            if (context.InvokedNode.Tag is NodeTag nodeTag && nodeTag.IsRef(out SlideRef slideRef))
            {
                var pres = context.Presentation;
                // SlideIndex is the 1-based index into Slides.
                pres.Slides[slideRef.SlideIndex].Delete();
                pres.Save();
            }
        }
    }
}
