/*
 * Re-exposes the base tag's media object and object reference through casts to the MediaObject and
 * ObjectRef types used here, hiding the base properties.
 */
using Newtonsoft.Json;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn
{
    internal class NodeTag : Valmeria.SharedAddIn.NodeTag
    {
        public NodeTag(MediaObject mediaObject, ObjectRef objectRef) : base(mediaObject, objectRef)
        {
        }

        public NodeTag(MediaObject mediaObject) : base(mediaObject)
        {
        }

        public NodeTag(ObjectRef objectRef) : base(objectRef)
        {
        }

        /// <summary>
        /// A stored object of another type makes this cast throw.
        /// </summary>
        public new MediaObject MediaObject => (MediaObject)base.MediaObject;

        public new ObjectRef ObjectRef => (ObjectRef)base.ObjectRef;
    }
}
