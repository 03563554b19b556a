using System;
using System.Collections.Generic;
using System.Linq;

namespace Valmeria.SharedCore
{
    /// <summary>
    /// Accounts for the stored size of every part of a package: the parts visited by an analysis,
    /// those it knows as media, the package structure and the parts nobody claimed. Part URIs are
    /// written as "/ppt/slides/slide1.xml" and compared without case.
    /// </summary>
    public class DocumentPartAccounting
    {
        private readonly Dictionary<string, long> partSizes = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> visited = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> sized = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly long structureEntriesSize;
        private Func<string, bool> isKnownUri = uri => false;

        /// <summary>
        /// ignoredPartUris: parts left out of the accounting (null for none).
        /// </summary>
        public DocumentPartAccounting(ZipCompressedSize sizes, IEnumerable<string> ignoredPartUris)
        {
            var ignored = new HashSet<string>((ignoredPartUris ?? Enumerable.Empty<string>()).Select(Normalise), StringComparer.OrdinalIgnoreCase);
            foreach (var entry in sizes.EntrySizes)
            {
                var uri = Normalise(entry.Key);
                if (IsStructureEntry(entry.Key))
                {
                    structureEntriesSize += entry.Value;
                }
                else if (!ignored.Contains(uri))
                {
                    partSizes[uri] = entry.Value;
                }
            }
            ZipOverheadSize = sizes.TotalSize - sizes.EntrySizes.Values.Sum();
        }

        /// <summary>
        /// Gets the bytes of the zip file that belong to no entry (headers and directory).
        /// </summary>
        public long ZipOverheadSize { get; }

        public void MarkVisited(string uri)
        {
            visited.Add(Normalise(uri));
        }

        /// <summary>
        /// Gets the stored (compressed) size of a part, or 0 for a part the package lacks; the part
        /// is then reported with that size on its own, so it is no longer structure.
        /// </summary>
        public long SizeOfPart(string uri)
        {
            sized.Add(Normalise(uri));
            return partSizes.TryGetValue(Normalise(uri), out var size) ? size : 0L;
        }

        /// <summary>
        /// Sums the content types and relationship entries, the file properties (docProps) and the
        /// visited parts, leaving out parts known elsewhere (isKnownUri true) or sized on their own; remembers isKnownUri
        /// for FindUnidentifiedPartUris.
        /// </summary>
        public long CalculateDocumentStructureSize(Func<string, bool> isKnownUri)
        {
            this.isKnownUri = isKnownUri;
            return structureEntriesSize + partSizes.Where(p => IsStructurePart(p.Key) && !isKnownUri(p.Key) && !sized.Contains(p.Key)).Sum(p => p.Value);
        }

        /// <summary>
        /// Gets the parts neither structure nor known, in package order.
        /// </summary>
        public IEnumerable<string> FindUnidentifiedPartUris()
        {
            return partSizes.Keys.Where(uri => !IsStructurePart(uri) && !isKnownUri(uri)).ToList();
        }

        private bool IsStructurePart(string uri)
        {
            return visited.Contains(uri) || uri.StartsWith("/docProps/", StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsStructureEntry(string entryName)
        {
            return entryName == "[Content_Types].xml" || entryName.EndsWith(".rels", StringComparison.OrdinalIgnoreCase);
        }

        private static string Normalise(string uri)
        {
            return "/" + Uri.UnescapeDataString(uri.TrimStart('/'));
        }
    }
}
