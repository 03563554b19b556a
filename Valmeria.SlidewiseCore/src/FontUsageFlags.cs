using System;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify how a font is used.
    /// </summary>
    [Flags]
    internal enum FontUsageFlags
    {
        /// <summary>The font is not used.</summary>
        None = 0x0000,
        /// <summary>The font is used for Latin characters.</summary>
        Latin = 0x0001,
        /// <summary>The font is used for East Asian characters.</summary>
        EastAsian = 0x0002,
        /// <summary>The font is used for complex script characters.</summary>
        ComplexScript = 0x0004,
        /// <summary>The font is used in a bullet.</summary>
        Bullet = 0x0008,
        /// <summary>The font is a Symbol font.</summary>
        Symbol = 0x0010
    }
}
