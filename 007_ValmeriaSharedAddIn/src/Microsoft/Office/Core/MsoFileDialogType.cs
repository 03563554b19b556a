namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFileDialogType")]
    public enum MsoFileDialogType
    {
        /// <summary>
        /// These values are passed to the host as they stand, so they must match its type library.
        /// </summary>
        msoFileDialogOpen = 1,
        msoFileDialogSaveAs = 2,
        msoFileDialogFilePicker = 3,
        msoFileDialogFolderPicker = 4
    }
}
