using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using PowerPointAddIn.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;


namespace PowerPointAddIn.Commands
{
  internal class DeleteEmptyPlaceholdersCommand : CommandBase
  {
    public override string DefaultCaption
    {
      get { return Resources.CommandCaptionDeleteEmptyPlaceholders; }
    }

    public override bool NeedsCleanPresentation
    {
      get { return true; }
    }

    public override bool NeedsWriteablePresentation
    {
      get { return true; }
    }

    public override SvgImage Icon
    {
      get { return SvgImages.Collection["ContextCancel"]; }
    }


    public DeleteEmptyPlaceholdersCommand(Func<TreeListNode, bool> fn) : base(fn)
    {
    }


    /// <summary>
    /// Deletes either the empty notes placeholders or the empty slide placeholders, depending on
    /// which kind of node was invoked.
    /// </summary>
    public override void Execute(ICommandContext context)
    {
      bool isEmptyNotesPlaceholderNode = context.IsEmptyNotesPlaceholderNode(context.InvokedNode);

      // Note that we need to clean repeatedly until there are no empty placeholders.
      // e.g. There might be a picture overlaying a picture placeholder. We cannot delete the picture placeholder with PowerPoint.
      // After cleaning and reparsing, the picture placeholder will no longer be overlayed, and we can delete it.
      const int maxIterations = 2;
      // After each save, the presentation file is reparsed, so the list can shrink between passes.
      // Placeholders that still cannot be deleted after the last pass are left as they are.
      for (int iteration = 0; iteration < maxIterations; iteration++)
      {
        if (GetEmptyPlaceholders(context, isEmptyNotesPlaceholderNode) is IEnumerable<ShapeRef> emptyPlaceholders && emptyPlaceholders.Any())
        {
          foreach (ShapeRef shapeRef in emptyPlaceholders)
          {
            // A shape is looked up again by its name and id. If it can no longer be found, nothing
            // is deleted for that entry.
            if (PPAdapters.Adapter.GetAdapter(context.Presentation, shapeRef) is PPAdapters.Shape shape)
            {
              shape.Parent.GetPPShape(shapeRef.Name, shapeRef.Id)?.Delete();
            }
          }

          // The save only happens in a pass that found placeholders to delete, so a pass with
          // nothing to do leaves the file unsaved.
          context.Presentation.Save();
        }
      }
    }

    private IEnumerable<ShapeRef> GetEmptyPlaceholders(ICommandContext context, bool isEmptyNotesPlaceholderNode)
    {
      return isEmptyNotesPlaceholderNode ? context.PresentationFile.EmptyNotesPlaceholders : context.PresentationFile.EmptyPlaceholders;
    }
  }
}
