/*
 * Follows the same flow as the single-link removal. The base class's GetHyperlinks picks
 * hyperlinks from the presentation, file and invoked node, each one is deleted and the
 * presentation is saved. Unlike that command, this one sets no Visibility override.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Remove hyperlinks that target Web pages.
    /// </summary>
    internal class RemoveExternalLinksCommand : ExternalLinkBaseCommand
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveExternalLinks;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveLink"];
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;

        public RemoveExternalLinksCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            var pres = context.Presentation;
            // The out value of GetHyperlinks is unused. The save runs after the loop even when no
            // hyperlinks come back.
            foreach (var hyperlink in GetHyperlinks(pres, context.PresentationFile, context.InvokedNode, out var _))
            {
                hyperlink.Delete();
            }
            pres.Save();
        }
    }
}
