/*
 * Selects shapes that use the clicked colour in the clicked usage group, close to the single shape
 * the user has selected. Matching ids come from the analysed file and are kept to references that
 * map to the shapes collection of that shape's parent. They are then looked up in whichever
 * collection holds the selected shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using PowerPointAddIn.Properties;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;

namespace PowerPointAddIn.Commands
{
	class SelectSameColourCommand : CommandBase
	{
		public override string DefaultCaption => Resources.CommandCaptionSelectSameColour;

		public override SvgImage Icon => SvgImages.Collection["SelectSameColorObjects"];

		public override Visibility Visibility => Visibility.Inspector;

		public SelectSameColourCommand(Func<TreeListNode, bool> fn) : base(fn)
		{
		}

		public override void Execute(ICommandContext context)
		{
			TreeListNode invokedNode = context.InvokedNode;
			TreeListNode usagesNode = invokedNode.ParentNode;
			// Only a colour node directly under a usage group does anything; any other node leaves
			// the selection unchanged.
			if ((invokedNode.Tag as NodeTag).IsMedia(out Colour colour))
			{
				if (usagesNode.Tag is ColourUsages usages)
				{
					Shape ppShape = context.AddIn.Application.ActiveWindow.Selection.GetSingleShape();
					Shapes ppRootShapes = ppShape.Parent.Shapes;
					// HasFlag keeps references whose usages include all bits of the clicked
					// group's usage. Only shape references survive, and their ids go into a set
					// for quick lookup.
					var matchingShapeIds = context.PresentationFile.NonThemeColours.Where(c => c.Value == colour.Value)
					.SelectMany(c => c.References.Where(r => r.ColourUsages.HasFlag(usages)))
					.Where(r => context.Presentation.GetAdapter(r.Parent).PPShapes == ppRootShapes)
					.OfType<ShapeRef>().Select(s => (int)s.Id).ToHashSet();

					// Go through the shape ids that are likely
					bool selectedDrawingShape = false;
					dynamic ppShapes = FindShapesCollection(ppRootShapes, ppShape);
					if (ppShapes == null)
					{
						return;
					}
					List<int> toSelect = new List<int>();

					// PowerPoint collections are 1-based, so i runs from 1 to Count and is stored
					// as the index that Range takes.
					for (int i = 1, count = ppShapes.Count; i <= count; i++)
					{
						Shape ppShp = ppShapes[i];
						if (matchingShapeIds.Contains(ppShp.Id))
						{
							toSelect.Add(i);
							if (ppShp.GetIsDrawingShape())
							{
								selectedDrawingShape = true;
							}
						}
					}

					if (toSelect.Count > 0)
					{
						ShapeRange range = ppShapes.Range(toSelect.ToArray());
						range.Select(MsoTriState.msoTrue);

						if (selectedDrawingShape)
						{
							context.AddIn.AddInServices.OfficeRibbon.ActivateTabMso("TabDrawingToolsFormat");
						}
					}
				}
			}
		}

		/// <summary>
		/// Searches the top-level shapes and the items of each top-level group, one level deep. It
		/// returns the collection that contains the shape, or null if none does.
		/// </summary>
		object FindShapesCollection(Shapes ppRootShapes, Shape ppShapeToFind)
		{
			foreach (Shape ppShp in ppRootShapes)
			{
				if (ppShp == ppShapeToFind)
				{
					return ppRootShapes;
				}
				else if (MsoShapeType.msoGroup == ppShp.Type)
				{
					foreach (Shape ppGroupItem in ppShp.GroupItems)
					{
						if (ppGroupItem == ppShapeToFind)
						{
							return ppShp.GroupItems;
						}
					}
				}
			}

			return null;
		}
	}
}
