// Stand-in for PowerPoint's ribbon and context menus: built from the add-in's customUI XML, asking the callbacks it names.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace PowerPointHost
{
    /// <summary>The control passed to the ribbon callbacks: Context is the window for the ribbon, the selection for a context menu.</summary>
    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(XElement element, object context)
        {
            Id = (string)element.Attribute("id") ?? (string)element.Attribute("idMso");
            Tag = (string)element.Attribute("tag");
            Context = context;
        }

        public string Id { get; }

        public string Tag { get; }

        public object Context { get; }
    }

    /// <summary>The ribbon (tabs, groups, buttons, menus, split buttons) and the context menus of one customUI document.</summary>
    public class RibbonView : IRibbonUI
    {
        /// <summary>
        /// Only this customUI namespace is read. A document in the older customUI namespace, which
        /// Office also accepts, gives no tabs or context menus here.
        /// </summary>
        public static readonly XNamespace Ns = "http://schemas.microsoft.com/office/2009/07/customui";

        // Built-in tabs the stand-in shows (with the add-in's groups only); the others (e.g. the slide master's Home) belong to views it lacks.
        static readonly Dictionary<string, string> BuiltInTabs = new Dictionary<string, string> { ["TabHome"] = "Home" };

        readonly object callbacks;
        readonly XElement customUI;
        readonly Func<object> window;
        readonly Func<object> selection;
        readonly List<Action> refreshers = new List<Action>();
        readonly Dictionary<string, XElement> shown = new Dictionary<string, XElement>();
        readonly ToolTip tips = new ToolTip();

        public RibbonView(object callbacks, string xml, Func<object> window, Func<object> selection)
        {
            this.callbacks = callbacks;
            this.window = window;
            this.selection = selection;
            customUI = XElement.Parse(xml);
            Tabs = new TabControl { Dock = DockStyle.Top };
            foreach (var tab in customUI.Elements(Ns + "ribbon").Elements(Ns + "tabs").Elements(Ns + "tab"))
            {
                var idMso = (string)tab.Attribute("idMso");
                if (idMso != null && !BuiltInTabs.ContainsKey(idMso))
                    continue;
                var page = new TabPage { Tag = tab };
                var groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (var group in tab.Elements(Ns + "group"))
                    groups.Controls.Add(Group(group));
                page.Controls.Add(groups);
                Tabs.TabPages.Add(page);
                Bind(tab, () => page.Text = idMso != null ? BuiltInTabs[idMso] : Ask(tab, "label", "", window()));
            }
        }

        public TabControl Tabs { get; }

        /// <summary>Raised after a click ran an onAction callback.</summary>
        public event EventHandler ActionRun;

        /// <summary>Calls the customUI onLoad callback with this ribbon (its exception is reported and the host goes on), then asks every callback.</summary>
        public void Load()
        {
            var onLoad = (string)customUI.Attribute("onLoad");
            if (onLoad != null)
                Report(onLoad, () => Call(onLoad, this));
            Invalidate();
        }

        public void Invalidate() => refreshers.ForEach(refresh => refresh());

        public void ActivateTab(string ControlID) => Select(tab => (string)tab.Attribute("id") == ControlID);

        /// <summary>
        /// Only the built-in tabs listed in BuiltInTabs that the customUI names have a page here.
        /// Any other idMso leaves the current tab selected, whereas Office activates any built-in
        /// tab.
        /// </summary>
        public void ActivateTabMso(string ControlID) => Select(tab => (string)tab.Attribute("idMso") == ControlID);

        void Select(Func<XElement, bool> match) =>
            Tabs.SelectedTab = Tabs.TabPages.Cast<TabPage>().FirstOrDefault(page => match((XElement)page.Tag)) ?? Tabs.SelectedTab;

        /// <summary>Runs the onAction of a shown control, as a click does; throws if it is missing, hidden or disabled.</summary>
        public void Click(string id)
        {
            var element = Find(id);
            if (!IsEnabled(id))
                throw new InvalidOperationException($"The control {id} is hidden or disabled.");
            Run(element, ContextOf(element));
        }

        /// <summary>Whether the control and the tab, group or menus holding it are visible, and the control enabled.</summary>
        public bool IsEnabled(string id)
        {
            var element = Find(id);
            var context = ContextOf(element);
            return Ask(element, "enabled", true, context) && element.AncestorsAndSelf().TakeWhile(e => e.Name != Ns + "tabs" && e.Name != Ns + "contextMenus")
                .All(e => Ask(e, "visible", true, context));
        }

        public string GetLabel(string id) => Ask(Find(id), "label", "", ContextOf(Find(id)));

        /// <summary>The add-in's entries of a built-in context menu, or null when it adds none.</summary>
        public ContextMenuStrip ContextMenu(string idMso)
        {
            var menu = customUI.Elements(Ns + "contextMenus").Elements(Ns + "contextMenu").FirstOrDefault(m => (string)m.Attribute("idMso") == idMso);
            if (menu == null)
                return null;
            var strip = new ContextMenuStrip();
            var refresh = new List<Action>();
            foreach (var child in menu.Elements())
                Add(strip.Items, MenuItem(child, selection, refresh));
            refresh.ForEach(r => r());
            return strip;
        }

        XElement Find(string id) =>
            shown.TryGetValue(id, out var element) ? element
            : customUI.Elements(Ns + "contextMenus").Descendants().FirstOrDefault(e => (string)e.Attribute("id") == id)
            ?? throw new ArgumentException($"The ribbon shows no control {id}.", nameof(id));

        object ContextOf(XElement element) => (element.Ancestors(Ns + "contextMenus").Any() ? selection : window)();

        Control Group(XElement group)
        {
            // Large controls take a column each; small ones stack three to a column, as on PowerPoint's ribbon.
            var controls = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            FlowLayoutPanel column = null;
            foreach (var child in group.Elements())
            {
                bool large = (string)child.Attribute("size") == "large";
                var control = RibbonItem(child, large);
                if (control == null)
                    continue;
                if (large)
                {
                    controls.Controls.Add(control);
                    column = null;
                    continue;
                }
                if (column == null || column.Controls.Count == 3)
                    controls.Controls.Add(column = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Margin = Padding.Empty });
                column.Controls.Add(control);
            }
            var label = new Label { AutoSize = true, ForeColor = SystemColors.GrayText, Anchor = AnchorStyles.None };
            var box = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, BorderStyle = BorderStyle.FixedSingle };
            box.Controls.Add(controls);
            box.Controls.Add(label);
            Bind(group, () =>
            {
                label.Text = Ask(group, "label", "", window());
                box.Visible = Ask(group, "visible", true, window());
            });
            return box;
        }

        static void Add(ToolStripItemCollection items, ToolStripItem item)
        {
            if (item != null)
                items.Add(item);
        }

        static Button Button(bool large)
        {
            var button = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(1), TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText };
            button.FlatAppearance.BorderSize = 0;
            return button;
        }

        /// <summary>A control of a group: a button, a menu (a button opening its items) or a split button (a button over the arrow opening its menu).</summary>
        Control RibbonItem(XElement element, bool large)
        {
            var id = (string)element.Attribute("id");
            if (id != null)
                shown[id] = element;
            switch (element.Name.LocalName)
            {
                case "button":
                    var button = Button(large);
                    button.Click += (s, e) => Act(element, window());
                    refreshers.Add(() => Show(button, element, large, ""));
                    return button;
                case "menu":
                    var opener = Button(large);
                    var items = DropDown(element);
                    opener.Click += (s, e) => items.Show(opener, 0, opener.Height);
                    refreshers.Add(() => Show(opener, element, large, " \u25BE"));
                    return opener;
                case "splitButton":
                    // A disabled button leaves the menu usable, as in PowerPoint.
                    var main = element.Element(Ns + "button");
                    var part = Button(large);
                    var arrow = Button(false);
                    var menu = DropDown(element.Element(Ns + "menu"));
                    shown[(string)main.Attribute("id")] = main;
                    part.Click += (s, e) => Act(main, window());
                    arrow.Click += (s, e) => menu.Show(arrow, 0, arrow.Height);
                    var split = new FlowLayoutPanel { FlowDirection = large ? FlowDirection.TopDown : FlowDirection.LeftToRight, WrapContents = false, AutoSize = true, Margin = Padding.Empty };
                    split.Controls.Add(part);
                    split.Controls.Add(arrow);
                    refreshers.Add(() =>
                    {
                        Show(part, main, large, "");
                        arrow.Text = "\u25BE";
                        // Only the splitButton's visibility is asked here, not its own enabled or
                        // getEnabled, so the arrow stays enabled.
                        split.Visible = Ask(element, "visible", true, window());
                    });
                    return split;
                // Only button, menu and splitButton become ribbon controls. A toggleButton,
                // checkBox, gallery, dynamicMenu, box or other element, which Office shows, is
                // reported to standard error and left out.
                default:
                    Console.Error.WriteLine($"PowerPointHost: customUI element <{element.Name.LocalName}> is not rebuilt by the stand-in.");
                    return null;
            }
        }

        ContextMenuStrip DropDown(XElement menu)
        {
            var strip = new ContextMenuStrip();
            foreach (var child in menu.Elements())
                Add(strip.Items, MenuItem(child, window, refreshers));
            return strip;
        }

        /// <summary>An entry of a menu or context menu: a button, a separator or a submenu.</summary>
        ToolStripItem MenuItem(XElement element, Func<object> context, List<Action> refresh)
        {
            var id = (string)element.Attribute("id");
            if (id != null && refresh == refreshers)
                shown[id] = element;
            switch (element.Name.LocalName)
            {
                case "button":
                    var button = new ToolStripMenuItem();
                    button.Click += (s, e) => Act(element, context());
                    refresh.Add(() => Show(button, element, context()));
                    return button;
                case "menu":
                    var menu = new ToolStripMenuItem();
                    foreach (var child in element.Elements())
                        Add(menu.DropDownItems, MenuItem(child, context, refresh));
                    refresh.Add(() => Show(menu, element, context()));
                    return menu;
                case "menuSeparator":
                    return new ToolStripSeparator();
                default:
                    // Menu entries are built only from button, menu and menuSeparator. A checkBox,
                    // toggleButton, gallery or dynamicMenu entry that Office would show is left
                    // out.
                    Console.Error.WriteLine($"PowerPointHost: customUI element <{element.Name.LocalName}> is not rebuilt by the stand-in.");
                    return null;
            }
        }

        void Show(Button button, XElement element, bool large, string suffix)
        {
            var context = window();
            // The label is shown even where showLabel is false, which Office honours.
            button.Text = Ask(element, "label", "", context) + suffix;
            button.Image = Picture(element, large ? 32 : 16, context);
            button.Enabled = Ask(element, "enabled", true, context);
            button.Visible = Ask(element, "visible", true, context);
            tips.SetToolTip(button, Tip(element, context));
        }

        void Show(ToolStripItem item, XElement element, object context)
        {
            item.Text = Ask(element, "label", "", context);
            item.Image = Picture(element, 16, context);
            item.Enabled = Ask(element, "enabled", true, context);
            item.Available = Ask(element, "visible", true, context);
            item.ToolTipText = Tip(element, context);
        }

        Image Picture(XElement element, int size, object context)
        {
            // A picture appears only when a getImage callback returns a System.Drawing.Image. An
            // image attribute is a string and falls back to null, and Office would resolve it
            // through loadImage. An IPictureDisp result also gives no picture, and imageMso is
            // never read, so no built-in icon appears.
            var image = Ask<Image>(element, "image", null, context);
            return image == null ? null : new Bitmap(image, size, size);
        }

        string Tip(XElement element, object context) =>
            string.Join("\n\n", new[] { Ask(element, "screentip", "", context), Ask(element, "supertip", "", context) }.Where(t => t.Length > 0));

        void Bind(XElement element, Action refresh)
        {
            var id = (string)element.Attribute("id");
            if (id != null)
                shown[id] = element;
            refreshers.Add(refresh);
        }

        /// <summary>A property from its fixed attribute (label="...") or its callback (getLabel="..."); the fallback when neither is given or the callback fails.</summary>
        T Ask<T>(XElement element, string property, T fallback, object context)
        {
            var fixedValue = (string)element.Attribute(property);
            if (fixedValue != null)
                return typeof(T) == typeof(bool) ? (T)(object)(fixedValue == "true" || fixedValue == "1")
                    : fixedValue is T text ? text : fallback;
            var callback = (string)element.Attribute("get" + char.ToUpperInvariant(property[0]) + property.Substring(1));
            if (callback == null)
                return fallback;
            try
            {
                return Call(callback, new RibbonControl(element, context)) is T value ? value : fallback;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"PowerPointHost: ribbon callback {callback} failed: {e}");
                return fallback;
            }
        }

        void Act(XElement element, object context) => Report((string)element.Attribute("onAction"), () => Run(element, context));

        /// <summary>Runs a callback; its exception is printed to standard error and the host goes on, as PowerPoint does.</summary>
        static void Report(string callback, Action run)
        {
            try
            {
                run();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"PowerPointHost: ribbon callback {callback} failed: {e}");
            }
        }

        void Run(XElement element, object context)
        {
            var onAction = (string)element.Attribute("onAction");
            if (onAction != null)
                Call(onAction, new RibbonControl(element, context));
            ActionRun?.Invoke(this, EventArgs.Empty);
        }

        object Call(string name, params object[] args)
        {
            var method = callbacks.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length)
                ?? throw new MissingMethodException(callbacks.GetType().FullName, name);
            try
            {
                return method.Invoke(callbacks, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
