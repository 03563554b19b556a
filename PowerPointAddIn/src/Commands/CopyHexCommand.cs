/*
 * Copies the clicked colour to the Windows clipboard as a hex string. The value comes from
 * ColourBaseCommand and is formatted by ColourUtils.HexString.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
	class CopyHexCommand : ColourBaseCommand
	{
		public override string DefaultCaption => Properties.Resources.CommandCaptionCopyHex;

		public override SvgImage Icon => SvgImages.Collection["ContextNumberSymbol"];

		public CopyHexCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			System.Windows.Forms.Clipboard.SetText(ColourUtils.HexString(GetRgbValueFromNode(context)));
		}
    }
}
