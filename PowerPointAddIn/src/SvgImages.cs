/*
 * Loads the SVG image collection once, from the PowerPointAddIn.Resources.SVG resources in the
 * add-in assembly.
 */
using DevExpress.Utils;

namespace PowerPointAddIn
{
  static class SvgImages
  {
    public static SvgImageCollection Collection { get; }

    static SvgImages()
    {
      Collection = SvgImageCollection.FromResources("PowerPointAddIn.Resources.SVG", typeof(ThisAddIn).Assembly);
    }
  }
}
