/*
 * Exports the slides selected in a PowerPoint document window as a trimmed PPTX copy, a PDF, or
 * one image per slide, depending on what the settings form returns. Execute first collects the
 * selected slide indices, and each branch reads that set. The PPTX branch saves and reopens a full
 * copy, then deletes what was not selected. The image branch looks each index up in the open
 * presentation. CreateSaveDialog builds the save dialogs for the PPTX and PDF branches, and a
 * cancelled dialog at any step ends the command without output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.WindowsAPICodePack.Dialogs;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
  internal class ExportSlidesCommand
  {
    public static void Execute(System.Windows.Forms.IWin32Window wnd, DocumentWindow docWnd, ThisAddIn addin)
    {
      // The set holds 1-based slide indices; its Count goes to the form, and the PPTX branch
      // matches the saved copy's slides against it, which relies on the copy keeping the original
      // slide order.
      HashSet<int> slideIndices = new HashSet<int>();
      foreach (Slide slide in docWnd.Selection.SlideRange)
      {
        slideIndices.Add(slide.SlideIndex);
      }

      // Seeded with the slide size from page setup; the results are read back through
      // form.Settings after the dialog closes.
      ExportSlidesSettings settings = new ExportSlidesSettings(
        docWnd.Presentation.PageSetup.SlideWidth,
        docWnd.Presentation.PageSetup.SlideHeight);

      using (ExportSlidesForm form = new ExportSlidesForm(slideIndices.Count, settings, addin))
      {
        if (System.Windows.Forms.DialogResult.OK == form.ShowDialog(wnd))
        {
          switch (form.Settings.Format)
          {
            case ExportSlidesSettings.FormatType.PPTX:
              {
                var fileName = string.Format(CultureInfo.CurrentCulture, Resources.ExportSlidesAsPptxFilenameTemplate, Path.GetFileNameWithoutExtension(docWnd.Presentation.Name));
                using (var dlg = CreateSaveDialog(".pptx", Resources.DialogTitleExportSlidesAsPptx, fileName, "*.pptx", Resources.FilterDescriptionPptx))
                {
                  if (CommonFileDialogResult.Ok == dlg.ShowDialog(wnd.Handle))
                  {
                    // Saves the whole presentation to the chosen path, leaving the open document
                    // as it was; the copy is trimmed next.
                    docWnd.Presentation.SaveCopyAs(dlg.FileName, PpSaveAsFileType.ppSaveAsOpenXMLPresentation, MsoTriState.msoTriStateMixed);
                    // Called immediately before Open so that the add-in's handling of the next
                    // open event applies to this reopening of the copy.
                    addin.IgnoreNextOpenEvent();
                    // The three msoFalse flags open the copy writable, with its own file name, and
                    // without a window, so Save below writes back to dlg.FileName.
                    Presentation pres = docWnd.Application.Presentations.Open(dlg.FileName, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);
                    // Runs backwards because deleting a slide shifts later indices down; with
                    // three slides and selection {2}, slide 3 goes, 2 stays, then 1 goes.
                    for (int i = pres.Slides.Count; i > 0; i--)
                    {
                      if (!slideIndices.Contains(i))
                      {
                        pres.Slides[i].Delete();
                      }
                    }

                    // Also backwards, for the same index shifting; the false argument removes only
                    // the section, which has no slides left anyway.
                    for (int i = pres.SectionProperties.Count; i > 0; i--)
                    {
                      if (0 == pres.SectionProperties.SlidesCount(i))
                      {
                        pres.SectionProperties.Delete(i, false);
                      }
                    }

                    pres.Save();
                    // Closing releases the file before the shell is asked to show it.
                    pres.Close();
                    Shell.OpenFolderAndSelectItem(dlg.FileName);
                  }
                }
                break;
              }
            case ExportSlidesSettings.FormatType.PDF:
              {
                var fileName = string.Format(CultureInfo.CurrentCulture, Resources.ExportSlidesAsPdfFilenameTemplate, Path.GetFileNameWithoutExtension(docWnd.Presentation.Name));
                using (var dlg = CreateSaveDialog(".pdf", Resources.DialogTitleExportSlidesAsPdf, fileName, "*.pdf", Resources.FilterDescriptionPdf))
                {
                  if (CommonFileDialogResult.Ok == dlg.ShowDialog(wnd.Handle))
                  {
                    PpPrintRangeType range = PpPrintRangeType.ppPrintSelection;
                    // With one slide selected the current slide is exported; otherwise the whole
                    // selection is.
                    if (1 == docWnd.Selection.SlideRange.Count)
                    {
                      range = PpPrintRangeType.ppPrintCurrent;
                    }

                    // Hidden slides are printed (msoTrue), frames are off, document properties and
                    // structure tags are kept, and PDF/A output is off.
                    docWnd.Presentation.ExportAsFixedFormat(
                      dlg.FileName,
                      PpFixedFormatType.ppFixedFormatTypePDF,
                      PpFixedFormatIntent.ppFixedFormatIntentPrint,
                      MsoTriState.msoFalse,
                      PpPrintHandoutOrder.ppPrintHandoutVerticalFirst,
                      PpPrintOutputType.ppPrintOutputSlides,
                      MsoTriState.msoTrue,
                      null,
                      range,
                      "",
                      true,
                      true,
                      true,
                      true,
                      false,
                      Type.Missing
                    );
                    Shell.OpenFolderAndSelectItem(dlg.FileName);
                  }
                }
                break;
              }
            default:
              {
                using (var dlg = new CommonOpenFileDialog())
                {
                  dlg.IsFolderPicker = true;
                  dlg.Title = Resources.DialogTitleExportSlidesAsImages;
                  if (CommonFileDialogResult.Ok == dlg.ShowDialog(wnd.Handle))
                  {
                    // Only inches or centimetres pass the DPI on; pixel units pass null.
                    bool isPhysical = form.Settings.Units == ExportSlidesSettings.UnitsType.Inches || form.Settings.Units == ExportSlidesSettings.UnitsType.Centimetres;
                    // Rounds half away from zero, so 1280.5 pixels becomes 1281 rather than the
                    // 1280 that default rounding would give.
                    int width = (int)Math.Round(form.Settings.GetWidth(ExportSlidesSettings.UnitsType.Pixels), 0, MidpointRounding.AwayFromZero);
                    int height = (int)Math.Round(form.Settings.GetHeight(ExportSlidesSettings.UnitsType.Pixels), 0, MidpointRounding.AwayFromZero);
                    // The lower-cased enum name is both the file extension and the format
                    // selector; any value other than "jpg" is exported as PNG.
                    string format = form.Settings.Format.ToString().ToLowerInvariant();
                    SlideImageExportFormat imageFormat = SlideImageExportFormat.Png;
                    if ("jpg" == format) imageFormat = SlideImageExportFormat.Jpeg;
                    // The chosen folder is opened before the images are written into it; a shell that
                    // can't open folders (Mono has none) does not stop the export.
                    try
                    {
                      Process.Start(dlg.FileName);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                    // HashSet order is not sorted, so files may be written in any order; names
                    // carry each slide's number, so order does not affect them.
                    foreach (int index in slideIndices)
                    {
                      Slide slide = docWnd.Presentation.Slides[index];
                      string fileName = Path.Combine(dlg.FileName, string.Format(CultureInfo.CurrentCulture, Resources.ExportSlideAsImageFilenameTemplate, docWnd.Presentation.Name, slide.SlideNumber, format));
                      docWnd.Presentation.Slides[index].ExportEx(fileName, imageFormat, width, height, isPhysical ? form.Settings.DPI : (double?)null);
                    }
                  }
                }
                break;
              }
          }
        }
      }
    }

    /// <summary>
    /// The caller owns the returned dialog and must dispose it; the existing filters are cleared so
    /// the specific filter comes first, followed by a catch-all.
    /// </summary>
    private static CommonSaveFileDialog CreateSaveDialog(string defaultExtension, string title, string defaultFileName, string filter, string filterDescription)
    {
      var dlg = new CommonSaveFileDialog();
      dlg.DefaultExtension = defaultExtension;
      dlg.Title = title;
      dlg.DefaultFileName = defaultFileName;
      dlg.Filters.Clear();
      dlg.Filters.Add(new CommonFileDialogFilter(filterDescription, filter));
      dlg.Filters.Add(new CommonFileDialogFilter(Resources.FilterDescriptionAllFiles, "*.*"));
      return dlg;
    }
  }
}
