namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify the variant of a font.
    /// </summary>
    public enum FontVariant
    {
        /// <summary>The variant of the font is unspecified.</summary>
        Unspecified = 0,
        /// <summary>The font is regular.</summary>
        Regular = 0x01,
        /// <summary>The font is bold.</summary>
        Bold = 0x02,
        /// <summary>The font is italic.</summary>
        Italic = 0x04,
        /// <summary>The font is both italic and bold.</summary>
        BoldItalic = Italic | Bold
    }
}
