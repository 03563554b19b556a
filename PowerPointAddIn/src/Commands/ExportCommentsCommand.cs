/*
 * Exports every comment and reply in the presentation to an HTML table file chosen through a save
 * dialog, then reveals that file in its folder. Execute sets up the dialog and only walks the
 * slides if the user confirms with Ok. Slides are walked in order, with one row for each comment
 * followed by one row for each of its replies. GetSlideTitle supplies the title column and falls
 * back to an empty string when the slide has no readable title.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.WindowsAPICodePack.Dialogs;
using Valmeria.SharedAddIn;
using PowerPointAddIn.Properties;
using ZetaLongPaths;


namespace PowerPointAddIn.Commands
{
  internal class ExportCommentsCommand : CommandBase
  {
    public override string DefaultCaption
    {
      get { return Properties.Resources.CommandCaptionExportComments; }
    }

    public override SvgImage Icon
    {
      get { return SvgImages.Collection["ContextPageArrowRight"]; }
    }


    public ExportCommentsCommand(Func<TreeListNode, bool> fn)
      : base(fn)
    {
    }


    public override void Execute(ICommandContext context)
    {
      using (var dlg = new CommonSaveFileDialog())
      {
        Presentation pres = context.Presentation;
        dlg.DefaultExtension = "html";
        // The dialog opens in the folder of the presentation's local path, as the cloud file
        // mapper maps it from FullName.
        dlg.InitialDirectory = ZlpPathHelper.GetDirectoryPathNameFromFilePath(context.CloudFileMapper.GetLocalPath(pres.FullName));
        dlg.Title = Resources.DialogTitleExportComments;
        // The default name fills the resource template with the presentation name minus its
        // extension.
        dlg.DefaultFileName = string.Format(CultureInfo.CurrentCulture, Resources.FileNameTemplateExportComments, Path.GetFileNameWithoutExtension(pres.Name));
        dlg.Filters.Clear();
        dlg.Filters.Add(new CommonFileDialogFilter(Resources.FilterDescriptionHtml, "*.html"));
        dlg.Filters.Add(new CommonFileDialogFilter(Resources.FilterDescriptionAllFiles, "*.*"));

        if (CommonFileDialogResult.Ok == dlg.ShowDialog(context.Window.Handle))
        {
          var tconverter = new CommentTimeConverter();
          var table = new HtmlTableExporter(new[]
          {
            Resources.ExporterSlideNumber,
            Resources.ExporterSlideTitle,
            Resources.ExporterCommentID,
            Resources.ExporterType,
            Resources.ExporterAuthor,
            Resources.ExporterTimeStamp,
            Resources.ExporterComment
          });

          foreach (Slide slide in pres.Slides)
          {
            // The displayed number adds SlideNumberOffset to the 1-based SlideIndex; for example,
            // index 3 with offset 0 gives "3".
            string slideNumber = (slide.SlideIndex + context.SlideNumberOffset).ToString(CultureInfo.CurrentCulture);
            string slideTitle = GetSlideTitle(slide);

            int count = 1;
            foreach (Comment comment in slide.Comments)
            {
              // IDs count the top-level comments on each slide, so the second comment on slide 3
              // becomes "#3.2". Its replies reuse that same ID and do not get their own.
              string commentId = string.Format(CultureInfo.CurrentCulture, "#{0}.{1}", slideNumber, count);
              table.AddRow(new[] { slideNumber, slideTitle, commentId, Resources.ExportCommentTypeComment, comment.Author, tconverter.GetDateTime(comment).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture), comment.Text });

              foreach (Comment reply in comment.Replies)
              {
                table.AddRow(new[] { slideNumber, slideTitle, commentId, Resources.ExportCommentTypeReply, reply.Author, tconverter.GetDateTime(reply).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture), reply.Text });
              }

              count++;
            }
          }

          // FileMode.Create overwrites an existing file of the same name.
          using (FileStream destinationStream = LongPathFile.Open(dlg.FileName, FileMode.Create, FileAccess.Write))
          {
            table.Save(destinationStream);
          }

          Shell.OpenFolderAndSelectItem(dlg.FileName);
        }
      }
    }


    private static string GetSlideTitle(Slide ppSlide)
    {
      string title = string.Empty;

      // Any COMException while reading the shapes or the text is swallowed and leaves the title
      // empty.
      try
      {
        Shapes ppShapes = ppSlide.Shapes;
        if (MsoTriState.msoTrue == ppShapes.HasTitle)
        {
          Shape ppTitleShape = ppShapes.Title;
          if (MsoTriState.msoTrue == ppTitleShape.HasTextFrame)
          {
            TextFrame ppTextFrame = ppTitleShape.TextFrame;
            if (MsoTriState.msoTrue == ppTextFrame.HasText)
            {
              // Vertical-tab characters in the title text are turned into carriage returns.
              title = ppTextFrame.TextRange.Text.Replace('\u000B', '\r');
            }
          }
        }
      }
      catch (COMException)
      {
      }

      return title;
    }
  }
}
