/*
 * Removes every comment from every slide of the open presentation and then saves it. The static
 * DeleteAll can also be called without a command instance, and it does not save.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Collections.Generic;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;


namespace PowerPointAddIn.Commands
{
  internal class DeleteCommentsCommand : CommandBase
  {
    public override string DefaultCaption
    {
      get { return Properties.Resources.CommandCaptionDeleteComments; }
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


    public DeleteCommentsCommand(Func<TreeListNode, bool> fn) : base(fn)
    {
    }


    public override void Execute(ICommandContext context)
    {
      DeleteAll(context.Presentation);
      // Execute saves right after the deletion so the removed comments are written to the file.
      context.Presentation.Save();
    }

    internal static void DeleteAll(Presentation pres)
    {
      foreach (Slide ppSlide in pres.Slides)
      {
        // Comments are first copied into a list, sized to the current count, so that the deletes
        // below do not change the Comments collection while it is being enumerated.
        var ppComments = new List<Comment>(ppSlide.Comments.Count);
        foreach (Comment ppComment in ppSlide.Comments)
        {
          ppComments.Add(ppComment);
        }

        foreach (Comment ppComment in ppComments)
        {
          ppComment.Delete();
        }
      }
    }
  }
}
