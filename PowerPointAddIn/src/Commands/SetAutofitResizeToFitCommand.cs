/*
 * Sets text autofit to resize-shape-to-fit by passing AutoSize to the shared SetAutofit. That
 * method converts the other autofit types found for the clicked node in the saved file, then
 * reopens it.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
	class SetAutofitResizeToFitCommand : SetAutofitBaseCommand
	{
		public override string DefaultCaption => Resources.CommandCaptionSetAutofitResizeToFit;

		public override SvgImage Icon => SvgImages.Collection["ContextResize_TransitionPop"];

		public SetAutofitResizeToFitCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			SetAutofit(context, AutofitTypes.AutoSize);
		}
	}
}
