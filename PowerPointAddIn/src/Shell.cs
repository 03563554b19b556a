/*
 * Opens a shell folder window with the given file selected. The path is parsed into an item ID
 * list and the shell call runs on a thread-pool thread, so the caller doesn't wait for it. Any
 * failure is dropped silently.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using ZetaLongPaths;

namespace PowerPointAddIn
{
  static class Shell
  {
    [DllImport("shell32.dll", EntryPoint = "SHOpenFolderAndSelectItems", SetLastError = true)]
    private static extern int SHOpenFolderAndSelectItems(IntPtr pidlFolder, uint cidl, [In, MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, uint dwFlags);

    [DllImport("shell32.dll", EntryPoint = "SHParseDisplayName", SetLastError = true)]
    private static extern int SHParseDisplayName([MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr bindingContext, out IntPtr pidl, uint sfgaoIn, out uint psfgaoOut);

    public static void OpenFolderAndSelectItem(string path)
    {
      // At 260 characters or more the path exceeds MAX_PATH, so its short 8.3 form is used, with
      // the long-path prefix removed.
      if (path.Length > 259)
      {
        path = ZlpIOHelper.ForceRemoveLongPathPrefix(ZlpPathHelper.GetShortPath(path));
      }

      ThreadPool.QueueUserWorkItem(new WaitCallback(state =>
      {
        IntPtr pidl;
        uint attributes;
        int result = SHParseDisplayName(path, IntPtr.Zero, out pidl, 0, out attributes);
        if (result == 0)
        {
          try
          {
            // With a count of zero and no array, the item ID list itself names the item to select.
            result = SHOpenFolderAndSelectItems(pidl, 0, null, 0);
          }
          finally
          {
            // SHParseDisplayName allocates the item ID list, so it is freed with the COM task
            // allocator even if the call throws.
            Marshal.FreeCoTaskMem(pidl);
          }
        }
      }));
    }
  }
}
