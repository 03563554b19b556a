using System;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify the style of a font.
    /// </summary>
    [Flags]
    public enum FontStyles
    {
        /// <summary>Neither bold, italic, nor underline. The default.</summary>
        None = 0x00,
        /// <summary>An emboldened (heavy, darker) variant of the font family.</summary>
        Bold = 0x01,
        /// <summary>An italic form of the font family.</summary>
        Italic = 0x02,
        /// <summary>All lowercase letters are displayed as their uppercase
        /// equivalent in a smaller size than what is normally used.</summary>
        SmallCaps = 0x04,
        /// <summary>All lowercase letters are displayed as their uppercase equivalent.</summary>
        AllCaps = 0x08,
        /// <summary>A single strikethrough drawn across the letters (not necessarily
        /// middle of the text, could be top or bottom).</summary>
        SngStrike = 0x10,
        /// <summary>A double strikethrough.</summary>
        DblStrike = 0x20,
        /// <summary>A continuous underline positioned below the typical descender of
        /// the letters.</summary>
        Underline = 0x40
    }
}
