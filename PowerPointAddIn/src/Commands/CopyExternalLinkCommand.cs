/*
 * Copies the text form of an external link to the clipboard, using the base class's GetString,
 * when the invoked node's tag is a NodeTag holding an ExternalLink. Any other node does nothing.
 */
using DevExpress.Utils.Svg;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;
using System;
using System.Windows.Forms;

namespace PowerPointAddIn.Commands
{
    class CopyExternalLinkCommand : ExternalLinkBaseCommand
    {
        public override string DefaultCaption => Resources.CommandCaptionCopyExternalLink;

        public override SvgImage Icon => SvgImages.Collection["ContextCopy"];

        public CopyExternalLinkCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            if (context.InvokedNode.Tag is NodeTag nodeTag &&
                nodeTag.IsMedia<ExternalLink>(out ExternalLink link))
            {
                Clipboard.SetText(GetString(context, link));
            }
        }
    }
}
