using Valmeria.SlidewiseCore;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.PPAdapters
{
    /// <summary>
    /// Maps the references of the analysed file to the live PowerPoint objects. Slide k is the
    /// k-th slide, master n the n-th design and layout m the m-th layout of that master, the same
    /// numbering the analysis uses.
    /// </summary>
    internal static class Adapter
    {
        /// <summary>
        /// Null for the presentation and theme references, which hold no shapes.
        /// </summary>
        public static SlideLike GetAdapter(this PP.Presentation pres, MediaRefContainerRef containerRef)
        {
            switch (containerRef)
            {
                case SlideRef slideRef:
                    var ppSlide = pres.Slides[slideRef.SlideIndex];
                    return new SlideLike(ppSlide.Shapes, ppSlide.Hyperlinks, ppSlide.Design.Name);
                case NotesSlideRef notesSlideRef:
                    // Notes pages take their theme from the notes master, which has no design.
                    var ppNotesPage = pres.Slides[notesSlideRef.SlideIndex].NotesPage;
                    return new SlideLike(ppNotesPage.Shapes, ppNotesPage.Hyperlinks, null);
                case SlideLayoutRef layoutRef:
                    var ppLayout = pres.Designs[layoutRef.SlideMaster.MasterNumber].SlideMaster.CustomLayouts[layoutRef.SlideLayoutNumber];
                    return new SlideLike(ppLayout.Shapes, ppLayout.Hyperlinks, ppLayout.Design.Name);
                case SlideMasterRef masterRef:
                    var ppDesign = pres.Designs[masterRef.MasterNumber];
                    return new SlideLike(ppDesign.SlideMaster.Shapes, ppDesign.SlideMaster.Hyperlinks, ppDesign.Name);
                case NotesMasterRef _:
                    return new SlideLike(pres.NotesMaster.Shapes, pres.NotesMaster.Hyperlinks, null);
                case HandoutMasterRef _:
                    return new SlideLike(pres.HandoutMaster.Shapes, pres.HandoutMaster.Hyperlinks, null);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only shape references have a live counterpart; backgrounds, styles and defaults give null.
        /// </summary>
        public static ShapeLike GetAdapter(this PP.Presentation pres, MediaRef mediaRef)
        {
            return mediaRef is ShapeRef shapeRef ? new Shape(pres.GetAdapter(shapeRef.Parent), shapeRef) : null;
        }
    }
}
