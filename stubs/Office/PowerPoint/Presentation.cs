// Stand-in for the PowerPoint interop presentation, slide, design and layout types (compiled into PowerPointAddIn, as embedded interop types are).
using System.Collections;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface Presentation : _Presentation
    {
    }

    public interface Slide : _Slide
    {
    }

    public interface Slides : IEnumerable
    {
        int Count { get; }

        Slide this[int Index] { get; }

        /// <summary>
        /// Takes only an int array in this stub, while the interop Slides.Range takes an object.
        /// </summary>
        SlideRange Range(int[] Index);
    }

    public interface SlideRange : IEnumerable
    {
        int Count { get; }

        Shapes Shapes { get; }

        Hyperlinks Hyperlinks { get; }

        ThemeColorScheme ThemeColorScheme { get; }

        void Select();
    }

    public interface Designs : IEnumerable
    {
        Design this[object Index] { get; }
    }

    public interface Design
    {
        int Index { get; }

        string Name { get; set; }

        MsoTriState Preserved { get; }

        Master SlideMaster { get; }

        void Delete();
    }

    public interface Master
    {
        Shapes Shapes { get; }

        Hyperlinks Hyperlinks { get; }

        CustomLayouts CustomLayouts { get; }

        Design Design { get; }

        OfficeTheme Theme { get; }

        TimeLine TimeLine { get; }
    }

    public interface CustomLayouts : IEnumerable
    {
        CustomLayout this[int Index] { get; }

        CustomLayout Paste();
    }

    public interface CustomLayout
    {
        int Index { get; }

        string Name { get; set; }

        Design Design { get; }

        Shapes Shapes { get; }

        Hyperlinks Hyperlinks { get; }

        TimeLine TimeLine { get; }

        void Copy();

        void Select();

        void Delete();
    }

    public interface PageSetup
    {
        float SlideWidth { get; }

        float SlideHeight { get; }

        int FirstSlideNumber { get; }
    }

    public interface SectionProperties
    {
        int Count { get; }

        string Name(int sectionIndex);

        int FirstSlide(int sectionIndex);

        int SlidesCount(int sectionIndex);

        string SectionID(int sectionIndex);

        void Delete(int sectionIndex, bool deleteSlides);
    }

    public interface ExtraColors : IEnumerable
    {
        int Count { get; }

        void Clear();
    }

    public interface Tags
    {
        void Add(string Name, string Value);

        void Delete(string Name);
    }

    public interface PrintRange
    {
    }

    /// <summary>
    /// Only two save formats are named here; the interop enum has many more, such as ppSaveAsPDF.
    /// </summary>
    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11,
        ppSaveAsOpenXMLPresentation = 24
    }

    public enum PpFixedFormatType
    {
        ppFixedFormatTypePDF = 2
    }

    public enum PpFixedFormatIntent
    {
        ppFixedFormatIntentScreen = 1,
        ppFixedFormatIntentPrint = 2
    }

    public enum PpPrintHandoutOrder
    {
        ppPrintHandoutVerticalFirst = 1
    }

    public enum PpPrintOutputType
    {
        ppPrintOutputSlides = 1
    }

    /// <summary>
    /// The interop values ppPrintSlideRange and ppPrintNamedSlideShow are left out of this stub.
    /// </summary>
    public enum PpPrintRangeType
    {
        ppPrintAll = 1,
        ppPrintSelection = 2,
        ppPrintCurrent = 3
    }
}
