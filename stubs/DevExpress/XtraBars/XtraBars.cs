// Stand-in for DevExpress.XtraBars: bar manager and a popup menu of button items shown as a WinForms context menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) : this() { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
        /// <summary>
        /// A zero-size control that draws nothing; BarManager here creates no bars, unlike
        /// DevExpress, where the dock controls host the manager's docked bars.
        /// </summary>
        public BarDockControl() { Size = Size.Empty; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public BarAndDockingController Controller { get; set; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(BarItem item, BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(item, link));
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public int ItemId => Item.Id;
        public bool BeginGroup { get; set; }
        public string Caption => Item.Caption;
        public bool Visible => Item.Visibility == BarItemVisibility.Always || Item.Visibility == BarItemVisibility.OnlyInRuntime;
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        internal void Add(BarItemLink link) => links.Add(link);
        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];
        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BarItemImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Image Image { get; set; }
    }

    public class BarItem : Component
    {
        public BarItem() { }
        public BarItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarManager Manager { get; set; }
        public int Id { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        /// <summary>
        /// Stored only: the menu item that PopupMenu builds gets no tool tip from it, while
        /// DevExpress shows the super tip when the item is hovered.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection();
        public event ItemClickEventHandler ItemClick;

        /// <summary>Acts as a click on the item: raises its ItemClick, then the manager's.</summary>
        public void PerformClick() => PerformClick(Links.Count > 0 ? Links[0] : null);

        internal void PerformClick(BarItemLink link)
        {
            if (!Enabled) return;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            Manager?.RaiseItemClick(this, link);
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
    }

    public class PopupMenuAppearance
    {
        public AppearanceObject Menu { get; } = new AppearanceObject();
        public AppearanceObject SideStrip { get; } = new AppearanceObject();
    }

    /// <summary>Menu of bar item links; ShowPopup opens it at a screen point with the visible items, groups split by separators.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip strip;

        public PopupMenu() { }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public int MinWidth { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Neither appearance is applied to the ContextMenuStrip that ShowPopup builds, unlike
        /// DevExpress, which paints the menu with them.
        /// </summary>
        public PopupMenuAppearance MenuAppearance { get; } = new PopupMenuAppearance();
        public bool Visible => strip != null && strip.Visible;
        public event EventHandler CloseUp;
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;

        public BarItemLink AddItem(BarItem item)
        {
            var link = new BarItemLink(item);
            item.Links.Add(link);
            ItemLinks.Add(link);
            return link;
        }

        public void ShowPopup(Point screenPoint)
        {
            var cancel = new CancelEventArgs();
            BeforePopup?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            HidePopup();
            strip = new ContextMenuStrip { MinimumSize = new Size(MinWidth, 0), ShowImageMargin = true };
            bool first = true;
            foreach (var link in ItemLinks.Where(l => l.Visible))
            {
                if (link.BeginGroup && !first) strip.Items.Add(new ToolStripSeparator());
                first = false;
                var l = link;
                // SvgBitmap in this stub returns a blank transparent bitmap, so an item with only
                // an SVG image shows an empty 16 by 16 image, and ImageOptions.SvgImageSize is
                // ignored, where DevExpress draws the icon at that size.
                var img = l.Item.ImageOptions.Image ?? (l.Item.ImageOptions.SvgImage != null ? new SvgBitmap(l.Item.ImageOptions.SvgImage).Render(new Size(16, 16), null) : null);
                var mi = new ToolStripMenuItem(l.Caption, img) { Enabled = l.Item.Enabled };
                mi.Click += (s, e) => l.Item.PerformClick(l);
                strip.Items.Add(mi);
            }
            var shown = strip;
            shown.Closed += (s, e) => { CloseUp?.Invoke(this, EventArgs.Empty); };
            Popup?.Invoke(this, EventArgs.Empty);
            shown.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (strip != null && strip.Visible) strip.Close();
        }

        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) strip?.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Only named in a using directive.</summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>Only named in a using directive.</summary>
    public enum RibbonControlStyle { Default, Office2019 }
}
