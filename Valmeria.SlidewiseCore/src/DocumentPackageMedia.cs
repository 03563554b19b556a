using System;
using HashCode = System.Int32;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Represents an audio clip.
    /// </summary>
    public class AudioClip : MediaObject
    {
        /// <summary>
        /// Note the argument order: the base takes content type first, then id and size.
        /// </summary>
        internal AudioClip(string id, long size, string contentType) :
            base(contentType, id, size)
        {
        }

        /// <summary>
        /// Audio blocks image replacement, like embedded charts and objects.
        /// </summary>
        public override bool BlocksReplaceImage { get { return true; } }
    }

    /// <summary>
    /// Represents a colour value.
    /// </summary>
    public class Colour : MediaObject
    {
        /// <summary>
        /// A colour has no stored bytes, so its size is always zero; the id holds the hex text that
        /// Value parses.
        /// </summary>
        internal Colour(string id) :
            base("colour", id, 0L)
        {
        }

        /// <summary>
        /// Gets the numeric value of the colour.
        /// </summary>
        public int Value { get { return ParseHex(this.Id); } }

        public override bool BlocksReplaceImage { get { return false; } }

        /// <summary>
        /// Parses a hex colour string, with or without a leading '#'.
        /// </summary>
        public static int ParseHex(string hex)
        {
            // Accepts "#FF0000" and "FF0000" alike, both giving 16711680. An empty string throws
            // IndexOutOfRangeException from hex[0], and non-hex text throws FormatException.
            return Convert.ToInt32(hex[0] == '#' ? hex.Substring(1) : hex, 16);
        }
    }

    /// <summary>
    /// Represents an embedded chart object.
    /// </summary>
    public class EmbeddedChartData : MediaObject
    {
        internal EmbeddedChartData(string id, long size, string contentType) :
            base(contentType, id, size)
        {
        }

        public override bool BlocksReplaceImage { get { return true; } }

    } //example /ppt/embeddings/Microsoft_Excel_Worksheet1.xlsx

    /// <summary>
    /// Represents an embedded object.
    /// </summary>
    public class EmbeddedObject : MediaObject
    {
        // ProgID For OOXML recommendations see: 
        // http://www.ecma-international.org/publications/technical_reports/TR-044.htm
        public string ProgId { get; private set; } = string.Intern("*Unknown*");

        /// <summary>
        /// progId replaces the interned "*Unknown*" default even when it is null, so callers
        /// wanting the default must not pass null.
        /// </summary>
        internal EmbeddedObject(string id, long size, string contentType, string progId) :
            base(contentType, id, size) 
        {
            this.ProgId = progId;
        }

        public override bool BlocksReplaceImage { get { return true; } }
    }

    /// <summary>
    /// Represents an external link, such as a hyperlink.
    /// </summary>
    public class ExternalLink : MediaObject, IExternalLink
    {
        /// <summary>
        /// The id is the link target itself, which is why Name returns it and every Source*
        /// property parses it.
        /// </summary>
        internal ExternalLink(string id) :
            base("hyperlink", id, 0L)
        {
        }

        public override string Name { get { return this.Id; } }

        /// <summary>
        /// False keeps links out of the media that blocks image replacement.
        /// </summary>
        public override bool BlocksReplaceImage { get { return false; } } // This just means don't include it in the global media.

        /// <summary>
        /// Gets the source address of this object, minus any 'file://' prefix. IE same as the full source if the path is not
        /// a file.
        /// </summary>
        public string SourcePath { get { return UriUtils.LocalPath(this.Id); } }

        /// <summary>
        /// Gets whether this address is a file path
        /// </summary>
        public bool SourceIsFile { get { return UriUtils.IsFile(this.Id); } }

        /// <summary>
        /// Gets whether this address is empty or null
        /// </summary>
        public bool SourceIsNull { get { return UriUtils.IsNull(this.Id); } } // Used of external links with just a slash for an Id

        /// <summary>
        /// Gets whether this address is a URL
        /// </summary>
        public bool SourceIsUrl { get { return !SourceIsFile && !SourceIsNull; } }

        /// <summary>
        /// Gets whether this address is a HTTP, HTTPS or FTP url
        /// </summary>
        public bool SourceIsWeb { get { return UriUtils.IsWeb(this.Id); } }
    }

} // end of namespace
