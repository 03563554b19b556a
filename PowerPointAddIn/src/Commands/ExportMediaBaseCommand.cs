using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.WindowsAPICodePack.Dialogs;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands
{
  /// <summary>
  /// Base class for commands that export media objects.
  /// </summary>
  abstract class ExportMediaBaseCommand : CommandBase
  {
    #region Constructor
    public ExportMediaBaseCommand(Func<TreeListNode, bool> fn)
      : base(fn)
    { }
    #endregion


    #region Protected methods
    protected static void ExportSingleMediaObject(ICommandContext context,
      MediaObject mediaObject)
    {
      // The presentation may live in cloud storage, so its full name is mapped to a local path.
      // Both the initial directory and the export source come from that local path.
      var filePath = context.Presentation.FullName;
      var localFilePath = context.CloudFileMapper.GetLocalPath(filePath);
      // Create and show the file dialog.
      using (var fileDialog = new CommonSaveFileDialog())
      {
        // The default extension and file name come from the media object's own name. The first
        // filter matches its MIME content type, and "All Files" stays available as a fallback.
        fileDialog.DefaultExtension = Path.GetExtension(mediaObject.Name);
        fileDialog.InitialDirectory = Path.GetDirectoryName(localFilePath);
        fileDialog.Title = Properties.Resources.DialogTitleExportMedia;
        fileDialog.DefaultFileName = mediaObject.Name;
        var contentType = ContentType.FromMimeType(mediaObject.ContentType);
        fileDialog.Filters.Clear();
        fileDialog.Filters.Add(new CommonFileDialogFilter(
          ContentTypeFilters.FilterDescription(contentType),
          ContentTypeFilters.Filter(contentType)));
        fileDialog.Filters.Add(new CommonFileDialogFilter(
          Properties.Resources.FilterDescriptionAllFiles,
          "*.*"));
        var dialogResult = fileDialog.ShowDialog(context.Window.Handle);
        if (CommonFileDialogResult.Ok == dialogResult)
        {
          PresentationFile.ExportMediaObject(localFilePath,
            new FileOpener(), mediaObject, fileDialog.FileName);
          // The exported file is shown selected in a shell folder window, and only after the
          // export has finished.
          Shell.OpenFolderAndSelectItem(fileDialog.FileName);
        }
      }
    }


    /// <summary>
    /// Exports one ore more extracted media objects.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="mediaObjects"></param>
    /// <returns></returns>
    protected void ExportMultipleMediaObjects(ICommandContext context,
      IEnumerable<MediaObject> mediaObjects)
    {
      // A single object gets a save dialog with a file name and type filter, and several objects
      // get a folder picker. Count() and First() both enumerate the sequence, so a lazy source is
      // walked more than once.
      if (1==mediaObjects.Count())
      {
        ExportSingleMediaObject(context, mediaObjects.First());
        return;
      }
      var filePath = context.Presentation.FullName;
      var localFilePath = context.CloudFileMapper.GetLocalPath(filePath);
      // Create and show the file dialog.
      using (var fileDialog = new CommonOpenFileDialog())
      {
        // System.Windows.Forms.FolderBrowserDialog is not available
        // for a 64-bit build of PowerPoint. Hence, we need to use this
        // CommonOpenFileDialog from the Windows API code pack .NET framework,
        // which has a built-in folder brower. See
        // https://stackoverflow.com/questions/6343868/how-to-show-folderbrowserdialog-in-64-bit-application?rq=1
        // and
        // https://stackoverflow.com/questions/59934111/how-to-implement-opendialog-and-savedialog-in-vsto-addin-for-powerpoint-using-m
        var initialDir = Path.GetDirectoryName(localFilePath);
        fileDialog.IsFolderPicker = true;
        fileDialog.InitialDirectory = initialDir;
        fileDialog.Title = Properties.Resources.DialogTitleExportMedia;
        var dialogResult = fileDialog.ShowDialog(context.Window.Handle);
        if (CommonFileDialogResult.Ok == dialogResult)
        {
          // The chosen folder is opened in the shell before the export runs, so files appear in it
          // while they are being written; where no shell can open it, the export still runs.
          try
          {
            System.Diagnostics.Process.Start(fileDialog.FileName);
          }
          catch (System.ComponentModel.Win32Exception)
          {
          }
          PresentationFile.ExportMediaObjects(localFilePath,
            new FileOpener(), mediaObjects, fileDialog.FileName);
        }
      }
    }
    #endregion
  }
}
