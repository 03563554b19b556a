/*
 * Copies the clicked colour to the Windows clipboard as an RGB string. The value comes from
 * ColourBaseCommand and is formatted by ColourUtils.RgbString.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
	class CopyRgbCommand : ColourBaseCommand
	{
		public override string DefaultCaption => Properties.Resources.CommandCaptionCopyRgb;

		public override SvgImage Icon => SvgImages.Collection["ContextCopy"];

		public CopyRgbCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			System.Windows.Forms.Clipboard.SetText(ColourUtils.RgbString(GetRgbValueFromNode(context)));
		}
    }
}
