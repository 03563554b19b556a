/*
 * Reads the ten main colours of a PowerPoint theme scheme (Dark1, Light1, Dark2, Light2, Accent1
 * to Accent6) and indexes them two ways: by slot, and by RGB value. Several slots can share one
 * value. Enumeration follows the order of colourIndices. Hyperlink slots are never loaded.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace PowerPointAddIn
{
  class ThemeColours : IEnumerable<ThemeColour>
  {
    private static MsoThemeColorSchemeIndex[] colourIndices = new MsoThemeColorSchemeIndex[]
    {
      MsoThemeColorSchemeIndex.msoThemeDark1,
      MsoThemeColorSchemeIndex.msoThemeLight1,
      MsoThemeColorSchemeIndex.msoThemeDark2,
      MsoThemeColorSchemeIndex.msoThemeLight2,
      MsoThemeColorSchemeIndex.msoThemeAccent1,
      MsoThemeColorSchemeIndex.msoThemeAccent2,
      MsoThemeColorSchemeIndex.msoThemeAccent3,
      MsoThemeColorSchemeIndex.msoThemeAccent4,
      MsoThemeColorSchemeIndex.msoThemeAccent5,
      MsoThemeColorSchemeIndex.msoThemeAccent6
    };

    /// <summary>
    /// The same as colourIndices without Dark2 and Light2, giving eight entries.
    /// </summary>
    private static MsoThemeColorSchemeIndex[] displayColourIndices = new MsoThemeColorSchemeIndex[]
    {
      MsoThemeColorSchemeIndex.msoThemeDark1,
      MsoThemeColorSchemeIndex.msoThemeLight1,
      MsoThemeColorSchemeIndex.msoThemeAccent1,
      MsoThemeColorSchemeIndex.msoThemeAccent2,
      MsoThemeColorSchemeIndex.msoThemeAccent3,
      MsoThemeColorSchemeIndex.msoThemeAccent4,
      MsoThemeColorSchemeIndex.msoThemeAccent5,
      MsoThemeColorSchemeIndex.msoThemeAccent6
    };

    /// <summary>
    /// Maps an RGB value to every slot with that value, in colourIndices order. If Dark1 and Dark2
    /// are both black, the entry for 0 holds Dark1 then Dark2.
    /// </summary>
    private Dictionary<int, List<ThemeColour>> themeColourSchemeLookup;
    private Dictionary<MsoThemeColorSchemeIndex, ThemeColour> themeColours;

    public static IEnumerable<MsoThemeColorSchemeIndex> ColourIndices
    {
      get { return colourIndices; }
    }

    public static IEnumerable<MsoThemeColorSchemeIndex> DisplayColourIndices
    {
      get { return displayColourIndices; }
    }

    public ThemeColours(ThemeColorScheme themeColourScheme)
    {
      themeColourSchemeLookup = new Dictionary<int, List<ThemeColour>>();
      themeColours = new Dictionary<MsoThemeColorSchemeIndex, ThemeColour>();
      foreach (MsoThemeColorSchemeIndex index in ColourIndices)
      {
        List<ThemeColour> matches;
        // The scheme's RGB value goes through ColourUtils.BgrToRgb. Lookup keys and ThemeColour
        // values are that result, so callers of GetMatchingThemeColours must pass values in the
        // same form.
        int rgb = ColourUtils.BgrToRgb(themeColourScheme.Colors(index).RGB);
        if (!themeColourSchemeLookup.TryGetValue(rgb, out matches))
        {
          matches = themeColourSchemeLookup[rgb] = new List<ThemeColour>();
        }
        var colour = new ThemeColour(index, rgb);
        matches.Add(colour);
        themeColours[index] = colour;
      }
    }

    public IEnumerable<ThemeColour> GetMatchingThemeColours(int rgbValue)
    {
      List<ThemeColour> matches;
      if (themeColourSchemeLookup.TryGetValue(rgbValue, out matches))
      {
        // Returned read-only so callers can't change the shared list.
        return matches.AsReadOnly();
      }
      return Enumerable.Empty<ThemeColour>();
    }

    public ThemeColour GetThemeColour(MsoThemeColorSchemeIndex index)
    {
      // Throws KeyNotFoundException for a slot outside ColourIndices, such as the hyperlink slots.
      return themeColours[index];
    }

    public IEnumerator<ThemeColour> GetEnumerator()
    {
      foreach (MsoThemeColorSchemeIndex index in ColourIndices)
      {
        yield return GetThemeColour(index);
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
