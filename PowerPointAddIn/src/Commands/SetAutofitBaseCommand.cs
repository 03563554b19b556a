using System;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
	abstract class SetAutofitBaseCommand : CommandBase
	{
		public override bool NeedsCleanPresentation => true;
		public override bool NeedsWriteablePresentation => true;

		public SetAutofitBaseCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn) : base(fn)
		{
		}

		/// <summary>
		/// Autofit is changed on disk after a save, so the user must confirm the reopen first.
		/// </summary>
		protected void SetAutofit(ICommandContext context, AutofitTypes toType)
		{
			if (context.ConfirmReopen())
			{
				// The target type is masked out of the current types, so only shapes not already
				// set to it are converted. Read before the save, whose re-analysis drops the node.
				var fromTypes = context.GetAutofitTypes(context.InvokedNode) & ~toType;
				context.SaveDoActionAndReopen((localPath) =>
				{
					PresentationFile.ChangeAutofit(localPath, new Valmeria.SharedAddIn.FileOpener(), fromTypes, toType);
				});
			}
		}
	}
}
