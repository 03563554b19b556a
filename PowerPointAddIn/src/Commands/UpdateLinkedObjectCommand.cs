/*
 * Refreshes every reference of the linked media object behind the invoked node from its source,
 * then saves the presentation once.
 */
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using System;

namespace PowerPointAddIn.Commands {
    internal class UpdateLinkedObjectCommand : LinkedObjectBaseCommand {
        public override string DefaultCaption => Properties.Resources.CommandCaptionUpdateNow;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRefresh"];

        public UpdateLinkedObjectCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        public override void Execute(ICommandContext context) {
            var node = context.InvokedNode;
            // A null result from CheckSource means no update and no save.
            var linkedMedia = CheckSource(context, node, false);
            if (linkedMedia != null) {
                foreach (var mediaRef in linkedMedia.References) {
                    var adapter = Adapter.GetAdapter(context.Presentation, mediaRef);
                    // References without a ShapeLike adapter are not updated.
                    if (adapter is ShapeLike shapeLike) {
                        shapeLike.UpdateLink();
                    }
                }
                context.Presentation.Save();
            }
        }
    }
}
