// Stand-in for PowerPoint's main window: the add-in's ribbon, a list of the slides and their shapes (no rendering) and the custom task panes docked at the side.
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    public class HostForm : Form
    {
        readonly Application app;
        readonly TaskPaneCollection panes;
        readonly MenuStrip menu = new MenuStrip();
        readonly Panel ribbonHost = new Panel { Dock = DockStyle.Top, Height = 132 };
        readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 260, HideSelection = false };
        readonly Panel paneArea = new Panel { Dock = DockStyle.Right, Visible = false };
        readonly Splitter paneSplitter = new Splitter { Dock = DockStyle.Right, Visible = false };
        readonly Label document = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        ContextMenuStrip contextMenu;
        bool selecting;

        public HostForm(Application app, TaskPaneCollection panes)
        {
            this.app = app;
            this.panes = panes;
            Text = "PowerPoint stand-in";
            Width = 1280;
            Height = 800;
            var file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add(new ToolStripMenuItem("&Open...", null, (s, e) => OpenFile(), Keys.Control | Keys.O));
            file.DropDownItems.Add(new ToolStripMenuItem("&Save", null, (s, e) => Save(), Keys.Control | Keys.S));
            file.DropDownItems.Add(new ToolStripMenuItem("&Close", null, (s, e) => ActiveWindow?.Presentation.Close(), Keys.Control | Keys.W));
            file.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));
            var windows = new ToolStripMenuItem("&Window");
            windows.DropDownOpening += (s, e) => ListWindows(windows);
            windows.DropDownItems.Add(new ToolStripMenuItem());
            menu.Items.AddRange(new ToolStripItem[] { file, windows });
            // Docking runs from the last added control to the first: menu and ribbon on top, then the tree and the panes, the document in the rest.
            Controls.Add(document);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(tree);
            Controls.Add(paneSplitter);
            Controls.Add(paneArea);
            Controls.Add(ribbonHost);
            Controls.Add(menu);
            MainMenuStrip = menu;
            tree.AfterSelect += (s, e) => SelectInModel(e.Node);
            tree.NodeMouseClick += OnNodeMouseClick;
            paneSplitter.SplitterMoved += (s, e) => ResizePane();
            panes.Changed += (s, e) => LayoutPanes();
            app.WindowActivate += (pres, window) => Reload();
            app.PresentationOpen += pres => Reload();
            app.AfterNewPresentation += pres => Reload();
            app.PresentationSave += pres => Reload();
            // PowerPoint shows what remains (another window or the empty frame) with its ribbon asked afresh.
            app.PresentationClose += pres => Later(() =>
            {
                Reload();
                Ribbon?.Invalidate();
            });
            app.WindowSelectionChange += ShowSelection;
        }

        public RibbonView Ribbon { get; private set; }

        /// <summary>The slides of the active window and their shapes; a node's Tag is the Slide or Shape.</summary>
        public TreeView SlideTree => tree;

        /// <summary>The active document window, or null when there is none.</summary>
        public DocumentWindow ActiveWindow
        {
            get
            {
                try
                {
                    return (DocumentWindow)app.ActiveWindow;
                }
                catch (COMException)
                {
                    return null;
                }
            }
        }

        /// <summary>Shows the add-in's ribbon and calls its onLoad.</summary>
        public void ShowRibbon(RibbonView ribbon)
        {
            Ribbon = ribbon;
            ribbon.Tabs.Dock = DockStyle.Fill;
            ribbonHost.Controls.Add(ribbon.Tabs);
            ribbon.ActionRun += (s, e) => Reload();
            ribbon.Load();
        }

        /// <summary>PowerPoint's file dialog, as Application.FileDialogHandler: the chosen path, or null for Cancel.</summary>
        public string ShowFileDialog(FileDialog request)
        {
            // Every request opens a save dialog with a fixed .pptx filter, keeping only the
            // request's title and initial file name; Office instead picks an open, save,
            // file-picker or folder-picker dialog by the FileDialog's type and uses its own
            // filters.
            using (var dialog = new SaveFileDialog { Title = request.Title, FileName = request.InitialFileName, Filter = "PowerPoint Presentation (*.pptx)|*.pptx|All files|*.*" })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        void OpenFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "PowerPoint Presentation (*.pptx)|*.pptx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    app.Presentations.Open(dialog.FileName);
            }
        }

        void Save()
        {
            var pres = ActiveWindow?.Presentation;
            if (pres == null)
                return;
            if (pres.Path.Length > 0)
                pres.Save();
            else if (app.get_FileDialog(MsoFileDialogType.msoFileDialogSaveAs) is FileDialog dialog && dialog.Show() == -1)
                dialog.Execute();
        }

        void ListWindows(ToolStripMenuItem windows)
        {
            windows.DropDownItems.Clear();
            foreach (PP.DocumentWindow window in app.Windows)
                windows.DropDownItems.Add(new ToolStripMenuItem(window.Presentation.Name, null, (s, e) => window.Activate()) { Checked = window == ActiveWindow });
        }

        void Later(Action action)
        {
            if (IsHandleCreated)
                BeginInvoke(action);
            else
                action();
        }

        /// <summary>Lists the active window's slides and shapes again, keeping the model's selection.</summary>
        public void Reload()
        {
            var window = ActiveWindow;
            Text = window == null ? "PowerPoint stand-in" : window.Presentation.Name + " - PowerPoint stand-in";
            selecting = true;
            try
            {
                tree.BeginUpdate();
                tree.Nodes.Clear();
                if (window != null)
                {
                    foreach (PP.Slide slide in window.Presentation.Slides)
                        AddShapes(tree.Nodes.Add(SlideText(slide)), slide, slide.Shapes);
                }
                tree.ExpandAll();
                tree.EndUpdate();
            }
            finally
            {
                selecting = false;
            }
            LayoutPanes();
            ShowSelection(window?.Selection);
        }

        static void AddShapes(TreeNode node, object tag, IEnumerable shapes)
        {
            node.Tag = tag;
            foreach (PP.Shape shape in shapes)
                AddShapes(node.Nodes.Add($"{shape.Name} ({shape.Type.ToString().Substring(3)})"), shape,
                    shape.Type == MsoShapeType.msoGroup ? (IEnumerable)shape.GroupItems : new object[0]);
        }

        static string SlideText(PP.Slide slide)
        {
            var shapes = slide.Shapes;
            var title = MsoTriState.msoTrue == shapes.HasTitle && MsoTriState.msoTrue == shapes.Title.HasTextFrame ? shapes.Title.TextFrame.TextRange.Text : "";
            return $"Slide {slide.SlideIndex}" + (title.Length > 0 ? ": " + title : "");
        }

        /// <summary>A click in the list selects in the active window, which raises WindowSelectionChange.</summary>
        void SelectInModel(TreeNode node)
        {
            if (selecting || node == null)
                return;
            selecting = true;
            try
            {
                if (node.Tag is PP.Shape shape)
                    ActiveWindow.SetSelection(null, new[] { shape });
                else
                    ActiveWindow.SetSelection((PP.Slide)node.Tag, null);
            }
            finally
            {
                selecting = false;
            }
        }

        /// <summary>Follows a selection made by the list or by the add-in: the matching node is selected and the selection described.</summary>
        void ShowSelection(PP.Selection selection)
        {
            object target = null;
            if (selection == null || PP.PpSelectionType.ppSelectionNone == selection.Type)
                document.Text = "No selection.";
            else if (PP.PpSelectionType.ppSelectionShapes == selection.Type)
            {
                var shape = selection.HasChildShapeRange ? selection.ChildShapeRange[1] : selection.ShapeRange[1];
                target = shape;
                document.Text = $"{shape.Name} ({shape.Type.ToString().Substring(3)}): {shape.Left:0.#}, {shape.Top:0.#} pt, {shape.Width:0.#} x {shape.Height:0.#} pt";
            }
            else
            {
                var slide = selection.SlideRange.Cast<PP.Slide>().FirstOrDefault();
                target = slide;
                document.Text = slide == null ? "No slide." : $"Slide {slide.SlideIndex}, layout \"{slide.CustomLayout.Name}\"";
            }
            document.Text += "\n\n(The stand-in does not render slides.)";
            if (!selecting && target != null)
            {
                selecting = true;
                tree.SelectedNode = Find(tree.Nodes, target) ?? tree.SelectedNode;
                selecting = false;
            }
        }

        static TreeNode Find(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                var found = Equals(node.Tag, tag) ? node : Find(node.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right || Ribbon == null)
                return;
            tree.SelectedNode = e.Node;
            contextMenu?.Dispose();
            contextMenu = Ribbon.ContextMenu(ContextMenuOf(e.Node.Tag));
            contextMenu?.Show(tree, e.Location);
        }

        /// <summary>The idMso of the built-in context menu PowerPoint shows for a slide thumbnail or a shape.</summary>
        public static string ContextMenuOf(object item)
        {
            if (!(item is PP.Shape shape))
                return "ContextMenuThumbnail";
            switch (shape.Type)
            {
                case MsoShapeType.msoPicture:
                case MsoShapeType.msoLinkedPicture:
                    return "ContextMenuPicture";
                case MsoShapeType.msoGroup:
                    return "ContextMenuObjectsGroup";
                case MsoShapeType.msoGraphic:
                case MsoShapeType.msoLinkedGraphic:
                    return "ContextMenuGraphic";
                case MsoShapeType.msoFreeform:
                    return "ContextMenuShapeFreeform";
                case MsoShapeType.msoSmartArt:
                    return "ContextMenuSmartArtBackground";
                case MsoShapeType.msoMedia:
                    return "ContextMenuVideo";
                case MsoShapeType.msoPlaceholder:
                    return MsoShapeType.msoPicture == shape.PlaceholderFormat.ContainedType ? "ContextMenuPicture" : "ContextMenuShape";
                default:
                    return "ContextMenuShape";
            }
        }

        /// <summary>Docks the visible panes of the active window (or of every window) at the right.</summary>
        void LayoutPanes()
        {
            var window = ActiveWindow;
            int width = 0;
            foreach (var pane in panes)
            {
                // Every pane goes into the one area at the window's right, left-docked panes too,
                // where DockPosition only orders it among the others; Office docks a left pane at
                // the document window's left edge.
                if (pane.Frame.Parent != paneArea)
                    paneArea.Controls.Add(pane.Frame);
                bool show = pane.Visible && (pane.Window == null || pane.Window == window);
                pane.Frame.Visible = show;
                width += show ? pane.Width : 0;
            }
            paneArea.Width = width;
            paneArea.Visible = paneSplitter.Visible = width > 0;
        }

        void ResizePane()
        {
            // Only a single shown pane follows the splitter. With two or more shown, dragging it
            // changes no pane's Width, so the next layout goes back to their summed widths; in
            // Office each pane is resized on its own.
            var shown = panes.Where(p => p.Frame.Visible).ToList();
            if (shown.Count == 1)
                shown[0].Width = paneArea.Width;
        }
    }
}
