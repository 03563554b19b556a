/*
 * Opens the folder holding an item and selects the item in the shell. The item is the presentation
 * itself when its node was invoked, otherwise the source of the linked media object behind the
 * node. Available in free mode.
 */
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using System;

#nullable enable
namespace PowerPointAddIn.Commands {
    internal class OpenFileLocationCommand : LinkedObjectBaseCommand {
        public override string DefaultCaption => Properties.Resources.CommandCaptionOpenFileLocation;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextOpenFolderHorizontal"];
        public override bool IsAvailableInFreeMode => true;

        public OpenFileLocationCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        public override void Execute(ICommandContext context) {
            var node = context.InvokedNode;
            if (context.IsPresentationNode(node)) {
                Shell.OpenFolderAndSelectItem(context.CloudFileMapper.GetLocalPath(context.Presentation.FullName));
                // Returning here keeps the presentation node from also being checked as linked
                // media.
                return;
            }
            var linkedMedia = CheckSource(context, node, false);
            // Sources that are not files are ignored, because there is no folder to show.
            if (linkedMedia != null && linkedMedia.SourceIsFile) {
                Shell.OpenFolderAndSelectItem(linkedMedia.SourcePath);
            }
        }
    }
}
