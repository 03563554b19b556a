using Ng = Valmeria.SharedAddIn;
using Nsc = Valmeria.SharedCore;
using Nsl = Valmeria.SlidewiseCore;

namespace PowerPointAddIn {
    internal class PptMediaReferenceTreeBuilder : Ng.MediaReferenceTreeBuilder<Nsl.MediaObject> {
        public PptMediaReferenceTreeBuilder (Ng.IMediaNodeLabeller<Nsl.MediaObject> labeller) : base(labeller) { }

        protected override Ng.NodeTag MakeTag(Nsl.MediaObject mediaObject, Nsc.IMediaRef mediaRef)
        {
            // The reference must be a MediaRef that is also an ObjectRef; any other IMediaRef
            // throws InvalidCastException.
            return new NodeTag(mediaObject, (Nsl.ObjectRef)(Nsl.MediaRef)mediaRef);
        }

        protected override Ng.NodeTag MakeTag(Nsc.IMediaRef mediaRef)
        {
            return new NodeTag((Nsl.ObjectRef)(Nsl.MediaRef)mediaRef);
        }

        protected override Ng.NodeTag MakeTag(Nsl.MediaObject mediaObject)
        {
            // A tag from the object alone has no reference attached.
            return new NodeTag(mediaObject);
        }
    }
}
