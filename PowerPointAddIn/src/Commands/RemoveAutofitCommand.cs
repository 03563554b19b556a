using System;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Turn AutoFit off.
    /// </summary>
    internal class RemoveAutofitCommand : SetAutofitBaseCommand
    {
        public override string DefaultCaption => Properties.Resources.CommandCaptionRemoveAutofit;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextDoNotAutofit"];

        public RemoveAutofitCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }
        public override void Execute(ICommandContext context)
        {
            // The shared base routine does the work; this command only fixes the target value to
            // DoNotAutofit.
            SetAutofit(context, AutofitTypes.DoNotAutofit);
        }
    }
}
