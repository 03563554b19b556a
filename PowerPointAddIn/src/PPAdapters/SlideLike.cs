using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn.PPAdapters
{
    /// <summary>
    /// A slide, notes page, layout or master of the live presentation.
    /// </summary>
    internal class SlideLike
    {
        public SlideLike(PP.Shapes shapes, PP.Hyperlinks hyperlinks, string themeName)
        {
            PPShapes = shapes;
            this.hyperlinks = hyperlinks;
            ThemeName = themeName;
        }

        public PP.Shapes PPShapes { get; }

        public IEnumerable<PP.Hyperlink> PPHyperlinks => hyperlinks.Cast<PP.Hyperlink>();

        /// <summary>
        /// The name of the design the page belongs to; null for notes and handout pages.
        /// </summary>
        public string ThemeName { get; }

        /// <summary>
        /// Finds the shape with this id and name, also inside groups; null when it is gone.
        /// </summary>
        public PP.Shape GetPPShape(string name, uint id)
        {
            return FindShape(PPShapes, name, id);
        }

        private static PP.Shape FindShape(System.Collections.IEnumerable ppShapes, string name, uint id)
        {
            foreach (PP.Shape ppShape in ppShapes)
            {
                if (ppShape.Id == id && ppShape.Name == name)
                    return ppShape;
                if (MsoShapeType.msoGroup == ppShape.Type && FindShape(ppShape.GroupItems, name, id) is PP.Shape child)
                    return child;
            }
            return null;
        }

        private readonly PP.Hyperlinks hyperlinks;
    }
}
