using System.Collections.Generic;

namespace Valmeria.SharedCore
{
    /// <summary>
    /// A media or other object of a document, with the references made to it.
    /// </summary>
    public interface IMediaObject
    {
        string Id { get; }

        string Name { get; }

        string ContentType { get; }

        long Size { get; }

        bool IsOftenSingleReference { get; }

        IReadOnlyList<IMediaRef> References { get; }
    }
}
