/*
 * Puts a path on the clipboard: the presentation's local path when the invoked node is the
 * presentation node, or the source path of the linked media object the node stands for. The
 * caption is left to subclasses, and the command is usable in free mode.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using System;

namespace PowerPointAddIn.Commands {
    internal abstract class CopyPathOrUrlCommand : LinkedObjectBaseCommand {
        public override bool IsAvailableInFreeMode => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextCopy"];

        public CopyPathOrUrlCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        public override void Execute(ICommandContext context) {
            var node = context.InvokedNode;
            if (context.IsPresentationNode(node)) {
                // The presentation's full name is mapped through CloudFileMapper, so a local path
                // is copied.
                Clipboard.SetText(context.CloudFileMapper.GetLocalPath(context.Presentation.FullName));
            }
            if (node.Tag is NodeTag nodeTag) {
                if (nodeTag.IsMedia(out LinkedMediaObject linkedMedia)) {
                    Clipboard.SetText(linkedMedia.SourcePath);
                }
            }
        }

    }
}
