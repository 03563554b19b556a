using System;
using System.IO;
using ZetaLongPaths;

namespace PowerPointAddIn
{
    /// <summary>
    /// Utility methods for working with long paths.
    /// </summary>
    static class LongPathFile
    {
        /// <summary>
        /// Opens a <see cref="FileStream" /> on the specified path with read/write access and no sharing.
        /// </summary>
        /// <param name="path">A relative or absolute path for the file that the current instance will encapsulate.</param>
        /// <param name="mode">A constant that determines how the file is opened.</param>
        /// <returns>A <see cref="FileStream" /> instance on the specified path.</returns>
        public static FileStream Open(string path, FileMode mode)
        {
            return Open(path, mode, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Opens a <see cref="FileStream" /> on the specified path with the specified access and no sharing.
        /// </summary>
        /// <param name="path">A relative or absolute path for the file that the current instance will encapsulate.</param>
        /// <param name="mode">A constant that determines how the file is opened.</param>
        /// <param name="access">A constant that determines how the file can be accessed by the <see cref="FileStream" /> object.</param>
        /// <returns>A <see cref="FileStream" /> instance on the specified file path with a read/write or write permission.</returns>
        public static FileStream Open(string path, FileMode mode, FileAccess access)
        {
            return Open(path, mode, access, FileShare.None);
        }

        /// <summary>
        /// Opens a <see cref="FileStream" /> on the specified path, with the specified mode and access.
        /// </summary>
        /// <param name="path">A relative or absolute path for the file that the current instance will encapsulate.</param>
        /// <param name="mode">A constant that determines how the file is opened.</param>
        /// <param name="access">A constant that determines how the file can be accessed by the <see cref="FileStream" /> object.</param>
        /// <param name="share">A constant that determines how the file will be shared by processes.</param>
        /// <returns>A <see cref="FileStream" /> instance on the specified file path with the specified mode and access.</returns>
        public static FileStream Open(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Microsoft.Win32.SafeHandles.SafeFileHandle fileHandle = null;
            FileStream result = null;

            try
            {
                fileHandle = ZlpIOHelper.CreateFileHandle(
                    path, // path
                    ConvertDisposition(mode), // disposition
                    ConvertFileAccess(access), // GENERIC_READ or GENERIC_WRITE or both;
                    ConvertFileShare(share), // share
                    false); // isAsync

                // From here the FileStream owns the handle; the catch block frees the handle
                // directly only because a failure can happen before or after this point.
                result = new FileStream(fileHandle, access);

                // Handle all different file modes FileStream's ctor won't take.
                if (FileMode.Append == mode)
                {
                    // Append and Truncate have no native disposition of their own, so they open
                    // the file through OpenAlways or OpenExisting and are finished here.
                    result.Seek(0, SeekOrigin.End);
                }
                else if (FileMode.Truncate == mode)
                {
                    result.SetLength(0);
                }
            }
            catch
            {
                // Frees the native handle when opening or the later seek or truncate fails, so the
                // file is not left locked; the exception is then rethrown.
                if (fileHandle != null)
                {
                    fileHandle.Dispose();
                }

                throw;
            }

            return result;
        }

        #region Private helpers

        /// <summary>
        /// Converts <see cref="System.IO.FileAccess" /> to <see cref="ZetaLongPaths.Native.FileAccess" />
        /// </summary>
        /// <param name="access">File access.</param>
        /// <returns>The desired file access.</returns>
        private static ZetaLongPaths.Native.FileAccess ConvertFileAccess(FileAccess access)
        {
            // FileAccess.Read maps to GenericRead and Write to GenericWrite; ReadWrite sets both
            // bits.
            ZetaLongPaths.Native.FileAccess result = 0;

            if ((access & FileAccess.Read) != 0)
            {
                result |= ZetaLongPaths.Native.FileAccess.GenericRead;
            }

            if ((access & FileAccess.Write) != 0)
            {
                result |= ZetaLongPaths.Native.FileAccess.GenericWrite;
            }

            return result;
        }

        /// <summary>
        /// Converts <see cref="System.IO.FileMode" /> to <see cref="ZetaLongPaths.Native.CreationDisposition" />
        /// </summary>
        /// <param name="mode">File mode (disposition).</param>
        /// <returns>The desired file disposition.</returns>
        private static ZetaLongPaths.Native.CreationDisposition ConvertDisposition(FileMode mode)
        {
            switch (mode)
            {
                case FileMode.CreateNew: return ZetaLongPaths.Native.CreationDisposition.CreateNew;
                case FileMode.Create: return ZetaLongPaths.Native.CreationDisposition.CreateAlways;
                case FileMode.Open: return ZetaLongPaths.Native.CreationDisposition.OpenExisting;
                case FileMode.OpenOrCreate: return ZetaLongPaths.Native.CreationDisposition.OpenAlways;
                // Truncate needs an existing file, which is then cut to zero length in Open.
                case FileMode.Truncate: return ZetaLongPaths.Native.CreationDisposition.OpenExisting;
                // Append creates the file if it is missing; Open then seeks to its end.
                case FileMode.Append: return ZetaLongPaths.Native.CreationDisposition.OpenAlways;
                default: throw new ArgumentOutOfRangeException("mode", mode, "Invalid FileMode");
            }
        }

        /// <summary>
        /// Converts <see cref="System.IO.FileShare" /> to <see cref="ZetaLongPaths.Native.FileShare" />
        /// </summary>
        /// <param name="share">File share.</param>
        /// <returns>The desired file share.</returns>
        private static ZetaLongPaths.Native.FileShare ConvertFileShare(System.IO.FileShare share)
        {
            // Only Read, Write and Delete are carried across; any other FileShare bits are
            // dropped.
            ZetaLongPaths.Native.FileShare result = 0;

            if ((share & System.IO.FileShare.Read) != 0)
            {
                result |= ZetaLongPaths.Native.FileShare.Read;
            }

            if ((share & System.IO.FileShare.Write) != 0)
            {
                result |= ZetaLongPaths.Native.FileShare.Write;
            }

            if ((share & System.IO.FileShare.Delete) != 0)
            {
                result |= ZetaLongPaths.Native.FileShare.Delete;
            }

            return result;
        }

        #endregion
    }
}
