/*
 * Puts a theme's colours on the clipboard as tab-separated text: a title line, a header row, then
 * one row for each child colour node giving its name, RGB and hex.
 */
using System;
using System.Text;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn.Commands
{
	class CopyThemeColoursCommand : CommandBase
	{
		public override string DefaultCaption => Properties.Resources.CommandCaptionCopyThemeColours;

		public override SvgImage Icon => SvgImages.Collection["ContextCopy"];

		public CopyThemeColoursCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			var invokedNode = context.InvokedNode;

			StringBuilder text = new StringBuilder();
			// The title is the container name on the parent node; if that tag is not a
			// ColourContainerNodeTag, an empty line is written instead.
			text.AppendLine((invokedNode.ParentNode.Tag as ColourContainerNodeTag)?.Name);
			text.AppendLine("Color\tRGB\tHex");

			foreach (TreeListNode colorNode in invokedNode.Nodes)
			{
				var tag = colorNode.Tag as ColourNodeTag;

				text.AppendLine(tag.Name + "\t" + ColourUtils.RgbString(tag.RgbValue) + "\t" + ColourUtils.HexString(tag.RgbValue));
			}

			System.Windows.Forms.Clipboard.SetText(text.ToString());
		}
	}
}
