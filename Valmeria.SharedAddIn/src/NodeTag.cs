using Valmeria.SharedCore;

namespace Valmeria.SharedAddIn {
    /// <summary>
    /// Tag on a tree node; either or both of MediaObject and ObjectRef may be set, and the rest
    /// stays null.
    /// </summary>
    public class NodeTag {
        public NodeTag(IMediaObject mediaObject, IObjectRef objectRef) {
            MediaObject = mediaObject;
            ObjectRef = objectRef;
        }

        public NodeTag(IMediaObject mediaObject) {
            MediaObject = mediaObject;
        }

        public NodeTag(IObjectRef objectRef) {
            ObjectRef = objectRef;
        }

        public IMediaObject MediaObject { get; }

        public IObjectRef ObjectRef { get; }

        public bool IsMedia() => MediaObject != null;

        public bool IsRef() => ObjectRef != null;

        public bool IsMedia<T>() where T : class, IMediaObject => MediaObject is T;

        public bool IsRef<T>() where T : class, IObjectRef => ObjectRef is T;

        /// <summary>
        /// obj is set even on failure, to null.
        /// </summary>
        public bool IsMedia<T>(out T obj) where T : class, IMediaObject => null != (obj = MediaObject as T);

        public bool IsRef<T>(out T obj) where T : class, IObjectRef => null != (obj = ObjectRef as T);

        /// <summary>
        /// Returns a string that uniquely identifies the node, namely if it's an 'ObjectRef', the unique name of the referenced object,
        /// or for a 'MediaObject', the object's Id. Returns null if neither property is set.
        /// </summary>
        public string GetStableId() =>
            ObjectRef != null ? ObjectRef.UniqueName
            : MediaObject != null ? MediaObject.Id
            : null;
    }
}
