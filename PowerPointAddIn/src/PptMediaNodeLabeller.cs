/*
 * Supplies the text shown for media tree nodes. Reference labels come from Slidewise MediaRef
 * display names, shifted by the slide number offset fixed at construction. Object labels come from
 * MainViewControl.GetDisplayName.
 */
using SharedAddIn = Valmeria.SharedAddIn;
using SharedCore = Valmeria.SharedCore;
using SlidewiseCore = Valmeria.SlidewiseCore;

namespace PowerPointAddIn {
    internal sealed class PptMediaNodeLabeller : SharedAddIn.IMediaNodeLabeller<SlidewiseCore.MediaObject> {
        private readonly int slideNumberOffset;

        public PptMediaNodeLabeller(int slideNumberOffset)
        {
            this.slideNumberOffset = slideNumberOffset;
        }

        // Labels for nodes come from the media source name
        public string GetReferenceLabel(SharedCore.IMediaRef mediaRef)
        {
            // The cast requires every reference passed in to be a SlidewiseCore.MediaRef; any
            // other IMediaRef throws InvalidCastException.
            return ((SlidewiseCore.MediaRef)mediaRef).GetFullDisplayName(slideNumberOffset);
        }

        public string GetReferenceFlatLabel(SharedCore.IMediaRef mediaRef)
        {
            return ((SlidewiseCore.MediaRef)mediaRef).GetDisplayName(slideNumberOffset);
        }

        public string GetObjectLabel(SlidewiseCore.MediaObject mediaObject)
        {
            return MainViewControl.GetDisplayName(mediaObject);
        }
    }
}
