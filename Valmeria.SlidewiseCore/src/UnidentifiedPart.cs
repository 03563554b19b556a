using DocumentFormat.OpenXml.Packaging;

namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Represents a media part whose kind could not be identified.
    /// </summary>
    public class UnidentifiedPart : MediaObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="UnidentifiedPart"/> class.
        /// </summary>
        /// <param name="id">The relationship ID of the part.</param>
        /// <param name="size">The size, in bytes, of the part.</param>
        /// <param name="contentType">The MIME type of the part.</param>
        internal UnidentifiedPart(string id, long size, string contentType) : base(contentType, id, size)
        {
            // The relationship ID doubles as the name because an unidentified part has no other
            // label to show.
            Name = id;
        }
        /// <summary>
        /// Gets the name of the part.
        /// </summary>
        /// <returns>The relationship ID of the part.</returns>
        public override string Name { get; }

        /// <summary>
        /// Gives a value indicating if the part blocks the replacing of the
        /// Picture with another.
        /// </summary>
        public override bool BlocksReplaceImage => true;
    }
}
