/*
 * Starts an image audit by handing straight to the command context. The command keeps no state and
 * supplies only its caption, its icon and that call.
 */
using System;
using DevExpress.Utils.Svg;

namespace PowerPointAddIn.Commands
{
	class RunImageAuditCommand : CommandBase
	{
		public override string DefaultCaption => Properties.Resources.CommandCaptionRunImageAudit;

		public override SvgImage Icon => SvgImages.Collection["ContextPhoto2"];

		public RunImageAuditCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			context.RunImageAudit();
		}
	}
}
