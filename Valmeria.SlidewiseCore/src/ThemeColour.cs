namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify one of the colours in a theme's colour scheme.
    /// </summary>
    public enum ThemeColour
    {
        /// <summary>The default colour.</summary>
        None,
        /// <summary>The Dark1 colour in the themes colour scheme.</summary>
        Dark1,
        /// <summary>The Light1 colour in the themes colour scheme.</summary>
        Light1,
        /// <summary>The Dark2 colour in the themes colour scheme.</summary>
        Dark2,
        /// <summary>The Light2 colour in the themes colour scheme.</summary>
        Light2,
        /// <summary>The Accent1 colour in the themes colour scheme.</summary>
        Accent1,
        /// <summary>The Accent2 colour in the themes colour scheme.</summary>
        Accent2,
        /// <summary>The Accent3 colour in the themes colour scheme.</summary>
        Accent3,
        /// <summary>The Accent4 colour in the themes colour scheme.</summary>
        Accent4,
        /// <summary>The Accent5 colour in the themes colour scheme.</summary>
        Accent5,
        /// <summary>The Accent6 colour in the themes colour scheme.</summary>
        Accent6,
        /// <summary>The Hyperlink colour in the themes colour scheme.</summary>
        Hyperlink,
        /// <summary>The FollowedHyperlink colour in the themes colour scheme.</summary>
        FollowedHyperlink
    }
}
