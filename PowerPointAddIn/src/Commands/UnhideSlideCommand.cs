/*
 * Makes a hidden slide appear in slide shows again, using the slide reference on the clicked node,
 * and saves the presentation straight away.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
	class UnhideSlideCommand : CommandBase
	{
		public override string DefaultCaption => Resources.CommandCaptionUnhideSlide;

		public override SvgImage Icon => SvgImages.Collection["ContextView"];

		public override bool NeedsCleanPresentation => true;

		public override bool NeedsWriteablePresentation => true;

		public UnhideSlideCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			// Nodes that are not slide references are ignored.
			if (context.InvokedNode.Tag is NodeTag invokedTaggedNode
				&& invokedTaggedNode.IsRef(out SlideRef slideRef))
			{
				Presentation presentation = context.Presentation;
				var slide = presentation.Slides[slideRef.SlideIndex];

				// Clearing the transition's Hidden flag unhides the slide, and Save then writes
				// the change out at once.
				slide.SlideShowTransition.Hidden = MsoTriState.msoFalse;
				presentation.Save();
			}
		}
	}
}
