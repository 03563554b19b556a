using System;
using System.IO;

namespace Valmeria.SharedCore
{
    public static class StreamUtils
    {
        /// <summary>
        /// Opens the file for reading, letting others keep it open for writing (e.g. the host
        /// application that has it open), runs fn on the stream and closes it.
        /// </summary>
        public static void WithFileOpenRead(string path, IFileOpener opener, Action<Stream> fn)
        {
            using (var stream = opener.Open(path, FileAccess.Read, FileShare.ReadWrite))
            {
                fn(stream);
            }
        }

        /// <summary>
        /// Opens the file for reading and writing, shared with no one, runs fn on the stream and
        /// closes it.
        /// </summary>
        public static void WithFileOpenReadWrite(string path, IFileOpener opener, Action<Stream> fn)
        {
            using (var stream = opener.Open(path, FileAccess.ReadWrite, FileShare.None))
            {
                fn(stream);
            }
        }
    }
}
