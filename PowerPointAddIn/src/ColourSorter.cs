/*
 * Computes hue, saturation and brightness for a Colour by passing its Value to Color.FromArgb. The
 * high byte becomes alpha, which these three methods ignore.
 */
using System.Drawing;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn
{
    internal class ColourSorter
    {
        static public float GetHue(Colour colour)
        {
            return GetColor(colour).GetHue();
        }
        static public float GetSaturation(Colour colour)
        {
            var saturation = GetColor(colour).GetSaturation();
            // Saturation below 0.001 is snapped to zero, so near-grey colours sort as grey.
            if (saturation < .001) saturation = 0;
            return saturation;
        }
        static public float GetBrightness(Colour colour)
        {
            return GetColor(colour).GetBrightness();
        }
        static private Color GetColor(Colour colour)
        {
            return Color.FromArgb(colour.Value);
        }
    }
}
