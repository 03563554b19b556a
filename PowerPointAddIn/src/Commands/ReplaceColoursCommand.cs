/*
 * Lets the user replace colours in one colour container through a dialog, then saves, rewrites the
 * file and reopens it. The clicked node may be a colour, a reference, a usage group or the usages
 * node, and each case is walked up to the usages node, whose parent holds the container tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
	class ReplaceColoursCommand : CommandBase
	{
		public override string DefaultCaption => Resources.CommandCaptionReplaceColours;

		public override bool NeedsCleanPresentation => true;

		public override bool NeedsWriteablePresentation => true;

		public override Visibility Visibility => Visibility.Index;

		public override SvgImage Icon => SvgImages.Collection["ContextReplaceColors_BucketColor"];

		public ReplaceColoursCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			TreeListNode invokedColourNode = null;

			TreeListNode usagesNode;
			if (context.InvokedNode.Tag is NodeTag invokedTaggedNode)
			{
				if (invokedTaggedNode.IsMedia<Colour>())
				{
					invokedColourNode = context.InvokedNode;
				}
				else if (invokedTaggedNode.IsRef())
				{
					invokedColourNode = context.InvokedNode.ParentNode;
				}

				// Colour nodes sit under a usage group, which sits under the usages node, so the
				// usages node is two steps up.
				usagesNode = invokedColourNode.ParentNode.ParentNode;
			}
			else
			{
				switch (context.InvokedNode.Tag)
				{
					case ColourUsages usage:
						usagesNode = context.InvokedNode.ParentNode;
						break;
					default:
						usagesNode = context.InvokedNode;
						break;
				}
			}

			ColourContainerNodeTag colourContainerTag = usagesNode.ParentNode.Tag as ColourContainerNodeTag;
			ThemeColours themeColours = colourContainerTag.ThemeColours;
			// Theme usage is left out. Each colour is paired with a flag that is true only for the
			// clicked colour. The query is lazy and runs when the dialog enumerates it.
			var usageColours = usagesNode.Nodes
				.Where(node => (ColourUsages)node.Tag != ColourUsages.Theme)
				.Select(usageNode => ((ColourUsages)usageNode.Tag, usageNode.Nodes.Select(colourNode => ((Colour)((NodeTag)colourNode.Tag).MediaObject, colourNode == invokedColourNode))));

			List<int> recentColours = new List<int>();
			foreach (int colour in context.Presentation.ExtraColors)
			{
				// PowerPoint stores these ints with red in the low byte, so each one is converted
				// to RGB for the dialog.
				recentColours.Add(ColourUtils.BgrToRgb(colour));
			}

			using (ReplaceColoursForm dlg = new ReplaceColoursForm(usageColours, themeColours, recentColours, context.RecentlyPickedColours, context.AddIn))
			{
				if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(context.Window))
				{
					// Nothing is changed unless the dialog returns OK and the user agrees to the
					// save and reopen.
					if (context.ConfirmReopen())
					{
						context.SaveDoActionAndReopen((localPath) =>
						{
							PresentationFile.ReplaceColours(localPath, new FileOpener(), colourContainerTag.ContainerRef, dlg.Replacements);
						});
					}
				}
			}
		}
	}
}
