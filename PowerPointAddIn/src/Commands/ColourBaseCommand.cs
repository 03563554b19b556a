/*
 * Base class for colour commands allowed in free mode; GetRgbValueFromNode gives subclasses the
 * RGB int behind the clicked tree node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
	abstract class ColourBaseCommand : CommandBase
	{
		public override bool IsAvailableInFreeMode => true;

		public ColourBaseCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		protected int GetRgbValueFromNode(ICommandContext context)
		{
			var invokedNode = context.InvokedNode;
			// A NodeTag holding Colour media supplies its own value; any other node is read as a
			// ColourNodeTag.
			if (invokedNode.Tag is NodeTag invokedTaggedNode
				&& invokedTaggedNode.IsMedia(out Colour colour))
			{
				return colour.Value;
			}
			else
			{
				return (invokedNode.Tag as ColourNodeTag).RgbValue;
			}
		}
	}
}
