/*
 * Sets text autofit to shrink text by passing TextAutofit to the shared SetAutofit, which rewrites
 * the other autofit types found for the clicked node in the saved file.
 */
using System;
using DevExpress.Utils.Svg;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
	class SetAutofitShrinkTextCommand : SetAutofitBaseCommand
	{
		public override string DefaultCaption => Resources.CommandCaptionSetAutofitShrinkText;

		public override SvgImage Icon => SvgImages.Collection["ContextShrink_FontDecrease"];

		public SetAutofitShrinkTextCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			SetAutofit(context, AutofitTypes.TextAutofit);
		}
	}
}
