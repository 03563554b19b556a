/*
 * Breaks the link on every shape that refers to a linked source listed under the invoked tree
 * node, then saves the presentation. Each child node goes through the base class's CheckSource,
 * and children it rejects with null are skipped. Each reference is wrapped by Adapter.GetAdapter,
 * and only references that become a ShapeLike have their link broken.
 */
using DevExpress.Utils.Svg;
using PowerPointAddIn.Commands;
using PowerPointAddIn.PPAdapters;
using PowerPointAddIn.Properties;
using System;

namespace PowerPointAddIn.Commands
{
    class BreakAllChartLinksCommand : LinkedObjectBaseCommand
    {
        public override string DefaultCaption => Resources.CommandCaptionBreakAllLinks;

        public override bool NeedsCleanPresentation => true;
        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextRemoveLink"];

        public BreakAllChartLinksCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in context.InvokedNode.Nodes)
            {
                var linkedObject = CheckSource(context, node, true);
                if (null == linkedObject) continue;

                foreach (var reference in linkedObject.References)
                {
                    if (Adapter.GetAdapter(context.Presentation, reference) is ShapeLike slike)
                    {
                        slike.BreakLink();
                    }
                }
            }

            // Saving once after every link is broken commits all changes together; the command
            // declares that it needs a writeable presentation.
            context.Presentation.Save();
        }
    }
}
