using System;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify the autofit behaviour of a box.
    /// </summary>
    [Flags]
    public enum AutofitTypes
    {
        /// <summary>No autofitting information was determined.</summary>
        None = 0x0,
        /// <summary>The text should not shrink and the shape should not grow.</summary>
        DoNotAutofit = 0x1,
        /// <summary>The text should shrink to fit on overflow.</summary>
        ShrinkText = 0x2,
        /// <summary>The shape should grow to include the text.</summary>
        ResizeToFit = 0x4,
        /// <summary>Names used by the add-in for the types above; All is every type.</summary>
        NoAutofit = DoNotAutofit, ShapeAutosize = DoNotAutofit, TextAutofit = ShrinkText, AutoSize = ResizeToFit,
        All = DoNotAutofit | ShrinkText | ResizeToFit
    }
}
