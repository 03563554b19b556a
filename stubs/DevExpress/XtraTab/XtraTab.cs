// Stand-in for DevExpress.XtraTab: a tab control drawing its own header strip over pages that are panels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : Panel
    {
        bool pageVisible = true;
        public XtraTabPage() { Visible = false; }
        public bool PageVisible { get => pageVisible; set { pageVisible = value; (Parent as XtraTabControl)?.PerformLayout(); Parent?.Invalidate(); } }
        /// <summary>
        /// Stored but never shown in this stub; DevExpress can show it as a hint over the page
        /// header.
        /// </summary>
        public string Tooltip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Parent?.Invalidate(); }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void Add(XtraTabPage page) { if (pages.Contains(page)) return; pages.Add(page); owner.PageAdded(page); }
        public void AddRange(XtraTabPage[] items) { foreach (var p in items) Add(p); }
        public void Remove(XtraTabPage page) { if (pages.Remove(page)) owner.PageRemoved(page); }
        public void Clear() { foreach (var p in pages.ToList()) Remove(p); }
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public bool Contains(XtraTabPage page) => pages.Contains(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        XtraTabPage selected, pending;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(300, 300);
        }

        public XtraTabPageCollection TabPages { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean ShowTabHeader { get => showTabHeader; set { showTabHeader = value; PerformLayout(); Invalidate(); } }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => selected;
            set
            {
                if (value != null && !TabPages.Contains(value)) { pending = value; return; }
                if (value == selected) return;
                var prev = selected;
                selected = value;
                foreach (var p in TabPages) p.Visible = p == selected;
                PerformLayout(); Invalidate();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, selected));
            }
        }

        int HeaderHeight => ShowTabHeader == DefaultBoolean.False ? 0 : Font.Height + 10;

        public override Rectangle DisplayRectangle => new Rectangle(1, HeaderHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 2));

        internal void PageAdded(XtraTabPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (pending == page || (selected == null && pending == null)) { pending = null; SelectedTabPage = page; }
            PerformLayout(); Invalidate();
        }

        internal void PageRemoved(XtraTabPage page)
        {
            Controls.Remove(page);
            if (selected == page) SelectedTabPage = TabPages.FirstOrDefault();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (var p in TabPages) p.Bounds = DisplayRectangle;
        }

        IEnumerable<KeyValuePair<XtraTabPage, Rectangle>> HeaderRects()
        {
            int x = 2;
            using (var g = CreateGraphics())
                foreach (var p in TabPages.Where(p => p.PageVisible))
                {
                    int w = TextRenderer.MeasureText(g, p.Text ?? "", Font).Width + 16;
                    yield return new KeyValuePair<XtraTabPage, Rectangle>(p, new Rectangle(x, 2, w, HeaderHeight - 2));
                    x += w;
                }
        }

        /// <summary>
        /// Headers here are plain boxes in system colors, sized by text width; Appearance and
        /// LookAndFeel are never read, unlike DevExpress, which paints headers from skins and
        /// appearance settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var border = SystemColors.ControlDark;
            using (var pen = new Pen(border)) e.Graphics.DrawRectangle(pen, 0, HeaderHeight, Width - 1, Height - HeaderHeight - 1);
            if (HeaderHeight == 0) return;
            foreach (var h in HeaderRects())
            {
                bool sel = h.Key == selected;
                using (var b = new SolidBrush(sel ? SystemColors.Window : SystemColors.Control)) e.Graphics.FillRectangle(b, h.Value);
                using (var pen = new Pen(border)) e.Graphics.DrawRectangle(pen, h.Value.X, h.Value.Y, h.Value.Width, h.Value.Height);
                TextRenderer.DrawText(e.Graphics, h.Key.Text ?? "", Font, h.Value, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y >= HeaderHeight) return;
            var hit = HeaderRects().FirstOrDefault(h => h.Value.Contains(e.Location)).Key;
            if (hit != null) SelectedTabPage = hit;
        }

        /// <summary>
        /// Empty in this stub, so nothing is deferred between BeginInit and EndInit: each property
        /// set during designer setup lays out and repaints at once, whereas DevExpress holds such
        /// updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
