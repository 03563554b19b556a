/*
 * Clears the speaker notes text on every slide that the base class's GetNotesPlaceholders yields,
 * then saves the presentation.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;
using System;


namespace PowerPointAddIn.Commands
{
  internal class DeleteSpeakerNotesCommand : SpeakerNotesBaseCommand
  {
    public override string DefaultCaption
    {
      get { return Properties.Resources.CommandCaptionDeleteSpeakerNotes; }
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


    public DeleteSpeakerNotesCommand(Func<TreeListNode, bool> fn) : base(fn)
    {
    }


    public override void Execute(ICommandContext context)
    {
      // Execute never looks at the invoked node, so notes are cleared across the whole
      // presentation whichever node started the command.
      DeleteAll(context.Presentation);
      context.Presentation.Save();
    }

    internal static void DeleteAll(Presentation pres)
    {
      foreach (var nph in GetNotesPlaceholders(pres))
      {
        // Only the text is deleted, so the body placeholder itself stays on the notes page.
        nph.BodyPlaceholder.TextFrame.DeleteText();
      }
    }
  }
}
