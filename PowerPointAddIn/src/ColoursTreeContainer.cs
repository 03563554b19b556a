/*
 * Collects colour data for one tree container: its Office theme scheme and scheme name, a shared
 * set of custom colour values, and non-theme colours kept unique by value.
 */
namespace PowerPointAddIn
{
    using Microsoft.Office.Core;
    using Valmeria.SlidewiseCore;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    class ColoursTreeContainer
    {
        Dictionary<int, Colour> nonThemeColours = new Dictionary<int, Colour>();

        public ThemeColorScheme ThemeColourScheme { get; }

        /// <summary>
        /// Builds a new read-only snapshot of the stored colours on each access.
        /// </summary>
        public ReadOnlyCollection<Colour> NonThemeColours => new ReadOnlyCollection<Colour>(this.nonThemeColours.Values.ToList());

        public HashSet<int> CustomColours { get; } = new HashSet<int>();

        public ColoursTreeContainer(ThemeColorScheme themeColourScheme, HashSet<int> customColours, string colourSchemeName)
        {
            // Replaces the initialiser's set with the caller's set, so changes made through either
            // reference are shared.
            this.CustomColours = customColours;
            this.ThemeColourScheme = themeColourScheme;
            this.ColourSchemeName = colourSchemeName;
        }

        public void AddNonThemeColour(Colour colour)
        {
            // The first colour added for a value is kept, and later ones with the same value are
            // ignored.
            if (!this.nonThemeColours.ContainsKey(colour.Value))
            {
                this.nonThemeColours.Add(colour.Value, colour);
            }
        }

        public Func<MediaRefContainerRef, bool> Matches { get; set; }
        public MediaRefContainerRef CoreContainerRef { get; set; }
        public string ColourSchemeName { get;  }
    }
}
