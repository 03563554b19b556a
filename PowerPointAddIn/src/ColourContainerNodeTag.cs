/*
 * Tags a tree node for one media container: it stores the container's name, its reference and the
 * theme colours built from the given Office scheme, and it counts non-theme colour references.
 */
using DevExpress.XtraTreeList.Nodes;

namespace PowerPointAddIn
{
    using Valmeria.SlidewiseCore;

    class ColourContainerNodeTag
    {
        public ThemeColours ThemeColours { get; }

        public ColourContainerNodeTag(string name, MediaRefContainerRef containerRef, Microsoft.Office.Core.ThemeColorScheme themeColourScheme)
        {
            this.Name = name;
            this.ContainerRef = containerRef;
            this.NonThemeColourRefCount = 0;
            this.ThemeColours = new ThemeColours(themeColourScheme);
        }

        public void AddNonThemeColourRef()
        {
            this.NonThemeColourRefCount++;
        }

        public string Name { get; }
        public MediaRefContainerRef ContainerRef { get; }
        /// <summary>
        /// Starts at zero and only rises, by one per AddNonThemeColourRef call.
        /// </summary>
        public int NonThemeColourRefCount { get; private set; }
    }
}
