using Microsoft.Office.Core;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.PPAdapters
{
    /// <summary>
    /// Link operations on a live object found from a reference. A reference whose object is gone
    /// is left alone.
    /// </summary>
    internal abstract class ShapeLike
    {
        /// <summary>
        /// The live shape, or null when it is no longer there.
        /// </summary>
        public abstract PP.Shape PPShape { get; }

        /// <summary>
        /// Linked charts and OLE objects keep a cached copy, so their link can be broken without
        /// the source; linked pictures and media cannot.
        /// </summary>
        public bool IsBreakableLinkWhenSourceMissing
        {
            get
            {
                var ppShape = PPShape;
                var type = ppShape == null ? 0 : (int)ppShape.GetEffectiveType();
                return (int)MsoShapeType.msoLinkedOLEObject == type || (int)MsoShapeType.msoChart == type;
            }
        }

        public void BreakLink()
        {
            PPShape?.LinkFormat.BreakLink();
        }

        public void ChangeSource(string path)
        {
            var ppShape = PPShape;
            if (ppShape != null)
                ppShape.LinkFormat.SourceFullName = path;
        }

        public void UpdateLink()
        {
            PPShape?.LinkFormat.Update();
        }
    }
}
