using System;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify how an element uses a colour.
    /// </summary>
    [Flags]
    public enum ColourUsages
    {
        /// <summary>No usage information was determined.</summary>
        None = 0x00000,
        /// <summary>The colour is used in a chart.</summary>
        Chart = 0x00001,
        /// <summary>The colour overrides a colour used in a chart.</summary>
        ChartOverride = 0x00002,
        /// <summary>The colour is used to outline a shape.</summary>
        ShapeOutline = 0x00004,
        /// <summary>The colour is used to fill a shape.</summary>
        ShapeFill = 0x00008,
        /// <summary>The colour is used to outline text.</summary>
        TextOutline = 0x00010,
        /// <summary>The colour is used to fill text.</summary>
        TextFill = 0x00020,
        /// <summary>The colour is used to highlight text.</summary>
        TextHighlight = 0x00040,
        /// <summary>The colour is used in a table cell border.</summary>
        TableBorder = 0x00080,
        /// <summary>The colour is used to fill a table cell.</summary>
        TableFill = 0x00100,
        /// <summary>The colour is used in a bullet.</summary>
        Bullet = 0x00200,
        /// <summary>The colour is used in a shape shadow.</summary>
        ShapeShadow = 0x00400,
        /// <summary>The colour is used in a text shadow.</summary>
        TextShadow = 0x00800,
        /// <summary>The colour is used in a shape glow.</summary>
        ShapeGlow = 0x01000,
        /// <summary>The colour is used in a Text glow.</summary>
        TextGlow = 0x02000,
        /// <summary>The colour is used in a shape's 3D contour.</summary>
        Shape3DContour = 0x04000,
        /// <summary>The colour is used in a text's 3D contour.</summary>
        Text3DContour = 0x08000,
        /// <summary>The colour is used in a shape's 3D depth.</summary>
        Shape3DDepth = 0x10000,
        /// <summary>The colour is used in a text's 3D depth.</summary>
        Text3DDepth = 0x20000,
        /// <summary>The colour is used in a location not listed here.</summary>
        Other = 0x040000,
        /// <summary>Names used by the add-in for the usages above.</summary>
        Fill = ShapeFill, Outline = ShapeOutline, Line = ShapeOutline, Shadow = ShapeShadow, Glow = ShapeGlow,
        ShapeThreeDContour = Shape3DContour, ShapeThreeDDepth = Shape3DDepth, TextThreeDContour = Text3DContour, TextThreeDDepth = Text3DDepth,
        IsTextColour = TextFill, TextHighlightColour = TextHighlight, ChartThemeOverride = ChartOverride,
        /// <summary>Chart colours resolved against the base theme, or against a theme override.</summary>
        Base = Chart, Override = ChartOverride,
        /// <summary>Usages the add-in tests for that the analysis does not detect.</summary>
        Morph = 0x4000000, Theme = 0x8000000
    }
}
