// Stand-in for the Windows API Code Pack common file dialogs, shown as Windows Forms file and folder dialogs.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public class CommonFileDialogFilter
    {
        public CommonFileDialogFilter(string rawDisplayName, string extensionList)
        {
            DisplayName = rawDisplayName;
            Extensions = extensionList.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim().TrimStart('*', '.')).ToArray();
        }

        internal string DisplayName { get; }

        internal string[] Extensions { get; }

        internal string ToWinFormsFilter() =>
            DisplayName + "|" + string.Join(";", Extensions.Select(x => "*." + (x.Length == 0 ? "*" : x)));
    }

    public class CommonFileDialogFilterCollection : Collection<CommonFileDialogFilter>
    {
    }

    public abstract class CommonFileDialog : IDisposable
    {
        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        public string DefaultFileName { get; set; }

        public string DefaultExtension { get; set; }

        public bool EnsureFileExists { get; set; }

        public CommonFileDialogFilterCollection Filters { get; } = new CommonFileDialogFilterCollection();

        public string FileName { get; protected set; }

        public CommonFileDialogResult ShowDialog(IntPtr ownerWindowHandle)
        {
            using (var dialog = CreateDialog())
            {
                if (dialog is FileDialog fileDialog)
                {
                    fileDialog.Title = Title;
                    // Without a folder Mono's dialog opens the desktop folder, and reports an error where there is none.
                    fileDialog.InitialDirectory = System.IO.Directory.Exists(InitialDirectory) ? InitialDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    fileDialog.FileName = DefaultFileName;
                    fileDialog.DefaultExt = DefaultExtension?.TrimStart('.');
                    fileDialog.AddExtension = !string.IsNullOrEmpty(fileDialog.DefaultExt);
                    fileDialog.CheckFileExists = EnsureFileExists;
                    fileDialog.Filter = string.Join("|", Filters.Select(x => x.ToWinFormsFilter()));
                }
                var owner = Control.FromHandle(ownerWindowHandle);
                // A handle that is not a Windows Forms control gives no owner here, while the Code
                // Pack uses any window handle as the owner.
                var result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
                if (result != DialogResult.OK)
                    return CommonFileDialogResult.Cancel;
                FileName = GetFileName(dialog);
                return CommonFileDialogResult.Ok;
            }
        }

        private protected abstract CommonDialog CreateDialog();

        private protected virtual string GetFileName(CommonDialog dialog) => ((FileDialog)dialog).FileName;

        /// <summary>
        /// Empty in this stub. The Code Pack's Dispose releases its native dialog.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class CommonOpenFileDialog : CommonFileDialog
    {
        public bool Multiselect { get; set; }

        public bool IsFolderPicker { get; set; }

        private protected override CommonDialog CreateDialog() => IsFolderPicker
            ? new FolderBrowserDialog { Description = Title, SelectedPath = InitialDirectory ?? "" }
            : (CommonDialog)new OpenFileDialog { Multiselect = Multiselect };

        private protected override string GetFileName(CommonDialog dialog) =>
            dialog is FolderBrowserDialog folderDialog ? folderDialog.SelectedPath : base.GetFileName(dialog);
    }

    public class CommonSaveFileDialog : CommonFileDialog
    {
        private protected override CommonDialog CreateDialog() => new SaveFileDialog();
    }
}
