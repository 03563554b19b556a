using Ng = Valmeria.SharedAddIn;
using Nsc = Valmeria.SharedCore;
using Nsl = Valmeria.SlidewiseCore;

namespace PowerPointAddIn {
    internal sealed class PptMediaNodeLabeller : Ng.IMediaNodeLabeller<Nsl.MediaObject> {
        private readonly int slideNumberOffset;

        /// <summary>
        /// The offset shifts the slide numbers shown in labels, so they can differ from the raw
        /// slide indices.
        /// </summary>
        public PptMediaNodeLabeller(int slideNumberOffset)
        {
            this.slideNumberOffset = slideNumberOffset;
        }

        // Labels for nodes come from the media source name
        public string GetReferenceLabel(Nsc.IMediaRef mediaRef)
        {
            // Full name for tree nodes; a non-MediaRef reference throws InvalidCastException.
            return ((Nsl.MediaRef)mediaRef).GetFullDisplayName(slideNumberOffset);
        }

        public string GetReferenceFlatLabel(Nsc.IMediaRef mediaRef)
        {
            // The flat label uses the shorter display name with the same slide offset.
            return ((Nsl.MediaRef)mediaRef).GetDisplayName(slideNumberOffset);
        }

        public string GetObjectLabel(Nsl.MediaObject mediaObject)
        {
            return MainViewControl.GetDisplayName(mediaObject);
        }
    }
}
