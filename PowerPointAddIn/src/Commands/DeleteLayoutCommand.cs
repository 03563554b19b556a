using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Deletes the one unused layout of the invoked node and then saves the presentation.
    /// </summary>
    internal class DeleteLayoutCommand : DeleteUnusedLayoutsBaseCommand
    {
        public override string DefaultCaption => Resources.CommandCaptionDeleteLayout;

        public override SvgImage Icon => SvgImages.Collection["ContextCancel"];

        public DeleteLayoutCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            if (context.InvokedNode.Tag is NodeTag nodeTag && nodeTag.IsRef(out SlideLayoutRef layout))
            {
                var pres = context.Presentation;
                // Master and layout numbers index the 1-based Designs and CustomLayouts directly.
                pres.Designs[layout.SlideMaster.MasterNumber].SlideMaster.CustomLayouts[layout.SlideLayoutNumber].Delete();
                pres.Save();
            }
        }
    }
}
