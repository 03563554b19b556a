// Stand-in for DevExpress.XtraEditors.Repository: editor settings objects shared by an editor control and tree-list cells.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public BorderStyles BorderStyle { get; set; }
        public Padding Padding { get; set; }
        bool readOnly;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public string NullValuePrompt { get; set; }
        public string NullText { get; set; }
        public object Tag { get; set; }

        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event MouseEventHandler MouseDown;

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseMouseDown(object sender, MouseEventArgs e) => MouseDown?.Invoke(sender, e);

        /// <summary>The text shown for a value (its markup taken out where AllowHtmlDraw is on), after the CustomDisplayText handlers.</summary>
        public virtual string GetDisplayText(object value)
        {
            var e = new CustomDisplayTextEventArgs(value, AllowHtmlDraw == DefaultBoolean.True ? HtmlText.Strip(value?.ToString()) ?? "" : value?.ToString() ?? "");
            CustomDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        public void BeginInit() { }
        public void EndInit() => OnChanged();
    }

    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string name, object value) => values[name] = value;
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        int maxLength; TextEditStyles textEditStyle;
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonPressed;
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonPressed(object sender, EditorButton button)
        {
            // ButtonPressed and ButtonClick are raised together, one right after the other.
            // DevExpress raises ButtonPressed when the button is pressed and ButtonClick only once
            // the click completes.
            ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(button));
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        public bool PopupSizeable { get; set; }
        public bool ShowPopupCloseButton { get; set; }
        public int DropDownRows { get; set; } = 7;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseCloseUp(object sender) => CloseUp?.Invoke(sender, EventArgs.Empty);
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = CreateItems(); }
        public ComboBoxItemCollection Items { get; }
        protected virtual ComboBoxItemCollection CreateItems() => new ComboBoxItemCollection();
        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;

        /// <summary>The text shown for an item in the list, after the CustomItemDisplayText handlers.</summary>
        public virtual string GetItemDisplayText(object item)
        {
            var e = new CustomItemDisplayTextEventArgs(item, item is ImageComboBoxItem ic ? ic.Description : item?.ToString() ?? "");
            CustomItemDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        protected override ComboBoxItemCollection CreateItems() => new ImageComboBoxItemCollection();
        public SvgImageCollection SmallImages { get; set; }
        public object LargeImages { get; set; }

        /// <summary>The item whose Value equals the value (Equals, or equal text).</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem i in Items)
                if (Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString())) return i;
            return null;
        }

        public override string GetDisplayText(object value) => base.GetDisplayText(GetItem(value)?.Description ?? value);
    }

    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public SvgImageCollection HtmlImages { get; set; }
    }

    public partial class RepositoryItemHypertextLabel : RepositoryItem
    {
        public SvgImageCollection HtmlImages { get; set; }
        public override string GetDisplayText(object value) => base.GetDisplayText(HtmlText.Strip(value?.ToString()));
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public bool AllowGrayed { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum PaintStyles { Default, Light }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public class EditorButtonImageOptions
    {
        public SvgImageCollection ImageList { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor) : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Shortcut = shortcut; Appearance = appearance ?? new SerializableAppearanceObject(); ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; private set; } = new SerializableAppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }

        /// <summary>Text drawn on the button: its caption, or a glyph for the predefined kinds.</summary>
        public string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                // Predefined kinds are drawn here as text characters. DevExpress paints their
                // glyphs as images from the active skin.
                switch (Kind)
                {
                    case ButtonPredefines.Ellipsis: return "…";
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "▾";
                    case ButtonPredefines.Clear: case ButtonPredefines.Close: case ButtonPredefines.Delete: return "×";
                    case ButtonPredefines.Search: return "⌕";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    default: return "";
                }
            }
        }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public event EventHandler Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    /// <summary>Items of a combo box; Add returns the index of the item.</summary>
    public class ComboBoxItemCollection : System.Collections.ObjectModel.Collection<object>
    {
        public event EventHandler Changed;
        public new int Add(object item) { base.Add(item); return Count - 1; }
        public void AddRange(object[] items) { foreach (var i in items) base.Add(i); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public ImageComboBoxItem(object value) { Value = value; Description = value?.ToString(); ImageIndex = -1; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)base[index];
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraEditors
{
    public class CustomItemDisplayTextEventArgs : EventArgs
    {
        public CustomItemDisplayTextEventArgs(object item, string displayText) { Item = item; DisplayText = displayText; }
        public object Item { get; }
        public object Value => Item is Controls.ImageComboBoxItem i ? i.Value : Item is Controls.CheckedListBoxItem c ? c.Value : Item;
        public string DisplayText { get; set; }
    }
    public delegate void CustomItemDisplayTextEventHandler(object sender, CustomItemDisplayTextEventArgs e);

    /// <summary>Panel shown as the drop-down of a PopupContainerEdit; Visible is true while it is open.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl() { Visible = false; BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
