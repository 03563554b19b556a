// Stand-in for DevExpress.XtraLayout: a layout control placing each item's control at the item's bounds, stretching the free rows/columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Vertical, Horizontal }

    /// <summary>Item padding; note the order of the four-value constructor: left, right, top, bottom.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left == Right && Left == Top && Left == Bottom ? Left : -1; set => Left = Right = Top = Bottom = value; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public static Padding Empty => new Padding(0);
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }

    public class LayoutOptionsView
    {
        /// <summary>
        /// ShareLookAndFeelWithChildren is only stored. DevExpress passes the layout control's look
        /// and feel on to the editors inside it.
        /// </summary>
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool DrawItemBorders { get; set; }
        public Color ItemBorderColor { get; set; }
    }

    /// <summary>Base of the items of a layout group. Location and Size are in the coordinates of the parent group's content.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        string text;
        public BaseLayoutItem() { Padding = DefaultPadding; }
        public string Name { get; set; }
        public string Text { get => text ?? ""; set { text = value; Owner?.Invalidate(); } }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        /// <summary>
        /// MinSize is never read in this layout; only MaxSize counts, and only through IsFixed.
        /// DevExpress keeps items at or above MinSize when SizeConstraintsType is Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; }
        /// <summary>
        /// Arrange leaves Spacing out of item bounds, and only separator painting insets by it.
        /// DevExpress adds Spacing as an outer margin around every item.
        /// </summary>
        public Utils.Padding Spacing { get; set; }
        public Size TextSize { get; set; }
        public virtual bool TextVisible { get; set; } = true;
        public Locations TextLocation { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public object Tag { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        internal virtual Utils.Padding DefaultPadding => new Utils.Padding(2);

        /// <summary>Bounds given by the last layout, in layout control coordinates.</summary>
        public Rectangle Bounds { get; internal set; }

        public LayoutVisibility Visibility
        {
            get => visibility;
            set { if (visibility == value) return; visibility = value; Owner?.LayoutItems(); }
        }
        public bool IsHidden => visibility == LayoutVisibility.Never;

        internal LayoutControl Owner { get { for (var g = this as LayoutControlGroup ?? Parent; g != null; g = g.Parent) if (g.OwnerControl != null) return g.OwnerControl; return null; } }

        /// <summary>True when the item can't grow in the direction (a maximum size within its group's size is set, or its control has a fixed height).</summary>
        internal virtual bool IsFixed(bool horizontal)
        {
            // A maximum beyond the whole group (such as 4000) leaves the item free to resize.
            if (SizeConstraintsType == SizeConstraintsType.Custom) { int max = horizontal ? MaxSize.Width : MaxSize.Height; return max > 0 && (Parent == null || max <= (horizontal ? Parent.Size.Width : Parent.Size.Height)); }
            return false;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; layoutControl?.Root?.AddItem(this); }
        public Control Control { get => control; set { control = value; Owner?.LayoutItems(); } }
        /// <summary>
        /// TextAlignMode is never read, so captions always use TextSize as it was set. With
        /// AutoSize, DevExpress measures the caption text instead.
        /// </summary>
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public VertAlignment ContentVertAlignment { get; set; }
        bool contentVisible = true;
        public bool ContentVisible { get => contentVisible; set { contentVisible = value; Owner?.LayoutItems(); } }

        /// <summary>Natural height of single-line editors and buttons (they don't stretch vertically), 0 for others.</summary>
        int NaturalHeight()
        {
            if (SizeConstraintsType == SizeConstraintsType.Custom) return 0;
            if (control is SimpleButton) return Math.Max(23, control.Font.Height + 10);
            if (control is CheckEdit) return Math.Max(19, control.Font.Height + 4);
            if (control is TextEdit t && !(control is SearchControl)) return t.Box.PreferredHeight;
            return 0;
        }

        internal Rectangle Fit(Rectangle cb)
        {
            int h = NaturalHeight();
            if (h <= 0 || h >= cb.Height) return cb;
            var align = ContentVertAlignment != VertAlignment.Default ? ContentVertAlignment : control is SimpleButton ? VertAlignment.Top : VertAlignment.Center;
            int y = align == VertAlignment.Top ? cb.Y : align == VertAlignment.Bottom ? cb.Bottom - h : cb.Y + (cb.Height - h) / 2;
            return new Rectangle(cb.X, y, cb.Width, h);
        }

        internal override bool IsFixed(bool horizontal)
        {
            if (SizeConstraintsType == SizeConstraintsType.Custom || horizontal) return base.IsFixed(horizontal);
            return control is TextEdit || control is CheckEdit || control is SimpleButton || control is LabelControl;
        }

        /// <summary>Area of the caption inside the item, empty when no caption shows.</summary>
        internal Rectangle TextBounds(Rectangle inner)
        {
            if (!TextVisible || string.IsNullOrEmpty(Text)) return Rectangle.Empty;
            switch (TextLocation)
            {
                case Locations.Top: return new Rectangle(inner.X, inner.Y, inner.Width, TextSize.Height);
                case Locations.Bottom: return new Rectangle(inner.X, inner.Bottom - TextSize.Height, inner.Width, TextSize.Height);
                case Locations.Right: return new Rectangle(inner.Right - TextSize.Width, inner.Y, TextSize.Width, inner.Height);
                default: return new Rectangle(inner.X, inner.Y, TextSize.Width, inner.Height);
            }
        }

        internal Rectangle ControlBounds(Rectangle inner)
        {
            var t = TextBounds(inner);
            if (t.IsEmpty) return inner;
            int d = TextToControlDistance;
            switch (TextLocation)
            {
                case Locations.Top: return Rectangle.FromLTRB(inner.X, Math.Min(inner.Bottom, t.Bottom + 2), inner.Right, inner.Bottom);
                case Locations.Bottom: return Rectangle.FromLTRB(inner.X, inner.Y, inner.Right, Math.Max(inner.Y, t.Y - 2));
                case Locations.Right: return Rectangle.FromLTRB(inner.X, inner.Y, Math.Max(inner.X, t.X - d), inner.Bottom);
                default: return Rectangle.FromLTRB(Math.Min(inner.Right, t.Right + d), inner.Y, inner.Right, inner.Bottom);
            }
        }
    }

    public class EmptySpaceItem : LayoutControlItem
    {
        public EmptySpaceItem() { TextVisible = false; }
        internal override Utils.Padding DefaultPadding => new Utils.Padding(0);
    }

    public class SimpleSeparator : BaseLayoutItem
    {
        public SimpleSeparator() { TextVisible = false; }
        internal override Utils.Padding DefaultPadding => new Utils.Padding(0);
        internal override bool IsFixed(bool horizontal) => SizeConstraintsType == SizeConstraintsType.Custom ? base.IsFixed(horizontal) : Size.Width > Size.Height ? !horizontal : horizontal;
    }

    public class SplitterItem : EmptySpaceItem
    {
        public SplitterItem() { TextVisible = false; }
        public DefaultBoolean ShowSplitGlyph { get; set; }
        internal override Utils.Padding DefaultPadding => new Utils.Padding(0);
        /// <summary>
        /// There is no mouse handling, so the splitter cannot be dragged and acts only as a
        /// fixed-thickness gap. In DevExpress, dragging a splitter resizes the items beside it.
        /// </summary>
        internal override bool IsFixed(bool horizontal) => Size.Width < Size.Height ? horizontal : !horizontal;
    }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        readonly LayoutControlGroup owner;
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }
        public int Count => items.Count;
        public BaseLayoutItem this[int index] => items[index];
        public void Add(BaseLayoutItem item) { if (items.Contains(item)) return; items.Add(item); item.Parent = owner; owner.Owner?.LayoutItems(); }
        public void AddRange(BaseLayoutItem[] range) { foreach (var i in range) Add(i); }
        public void Remove(BaseLayoutItem item) { if (items.Remove(item)) { item.Parent = null; owner.Owner?.LayoutItems(); } }
        public IEnumerator<BaseLayoutItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        internal LayoutControl OwnerControl { get; set; }
        internal override Utils.Padding DefaultPadding => new Utils.Padding(0);
        public LayoutControlItem AddItem(BaseLayoutItem item) { Items.Add(item); return item as LayoutControlItem; }
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }

        bool ShowsBorder => GroupBordersVisible && Parent != null;
        int CaptionHeight => ShowsBorder && TextVisible ? (OwnerControl ?? Owner)?.Font.Height + 6 ?? 19 : 0;

        /// <summary>Content area for the bounds: less padding, border and caption.</summary>
        internal Rectangle Content(Rectangle r)
        {
            int b = ShowsBorder ? 2 : 0;
            return Rectangle.FromLTRB(r.X + Padding.Left + b, r.Y + Padding.Top + b + CaptionHeight, Math.Max(r.X, r.Right - Padding.Right - b), Math.Max(r.Y, r.Bottom - Padding.Bottom - b));
        }

        /// <summary>Design size of the content: the group's Size less insets, or the extent of the items.</summary>
        Size DesignContent()
        {
            var c = Content(new Rectangle(Point.Empty, Size));
            int w = Items.Select(i => i.Location.X + i.Size.Width).DefaultIfEmpty(0).Max();
            int h = Items.Select(i => i.Location.Y + i.Size.Height).DefaultIfEmpty(0).Max();
            return new Size(Math.Max(c.Width, w), Math.Max(c.Height, h));
        }

        /// <summary>Segments between the item edges along one axis: their design sizes and whether they are fixed or collapsed.</summary>
        List<Tuple<int, int, bool, bool>> Segments(bool horizontal)
        {
            int extent = horizontal ? DesignContent().Width : DesignContent().Height;
            var edges = new SortedSet<int> { 0, extent };
            foreach (var i in Items) { int a = horizontal ? i.Location.X : i.Location.Y; edges.Add(a); edges.Add(a + (horizontal ? i.Size.Width : i.Size.Height)); }
            var e = edges.ToList();
            var segs = new List<Tuple<int, int, bool, bool>>();
            for (int k = 0; k + 1 < e.Count; k++)
            {
                int a = e[k], b = e[k + 1];
                var covering = Items.Where(i => { int s = horizontal ? i.Location.X : i.Location.Y, len = horizontal ? i.Size.Width : i.Size.Height; return s <= a && s + len >= b; }).ToList();
                bool collapsed = covering.Count > 0 && covering.All(i => i.IsHidden);
                bool fixedSeg = covering.Any(i => !i.IsHidden && i.IsFixed(horizontal));
                segs.Add(Tuple.Create(a, b - a, fixedSeg, collapsed));
            }
            return segs;
        }

        internal override bool IsFixed(bool horizontal)
        {
            if (SizeConstraintsType == SizeConstraintsType.Custom && base.IsFixed(horizontal)) return true;
            return Segments(horizontal).All(s => s.Item3 || s.Item4);
        }

        /// <summary>Size of the group with hidden rows/columns removed.</summary>
        internal Size NaturalSize()
        {
            var c = Content(new Rectangle(Point.Empty, Size));
            int insetW = Size.Width - c.Width, insetH = Size.Height - c.Height;
            return new Size(Segments(true).Where(s => !s.Item4).Sum(s => s.Item2) + insetW, Segments(false).Where(s => !s.Item4).Sum(s => s.Item2) + insetH);
        }

        static int[] Distribute(List<Tuple<int, int, bool, bool>> segs, int available)
        {
            var sizes = segs.Select(s => s.Item4 ? 0 : s.Item2).ToArray();
            int extra = available - sizes.Sum();
            var flex = Enumerable.Range(0, segs.Count).Where(k => !segs[k].Item3 && !segs[k].Item4).ToList();
            if (flex.Count == 0 || extra == 0) return sizes;
            if (extra > 0)
                for (int n = 0; n < flex.Count; n++) sizes[flex[n]] += extra / flex.Count + (n < extra % flex.Count ? 1 : 0);
            else
            {
                int flexTotal = flex.Sum(k => sizes[k]);
                int cut = Math.Min(-extra, flexTotal);
                int done = 0;
                foreach (var k in flex) { int c = flexTotal == 0 ? 0 : (int)((long)cut * sizes[k] / flexTotal); sizes[k] -= c; done += c; }
                for (int n = 0; done < cut && n < flex.Count; n++) if (sizes[flex[n]] > 0) { sizes[flex[n]]--; done++; }
            }
            return sizes;
        }

        /// <summary>Places the items of this group in the bounds and shows or hides their controls.</summary>
        internal void Arrange(Rectangle bounds, bool visible)
        {
            Bounds = bounds;
            var content = Content(bounds);
            var cols = Segments(true); var rows = Segments(false);
            var w = Distribute(cols, content.Width); var h = Distribute(rows, content.Height);
            Func<List<Tuple<int, int, bool, bool>>, int[], int, int, int> map = (segs, sizes, start, pos) =>
            {
                int v = start;
                for (int k = 0; k < segs.Count && segs[k].Item1 < pos; k++) v += sizes[k];
                return v;
            };
            foreach (var item in Items)
            {
                int x = map(cols, w, content.X, item.Location.X), r = map(cols, w, content.X, item.Location.X + item.Size.Width);
                int y = map(rows, h, content.Y, item.Location.Y), b = map(rows, h, content.Y, item.Location.Y + item.Size.Height);
                var ib = Rectangle.FromLTRB(x, y, Math.Max(x, r), Math.Max(y, b));
                bool show = visible && !item.IsHidden;
                if (item is LayoutControlGroup g) { g.Arrange(ib, show); continue; }
                item.Bounds = ib;
                if (item is LayoutControlItem li && li.Control != null)
                {
                    var inner = Rectangle.FromLTRB(ib.X + li.Padding.Left, ib.Y + li.Padding.Top, Math.Max(ib.X, ib.Right - li.Padding.Right), Math.Max(ib.Y, ib.Bottom - li.Padding.Bottom));
                    var cb = li.Fit(li.ControlBounds(inner));
                    if (li.Control.Bounds != cb) li.Control.Bounds = cb;
                    li.Control.Visible = show && li.ContentVisible;
                }
            }
        }

        internal IEnumerable<BaseLayoutItem> AllItems() => Items.SelectMany(i => i is LayoutControlGroup g ? new[] { i }.Concat(g.AllItems()) : new[] { i });
    }

    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        LayoutControlGroup root;
        int updates;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => root;
            set { if (root != null) root.OwnerControl = null; root = value; if (root != null) root.OwnerControl = this; LayoutItems(); }
        }
        /// <summary>
        /// AllowCustomization is only stored, and no customization mode or form opens. DevExpress
        /// lets end users rearrange the layout when it is on.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutOptionsView OptionsView { get; } = new LayoutOptionsView();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0) updates--; LayoutItems(); }

        /// <summary>Lays the items out again in the client area.</summary>
        internal void LayoutItems()
        {
            if (updates > 0 || root == null || IsDisposed) return;
            SuspendLayout();
            try { root.Arrange(ClientRectangle, true); }
            finally { ResumeLayout(false); }
            Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize) => root == null ? Size : root.NaturalSize();

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutItems(); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); LayoutItems(); }

        /// <summary>
        /// Group fills, borders, captions and separators are painted with plain lines in system or
        /// appearance colors; LookAndFeel and Appearance on the control are never consulted.
        /// DevExpress paints these with the active skin.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            foreach (var item in root.AllItems().Where(i => !Hidden(i)))
            {
                if (item is LayoutControlGroup g)
                {
                    if (!g.AppearanceGroup.BackColor.IsEmpty) using (var b = new SolidBrush(g.AppearanceGroup.BackColor)) e.Graphics.FillRectangle(b, g.Bounds);
                    if (g.GroupBordersVisible)
                    {
                        var bc = g.AppearanceGroup.BorderColor.IsEmpty ? SystemColors.ControlDark : g.AppearanceGroup.BorderColor;
                        using (var pen = new Pen(bc)) e.Graphics.DrawRectangle(pen, g.Bounds.X, g.Bounds.Y, g.Bounds.Width - 1, g.Bounds.Height - 1);
                        if (g.TextVisible) TextRenderer.DrawText(e.Graphics, HtmlText.Strip(g.Text), Font, new Rectangle(g.Bounds.X + 4, g.Bounds.Y + 2, g.Bounds.Width - 8, Font.Height + 4), g.AppearanceGroup.ForeColor.IsEmpty ? ForeColor : g.AppearanceGroup.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                    }
                }
                else if (item is LayoutControlItem li)
                {
                    var inner = Rectangle.FromLTRB(li.Bounds.X + li.Padding.Left, li.Bounds.Y + li.Padding.Top, li.Bounds.Right - li.Padding.Right, li.Bounds.Bottom - li.Padding.Bottom);
                    var t = li.TextBounds(inner);
                    if (!t.IsEmpty) TextRenderer.DrawText(e.Graphics, HtmlText.Strip(li.Text), (li.AppearanceItemCaption.Options.UseFont ? li.AppearanceItemCaption.Font : Font), t, li.AppearanceItemCaption.ForeColor.IsEmpty ? ForeColor : li.AppearanceItemCaption.ForeColor, TextFormatFlags.Left | (li.TextLocation == Locations.Top ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter) | TextFormatFlags.EndEllipsis);
                    if (OptionsView.DrawItemBorders) using (var pen = new Pen(OptionsView.ItemBorderColor.IsEmpty ? SystemColors.ControlDark : OptionsView.ItemBorderColor)) e.Graphics.DrawRectangle(pen, li.Bounds.X, li.Bounds.Y, li.Bounds.Width - 1, li.Bounds.Height - 1);
                }
                else if (item is SimpleSeparator s)
                {
                    var r = Rectangle.FromLTRB(s.Bounds.X + s.Spacing.Left, s.Bounds.Y + s.Spacing.Top, s.Bounds.Right - s.Spacing.Right, s.Bounds.Bottom - s.Spacing.Bottom);
                    using (var pen = new Pen(SystemColors.ControlDark))
                        if (r.Width >= r.Height) e.Graphics.DrawLine(pen, r.X, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
                        else e.Graphics.DrawLine(pen, r.X + r.Width / 2, r.Y, r.X + r.Width / 2, r.Bottom);
                }
            }
        }

        static bool Hidden(BaseLayoutItem i) { for (var x = i; x != null; x = x.Parent) if (x.IsHidden) return true; return false; }

        public void BeginInit() { }
        public void EndInit() => LayoutItems();
    }
}
