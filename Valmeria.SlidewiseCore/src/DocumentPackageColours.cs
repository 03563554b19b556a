/*
 * Holds value objects for colour handling. A replacement rule pairs a usage set and a source hex
 * colour with one target, either a hex colour or a theme colour. A named custom colour has its hex
 * text parsed into an integer once, when it is built.
 */
using System;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Describes the replacement of a colour by another hex colour or a theme colour.
    /// </summary>
    public class ColourReplacement
    {
        /// <summary>
        /// Sets only TargetHexColour, so TargetThemeColour keeps its default value. Readers can
        /// tell which kind of target was given by checking which one is set.
        /// </summary>
        public ColourReplacement(ColourUsages colourUsages, string sourceHexColour, string targetHexColour)
            : this(colourUsages, sourceHexColour)
        {
            this.TargetHexColour = targetHexColour;
        }

        /// <summary>
        /// Sets only TargetThemeColour, so TargetHexColour stays null.
        /// </summary>
        public ColourReplacement(ColourUsages colourUsages, string sourceHexColour, ThemeColour targetThemeColour)
            : this(colourUsages, sourceHexColour)
        {
            this.TargetThemeColour = targetThemeColour;
        }

        /// <summary>
        /// Both public constructors chain here, so the usage set and the source colour are assigned
        /// in one place.
        /// </summary>
        private ColourReplacement(ColourUsages colourUsages, string sourceHexColour)
        {
            this.ColourUsages = colourUsages;
            this.SourceHexColour = sourceHexColour;
        }

        public ColourUsages ColourUsages { get; }

        public string SourceHexColour { get; }

        public string TargetHexColour { get; }

        public ThemeColour TargetThemeColour { get; }
    }

    /// <summary>
    /// A named custom colour.
    /// </summary>
    public class CustomColour
    {
        internal CustomColour(string name, string hexValue)
        {
            this.Name = name;
            // The text is parsed as base 16 with no '#' allowed, so "FF0000" gives 16711680 and
            // "#FF0000" throws FormatException. "FFFFFFFF" gives -1 because the bits are read as a
            // signed 32-bit value.
            this.Value = Convert.ToInt32(hexValue, 16);
        }

        public string Name { get; }

        public int Value { get; }
    }
} // end of namespace
