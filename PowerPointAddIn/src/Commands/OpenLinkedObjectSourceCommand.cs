/*
 * Starts a process whose file name is the source path of the linked media object behind the
 * invoked node.
 */
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using System;
using System.Diagnostics;

namespace PowerPointAddIn.Commands {
    internal class OpenLinkedObjectSourceCommand : LinkedObjectBaseCommand {
        public override string DefaultCaption => Properties.Resources.CommandCaptionOpenSource;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextNavigateExternalInline"];

        public OpenLinkedObjectSourceCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        public override void Execute(ICommandContext context) {
            var node = context.InvokedNode;
            var linkedMedia = CheckSource(context, node, false);
            if (linkedMedia != null) {
                // A null result from CheckSource means no process is started. Disposing the
                // Process object only releases this handle; the started program keeps running.
                using (var process = new Process()) {
                    process.StartInfo.FileName = linkedMedia.SourcePath;
                    process.Start();
                }
            }
        }
    }
}
