namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify different types of internal links.
    /// </summary>
    public enum InternalLinkType
    {
        /// <summary>The type is not known.</summary>
        None,
        /// <summary>The link references the first slide in the presentation.</summary>
        FirstSlide,
        /// <summary>The link references the last slide in the presentation.</summary>
        LastSlide,
        /// <summary>The link references the next slide in the presentation.</summary>
        NextSlide,
        /// <summary>The link references the previous slide in the presentation.</summary>
        PreviousSlide,
        /// <summary>The link references the specified slide in the presentation.</summary>
        SpecifiedSlide,
        /// <summary>The add-in's name for SpecifiedSlide.</summary>
        SpecificSlide = SpecifiedSlide,
        /// <summary>A link with no slide action: the target is outside the presentation.</summary>
        External = None
    }
}
