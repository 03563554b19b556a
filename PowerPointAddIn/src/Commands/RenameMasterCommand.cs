/*
 * Renames the master design behind the clicked node, which may carry either a NodeTag or a
 * colour-container tag. It passes the matching interop Design to the base rename flow.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Rename master.
    /// </summary>
    internal class RenameMasterCommand : RenameBaseCommand
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRenameMaster;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextSingleColumnEdit"];

        public RenameMasterCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            ObjectRef objectRef = null;
            // A NodeTag supplies its object ref and a colour-container tag supplies its container
            // ref. Any other tag leaves objectRef null.
            if (context.InvokedNode.Tag is NodeTag nodeTag)
            {
                objectRef = nodeTag.ObjectRef;
            }
            else if (context.InvokedNode.Tag is ColourContainerNodeTag containerNodeTag)
            {
                objectRef = containerNodeTag.ContainerRef;
            }
            // The cast is unchecked, so a ref that is not a SlideMaster throws. A null ref casts
            // to null and then fails when MasterNumber is read.
            var slideMaster = (SlideMaster)objectRef;
            var pres = context.Presentation;
            // The master number indexes the interop Designs collection directly, and the base
            // method compares the new name with every design's name.
            RenameDesign(context.OwnerWindow, pres, pres.Designs[slideMaster.MasterNumber], context.Window);
        }
    }
}
