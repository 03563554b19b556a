/*
 * Describes an embedded font variant by its variant and byte size. Also reads the subsetting and
 * embedding-permission flags from the header of an EOT font. Parse reads the header fields in
 * order from the stream's current position. It returns null when the version is not recognised or
 * when the stream ends before fsType is reached.
 */
using System;
using System.IO;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// A variant of an embedded font and its size.
    /// </summary>
    public class EmbeddedFontVariant
    {
        internal EmbeddedFontVariant(FontVariant variant, long size)
        {
            this.Variant = variant;
            this.Size = size;
        }

        public FontVariant Variant { get; }

        public long Size { get; }
    }

    /// <summary>
    /// Properties read from the header of an EOT font.
    /// </summary>
    internal class EotFontProperties
    {
        public bool IsSubset { get; private set; }

        public bool IsRestricted { get; private set; }

        internal static EotFontProperties Parse(Stream strm)
        {
            // The stream is checked first, so a null stream throws instead of returning null like
            // other bad input.
            if (strm == null) throw new ArgumentNullException("strm");

            var output = new EotFontProperties();
            try
            {
                // Disposing the reader also closes strm, so the caller cannot read from that
                // stream after Parse returns.
                using (var reader = new BinaryReader(strm))
                {
                    // Skips the 8 bytes that come before the version field.
                    reader.ReadBytes(8);
                    uint version = reader.ReadUInt32();
                    // Only the three listed header versions are accepted; any other value returns
                    // null before the flags are read.
                    if (version != 0x00010000u && version != 0x00020001u && version != 0x00020002u)
                        return null;

                    uint flags = reader.ReadUInt32();
                    // Bit 0 of the flags word marks a subsetted font; IsSubset stays false
                    // otherwise.
                    if ((flags & 1u) != 0u)
                        output.IsSubset = true;

                    // Skips the 16 bytes between the flags and the fsType field.
                    reader.ReadBytes(16);
                    ushort fsType = reader.ReadUInt16();
                    bool editable = (fsType & 8) != 0;
                    // For example, fsType 0x0002 gives restricted true and editable false, so
                    // IsRestricted is true. 0x000A also sets the 8 bit, so IsRestricted is false.
                    // 0 gives false.
                    bool restricted = (fsType & 6) != 0;
                    output.IsRestricted = restricted && !editable;
                }
            }
            catch (EndOfStreamException)
            {
                // A truncated header gives null, the same result as an unsupported version, so
                // callers cannot tell the two cases apart.
                return null;
            }
            return output;
        }
    }
} // end of namespace
