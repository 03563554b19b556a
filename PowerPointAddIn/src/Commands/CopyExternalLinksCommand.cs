/*
 * Builds one text line per external link of the analysed file through the base class's GetString,
 * and sets the clipboard text to those lines joined by newlines.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Puts the text of every external link on the clipboard, one link a line.
    /// </summary>
    internal class CopyExternalLinksCommand : ExternalLinkBaseCommand
    {
        public override string DefaultCaption => Resources.CommandCaptionCopyExternalLinks;

        public override SvgImage Icon => SvgImages.Collection["ContextCopy"];

        public CopyExternalLinksCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            // Select is lazy: GetString runs for each link only when string.Join enumerates the
            // lines.
            var lines = context.PresentationFile.ExternalLinks.Select(link => GetString(context, link));
            Clipboard.SetText(string.Join(Environment.NewLine, lines));
        }
    }
}
