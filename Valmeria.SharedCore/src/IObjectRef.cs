namespace Valmeria.SharedCore
{
    /// <summary>
    /// A reference to an object of a document, named uniquely across all references.
    /// </summary>
    public interface IObjectRef
    {
        string UniqueName { get; }
    }
}
