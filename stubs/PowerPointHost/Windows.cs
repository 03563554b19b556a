// Stand-in for the PowerPoint window types: a view-state model of document windows, panes, views and the selection (no change to the file).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    public class DocumentWindows : PP.DocumentWindows
    {
        readonly Func<List<DocumentWindow>> list;

        internal DocumentWindows(Func<List<DocumentWindow>> list) => this.list = list;

        public int Count => list().Count;
        public PP.DocumentWindow this[int Index] => Util.Pick(list(), Index, null);
        public IEnumerator GetEnumerator() => list().ToList().GetEnumerator();
    }

    public class DocumentWindow : PP.DocumentWindow
    {
        internal readonly Presentation pres;
        internal readonly Selection sel;
        internal readonly View view;
        readonly Panes panes;
        PP.PpViewType viewType;
        internal List<Pane> paneList;
        internal Pane active;

        internal DocumentWindow(Presentation pres)
        {
            this.pres = pres;
            sel = new Selection(this);
            view = new View(this);
            panes = new Panes(this);
            ViewType = PP.PpViewType.ppViewNormal;
        }

        public PP.Application Application => pres.app;
        public PP.Presentation Presentation => pres;
        public PP.Selection Selection => sel;
        public PP.View View => view;
        public PP.Pane ActivePane => active;
        public PP.Panes Panes => panes;
        /// <summary>
        /// HWND here is a number from a static counter, one for each window made, and it can be
        /// set. PowerPoint's HWND is the read-only handle of the real window.
        /// </summary>
        public int HWND { get; set; } = ++windowCount;

        static int windowCount;

        internal bool MasterView => PP.PpViewType.ppViewSlideMaster == viewType;

        /// <summary>Normal view has thumbnail, slide and notes panes; slide master view has master thumbnails and the master. Setting a pane's type activates that pane.</summary>
        public PP.PpViewType ViewType
        {
            get => viewType;
            set
            {
                var main = value == PP.PpViewType.ppViewSlide || value == PP.PpViewType.ppViewThumbnails ? PP.PpViewType.ppViewNormal
                    : value == PP.PpViewType.ppViewMasterThumbnails ? PP.PpViewType.ppViewSlideMaster : value;
                if (main != viewType || paneList == null)
                {
                    viewType = main;
                    var types = main == PP.PpViewType.ppViewNormal ? new[] { PP.PpViewType.ppViewThumbnails, PP.PpViewType.ppViewSlide, PP.PpViewType.ppViewNotesPage }
                        : main == PP.PpViewType.ppViewOutline ? new[] { PP.PpViewType.ppViewOutline, PP.PpViewType.ppViewSlide, PP.PpViewType.ppViewNotesPage }
                        : main == PP.PpViewType.ppViewSlideMaster ? new[] { PP.PpViewType.ppViewMasterThumbnails, PP.PpViewType.ppViewSlideMaster }
                        : new[] { main };
                    paneList = types.Select(t => new Pane(this, t)).ToList();
                    sel.Unselect();
                }
                active = paneList.FirstOrDefault(p => p.ViewType == value) ?? paneList.FirstOrDefault(p => p.ViewType == PP.PpViewType.ppViewSlide || p.ViewType == main) ?? paneList[0];
            }
        }

        public void Activate() => pres.app.Activate(this);

        /// <summary>For the host window: selects shapes of a slide, or the slide itself (no shapes), or nothing (no slide), and raises WindowSelectionChange.</summary>
        public void SetSelection(PP.Slide slide, PP.Shape[] shapes)
        {
            if (shapes != null && shapes.Length > 0)
                sel.SelectShapes(shapes.Cast<Shape>(), true);
            else if (slide != null)
                sel.SelectSlides(new[] { (Slide)slide });
            else
            {
                sel.Unselect();
                pres.app.RaiseWindowSelectionChange(sel);
            }
        }

        /// <summary>
        /// Empty in this stub, so nothing happens. PowerPoint expands or collapses the section in
        /// the window.
        /// </summary>
        public void ExpandSection(int sectionIndex, bool Expand)
        {
        }

        /// <summary>
        /// Empty in this stub, so nothing scrolls. PowerPoint scrolls the window to bring the given
        /// rectangle into view.
        /// </summary>
        public void ScrollIntoView(float Left, float Top, float Width, float Height, MsoTriState Start = MsoTriState.msoTrue)
        {
        }
    }

    public class Panes : PP.Panes
    {
        readonly DocumentWindow window;

        internal Panes(DocumentWindow window) => this.window = window;

        public int Count => window.paneList.Count;
        public PP.Pane this[int Index] => Util.Pick(window.paneList, Index, null);
        public IEnumerator GetEnumerator() => window.paneList.ToList().GetEnumerator();
    }

    public class Pane : PP.Pane
    {
        readonly DocumentWindow window;

        internal Pane(DocumentWindow window, PP.PpViewType viewType)
        {
            this.window = window;
            ViewType = viewType;
        }

        public PP.PpViewType ViewType { get; }

        public void Activate() => window.active = this;
    }

    /// <summary>The slide (or, in master view, the layout or master) shown in the window.</summary>
    public class View : PP.View
    {
        readonly DocumentWindow window;
        Slide slide;
        int slideIndex = 1;
        SlideBase masterItem;

        internal View(DocumentWindow window) => this.window = window;

        /// <summary>The shown slide; when it has been deleted, the one now at its place.</summary>
        internal Slide CurrentSlide
        {
            get
            {
                if (slide != null && slide.Exists)
                    return slide;
                var all = window.pres.slides.All;
                return slide = all.Count == 0 ? null : all[Math.Min(slideIndex, all.Count) - 1];
            }
        }

        public dynamic Slide
        {
            get
            {
                var pres = window.pres;
                switch (window.ViewType)
                {
                    case PP.PpViewType.ppViewSlideMaster:
                        return masterItem?.Part != null ? masterItem : (object)CurrentSlide?.CustomLayout ?? pres.SlideMaster;
                    case PP.PpViewType.ppViewNotesMaster:
                        return pres.NotesMaster;
                    case PP.PpViewType.ppViewHandoutMaster:
                        return pres.HandoutMaster;
                    default:
                        return CurrentSlide ?? throw Util.Com(Util.NoSelection, "The presentation has no slides.");
                }
            }
            set
            {
                if (value is Slide s)
                {
                    slide = s.owner ?? s;
                    slideIndex = s.SlideIndex;
                }
                else if (value is CustomLayout || value is Master)
                    masterItem = value;
                else
                    throw Util.Arg("Not a slide, layout or master.");
            }
        }

        public void GotoSlide(int Index) => Slide = window.pres.Slides[Index];

        /// <summary>
        /// Zoom and ZoomToFit are only stored here and change nothing shown. In PowerPoint they set
        /// the view's zoom.
        /// </summary>
        public int Zoom { get; set; } = 100;

        public MsoTriState ZoomToFit { get; set; } = MsoTriState.msoTrue;
    }

    /// <summary>What the user (or a Select call) selected: slides, shapes, group members, or a layout or master in master view.</summary>
    public class Selection : PP.Selection
    {
        readonly DocumentWindow window;
        List<Slide> slides = new List<Slide>();
        List<Shape> shapes = new List<Shape>();
        List<Shape> children = new List<Shape>();
        SlideBase masterItem;

        internal Selection(DocumentWindow window) => this.window = window;

        List<Shape> Shapes => shapes.Where(s => s.Alive).ToList();
        List<Shape> Children => children.Where(s => s.Alive).ToList();

        internal List<Slide> Slides
        {
            get
            {
                var live = slides.Where(s => s.Exists).ToList();
                return live.Count > 0 ? live : window.MasterView || window.view.CurrentSlide == null ? new List<Slide>() : new List<Slide> { window.view.CurrentSlide };
            }
        }

        public PP.PpSelectionType Type =>
            Shapes.Count > 0 || Children.Count > 0 ? PP.PpSelectionType.ppSelectionShapes
            : slides.Any(s => s.Exists) || masterItem?.Part != null ? PP.PpSelectionType.ppSelectionSlides : PP.PpSelectionType.ppSelectionNone;

        public PP.SlideRange SlideRange => new SlideRange(window.pres, Slides);

        /// <summary>The selected shapes, or the groups of the selected group members; throws when no shape is selected.</summary>
        public PP.ShapeRange ShapeRange
        {
            get
            {
                var items = Shapes.Count > 0 ? Shapes : Children.Select(c => window.pres.ShapeOf(c.owner, c.el.Ancestors<DocumentFormat.OpenXml.Presentation.GroupShape>().Last())).Distinct().ToList();
                return items.Count > 0 ? new ShapeRange(items) : throw Util.Com(Util.NoSelection, "Selection (unknown member) : Invalid request. Nothing appropriate is currently selected.");
            }
        }

        public bool HasChildShapeRange => Children.Count > 0;

        public PP.ShapeRange ChildShapeRange => HasChildShapeRange ? new ShapeRange(Children) : throw Util.Com(Util.NoSelection, "There is no child shape range.");

        public void Unselect()
        {
            slides.Clear();
            shapes.Clear();
            children.Clear();
            masterItem = null;
        }

        void Changed() => window.pres.app.RaiseWindowSelectionChange(this);

        internal void SelectSlides(IEnumerable<Slide> items)
        {
            Unselect();
            slides = items.ToList();
            if (slides.Count > 0)
                window.view.Slide = slides[0];
            Changed();
        }

        internal void SelectMasterItem(SlideBase item)
        {
            Unselect();
            masterItem = item;
            window.view.Slide = item;
            Changed();
        }

        /// <summary>Shows the shapes' slide (or layout or master) and selects them; group members go to the child range.</summary>
        internal void SelectShapes(IEnumerable<Shape> items, bool replace)
        {
            var list = items.ToList();
            if (replace || list.Any(s => !shapes.Concat(children).Any(o => o.owner == s.owner)))
                Unselect();
            foreach (var s in list)
            {
                var target = s.el.Ancestors<DocumentFormat.OpenXml.Presentation.GroupShape>().Any() ? children : shapes;
                if (!target.Contains(s))
                    target.Add(s);
            }
            if (list.Count > 0)
                window.view.Slide = list[0].owner;
            Changed();
        }
    }
}
