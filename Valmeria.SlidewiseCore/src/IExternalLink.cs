namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Defines the properties and methods for an external link object.
    /// </summary>
    public interface IExternalLink
    {
        /// <summary>Gets the link source.</summary>
        string SourcePath { get; }
        /// <summary>Gets a value indicating whether the source is a file on disk.</summary>
        bool SourceIsFile { get; }
        /// <summary>Gets a value indicating whether the source is a web page.</summary>
        bool SourceIsWeb { get; }
    }
}
