/*
 * Pairs a theme colour slot with its RGB value and builds localised display names for the slots,
 * formatted with the current culture.
 */
using System.Globalization;
using Microsoft.Office.Core;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
  class ThemeColour
  {
    public MsoThemeColorSchemeIndex Index { get; }

    public Valmeria.SlidewiseCore.ThemeColour CoreThemeColour
    {
      // The numeric cast works only while the two enums give each slot the same value.
      get { return (Valmeria.SlidewiseCore.ThemeColour)Index; }
    }

    public int Value { get; }

    public string Name
    {
      get { return GetName(Index); }
    }

    public ThemeColour(MsoThemeColorSchemeIndex index, int value)
    {
      Index = index;
      Value = value;
    }

    public static string GetName(MsoThemeColorSchemeIndex index)
    {
      switch (index)
      {
        case MsoThemeColorSchemeIndex.msoThemeDark1:
        case MsoThemeColorSchemeIndex.msoThemeDark2:
          // Dark1 gives 1 and Dark2 gives 2; the light slots below follow the same scheme.
          return string.Format(CultureInfo.CurrentCulture, Resources.ThemeColourDark, MsoThemeColorSchemeIndex.msoThemeDark1 == index ? 1 : 2);
        case MsoThemeColorSchemeIndex.msoThemeLight1:
        case MsoThemeColorSchemeIndex.msoThemeLight2:
          return string.Format(CultureInfo.CurrentCulture, Resources.ThemeColourLight, MsoThemeColorSchemeIndex.msoThemeLight1 == index ? 1 : 2);
        case MsoThemeColorSchemeIndex.msoThemeAccent1:
        case MsoThemeColorSchemeIndex.msoThemeAccent2:
        case MsoThemeColorSchemeIndex.msoThemeAccent3:
        case MsoThemeColorSchemeIndex.msoThemeAccent4:
        case MsoThemeColorSchemeIndex.msoThemeAccent5:
        case MsoThemeColorSchemeIndex.msoThemeAccent6:
          // Assumes the accent slots are consecutive, e.g. Accent3 gives 3 - 1 + 1... that is, its
          // offset from Accent1 plus one, so Accent3 gives 3.
          return string.Format(CultureInfo.CurrentCulture, Resources.ThemeColourAccent, (int)index - (int)MsoThemeColorSchemeIndex.msoThemeAccent1 + 1);
        case MsoThemeColorSchemeIndex.msoThemeHyperlink:
          return Resources.ThemeColourHyperlink;
        case MsoThemeColorSchemeIndex.msoThemeFollowedHyperlink:
          return Resources.ThemeColourFollowedHyperlink;
        default:
          // Reached for any slot not listed above.
          return "*ERROR*";
      }
    }
  }
}
