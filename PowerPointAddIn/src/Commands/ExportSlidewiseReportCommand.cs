/*
 * Writes an HTML size report for the presentation file to a path picked in a save dialog and
 * reveals the written file. After Ok, one row is added for each media object in each category of
 * the parsed PresentationFile, in the listed category order. Summary rows follow for parts that
 * are measured only by size. The command is marked as available in free mode.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.WindowsAPICodePack.Dialogs;
using Valmeria.SharedAddIn;
using Valmeria.SharedCore;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using PowerPointAddIn.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using ZetaLongPaths;


namespace PowerPointAddIn.Commands
{
  internal class ExportSlidewiseReportCommand : CommandBase
  {
    public override string DefaultCaption
    {
      get { return Resources.CommandCaptionExportSlidewiseReport; }
    }

    public override bool IsAvailableInFreeMode
    {
      get { return true; }
    }

    public override SvgImage Icon
    {
      get { return SvgImages.Collection["ContextPageArrowRight"]; }
    }


    public ExportSlidewiseReportCommand(Func<TreeListNode, bool> fn)
      : base(fn)
    {
    }


    public override void Execute(ICommandContext context)
    {
      using (var dlg = new CommonSaveFileDialog())
      {
        Presentation pres = context.Presentation;
        PresentationFile presFile = context.PresentationFile;
        dlg.DefaultExtension = "html";
        // As with the comment export, the dialog starts in the folder of the presentation's mapped
        // local path and offers HTML and all-files filters.
        dlg.InitialDirectory = ZlpPathHelper.GetDirectoryPathNameFromFilePath(context.CloudFileMapper.GetLocalPath(pres.FullName));
        dlg.Title = Resources.DialogTitleExportComments;
        dlg.DefaultFileName = string.Format(CultureInfo.CurrentCulture, Resources.FileNameTemplateExportSlidewiseReport, Path.GetFileNameWithoutExtension(pres.Name));
        dlg.Filters.Clear();
        dlg.Filters.Add(new CommonFileDialogFilter(Resources.FilterDescriptionHtml, "*.html"));
        dlg.Filters.Add(new CommonFileDialogFilter(Resources.FilterDescriptionAllFiles, "*.*"));

        if (CommonFileDialogResult.Ok == dlg.ShowDialog(context.Window.Handle))
        {
          HtmlTableExporter exporter = new HtmlTableExporter(new[]
          {
            Resources.ExporterCategory,
            Resources.ExporterType,
            Resources.ExporterNameOrUrl,
            Resources.ExporterShapes,
            Resources.ExporterSizeBytes
          });

          // Adds a row with only a name and a size, and skips sizes of zero or less; for example,
          // a presentation whose ThumbnailSize is 0 gets no thumbnail row.
          void AddSimpleSizeRow(string name, long size)
          {
            if (size > 0)
            {
              exporter.AddRow(new[] { name, string.Empty, string.Empty, string.Empty, size.ToString(CultureInfo.CurrentCulture) });
            }
          }

          // Casting the first collection to IEnumerable<MediaObject> gives the tuple array one
          // element type that every category's collection converts to.
          var mediaCategories = new[]
          {
            (Resources.SingularCategoryNameFont, (IEnumerable<MediaObject>)presFile.Fonts),
            (Resources.SingularCategoryNameImage, presFile.Images),
            (Resources.SingularCategoryNameEmbeddedChartData, presFile.EmbeddedCharts),
            (Resources.SingularCategoryNameEmbeddedObject, presFile.EmbeddedObjects),
            (Resources.SingularCategoryNameAudio, presFile.AudioClips),
            (Resources.SingularCategoryNameVideo, presFile.Videos),
            (Resources.SingularCategoryNameInk, presFile.InkMarks),
            (Resources.SingularCategoryNameThreeDModel, presFile.ThreeDModels),
            (Resources.SingularCategoryNameExternalLink, presFile.ExternalLinks),
            (Resources.SingularCategoryNameInternalLink, presFile.InternalLinks),
            (Resources.SingularCategoryNameLinkedImage, presFile.LinkedImages),
            (Resources.SingularCategoryNameLinkedChartData, presFile.LinkedCharts),
            (Resources.SingularCategoryNameLinkedObject, presFile.LinkedObjects),
            (Resources.SingularCategoryNameLinkedAudio, presFile.LinkedAudioClips),
            (Resources.SingularCategoryNameLinkedVideo, presFile.LinkedVideos)
          };

          foreach (var (categoryName, mediaObjs) in mediaCategories)
          {
            foreach (var mo in mediaObjs)
            {
              // The type column uses the OLE ProgId lookup for embedded and linked objects. For
              // other media it shows the content type's name when the MIME type is known and stays
              // empty otherwise.
              string type = string.Empty;
              if (mo is EmbeddedObject eo)
              {
                type = OleObjectNames.Lookup(eo.ProgId);
              }
              else if (mo is LinkedObject lo)
              {
                type = OleObjectNames.Lookup(lo.ProgId);
              }
              else
              {
                ContentType ct = ContentType.FromMimeType(mo.ContentType);
                if (ct.IsKnown)
                {
                  type = ct.Name;
                }
              }

              // Linked media show their source path in place of the name.
              string nameOrUrl = mo.Name;
              if (mo is LinkedMediaObject lmo)
              {
                nameOrUrl = lmo.SourcePath;
              }

              // The shapes column is the number of references to the object, and the last column
              // is its Size value.
              exporter.AddRow(new[] { categoryName, type, nameOrUrl, mo.References.Count.ToString(CultureInfo.CurrentCulture), mo.Size.ToString(CultureInfo.CurrentCulture) });
            }
          }

          AddSimpleSizeRow(Resources.OtherCategoryThumbnail, presFile.ThumbnailSize);
          AddSimpleSizeRow(Resources.OtherCategoryCustomXml, presFile.CustomXmlSize);
          AddSimpleSizeRow(Resources.OtherCategoryRevisionTracking, presFile.RevisionTrackingSize);
          // Unidentified parts are reported as a single row holding the sum of their sizes.
          AddSimpleSizeRow(Resources.OtherCategoryUnidentified, presFile.UnidentifiedParts.Sum(x => x.Size));
          AddSimpleSizeRow(Resources.OtherCategoryDocumentStructure, presFile.DocumentStructureSize);
          AddSimpleSizeRow(Resources.OtherCategoryZipOverhead, presFile.ZipOverheadSize);

          // FileMode.Create replaces any existing file at the chosen path.
          using (FileStream destinationStream = LongPathFile.Open(dlg.FileName, FileMode.Create, FileAccess.Write))
          {
            exporter.Save(destinationStream);
          }

          Shell.OpenFolderAndSelectItem(dlg.FileName);
        }
      }
    }
  }
}
