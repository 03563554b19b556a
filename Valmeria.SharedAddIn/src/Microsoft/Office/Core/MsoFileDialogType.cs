/*
 * Kinds of Office file dialog: open, save as, file picker and folder picker.
 */
namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    public enum MsoFileDialogType
    {
        msoFileDialogOpen = 1,
        msoFileDialogSaveAs = 2,
        msoFileDialogFilePicker = 3,
        msoFileDialogFolderPicker = 4
    }
}
