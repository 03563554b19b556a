/*
 * Asks the user for a target file and then writes each slide's speaker notes into a two-column
 * HTML table. The columns are the slide number and the notes text. The notes come from
 * GetNotesPlaceholders in the base class. After saving, the file is selected in a shell folder
 * window.
 */
using System;
using System.Globalization;
using DevExpress.Utils.Svg;
using Microsoft.WindowsAPICodePack.Dialogs;
using ZetaLongPaths;
using Valmeria.SharedAddIn;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    internal class ExportSpeakerNotesCommand :
        SpeakerNotesBaseCommand
    {
        public override string DefaultCaption
        {
            get { return Resources.CommandCaptionExportSpeakerNotes; }
        }

        public override SvgImage Icon
        {
            get { return SvgImages.Collection["ContextPageArrowRight"]; }
        }

        public ExportSpeakerNotesCommand(Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            using (var fileDialog = new CommonSaveFileDialog())
            {
                var pres = context.Presentation;
                fileDialog.DefaultExtension = "html";
                // The dialog opens in the folder of the presentation's local path. CloudFileMapper
                // maps the presentation's FullName to that local path first.
                fileDialog.InitialDirectory = ZlpPathHelper.GetDirectoryPathNameFromFilePath(context.CloudFileMapper.GetLocalPath(pres.FullName));
                fileDialog.Title = Resources.DialogTitleExportSpeakerNotes;
                // The suggested file name fills the resource template with the presentation's
                // name, without its extension.
                fileDialog.DefaultFileName = string.Format(CultureInfo.CurrentCulture,
                    Resources.FileNameTemplateExportSpeakerNotes,
                    System.IO.Path.GetFileNameWithoutExtension(pres.Name));
                // Any existing filters are cleared so the list holds only two entries: HTML first,
                // then all files.
                fileDialog.Filters.Clear();
                fileDialog.Filters.Add(new CommonFileDialogFilter(Resources.FilterDescriptionHtml, "*.html"));
                fileDialog.Filters.Add(new CommonFileDialogFilter(Resources.FilterDescriptionAllFiles, "*.*"));

                // All work below runs only when the dialog returns OK. If the dialog is cancelled,
                // nothing is written.
                if (CommonFileDialogResult.Ok == fileDialog.ShowDialog(context.Window.Handle))
                {
                    var exporter = new HtmlTableExporter(
                        new []
                        {
                            Resources.ExporterSlideNumber,
                            Resources.ExporterSpeakerNotes
                        });
                    exporter.SetExcelColumnWidth(1, 30000);
                    foreach (var notesPlaceholder in GetNotesPlaceholders(pres))
                    {
                        var notes = notesPlaceholder.BodyPlaceholder.TextFrame.TextRange.Text;
                        exporter.AddRow(new[]
                        {
                            (notesPlaceholder.SlideIndex + context.SlideNumberOffset).ToString(CultureInfo.CurrentCulture),
                            notes
                        });
                    }


                    // FileMode.Create overwrites a file that already exists at the chosen path.
                    using (var stream = LongPathFile.Open(fileDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        exporter.Save(stream);
                    }

                    Shell.OpenFolderAndSelectItem(fileDialog.FileName);
                }
            }
        }
    }
}
