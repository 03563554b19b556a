/*
 * Empties the presentation's extra colour list, which the replace dialog reads as recent colours,
 * and saves at once, so the command needs a writeable presentation.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
	class ClearRecentColoursCommand : CommandBase
	{
		public override string DefaultCaption => Resources.CommandCaptionClearRecentColours;

		public override bool NeedsWriteablePresentation => true;

		public override SvgImage Icon => SvgImages.Collection["ContextCancel"];

		public ClearRecentColoursCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			var p = context.Presentation;
			p.ExtraColors.Clear();
			// The presentation is marked as changed before Save so that the cleared list is
			// written out immediately.
			p.Saved = MsoTriState.msoFalse;
			p.Save();
		}
	}
}
