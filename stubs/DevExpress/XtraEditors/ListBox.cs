// Stand-in for DevExpress list boxes (ListBoxControl, CheckedListBoxControl, SearchControl) built on the WinForms ListBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Items of a list box; the owning control mirrors every change.</summary>
    public class ListBoxItemCollection : IList
    {
        readonly List<object> items = new List<object>();
        internal event EventHandler Changed;

        public int Count => items.Count;
        public object this[int index] { get => items[index]; set { items[index] = Adopt(value); OnChanged(); } }
        public virtual int Add(object item) { items.Add(Adopt(item)); OnChanged(); return items.Count - 1; }
        public void AddRange(object[] values) { foreach (var v in values) Add(v); }
        public void Insert(int index, object item) { items.Insert(index, Adopt(item)); OnChanged(); }
        public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }
        public void Remove(object item) { if (items.Remove(item)) OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        public bool Contains(object item) => items.Contains(item);
        public int IndexOf(object item) => items.IndexOf(item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        object Adopt(object item) { if (item is CheckedListBoxItem c) c.Owner = this; return item; }

        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
    }

    public class CheckedListBoxItem
    {
        CheckState checkState;
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { checkState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, CheckState checkState) : this(value) { this.checkState = checkState; }
        public CheckedListBoxItem(object value, CheckState checkState, bool enabled) : this(value, checkState) { Enabled = enabled; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, checkState) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }

        internal ListBoxItemCollection Owner { get; set; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public CheckState CheckState { get => checkState; set { if (checkState == value) return; checkState = value; Changed(); } }

        /// <summary>Tells the owning list to draw the item again.</summary>
        protected void Changed() => Owner?.OnChanged();
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class CheckedListBoxItemCollection : ListBoxItemCollection, IEnumerable<CheckedListBoxItem>
    {
        public CheckedListBoxItemCollection() { }
        public new CheckedListBoxItem this[int index] => (CheckedListBoxItem)base[index];
        public override int Add(object value) => base.Add(value is CheckedListBoxItem ? value : new CheckedListBoxItem(value));
        public int Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public int Add(object value, string description, CheckState checkState, bool enabled) => Add(new CheckedListBoxItem(value, description, checkState, enabled));

        /// <summary>The Values of the checked items, in list order.</summary>
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        public new IEnumerator<CheckedListBoxItem> GetEnumerator() { foreach (var i in (IEnumerable)this) yield return (CheckedListBoxItem)i; }
    }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Pens and drawing over a Graphics, as the draw-item handlers use them.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public Pen GetPen(Color color) => pens.TryGetValue(color, out var p) ? p : pens[color] = new Pen(color);
        public void DrawLine(Pen pen, Point a, Point b) => Graphics.DrawLine(pen, a, b);
        public void Dispose() { foreach (var p in pens.Values) p.Dispose(); pens.Clear(); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnClick, SelectItemOnHotTrackEx }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Utils.Drawing.GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        { Cache = cache; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>Owner-drawn WinForms list whose Items is the DevExpress-style collection; an optional text filter hides items.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        readonly ListBoxItemCollection items;
        readonly List<object> shown = new List<object>();
        string filterText = "";
        Padding itemPadding;

        public ListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            BackColor = SystemColors.Window;
            IntegralHeight = false;
            items = CreateItemsCollection();
            items.Changed += (s, e) => Mirror();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); UpdateItemHeight(); };
            UpdateItemHeight();
        }

        protected virtual ListBoxItemCollection CreateItemsCollection() => new ListBoxItemCollection();

        public new ListBoxItemCollection Items => items;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// StyleController and ShowToolTipForTrimmedText are only stored and nothing here reads
        /// them. DevExpress takes appearance from the style controller and shows a tooltip for
        /// trimmed item text.
        /// </summary>
        public object StyleController { get; set; }
        /// <summary>
        /// AllowHtmlDraw is only stored, and DrawItemContent strips markup from every item whatever
        /// its value. DevExpress renders HTML formatting when it is on.
        /// </summary>
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public DefaultBoolean ShowToolTipForTrimmedText { get; set; }
        /// <summary>
        /// HotTrackItems and HotTrackSelectMode are only stored. No item is highlighted or selected
        /// under the mouse, as DevExpress does when HotTrackItems is on.
        /// </summary>
        public bool HotTrackItems { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public Padding ItemPadding { get => itemPadding; set { itemPadding = value; UpdateItemHeight(); } }

        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;
        public new event ListBoxDrawItemEventHandler DrawItem;

        public new int SelectedIndex
        {
            get => base.SelectedIndex < 0 ? -1 : items.IndexOf(shown[base.SelectedIndex]);
            set => base.SelectedIndex = value < 0 || value >= items.Count ? -1 : shown.IndexOf(items[value]);
        }
        public new object SelectedItem => base.SelectedIndex < 0 ? null : shown[base.SelectedIndex];
        public new List<object> SelectedItems => base.SelectedIndices.Cast<int>().Select(i => shown[i]).ToList();
        public new List<int> SelectedIndices => base.SelectedIndices.Cast<int>().Select(i => items.IndexOf(shown[i])).ToList();

        public void SelectAll()
        {
            if (SelectionMode == SelectionMode.One || SelectionMode == SelectionMode.None) return;
            BeginUpdate();
            for (int i = 0; i < shown.Count; i++) SetSelected(i, true);
            EndUpdate();
        }

        public void MakeItemVisible(int index)
        {
            int i = index >= 0 && index < items.Count ? shown.IndexOf(items[index]) : -1;
            if (i < 0) return;
            int rows = Math.Max(1, ClientSize.Height / Math.Max(1, ItemHeight));
            if (i < TopIndex) TopIndex = i;
            else if (i >= TopIndex + rows) TopIndex = i - rows + 1;
        }

        string DisplayText(object item)
        {
            string text = item is CheckedListBoxItem c ? (c.Description ?? c.Value?.ToString()) : item?.ToString();
            var e = new CustomItemDisplayTextEventArgs(item, text ?? "");
            CustomItemDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        /// <summary>Shows only items whose text contains the filter (case-insensitive); empty shows all.</summary>
        public string FilterText { get => filterText; set { filterText = value ?? ""; Mirror(); } }

        void Mirror()
        {
            var keep = SelectedItems;
            var next = items.Cast<object>().Where(i => filterText.Length == 0 || DisplayText(i).IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
            if (next.SequenceEqual(shown)) { Invalidate(); return; }
            BeginUpdate();
            if (next.Count > shown.Count && shown.SequenceEqual(next.Take(shown.Count)))
                foreach (var i in next.Skip(shown.Count)) base.Items.Add(i);
            else
            {
                base.Items.Clear();
                base.Items.AddRange(next.ToArray());
            }
            shown.Clear(); shown.AddRange(next);
            if (SelectionMode != SelectionMode.None)
                for (int i = 0; i < shown.Count; i++) if (keep.Contains(shown[i])) SetSelected(i, true);
            EndUpdate();
        }

        void UpdateItemHeight() => ItemHeight = Math.Max(1, Font.Height + 2 + itemPadding.Vertical);

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateItemHeight(); }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= shown.Count) { e.DrawBackground(); return; }
            var item = shown[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            var app = new AppearanceObject { ForeColor = selected ? SystemColors.HighlightText : ForeColor, BackColor = selected ? SystemColors.Highlight : BackColor, Font = Font };
            using (var cache = new Utils.Drawing.GraphicsCache(e.Graphics))
            {
                using (var b = new SolidBrush(app.BackColor)) e.Graphics.FillRectangle(b, e.Bounds);
                var args = new ListBoxDrawItemEventArgs(cache, app, e.Bounds, item, items.IndexOf(item), e.State);
                RaiseDrawItem(args);
                if (!args.Handled) DrawItemContent(args);
            }
        }

        protected virtual void RaiseDrawItem(ListBoxDrawItemEventArgs e) => DrawItem?.Invoke(this, e);

        internal virtual Rectangle DrawItemContent(ListBoxDrawItemEventArgs e)
        {
            var r = new Rectangle(e.Bounds.X + 2 + itemPadding.Left, e.Bounds.Y + itemPadding.Top, e.Bounds.Width - 4 - itemPadding.Horizontal, e.Bounds.Height - itemPadding.Vertical);
            TextRenderer.DrawText(e.Graphics, HtmlText.Strip(DisplayText(e.Item)), e.Appearance.Font ?? Font, r, e.Appearance.ForeColor.IsEmpty ? ForeColor : e.Appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            return r;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxControl : ListBoxControl
    {
        const int GlyphSize = 13;

        protected override ListBoxItemCollection CreateItemsCollection() => new CheckedListBoxItemCollection();
        public new CheckedListBoxItemCollection Items => (CheckedListBoxItemCollection)base.Items;
        public bool CheckOnClick { get; set; }
        public event Controls.ItemCheckEventHandler ItemCheck;

        internal override Rectangle DrawItemContent(ListBoxDrawItemEventArgs e)
        {
            var item = e.Item as CheckedListBoxItem;
            var g = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
            var state = item == null ? ButtonState.Normal : item.CheckState == CheckState.Checked ? ButtonState.Checked : item.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal;
            if (item != null && !item.Enabled) state |= ButtonState.Inactive;
            ControlPaint.DrawCheckBox(e.Graphics, g, state | ButtonState.Flat);
            var shifted = new ListBoxDrawItemEventArgs(e.Cache, e.Appearance, new Rectangle(g.Right + 3, e.Bounds.Y, e.Bounds.Right - g.Right - 3, e.Bounds.Height), e.Item, e.Index, e.State);
            return base.DrawItemContent(shifted);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int i = IndexFromPoint(e.Location);
            if (e.Button == MouseButtons.Left && i >= 0 && (CheckOnClick || e.X < GlyphSize + 6)) Toggle(Items.IndexOf(base.Items[i]));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && SelectedIndex >= 0) { Toggle(SelectedIndex); e.Handled = true; }
        }

        /// <summary>Sets the item's check; when it changes, raises ItemCheck with the new state.</summary>
        public void SetItemCheckState(int index, CheckState state)
        {
            var item = Items[index];
            if (item.CheckState == state) return;
            item.CheckState = state;
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, state));
        }

        /// <summary>Flips the check of the item (enabled items only) and raises ItemCheck with the new state.</summary>
        public void Toggle(int index)
        {
            var item = Items[index];
            if (item.Enabled) SetItemCheckState(index, item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
        }
    }

    /// <summary>Search box whose text filters its client list.</summary>
    public class SearchControl : ButtonEdit
    {
        ListBoxControl client;
        public SearchControl()
        {
            TextChanged += (s, e) => { if (Client != null) Client.FilterText = Text; };
        }
        public override void PerformButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Clear) Text = "";
            base.PerformButtonClick(button);
        }
        public new RepositoryItemSearchControl Properties => (RepositoryItemSearchControl)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchControl { OwnerSearch = this };
        public ListBoxControl Client { get => client; set { client = value; if (value != null) value.FilterText = Text; } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        internal SearchControl OwnerSearch { get; set; }
        public ListBoxControl Client { get => OwnerSearch?.Client; set { if (OwnerSearch != null) OwnerSearch.Client = value; } }
        /// <summary>
        /// FindDelay is stored but never read. The client list is filtered on every TextChanged at
        /// once, whereas DevExpress waits FindDelay milliseconds after typing before it searches.
        /// </summary>
        public int FindDelay { get; set; }
    }

    public class ClearButton : EditorButton { public ClearButton() : base(ButtonPredefines.Clear) { } }
    public class SearchButton : EditorButton { public SearchButton() : base(ButtonPredefines.Search) { } }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }
}
