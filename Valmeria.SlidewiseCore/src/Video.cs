namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Represents a video stored in a presentation package.
    /// </summary>
    public class Video : MediaObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="Video"/> class.
        /// </summary>
        /// <param name="id">The relationship ID of the video.</param>
        /// <param name="size">The size, in bytes, of the video.</param>
        /// <param name="contentType">The MIME type of the video.</param>
        internal Video(string id, long size, string contentType) : base(contentType, id, size)
        {
        }

        /// <summary>
        /// Gives a value indicating if the video blocks the replacing of the
        /// Picture with another.
        /// </summary>
        public override bool BlocksReplaceImage => true;
    }
}
