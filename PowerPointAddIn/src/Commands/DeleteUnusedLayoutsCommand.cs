/*
 * Deletes unused layouts below the slide master that owns the invoked layout-level node, and then
 * saves. The work is done by DeleteUnusedLayouts from the base class.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    internal class DeleteUnusedLayoutsCommand :
        DeleteUnusedLayoutsBaseCommand
    {

        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionDeleteUnusedLayouts; }
        }

        public override SvgImage Icon
        {
            get { return SvgImages.Collection["ContextCancel"]; }
        }

        public DeleteUnusedLayoutsCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            // The master is read from the parent of the invoked node. If that tag is not a
            // NodeTag, or its ObjectRef is not a SlideMaster, null is passed on.
            var master = (context.InvokedNode.ParentNode.Tag as NodeTag)?.ObjectRef as SlideMaster;
            DeleteUnusedLayouts(context.Presentation, master);

            context.Presentation.Save();
        }
    }
}
