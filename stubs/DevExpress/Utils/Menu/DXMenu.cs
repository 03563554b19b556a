// Stand-in for DevExpress.Utils.Menu: menu items and popup menus, shown as a WinForms ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { Click += click; }
        public DXMenuItem(string caption, EventHandler click, SvgImage svgImage) : this(caption, click) { SvgImage = svgImage; }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public SvgImage SvgImage { get; set; }
        public DXMenuItemCollection Collection { get; internal set; }
        public event EventHandler Click;

        internal virtual ToolStripItem CreateStripItem()
        {
            // The item's SvgImage is not passed to the strip item, so these menu items show no
            // icon, and markup in the caption is removed rather than drawn as DevExpress draws it.
            var item = new ToolStripMenuItem(HtmlText.Strip(Caption));
            item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            return item;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        public DXMenuItemCollection(DXSubMenuItem owner) { Owner = owner; }

        public DXSubMenuItem Owner { get; }

        public new bool Remove(DXMenuItem item) => item != null && base.Remove(item);

        protected override void InsertItem(int index, DXMenuItem item) { base.InsertItem(index, item); item.Collection = this; }
        protected override void SetItem(int index, DXMenuItem item) { this[index].Collection = null; base.SetItem(index, item); item.Collection = this; }
        protected override void RemoveItem(int index) { this[index].Collection = null; base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var i in this) i.Collection = null; base.ClearItems(); }

        internal void Fill(ToolStripItemCollection target)
        {
            foreach (var item in this)
            {
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.CreateStripItem());
            }
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() : base(null) { Items = new DXMenuItemCollection(this); }

        public DXMenuItemCollection Items { get; }

        internal override ToolStripItem CreateStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateStripItem();
            Items.Fill(item.DropDownItems);
            return item;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public event EventHandler CloseUp;

        /// <summary>Shows the items at a point of the control; raises CloseUp when the menu closes. Returns false for an empty menu.</summary>
        internal bool ShowPopup(Control control, Point pt)
        {
            var strip = new ContextMenuStrip();
            Items.Fill(strip.Items);
            if (strip.Items.Count == 0) { strip.Dispose(); return false; }
            strip.Closed += (s, e) =>
            {
                CloseUp?.Invoke(this, EventArgs.Empty);
                control.BeginInvoke((Action)strip.Dispose);
            };
            strip.Show(control, pt);
            return true;
        }
    }
}
