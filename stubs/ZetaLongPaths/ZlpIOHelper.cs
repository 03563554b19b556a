// Stand-in for ZetaLongPaths.ZlpIOHelper: the called file helpers over System.IO.
using System;
using System.IO;
using Microsoft.Win32.SafeHandles;
using ZetaLongPaths.Native;

namespace ZetaLongPaths
{
    public static class ZlpIOHelper
    {
        public static bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        public static string ForceRemoveLongPathPrefix(string path)
        {
            if (path == null)
                return null;
            if (path.StartsWith(@"\\?\UNC\", StringComparison.Ordinal))
                return @"\\" + path.Substring(8);
            if (path.StartsWith(@"\\?\", StringComparison.Ordinal))
                return path.Substring(4);
            return path;
        }

        /// <summary>
        /// Opens the file as Win32 CreateFile would and hands over an owning handle. Under Mono a
        /// FileStream built on a handle never closes it (the handle's finalizer does), so no share
        /// lock is taken that the caller could not release.
        /// </summary>
        public static SafeFileHandle CreateFileHandle(string filePath, CreationDisposition creationDisposition, Native.FileAccess fileAccess, Native.FileShare fileShare, bool useAsync)
        {
            System.IO.FileAccess access = 0;
            if ((fileAccess & Native.FileAccess.GenericRead) != 0)
                access |= System.IO.FileAccess.Read;
            if ((fileAccess & Native.FileAccess.GenericWrite) != 0)
                access |= System.IO.FileAccess.Write;
            FileMode mode;
            switch (creationDisposition)
            {
                case CreationDisposition.New: mode = FileMode.CreateNew; break;
                case CreationDisposition.CreateAlways: mode = FileMode.Create; break;
                case CreationDisposition.OpenExisting: mode = FileMode.Open; break;
                case CreationDisposition.OpenAlways: mode = FileMode.OpenOrCreate; break;
                default: throw new ArgumentOutOfRangeException("creationDisposition");
            }
            var stream = new FileStream(filePath, mode, access, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete, 4096, useAsync);
            GC.SuppressFinalize(stream);
            return new SafeFileHandle(stream.SafeFileHandle.DangerousGetHandle(), true);
        }
    }
}
