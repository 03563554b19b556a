// Stand-in for the PowerPoint application object: open presentations, windows, command bars, file dialog and application events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using DocumentFormat.OpenXml;
using Core = Microsoft.Office.Core;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    static class Util
    {
        public const int NoSelection = unchecked((int)0x80048240), Fail = unchecked((int)0x80004005);
        public const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public static COMException Com(int hr, string message) => new COMException(message, hr);

        /// <summary>What an E_INVALIDARG from PowerPoint arrives as in .NET.</summary>
        public static ArgumentException Arg(string message) => new ArgumentException(message);

        public static MsoTriState Tri(bool value) => value ? MsoTriState.msoTrue : MsoTriState.msoFalse;

        public static string Attr(OpenXmlElement e, string name, string ns = "") =>
            e?.GetAttributes().FirstOrDefault(a => a.LocalName == name && a.NamespaceUri == ns).Value;

        public static IEnumerable<string> RelIds(OpenXmlElement e) =>
            e.Descendants().Prepend(e).SelectMany(d => d.GetAttributes()).Where(a => a.NamespaceUri == RelNs && !string.IsNullOrEmpty(a.Value)).Select(a => a.Value);

        /// <summary>COM-style item lookup: a 1-based number or a name.</summary>
        public static T Pick<T>(IList<T> items, object index, Func<T, string> name) where T : class
        {
            T item = index is string s ? items.FirstOrDefault(i => name(i) == s)
                : Convert.ToInt32(index) is int n && n >= 1 && n <= items.Count ? items[n - 1] : null;
            return item ?? throw Arg($"The index into the specified collection is out of bounds ({index}).");
        }

        public static List<T> PickMany<T>(IList<T> items, object index, Func<T, string> name) where T : class =>
            index is Array a && !(index is string) ? a.Cast<object>().Select(i => Pick(items, i, name)).ToList() : new List<T> { Pick(items, index, name) };
    }

    public class Application : PP.Application
    {
        internal readonly List<DocumentWindow> windows = new List<DocumentWindow>();
        internal DocumentWindow activeWindow;
        internal CustomLayout copiedLayout;
        internal readonly Presentations presentations;
        readonly DocumentWindows allWindows;
        readonly CommandBars commandBars = new CommandBars();

        public Application()
        {
            presentations = new Presentations(this);
            allWindows = new DocumentWindows(() => windows);
        }

        public PP.Presentations Presentations => presentations;

        public PP.Presentation ActivePresentation => activeWindow?.pres ?? throw Util.Com(Util.NoSelection, "No presentation is active.");

        public PP.DocumentWindow ActiveWindow => activeWindow ?? throw Util.Com(Util.NoSelection, "There is no currently active document window.");

        public PP.DocumentWindows Windows => allWindows;

        public Core.CommandBars CommandBars => commandBars;

        /// <summary>
        /// Settable, and 0 until set, in this stub; PowerPoint's HWND is read-only and gives its
        /// main window's handle.
        /// </summary>
        public int HWND { get; set; }

        /// <summary>Asked when a file dialog is shown: returns the chosen path, or null for Cancel.</summary>
        public Func<FileDialog, string> FileDialogHandler { get; set; }

        public Core.FileDialog get_FileDialog(MsoFileDialogType Type) => new FileDialog(this, Type);

        public event PP.EApplication_PresentationOpenEventHandler PresentationOpen;
        public event PP.EApplication_AfterNewPresentationEventHandler AfterNewPresentation;
        public event PP.EApplication_PresentationCloseEventHandler PresentationClose;
        public event PP.EApplication_PresentationSaveEventHandler PresentationSave;
        public event PP.EApplication_WindowActivateEventHandler WindowActivate;
        public event PP.EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
        public event PP.EApplication_AfterShapeSizeChangeEventHandler AfterShapeSizeChange;

        internal void RaiseOpen(Presentation p) => PresentationOpen?.Invoke(p);
        internal void RaiseNew(Presentation p) => AfterNewPresentation?.Invoke(p);
        internal void RaiseClose(Presentation p) => PresentationClose?.Invoke(p);
        internal void RaiseSave(Presentation p) => PresentationSave?.Invoke(p);
        internal void RaiseShapeSizeChange(Shape s) => AfterShapeSizeChange?.Invoke(s);

        /// <summary>Called by the host window when the user changes the selection.</summary>
        public void RaiseWindowSelectionChange(Selection sel) => WindowSelectionChange?.Invoke(sel);

        internal void Activate(DocumentWindow w)
        {
            activeWindow = w;
            WindowActivate?.Invoke(w.pres, w);
        }

        internal void RemoveWindow(DocumentWindow w)
        {
            windows.Remove(w);
            if (activeWindow == w)
            {
                activeWindow = null;
                if (windows.Count > 0)
                    Activate(windows.Last());
            }
        }
    }

    public class Presentations : PP.Presentations
    {
        readonly Application app;
        internal readonly List<Presentation> list = new List<Presentation>();
        int untitledCount;

        internal Presentations(Application app) => this.app = app;

        public int Count => list.Count;

        public PP.Presentation this[object Index] => Util.Pick(list, Index, p => p.Name);

        public IEnumerator GetEnumerator() => list.ToList().GetEnumerator();

        public PP.Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var path = Path.GetFullPath(FileName);
            var open = list.FirstOrDefault(p => string.Equals(p.FullName, path, StringComparison.OrdinalIgnoreCase));
            if (open != null)
                return open;
            if (!File.Exists(path))
                throw Util.Com(Util.Fail, $"PowerPoint can't open {path}: the file was not found.");
            bool readOnly = MsoTriState.msoTrue == ReadOnly || (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0;
            bool untitled = MsoTriState.msoTrue == Untitled;
            var pres = new Presentation(app, File.ReadAllBytes(path), untitled ? null : path, readOnly, untitled ? NextName() : null);
            return Register(pres, MsoTriState.msoFalse != WithWindow, app.RaiseOpen);
        }

        public PP.Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var ms = new MemoryStream();
            Blank.Create(ms);
            return Register(new Presentation(app, ms.ToArray(), null, false, NextName()), MsoTriState.msoFalse != WithWindow, app.RaiseNew);
        }

        string NextName() => "Presentation" + ++untitledCount;

        Presentation Register(Presentation pres, bool withWindow, Action<Presentation> raise)
        {
            list.Add(pres);
            if (withWindow)
            {
                pres.window = new DocumentWindow(pres);
                app.windows.Add(pres.window);
                app.activeWindow = pres.window;
            }
            raise(pres);
            if (withWindow)
                app.Activate(pres.window);
            return pres;
        }
    }

    public class CommandBars : Core.CommandBars
    {
        static readonly string[] toggles = { "CommentsPane", "AnimationCustom", "SelectionPane" };
        readonly HashSet<string> pressed = new HashSet<string>();

        /// <summary>The commands run, in order: PowerPoint's own dialogs are not shown here.</summary>
        public List<string> Executed { get; } = new List<string>();

        /// <summary>PowerPoint's own commands (dialogs, panes, views) have no effect here, except that the pane toggles keep their pressed state.</summary>
        public void ExecuteMso(string idMso)
        {
            Executed.Add(idMso);
            if (toggles.Contains(idMso) && !pressed.Remove(idMso))
                pressed.Add(idMso);
        }

        /// <summary>
        /// Ids other than the three pane toggles always read false here, whereas PowerPoint reports
        /// their actual pressed state.
        /// </summary>
        public bool GetPressedMso(string idMso) => pressed.Contains(idMso);
    }

    public class FileDialog : Core.FileDialog
    {
        readonly Application app;
        string chosen;

        internal FileDialog(Application app, MsoFileDialogType type)
        {
            this.app = app;
            DialogType = type;
        }

        public MsoFileDialogType DialogType { get; }
        public bool AllowMultiSelect { get; set; }
        public int FilterIndex { get; set; }
        public string ButtonName { get; set; }
        public string Title { get; set; }
        public string InitialFileName { get; set; }

        public string Item => chosen;

        /// <summary>-1 when a file was chosen, 0 for Cancel.</summary>
        public int Show()
        {
            // No dialog appears: FileDialogHandler makes the choice, and with no handler set every
            // Show counts as Cancel, unlike Office, which shows the dialog to the user.
            chosen = app.FileDialogHandler?.Invoke(this);
            return chosen == null ? 0 : -1;
        }

        public void Execute()
        {
            // Only a Save As dialog acts here, saving the active presentation to the chosen path;
            // with an Open dialog Execute does nothing, whereas Office would open the chosen file.
            if (chosen != null && MsoFileDialogType.msoFileDialogSaveAs == DialogType)
                app.ActivePresentation.SaveAs(chosen);
        }
    }
}
