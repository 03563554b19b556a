namespace Valmeria.SharedCore
{
    /// <summary>
    /// Selects the major (headings) or minor (body) font collection of a font scheme.
    /// </summary>
    public enum FontCollectionIndex
    {
        Major,
        Minor
    }
}
