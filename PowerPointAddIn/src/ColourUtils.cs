/*
 * Turns colours stored as packed ints into display text: a byte swap from BGR to RGB order,
 * decimal "r,g,b" or "#RRGGBB" strings, a name for each colour usage from the project resources,
 * and markup that pairs a swatch image with a label. The string and markup methods read red from
 * bits 16 to 23, so a BGR value must go through BgrToRgb first or red and blue trade places in the
 * output. GetThemeColourHtml and GetColourHtml both start from GetColourSwatchHtml and add a label
 * after one space.
 */
using System;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
    internal static class ColourUtils
    {
        /// <summary>
        /// Swaps the low and high bytes, e.g. 0x0000FF (red in BGR) becomes 0xFF0000.
        /// </summary>
        public static int BgrToRgb(int bgr)
        {
            // Example: 0x123456 gives 0x560000 | 0x003400 | 0x000012 = 0x563412; any bits above
            // the low 24 are dropped.
            return ((bgr & 0xff) << 16) | (bgr & 0xff00) | ((bgr & 0xff0000) >> 16);
        }

        public static string RgbString(int rgb)
		{
            // For 0x336699 this gives "51,102,153".
            return String.Format("{0},{1},{2}", (rgb & 0xff0000) >> 16, (rgb & 0xff00) >> 8, rgb & 0xff);
        }

        public static string HexString(int rgb)
        {
            // Always six hex digits, e.g. 0x0000FF gives "#0000FF".
            return $"#{rgb:X6}";
        }

        /// <summary>
        /// As an extension method it can be called as rgb.ColourString(true), which picks the
        /// "#RRGGBB" form; false picks the decimal form.
        /// </summary>
        public static string ColourString(this int rgb, bool showHexColours)
        {
            return showHexColours ? HexString(rgb) : RgbString(rgb);
        }

        public static string GetColourUsageName(ColourUsages colourUsage)
        {
            // Each listed usage maps to its own resource string, so display text is changed in the
            // resources, not here.
            switch (colourUsage)
            {
                case ColourUsages.Bullet: return Resources.ColourUsageBullet;
                case ColourUsages.Chart: return Resources.ColourUsageChart;
                case ColourUsages.ChartOverride: return Resources.ColourUsageChartOverride;
                case ColourUsages.Fill: return Resources.ColourUsageShapeFill;
                case ColourUsages.Outline: return Resources.ColourUsageShapeOutline;
                case ColourUsages.Shadow: return Resources.ColourUsageShapeShadow;
                case ColourUsages.TableBorder: return Resources.ColourUsageTableBorder;
                case ColourUsages.TableFill: return Resources.ColourUsageTableFill;
                case ColourUsages.TextFill: return Resources.ColourUsageTextFill;
                case ColourUsages.TextHighlight: return Resources.ColourUsageTextHighlight;
                case ColourUsages.TextOutline: return Resources.ColourUsageTextOutline;
                case ColourUsages.ShapeThreeDContour: return Resources.ColourUsageShapeThreeDContour;
                case ColourUsages.ShapeThreeDDepth: return Resources.ColourUsageShapeThreeDDepth;
                case ColourUsages.ShapeGlow: return Resources.ColourUsageShapeGlow;
                case ColourUsages.TextThreeDContour: return Resources.ColourUsageTextThreeDContour;
                case ColourUsages.TextThreeDDepth: return Resources.ColourUsageTextThreeDDepth;
                case ColourUsages.TextGlow: return Resources.ColourUsageTextGlow;
                case ColourUsages.TextShadow: return Resources.ColourUsageTextShadow;
                case ColourUsages.Other: return Resources.ColourUsageOther;
            }
            // Reached only for a usage value not listed above.
            return "*ERROR*";
        }

        public static string GetColourSwatchHtml(int rgb)
        {
            // Markup for DevExpress HTML text: the ColourSwatch image drawn on a background of
            // this colour.
            return @"<backcolor=" + ColourUtils.HexString(rgb) + @"><image=ColourSwatch></backcolor>";
        }

        public static string GetThemeColourHtml(int rgb, string name)
        {
            // The name is appended as given after the swatch markup and a space.
            return GetColourSwatchHtml(rgb) + " " + name;
        }

        public static string GetColourHtml(int rgb, bool showHexColours)
        {
            // Example: 0x336699 with showHexColours false gives the swatch markup followed by "
            // 51,102,153".
            return GetColourSwatchHtml(rgb) + " " + ColourUtils.ColourString(rgb, showHexColours);
        }
    }
}
