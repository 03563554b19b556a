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
				context.SaveDoActionAndReopen((localPath) =>
				{
					// The target type is masked out of the current types, so only shapes not
					// already set to it are converted.
					PresentationFile.ChangeAutofit(localPath, new Valmeria.SharedAddIn.FileOpener(), context.GetAutofitTypes(context.InvokedNode) & ~toType, toType);
				});
			}
		}
	}
}
