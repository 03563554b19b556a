/*
 * Adapts the shared tree builder to Slidewise media by wrapping each object, each reference, or an
 * object with its reference in a NodeTag. Node labels come from the labeller handed to the base
 * constructor.
 */
using SharedAddIn = Valmeria.SharedAddIn;
using SharedCore = Valmeria.SharedCore;
using SlidewiseCore = Valmeria.SlidewiseCore;

namespace PowerPointAddIn {
    internal class PptMediaReferenceTreeBuilder : SharedAddIn.MediaReferenceTreeBuilder<SlidewiseCore.MediaObject> {
        public PptMediaReferenceTreeBuilder (SharedAddIn.IMediaNodeLabeller<SlidewiseCore.MediaObject> labeller) : base(labeller) { }

        protected override SharedAddIn.NodeTag MakeTag(SlidewiseCore.MediaObject mediaObject, SharedCore.IMediaRef mediaRef)
        {
            // The reference must be a SlidewiseCore.MediaRef or the first cast throws; it is then
            // cast to ObjectRef for the NodeTag constructor.
            return new NodeTag(mediaObject, (SlidewiseCore.ObjectRef)(SlidewiseCore.MediaRef)mediaRef);
        }

        protected override SharedAddIn.NodeTag MakeTag(SharedCore.IMediaRef mediaRef)
        {
            return new NodeTag((SlidewiseCore.ObjectRef)(SlidewiseCore.MediaRef)mediaRef);
        }

        protected override SharedAddIn.NodeTag MakeTag(SlidewiseCore.MediaObject mediaObject)
        {
            return new NodeTag(mediaObject);
        }
    }
}
