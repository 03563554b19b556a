// Stand-in for the PowerPoint interop application and window types (compiled into PowerPointAddIn, as embedded interop types are).
using System.Collections;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);

    public delegate void EApplication_AfterNewPresentationEventHandler(Presentation Pres);

    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);

    public delegate void EApplication_PresentationSaveEventHandler(Presentation Pres);

    public delegate void EApplication_WindowActivateEventHandler(Presentation Pres, DocumentWindow Wn);

    public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);

    public delegate void EApplication_AfterShapeSizeChangeEventHandler(Shape shp);

    public interface Application
    {
        Presentations Presentations { get; }

        Presentation ActivePresentation { get; }

        DocumentWindow ActiveWindow { get; }

        DocumentWindows Windows { get; }

        CommandBars CommandBars { get; }

        int HWND { get; }

        FileDialog get_FileDialog(MsoFileDialogType Type);

        event EApplication_PresentationOpenEventHandler PresentationOpen;

        event EApplication_AfterNewPresentationEventHandler AfterNewPresentation;

        event EApplication_PresentationCloseEventHandler PresentationClose;

        event EApplication_PresentationSaveEventHandler PresentationSave;

        event EApplication_WindowActivateEventHandler WindowActivate;

        event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;

        event EApplication_AfterShapeSizeChangeEventHandler AfterShapeSizeChange;
    }

    public interface Presentations
    {
        Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue);
    }

    public interface DocumentWindows : IEnumerable
    {
        int Count { get; }

        DocumentWindow this[int Index] { get; }
    }

    public interface DocumentWindow
    {
        Application Application { get; }

        Presentation Presentation { get; }

        Selection Selection { get; }

        View View { get; }

        PpViewType ViewType { get; set; }

        Pane ActivePane { get; }

        Panes Panes { get; }

        int HWND { get; }

        void Activate();

        void ExpandSection(int sectionIndex, bool Expand);

        void ScrollIntoView(float Left, float Top, float Width, float Height, MsoTriState Start = MsoTriState.msoTrue);
    }

    public interface Panes : IEnumerable
    {
    }

    public interface Pane
    {
        PpViewType ViewType { get; }

        void Activate();
    }

    public interface Selection
    {
        PpSelectionType Type { get; }

        SlideRange SlideRange { get; }

        ShapeRange ShapeRange { get; }

        bool HasChildShapeRange { get; }

        ShapeRange ChildShapeRange { get; }
    }

    /// <summary>
    /// The interop values ppViewTitleMaster (8) and ppViewPrintPreview (10) are left out of this
    /// stub, so those numbers have no name here.
    /// </summary>
    public enum PpViewType
    {
        ppViewSlide = 1,
        ppViewSlideMaster = 2,
        ppViewNotesPage = 3,
        ppViewHandoutMaster = 4,
        ppViewNotesMaster = 5,
        ppViewOutline = 6,
        ppViewSlideSorter = 7,
        ppViewNormal = 9,
        ppViewThumbnails = 11,
        ppViewMasterThumbnails = 12
    }

    public enum PpSelectionType
    {
        ppSelectionNone = 0,
        ppSelectionSlides = 1,
        ppSelectionShapes = 2,
        ppSelectionText = 3
    }
}
