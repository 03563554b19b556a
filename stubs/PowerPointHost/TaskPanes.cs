// Stand-in for the VSTO custom task panes: each pane is a frame (title, close button, the add-in's control) that the host window docks at the side of its document window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;

namespace PowerPointHost
{
    public class TaskPane : CustomTaskPane
    {
        readonly TaskPaneCollection owner;
        bool visible;
        MsoCTPDockPosition dockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;

        internal TaskPane(TaskPaneCollection owner, UserControl control, string title, object window)
        {
            this.owner = owner;
            Control = control;
            Title = title;
            Window = window;
            var close = new Button { Text = "\u2715", Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat };
            close.FlatAppearance.BorderSize = 0;
            close.Click += (s, e) => Visible = false;
            var header = new Panel { Dock = DockStyle.Top, Height = 24 };
            header.Controls.Add(new Label { Text = title, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) });
            header.Controls.Add(close);
            control.Dock = DockStyle.Fill;
            Frame = new Panel { Dock = DockStyle.Right, Width = 300, Visible = false };
            Frame.Controls.Add(control);
            Frame.Controls.Add(header);
        }

        public UserControl Control { get; }

        public string Title { get; }

        /// <summary>The document window the pane belongs to (null: every window).</summary>
        public object Window { get; }

        /// <summary>The frame the host window docks: the title bar over the add-in's control.</summary>
        public Panel Frame { get; }

        /// <summary>Left or right (the stand-in docks no pane at the top or bottom).</summary>
        public MsoCTPDockPosition DockPosition
        {
            get => dockPosition;
            set
            {
                dockPosition = value;
                Frame.Dock = value == MsoCTPDockPosition.msoCTPDockPositionRight ? DockStyle.Right : DockStyle.Left;
                owner.OnChanged();
            }
        }

        public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

        /// <summary>A new pane starts hidden; a change, by the add-in or the close button, raises VisibleChanged.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                    return;
                visible = value;
                owner.OnChanged();
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int Width
        {
            get => Frame.Width;
            set
            {
                Frame.Width = value;
                owner.OnChanged();
            }
        }

        public event EventHandler VisibleChanged;
    }

    public class TaskPaneCollection : CustomTaskPaneCollection, IEnumerable<TaskPane>
    {
        readonly List<TaskPane> panes = new List<TaskPane>();

        /// <summary>Raised when a pane is added or removed, or its visibility, side or width changes.</summary>
        public event EventHandler Changed;

        public int Count => panes.Count;

        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            var pane = new TaskPane(this, control, title, window);
            panes.Add(pane);
            OnChanged();
            return pane;
        }

        /// <summary>Takes the pane off its window; the control is left to the caller to dispose.</summary>
        public bool Remove(CustomTaskPane customTaskPane)
        {
            if (!(customTaskPane is TaskPane pane) || !panes.Remove(pane))
                return false;
            pane.Frame.Controls.Remove(pane.Control);
            pane.Frame.Dispose();
            OnChanged();
            return true;
        }

        public IEnumerator<TaskPane> GetEnumerator() => panes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
