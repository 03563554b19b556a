/*
 * Opens files by creating a Win32 handle through the ZetaLongPaths helper and wrapping that handle
 * in an ordinary FileStream. The shorter Open overloads fill in ReadWrite access and no sharing,
 * and the full overload turns the System.IO mode, access and share values into their native
 * counterparts. Append and Truncate have no native disposition of their own, so they open the file
 * and then move to the end or cut it to zero length.
 */
using System;
using System.IO;
using Microsoft.Win32.SafeHandles;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using FileAccess = System.IO.FileAccess;
using FileShare = System.IO.FileShare;

namespace Valmeria.SharedAddIn
{
    public static class LongPathFile
    {
        public static FileStream Open( string path, FileMode mode )
        {
            return Open( path, mode, FileAccess.ReadWrite );
        }

        public static FileStream Open( string path, FileMode mode, FileAccess access )
        {
            return Open( path, mode, access, FileShare.None );
        }

        public static FileStream Open( string path, FileMode mode, FileAccess access, FileShare share )
        {
            SafeFileHandle handle = null;
            FileStream result = null;
            try
            {
                // An unknown FileMode makes ConvertDisposition throw before any handle exists, so
                // nothing needs closing in that case.
                handle = ZlpIOHelper.CreateFileHandle( path, ConvertDisposition( mode ), ConvertFileAccess( access ), ConvertFileShare( share ), false );
                result = new FileStream( handle, access );
                if( FileMode.Append == mode )
                {
                    result.Seek( 0, SeekOrigin.End );
                }
                else if( FileMode.Truncate == mode )
                {
                    result.SetLength( 0 );
                }
            }
            catch
            {
                // If a later step fails, a handle already created is disposed before the exception
                // is rethrown unchanged.
                if( handle != null )
                    handle.Dispose();
                throw;
            }
            return result;
        }

        #region mapping of System.IO enum to Win32 enum
        private static ZetaLongPaths.Native.FileAccess ConvertFileAccess( System.IO.FileAccess access )
        {
            ZetaLongPaths.Native.FileAccess result = 0;
            // Read maps to GenericRead and Write to GenericWrite; ReadWrite sets both bits, so it
            // gets both rights.
            if( ( access & System.IO.FileAccess.Read ) != 0 )
                result |= ZetaLongPaths.Native.FileAccess.GenericRead;
            if( ( access & System.IO.FileAccess.Write ) != 0 )
                result |= ZetaLongPaths.Native.FileAccess.GenericWrite;
            return result;
        }

        private static CreationDisposition ConvertDisposition( FileMode mode )
        {
            switch( mode )
            {
                case FileMode.CreateNew:
                    return CreationDisposition.New;
                case FileMode.Create:
                    return CreationDisposition.CreateAlways;
                case FileMode.Open:
                    return CreationDisposition.OpenExisting;
                case FileMode.OpenOrCreate:
                    return CreationDisposition.OpenAlways;
                // Truncate only opens an existing file here; Open then sets its length to 0, just
                // as it seeks to the end for Append.
                case FileMode.Truncate:
                    return CreationDisposition.OpenExisting;
                case FileMode.Append:
                    return CreationDisposition.OpenAlways;
            }
            throw new ArgumentOutOfRangeException("mode", mode, "Invalid FileMode");
        }

        private static ZetaLongPaths.Native.FileShare ConvertFileShare( System.IO.FileShare share )
        {
            ZetaLongPaths.Native.FileShare result = 0;
            // Only the Read, Write and Delete bits are carried over; FileShare.None gives 0 and
            // any other bit, such as Inheritable, is dropped.
            if( ( share & System.IO.FileShare.Read ) != 0 )
                result |= ZetaLongPaths.Native.FileShare.Read;
            if( ( share & System.IO.FileShare.Write ) != 0 )
                result |= ZetaLongPaths.Native.FileShare.Write;
            if( ( share & System.IO.FileShare.Delete ) != 0 )
                result |= ZetaLongPaths.Native.FileShare.Delete;
            return result;
        }
        #endregion
    }
}
