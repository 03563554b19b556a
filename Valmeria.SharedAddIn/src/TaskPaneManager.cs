using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Class used to manage a singleton task pane for all document windows, and handle opening
    /// and closing the document windows, connect them with the correct document.
    /// </summary>
    /// <typeparam name="TDocument">Document type of host application</typeparam>
    /// <typeparam name="TControl">User control used for the task pane</typeparam>
    public sealed class TaskPaneManager<TDocument, TControl>
                             where TDocument : class
                             where TControl : UserControl
    {
        /// <summary>
        /// Constructor for a new instance of this class
        /// </summary>
        /// <param name="customTaskPanes">Host application custom task panes collection</param>
        /// <param name="title">Title of the task pane to be displayed (Host application will generally append the necessary
        /// details for the particular docment)</param>
        /// <param name="getActiveDocument">Delegate called by this class to return the document object of the current document</param>
        /// <param name="getActiveWindow">Delegate called by this class to return the window object of the current document</param>
        /// <param name="getActiveWindowHwnd">Delegate called by this class to return the Win32 window handle of the current document window</param>
        /// <param name="isWindowOpen">Delegate called by this class to test whether a document window is currently open or automatically closed/not open yet</param>
        /// <param name="createControl">Delegate called by this class when it needs to create a new instance of the task pane content user control</param>
        /// <param name="onVisibleChanged">Delegate called by this class when the task pane is shown or hidden</param>
        public TaskPaneManager(CustomTaskPaneCollection customTaskPanes,
                                string title,
                                Func<TDocument> getActiveDocument,
                                Func<object> getActiveWindow,
                                Func<int> getActiveWindowHwnd,
                                Func<int, bool> isWindowOpen,
                                Func<TDocument, TControl> createControl,
                                Action onVisibleChanged,
                                Action onBlocked,
                                int defaultPaneWidth = 370 /* Based on NL default pane width at 96dpi */)
        {
            this.customTaskPanes = customTaskPanes;
            this.title = title;
            this.getActiveDocument = getActiveDocument;
            this.getActiveWindow = getActiveWindow;
            this.getActiveWindowHwnd = getActiveWindowHwnd;
            this.isWindowOpen = isWindowOpen;
            this.createControl = createControl;
            this.onVisibleChanged = onVisibleChanged;
            this.onBlocked = onBlocked;
            // The width is in 96-dpi units and is scaled to the control's DPI when a pane is
            // created.
            this.defaultPaneWidth = defaultPaneWidth;
        }

        /// <summary>
        /// Iterates the registered task panes at the time of access. Any controls found are returned as instances of TControl.
        /// </summary>
        /// <returns>IEnumerable to allow iterating the controls</returns>
        public IEnumerable<TControl> TaskPaneControls
        {
            get
            {
                // Iteration is lazy over the live dictionary. Creating or removing a pane while a
                // caller is still enumerating throws InvalidOperationException.
                foreach (var info in taskPanes.Values)
                {
                    if (info.TaskPane.Control is TControl control)
                    {
                        yield return control;
                    }
                }
            }
        }

        /// <summary>
        /// Tries to get the task pane for the supplied document. This will return null if there is no task pane created for the document. It the task
        /// pane is created, but closed for that document, it will return false if the onlyIfVisible parameter is set.
        /// </summary>
        /// <param name="document">Document to associate with the task pane</param>
        /// <param name="control">User control present in the task pane, or null if it is not present or not visible</param>
        /// <param name="onlyIfVisible">Optional parameter set to false to avoid checking whether the task pane is visible</param>
        /// <returns>True if a task pane exists, and is visible if onlyVisible is true</returns>
        public bool TryGetTaskPane(TDocument document, out TControl control, bool onlyIfVisible = true)
        {
            control = null;

            if (document != null)
            {
                if (taskPanes.TryGetValue(document, out var paneInfo))
                {
                    // Both delegates call into the host. A COMException, e.g. while a window is
                    // closing, is treated as "no pane".
                    try
                    {
                        // If the current window does not match the user control, hide the task pane

                        if (getActiveWindowHwnd() != paneInfo.WindowHwnd)
                        {
                            // The pane's window has closed without OnDocumentClose, so the stale
                            // entry is dropped and the next show creates a fresh pane.
                            if (!isWindowOpen(paneInfo.WindowHwnd))
                            {
                                CleanUpTaskPane(document, paneInfo);
                            }

                            // The pane belongs to another window of the same document, so the
                            // control is not returned even if that pane is visible.
                            return false;
                        }
                    }
                    catch (COMException)
                    {
                        return false;
                    }

                    // With onlyIfVisible false, the control of a hidden pane is returned as well.
                    if (!onlyIfVisible || paneInfo.TaskPane.Visible)
                    {
                        control = paneInfo.TaskPane.Control as TControl;
                        return control != null;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Tries to return the add-in user control, if it is visible. Even if the task pane is visible, the control may have been for
        /// a different document (if a different window has just opened and the pane has not been closed in the add-in).
        /// </summary>
        /// <param name="document">Document object for the current document</param>
        /// <param name="control">Returns an instance of the add-in control if the task pane is visible, even if it is not active</param>
        /// <returns>True if the task pane is displayed, even if it does not contain the settings for the current document window</returns>
        public bool TryGetVisibleTaskPaneIgnoringWindow(TDocument document, out TControl control)
        {
            control = null;

            // No window check is made here, so the control may belong to another window of the
            // same document.
            if (document != null && taskPanes.TryGetValue(document, out var paneInfo) && paneInfo.TaskPane.Visible)
            {
                control = paneInfo.TaskPane.Control as TControl;
                return control != null;
            }

            return false;
        }

        /// <summary>
        /// Hides the task pane from the document window - doesn't hide the others
        /// </summary>
        public void HideTaskPane()
        {
            var document = getActiveDocument();

            // Only the active document's pane is hidden. It does nothing when that document has no
            // pane.
            if (document != null && taskPanes.TryGetValue(document, out var paneInfo))
            {
                paneInfo.TaskPane.Visible = false;
            }
        }

        /// <summary>
        /// Shows the task pane on the document window, if it wasn't visible
        /// </summary>
        public void ShowTaskPane(Action<TControl> onCreated = null,
                                 Action<TControl> onShown = null)
        {
            var document = getActiveDocument();
            if (document == null)
            {
                return;
            }

            // The toggle is delegated only when the pane is absent or hidden, so it shows the
            // pane. If the pane is on another open window, onBlocked runs instead.
            if (!taskPanes.TryGetValue(document, out var paneInfo) || !paneInfo.TaskPane.Visible)
            {
                ShowOrHideTaskPane(onCreated, onShown);
            }
        }

        /// <summary>
        /// Returns whether the task pane on the current document window is visible
        /// </summary>
        public bool IsActiveTaskPaneVisible
        {
            get
            {
                var document = getActiveDocument();

                // If it has been opened on another document, it won't be visible here

                if (document == null || !taskPanes.TryGetValue(document, out var paneInfo))
                {
                    return false;
                }

                try
                {
                    // True only when the active window is the one the pane was created on.
                    return getActiveWindowHwnd() == paneInfo.WindowHwnd && paneInfo.TaskPane.Visible;
                }
                catch (COMException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Shows the task pane if it wasn't visible on the current document window, or hides it if it was visible
        /// </summary>
        /// <param name="onCreated">Optional action executed when the task pane is first created</param>
        /// <param name="onShown">Optional action executed when the user control is shown</param>
        public void ShowOrHideTaskPane(Action<TControl> onCreated = null,
                                       Action<TControl> onShown = null)
        {
            var document = getActiveDocument();
            if (document == null)
            {
                return;
            }

            // Attach this pane to this window (so the reference to the window is destroyed on window close)

            var window = getActiveWindow();

            // The handle is stored with the pane so later calls can tell a different window or a
            // closed one.
            var windowHwnd = getActiveWindowHwnd();

            // If it has been opened on another document, hide it 

            if (taskPanes.TryGetValue(document, out var paneInfo))
            {
                // Each document has at most one pane, tied to one window.
                if (windowHwnd != paneInfo.WindowHwnd)
                {
                    if (!isWindowOpen(paneInfo.WindowHwnd))
                    {
                        // The recorded window has closed without a close event, so the entry is
                        // removed and a new pane is created below for this window.
                        CleanUpTaskPane(document, paneInfo);
                    }
                    else
                    {
                        // A second open window of the same document cannot get its own pane, so
                        // the caller is told and nothing is toggled.
                        onBlocked?.Invoke();
                        return;
                    }
                }
            }

            // This is checked again because the cleanup above may have just removed the entry.
            if (!taskPanes.ContainsKey(document))
            {
                var control = createControl(document);

                // Passing the window attaches the pane to that document window instead of the
                // active one at the time of the call.
                var newPane = customTaskPanes.Add(control, title, window);
                // Only left and right docking are allowed, so the width set below always applies.
                newPane.DockPositionRestrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;
                newPane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
                // The handler is attached once, when the pane is created.
                newPane.VisibleChanged += TaskPane_VisibleChanged;

                taskPanes.Add(document, new TaskPaneInfo { TaskPane = newPane, WindowHwnd = windowHwnd });

                // Scale width based on Dpi

                SizeF scaleFactor = DpiScalingUtils.GetScaleFactor(control);

                // The result is truncated, e.g. 370 at a 1.5 scale (144 dpi) gives 555.
                newPane.Width = (int)(defaultPaneWidth * scaleFactor.Width);

                onCreated?.Invoke(control);
            }

            var taskPane = taskPanes[document].TaskPane;
            // A newly added custom task pane starts hidden, so on first creation this toggle shows
            // it.
            taskPane.Visible = !taskPane.Visible;

            if (taskPane.Visible)
            {
                if (taskPane.Control is TControl control)
                {
                    // onShown runs on every show, and after onCreated on the first one.
                    onShown?.Invoke(control);
                }
            }
        }

        /// <summary>
        /// Called by host application when a document is closed. This removes the task pane for that document.
        /// </summary>
        /// <param name="document">The document object of the document being closed</param>
        public void OnDocumentClose(TDocument document)
        {
            // When a document is closed, remove the child windows

            if (document != null && taskPanes.TryGetValue(document, out var paneInfo))
            {
                // The control is captured before the pane is removed and disposed only after both
                // removals. Unknown or null documents are ignored.
                var control = paneInfo.TaskPane.Control;
                customTaskPanes.Remove(paneInfo.TaskPane);
                taskPanes.Remove(document);
                control.Dispose();
            }
        }

        /// <summary>
        /// Removes the panels and dictionary entries for the task pane on this dictionary. This is called if a document is closed without the close event being reported, e.g. it hse been closed programmatically
        /// </summary>
        private void CleanUpTaskPane(TDocument document, TaskPaneInfo paneInfo)
        {
            // This is used when the pane's window is no longer open. It drops the dictionary entry
            // and disposes the content control.
            taskPanes.Remove(document);
            paneInfo.TaskPane.Control.Dispose();
        }

        /// <summary>
        /// Hide this control when its associated window is hidden or deactivated
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Unused</param>
        private void TaskPane_VisibleChanged(object sender, EventArgs e)
        {
            // This fires for every pane and passes no pane or document, so listeners must re-query
            // the active state.
            onVisibleChanged?.Invoke();
        }

        /// <summary>
        /// Class to hold window hwnd - allow add-in to detect a document is closed without that event being triggered.
        /// </summary>
        private sealed class TaskPaneInfo
        {
            /// <summary>
            /// This is the handle of the window the pane was created on. It is compared with the
            /// active window to detect another window or a closed one.
            /// </summary>
            public int WindowHwnd { get; set; }

            public CustomTaskPane TaskPane { get; set; }
        }

        /// <summary>
        /// Keys use TDocument's default equality, so getActiveDocument must return an equal object
        /// for the same document each time.
        /// </summary>
        private readonly Dictionary<TDocument, TaskPaneInfo> taskPanes = new Dictionary<TDocument, TaskPaneInfo>();
        private readonly CustomTaskPaneCollection customTaskPanes;
        private readonly string title;
        private readonly Func<TDocument> getActiveDocument;
        private readonly Func<object> getActiveWindow;
        private readonly Func<int> getActiveWindowHwnd;
        private readonly Func<int, bool> isWindowOpen;
        private readonly Func<TDocument, TControl> createControl;
        private readonly Action onVisibleChanged;
        private readonly Action onBlocked;
        private readonly int defaultPaneWidth;
    }
}
