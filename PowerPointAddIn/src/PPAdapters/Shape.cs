using Valmeria.SlidewiseCore;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.PPAdapters
{
    /// <summary>
    /// A shape reference together with the page that holds it.
    /// </summary>
    internal class Shape : ShapeLike
    {
        public Shape(SlideLike parent, ShapeRef shapeRef)
        {
            Parent = parent;
            this.shapeRef = shapeRef;
        }

        public SlideLike Parent { get; }

        public override PP.Shape PPShape => Parent?.GetPPShape(shapeRef.Name, shapeRef.Id);

        private readonly ShapeRef shapeRef;
    }
}
