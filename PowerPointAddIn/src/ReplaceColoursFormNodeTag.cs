/*
 * Pairs a source colour value with an optional replacement target, which is either a theme colour
 * or an RGB integer; each setter flags its own kind and clears the other.
 */
using System.Windows.Forms;

namespace PowerPointAddIn
{
    class ReplaceColoursFormNodeTag
    {
        public int SourceValue { get; }

        /// <summary>
        /// True after either setter runs, and false after construction or ClearTargetColour.
        /// </summary>
        public bool HasTargetColour
        {
            get
            {
                return IsTargetThemeColour || IsTargetNonThemeColour;
            }
        }
        
        public bool IsTargetThemeColour { get; private set; }

        public bool IsTargetNonThemeColour { get; private set; }

        public ThemeColour TargetThemeColour { get; private set; }

        public int TargetNonThemeColour { get; private set; }

        public ReplaceColoursFormNodeTag(int sourceValue)
        {
            SourceValue = sourceValue;
        }

        public void SetTargetThemeColour(ThemeColour themeColour)
        {
            TargetThemeColour = themeColour;
            IsTargetThemeColour = true;
            IsTargetNonThemeColour = false;
        }

        public void SetTargetNonThemeColour(int rgb)
        {
            TargetNonThemeColour = rgb;
            IsTargetThemeColour = false;
            IsTargetNonThemeColour = true;
        }

        public void ClearTargetColour()
        {
            // Only the flags are reset, so both target properties keep their last values; check
            // the matching flag before reading either one.
            IsTargetThemeColour = IsTargetNonThemeColour = false;
        }
    }
}
