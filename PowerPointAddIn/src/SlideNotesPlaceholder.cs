/*
 * Pairs a slide index with a PowerPoint Shape held as its body placeholder; both are fixed at
 * construction.
 */
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn
{
  class SlideNotesPlaceholder
  {
    public int SlideIndex { get; }
    public Shape BodyPlaceholder { get; }

    public SlideNotesPlaceholder(int slideIndex, Shape bodyPlaceholder)
    {
      SlideIndex = slideIndex;
      BodyPlaceholder = bodyPlaceholder;
    }
  }
}
