/*
 * Deletes the hyperlinks that the shared external-link base resolves for the clicked node, then
 * saves the presentation.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Remove the hyperlink that was right-clicked.
    /// </summary>
    internal class RemoveExternalLinkCommand : ExternalLinkBaseCommand
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveExternalLink;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveLink"];
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override Visibility Visibility => Visibility.Index;

        public RemoveExternalLinkCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            var pres = context.Presentation;
            // GetHyperlinks chooses the hyperlinks from the presentation, the analysed file and
            // the clicked node, and its out value is discarded here. Each returned hyperlink is
            // deleted, and the save still runs when none were returned.
            foreach (var hyperlink in GetHyperlinks(pres, context.PresentationFile, context.InvokedNode, out var _))
            {
                hyperlink.Delete();
            }
            pres.Save();
        }
    }
}
