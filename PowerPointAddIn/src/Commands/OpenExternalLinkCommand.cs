/*
 * Opens an external link's target. The link is resolved through ResolveExternalLinkPath, and its
 * AbsoluteUri is handed to Process.Start so the system's default handler opens it. Nodes that are
 * not a NodeTag holding an ExternalLink do nothing.
 */
using DevExpress.Utils.Svg;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace PowerPointAddIn.Commands
{
    class OpenExternalLinkCommand : ExternalLinkBaseCommand
    {
        public override string DefaultCaption => Resources.CommandCaptionOpenExternalLink;

        public override SvgImage Icon => SvgImages.Collection["ContextNavigateExternalInline"];

        public OpenExternalLinkCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            if (context.InvokedNode.Tag is NodeTag nodeTag &&
                nodeTag.IsMedia<ExternalLink>(out ExternalLink link))
            {
                try
                {
                    Process.Start(ResolveExternalLinkPath(context, link).AbsoluteUri);
                }
                catch (Win32Exception ex) when (unchecked(ex.HResult == (int)0x80004005))
                {
                    context.OwnerWindow.ShowError(Resources.FileNotFoundMessage);
                }
            }
        }
    }
}
