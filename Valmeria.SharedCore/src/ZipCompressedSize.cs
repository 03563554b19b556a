using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Valmeria.SharedCore
{
    /// <summary>
    /// The compressed size of every entry of a zip file, read from its central directory, and the
    /// size of the whole file. The stream's position is left as it was.
    /// </summary>
    public class ZipCompressedSize
    {
        public ZipCompressedSize(Stream stream)
        {
            var position = stream.Position;
            TotalSize = stream.Length;
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true))
            {
                foreach (var entry in zip.Entries)
                {
                    EntrySizes[entry.FullName] = entry.CompressedLength;
                }
            }
            stream.Position = position;
        }

        public long TotalSize { get; }

        /// <summary>
        /// Compressed sizes keyed by entry name, e.g. "ppt/slides/slide1.xml".
        /// </summary>
        public Dictionary<string, long> EntrySizes { get; } = new Dictionary<string, long>();
    }
}
