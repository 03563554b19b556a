using System;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify the various flags that can be associated with an object.
    /// </summary>
    [Flags]
    public enum Flags
    {
        /// <summary>The object has no flags.</summary>
        None = 0x0,
        /// <summary>The image is tiled.</summary>
        TiledImage = 0x0001
    }
}
