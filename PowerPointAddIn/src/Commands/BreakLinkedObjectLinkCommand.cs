/*
 * Breaks the link on every placement of the linked media object behind the invoked tree node, then
 * saves the presentation.
 */
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using System;

namespace PowerPointAddIn.Commands {
    internal class BreakLinkedObjectLinkCommand : LinkedObjectBaseCommand {
        public override string DefaultCaption => Properties.Resources.CommandCaptionBreakLink;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextRemoveLink"];

        public BreakLinkedObjectLinkCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        public override void Execute(ICommandContext context) {
            var node = context.InvokedNode;
            // CheckSource returns the linked object behind the node, or null. On null nothing is
            // changed and no save happens.
            var linkedMedia = CheckSource(context, node, true);
            if (linkedMedia != null) {
                foreach (var mediaRef in linkedMedia.References) {
                    var adapter = Adapter.GetAdapter(context.Presentation, mediaRef);
                    // References whose adapter is not a ShapeLike are skipped. The save after the
                    // loop runs once for all of them.
                    if (adapter is ShapeLike shapeLike) {
                        shapeLike.BreakLink();
                    }
                }
                context.Presentation.Save();
            }
        }
    }
}
