using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Puts the text of the invoked node and of everything below it on the clipboard, one node a
    /// line, indented by a tab a level.
    /// </summary>
    internal class CopyNodeToClipboardCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionCopyToClipboard;

        public override SvgImage Icon => SvgImages.Collection["ContextCopy"];

        public CopyNodeToClipboardCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var text = new StringBuilder();
            AppendNode(text, context.InvokedNode, 0);
            Clipboard.SetText(text.ToString());
        }

        private static void AppendNode(StringBuilder text, TreeListNode node, int level)
        {
            // The name is the first column; its markup is dropped and "<<" stands for "<".
            var label = node.GetValue(node.TreeList.Columns[0]) as string ?? string.Empty;
            label = Regex.Replace(label, "<<|<[^<>]*>", m => m.Value == "<<" ? "<" : string.Empty);
            text.Append('\t', level).AppendLine(Regex.Replace(label, @"\s+", " ").Trim());
            foreach (TreeListNode child in node.Nodes)
            {
                AppendNode(text, child, level + 1);
            }
        }
    }
}
