/*
 * Gives text labels for media references, in plain and flat forms, and for media objects of a
 * class type that implements IMediaObject.
 */
using Valmeria.SharedCore;

namespace Valmeria.SharedAddIn
{
    public interface IMediaNodeLabeller<TMediaObject>
        where TMediaObject : class, IMediaObject
    {
        string GetReferenceLabel(IMediaRef mediaRef);

        string GetReferenceFlatLabel(IMediaRef mediaRef);

        string GetObjectLabel(TMediaObject mediaObject);
    }
}
