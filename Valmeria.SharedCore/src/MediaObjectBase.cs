using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Valmeria.SharedCore
{
    /// <summary>
    /// Base of the media objects: identity, type, and the references made to the object, held
    /// once per unique reference name in the order they were first added.
    /// </summary>
    public abstract class MediaObjectBase<TRef> : IMediaObject
        where TRef : class, IMediaRef
    {
        private readonly List<TRef> references = new List<TRef>();
        private readonly Dictionary<string, TRef> referencesByName = new Dictionary<string, TRef>();

        protected MediaObjectBase(string contentType, string id)
        {
            ContentType = contentType;
            Id = id;
            References = references.AsReadOnly();
        }

        /// <summary>
        /// Gets the identifier: the part URI for a part, otherwise a value such as a font name.
        /// </summary>
        public string Id { get; }

        public string ContentType { get; }

        /// <summary>
        /// Gets the name: the last segment of the Id, e.g. "image1.png" for "/ppt/media/image1.png".
        /// </summary>
        public virtual string Name => Id.Substring(Id.LastIndexOf('/') + 1);

        public abstract long Size { get; }

        public abstract bool BlocksReplaceImage { get; }

        public virtual bool IsOftenSingleReference => true;

        public ReadOnlyCollection<TRef> References { get; }

        IReadOnlyList<IMediaRef> IMediaObject.References => References;

        /// <summary>
        /// Adds a reference unless one with the same unique name is already held.
        /// </summary>
        public void AddMediaRef(TRef mediaRef)
        {
            GetOrAddMediaRef(mediaRef);
        }

        /// <summary>
        /// Returns the reference already held under the same unique name, or adds and returns the
        /// given one.
        /// </summary>
        public TRef GetOrAddMediaRef(TRef mediaRef)
        {
            if (referencesByName.TryGetValue(mediaRef.UniqueName, out var existing))
            {
                return existing;
            }
            referencesByName.Add(mediaRef.UniqueName, mediaRef);
            references.Add(mediaRef);
            return mediaRef;
        }
    }
}
