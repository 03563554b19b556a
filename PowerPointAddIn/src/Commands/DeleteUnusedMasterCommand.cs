/*
 * Deletes the single slide master whose tree node was invoked, and then saves the presentation.
 * The master comes from the invoked node's own tag, not from its parent.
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
    internal class DeleteUnusedMasterCommand :
        CommandBase
    {
        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionDeleteUnusedMaster; }
        }

        public override SvgImage Icon
        {
            get { return SvgImages.Collection["ContextCancel"]; }
        }

        public override bool NeedsCleanPresentation
        {
            get { return true; }
        }

        public override bool NeedsWriteablePresentation
        {
            get { return true; }
        }

        public DeleteUnusedMasterCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            var master = (context.InvokedNode.Tag as NodeTag)?.ObjectRef as SlideMaster;
            // The master's MasterNumber is used as the index into Presentation.Designs. The Design
            // at that position is deleted, which removes that master along with it.
            context.Presentation.Designs[master.MasterNumber].Delete();
            context.Presentation.Save();
        }
    }
}
