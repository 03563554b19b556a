/*
 * Renames the slide layout behind the clicked node. It finds the matching interop CustomLayout and
 * hands it to the base rename flow, using the hosting window as the dialog owner.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Rename slide layout.
    /// </summary>
    internal class RenameLayoutCommand : RenameBaseCommand
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRenameLayout;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextSingleColumnEdit"];

        public RenameLayoutCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            // Both casts are unchecked, so the tag must be a NodeTag whose object ref is a
            // SlideLayout whose SlideMaster is a SlideMaster. Otherwise an exception is thrown
            // before any dialog opens.
            var slideLayout = (SlideLayout)((NodeTag)context.InvokedNode.Tag).ObjectRef;
            var slideMaster = (SlideMaster)slideLayout.SlideMaster;
            var pres = context.Presentation;
            {
                // The interop layout is looked up as Designs[master
                // number].SlideMaster.CustomLayouts[layout number], the same 1-based path the
                // animation removal uses.
                RenameLayout(context.OwnerWindow, pres, pres.Designs[slideMaster.MasterNumber].SlideMaster.CustomLayouts[slideLayout.SlideLayoutNumber], context.Window);
            }
        }
    }
}
