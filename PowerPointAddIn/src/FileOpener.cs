/*
 * Opens an existing file for the IFileOpener contract and turns a Win32 sharing-violation error
 * into an IOException carrying the matching HRESULT, so callers can test HResult. Any other
 * failure propagates unchanged.
 */
using Valmeria.SlidewiseCore;
using System.ComponentModel;
using System.IO;

namespace PowerPointAddIn
{
    class FileOpener : IFileOpener
    {
        private const int WIN32_ERROR_SHARINGVIOLATION = 32;
        private const int HRESULT_SHARINGVIOLATION = -2147024864;

        public FileStream Open(string path, FileAccess fileAccess, FileShare fileShare)
        {
            try
            {
                return LongPathFile.Open(path, FileMode.Open, fileAccess, fileShare);
            }
            catch (Win32Exception e) when (e.NativeErrorCode == WIN32_ERROR_SHARINGVIOLATION)
            {
                // Fix up the exception code so we can handle it more easily
                throw new IOException(e.Message, HRESULT_SHARINGVIOLATION);
            }
        }
    }
}
