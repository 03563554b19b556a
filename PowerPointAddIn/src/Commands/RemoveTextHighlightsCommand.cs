/*
 * Removes text highlights by editing the saved file and reopening it. When the clicked node
 * carries a Colour object, only that colour is passed on.
 */
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
    /// <summary>Remove text hilights from the Presentation</summary>
    internal class RemoveTextHighlightsCommand : CommandBase
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveTextHighlights;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextClearFormatting"];

        public RemoveTextHighlightsCommand(System.Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            // rgb stays null when the node has no Colour; otherwise it takes the colour's value.
            int? rgb = null;
            if (context.InvokedNode.Tag is NodeTag nodeTag && nodeTag.MediaObject is Colour colour)
            {
                rgb = colour.Value;
            }
            // Unlike the font style and list style commands, this one has no ConfirmReopen check
            // before the save and reopen.
            context.SaveDoActionAndReopen((localPath) => PresentationFile.RemoveTextHighlights(localPath, new FileOpener(), rgb));
        }
    }
}
