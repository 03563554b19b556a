// Stand-in for the DevExpress editor controls (buttons, labels, text/button/combo/check/picture edits), built on WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>The tip members of a DevExpress control (SimpleButton derives from Button, so this is an interface).</summary>
    public interface BaseControl
    {
        string ToolTip { get; set; }
        string ToolTipTitle { get; set; }
        SuperToolTip SuperTip { get; set; }
    }

    /// <summary>Shows the tip text of controls in one WinForms ToolTip.</summary>
    static class Tips
    {
        static ToolTip tip;
        public static void Update(Control c, string text, string title, SuperToolTip superTip)
        {
            if (tip == null) tip = new ToolTip();
            // A SuperToolTip is flattened to plain text, and markup in the tip text is stripped.
            // DevExpress shows super tips with their title and formatting through a
            // ToolTipController, which this stub never consults.
            string s = superTip != null ? superTip.ToPlainText() : HtmlText.Strip(string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text);
            tip.SetToolTip(c, s ?? "");
        }
    }

    public class SimpleButtonImageOptions
    {
        internal event EventHandler Changed;
        SvgImage svgImage; Image image; int imageIndex = -1; SvgImageCollection imageList; Size svgImageSize;
        public SvgImage SvgImage { get => svgImage; set { svgImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public SvgImageCollection ImageList { get => imageList; set { imageList = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Size SvgImageSize { get => svgImageSize; set { svgImageSize = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public ImageLocation Location { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public object Images { get; set; }

        /// <summary>The bitmap to draw (own or from the DPI-aware list); SVG images are not drawn, as SvgBitmap renders blank.</summary>
        internal Image Resolve()
        {
            if (image != null) return image;
            return (Images as DPIAwareImageCollection)?.GetImage(imageIndex);
        }
    }

    /// <summary>A WinForms Button with the DevExpress members; Appearance.BackColor paints it.</summary>
    public class SimpleButton : Button, BaseControl, ISupportInitialize
    {
        string toolTip = "", toolTipTitle = ""; SuperToolTip superTip;
        /// <summary>
        /// Unlike the DevExpress SimpleButton, which derives from its own BaseButton and paints
        /// itself with skins, this one is a WinForms Button. LookAndFeel, PaintStyle,
        /// StyleController, ShowFocusRectangle and ToolTipController are only stored here and
        /// change nothing.
        /// </summary>
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); if (Appearance.Options.UseBackColor) UseVisualStyleBackColor = false; };
            // Every image change puts the image left of the text. ImageOptions.Location, Alignment
            // and ImageToTextAlignment are ignored here, whereas DevExpress places the image by
            // them.
            ImageOptions.Changed += (s, e) => { Image = ImageOptions.Resolve(); ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public object StyleController { get; set; }
        public PaintStyles PaintStyle { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public object MenuManager { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; Tips.Update(this, toolTip, toolTipTitle, superTip); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; Tips.Update(this, toolTip, toolTipTitle, superTip); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Tips.Update(this, toolTip, toolTipTitle, superTip); } }
        /// <summary>
        /// These are empty here. In DevExpress, BeginInit and EndInit bracket the Designer's
        /// property setting so that updates wait until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>As in .NET, the form takes the button's DialogResult after the Click handlers ran.</summary>
        protected override void OnClick(EventArgs e)
        {
            var result = DialogResult;
            if (result == DialogResult.None || !(FindForm() is XtraForm form)) { base.OnClick(e); return; }
            form.clickResult = result;
            DialogResult = DialogResult.None;
            try { base.OnClick(e); }
            finally { DialogResult = result; result = form.clickResult.Value; form.clickResult = null; }
            form.DialogResult = result;
        }
        /// <summary>Mono's Button leaves out a text line that its text box (8 px lower than the button) can't hold whole; DevExpress draws it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Text.Length > 0 && ClientSize.Height - 8 <= Font.Height)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class LabelImageOptions : SimpleButtonImageOptions { }

    /// <summary>Label drawing DevExpress tag markup plainly; &lt;href=..&gt; runs are links that raise HyperlinkClick.</summary>
    public class LabelControl : Control, BaseControl
    {
        readonly List<KeyValuePair<Rectangle, string>> links = new List<KeyValuePair<Rectangle, string>>();
        string toolTip = "", toolTipTitle = ""; SuperToolTip superTip; bool allowHtml;

        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); FitSize(); Invalidate(); };
            ImageOptions.Changed += (s, e) => { FitSize(); Invalidate(); };
            Size = new Size(63, 13);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelImageOptions ImageOptions { get; } = new LabelImageOptions();
        public bool AllowHtmlString { get => allowHtml; set { allowHtml = value; FitSize(); Invalidate(); } }
        public object StyleController { get; set; }
        public int IndentBetweenImageAndText { get; set; } = 3;
        public ImageAlignToText ImageAlignToText { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public LineStyle LineStyle { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; Tips.Update(this, toolTip, toolTipTitle, superTip); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; Tips.Update(this, toolTip, toolTipTitle, superTip); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Tips.Update(this, toolTip, toolTipTitle, superTip); } }

        public event HyperlinkClickEventHandler HyperlinkClick;

        bool Wrap => Appearance.TextOptions.WordWrap == WordWrap.Wrap;

        List<KeyValuePair<string, string>> Runs() => allowHtml ? HtmlText.Runs(Text) : new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(Text ?? "", null) };

        /// <summary>Size that shows the whole text (and image) on one line, or wrapped to the width when WordWrap is set.</summary>
        public Size CalcBestSize()
        {
            var img = ImageOptions.Resolve();
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                var size = Layout(g, Wrap ? Math.Max(1, Width - ImageWidth(img)) : int.MaxValue, null);
                int w = size.Width + ImageWidth(img) + Padding.Horizontal;
                int h = Math.Max(size.Height, img?.Height ?? 0) + Padding.Vertical;
                return new Size(w, h);
            }
        }

        int ImageWidth(Image img) => img == null ? 0 : img.Width + (string.IsNullOrEmpty(Text) ? 0 : IndentBetweenImageAndText);

        /// <summary>Lays out the runs word by word in the width; draws them when g is given and records link bounds.</summary>
        Size Layout(Graphics g, int width, Rectangle? drawIn)
        {
            var font = Font; int lineH = font.Height; int x = 0, y = 0, maxW = 0;
            int space = Math.Max(1, TextRenderer.MeasureText(g, "a a", font).Width - TextRenderer.MeasureText(g, "aa", font).Width);
            var line = new List<Tuple<string, string, Rectangle>>();
            var lines = new List<List<Tuple<string, string, Rectangle>>>();
            const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            Action newLine = () => { lines.Add(line); line = new List<Tuple<string, string, Rectangle>>(); maxW = Math.Max(maxW, x); x = 0; y += lineH; };
            foreach (var run in Runs())
            {
                var parts = run.Key.Replace("\r\n", "\n").Split('\n');
                for (int p = 0; p < parts.Length; p++)
                {
                    if (p > 0) newLine();
                    foreach (var word in System.Text.RegularExpressions.Regex.Split(parts[p], @"(?<= )"))
                    {
                        if (word.Length == 0) continue;
                        string core = word.TrimEnd(' ');
                        int w = (core.Length == 0 ? 0 : TextRenderer.MeasureText(g, core, font, new Size(int.MaxValue, lineH), flags).Width) + (word.Length - core.Length) * space;
                        if (x > 0 && x + w > width && core.Length > 0) newLine();
                        line.Add(Tuple.Create(core, run.Value, new Rectangle(x, y, w, lineH)));
                        x += w;
                    }
                }
            }
            newLine();
            if (drawIn.HasValue)
            {
                var r = drawIn.Value; links.Clear();
                int totalH = lines.Count * lineH;
                int dy = Appearance.TextOptions.VAlignment == VertAlignment.Center ? (r.Height - totalH) / 2 : Appearance.TextOptions.VAlignment == VertAlignment.Bottom ? r.Height - totalH : 0;
                foreach (var l in lines)
                {
                    int lw = l.Count == 0 ? 0 : l[l.Count - 1].Item3.Right;
                    int dx = Appearance.TextOptions.HAlignment == HorzAlignment.Center ? (r.Width - lw) / 2 : Appearance.TextOptions.HAlignment == HorzAlignment.Far ? r.Width - lw : 0;
                    foreach (var t in l)
                    {
                        var box = new Rectangle(r.X + dx + t.Item3.X, r.Y + dy + t.Item3.Y, t.Item3.Width, t.Item3.Height);
                        bool link = t.Item2 != null;
                        using (var f = link ? new Font(font, font.Style | FontStyle.Underline) : null)
                            TextRenderer.DrawText(g, t.Item1, f ?? font, box, link ? Color.RoyalBlue : (Enabled ? ForeColor : SystemColors.GrayText), flags);
                        if (link) links.Add(new KeyValuePair<Rectangle, string>(box, t.Item2));
                    }
                }
            }
            return new Size(maxW, lines.Count * lineH);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var img = ImageOptions.Resolve();
            var r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            if (img != null)
            {
                // The image always sits left of the text, centred vertically, because
                // ImageAlignToText is ignored here. DevExpress can put the image above, below or
                // right of the text.
                e.Graphics.DrawImage(img, r.X, r.Y + Math.Max(0, (r.Height - img.Height) / 2), img.Width, img.Height);
                r = new Rectangle(r.X + ImageWidth(img), r.Y, r.Width - ImageWidth(img), r.Height);
            }
            if (!string.IsNullOrEmpty(Text)) Layout(e.Graphics, Wrap ? Math.Max(1, r.Width) : int.MaxValue, r);
        }

        string LinkAt(Point p) => links.FirstOrDefault(l => l.Key.Contains(p)).Value;

        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); Cursor = LinkAt(e.Location) != null || IsHyperlink ? Cursors.Hand : Cursors.Default; }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var link = LinkAt(e.Location);
            if (link != null) HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs(link, HtmlText.Strip(Text)) { MouseArgs = e });
        }

        internal virtual bool IsHyperlink => false;
        internal void RaiseHyperlinkClick(HyperlinkClickEventArgs e) => HyperlinkClick?.Invoke(this, e);

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitSize(); Invalidate(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); FitSize(); }

        /// <summary>Outside a layout control the label takes its best height, and its best width unless it wraps or aligns its text centre/far.</summary>
        void FitSize()
        {
            if (Parent is XtraLayout.LayoutControl || StyleController != null) return;
            var best = CalcBestSize();
            bool horizontal = !Wrap && (Appearance.TextOptions.HAlignment == HorzAlignment.Default || Appearance.TextOptions.HAlignment == HorzAlignment.Near);
            if (horizontal) Size = best; else Height = best.Height;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (Wrap && !fitting) { fitting = true; try { FitSize(); } finally { fitting = false; } } }
        bool fitting;
    }

    public enum LineStyle { Solid, Dash, Dot }

    /// <summary>Label drawn as a link: a click anywhere raises Click; &lt;href&gt; markup is on by default (HyperlinkClick for its links), without it the whole text is the link.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { ForeColor = Color.RoyalBlue; Font = new Font(Font, FontStyle.Underline); AllowHtmlString = true; }
        public bool ShowToolTips { get; set; } = true;
        internal override bool IsHyperlink => true;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!AllowHtmlString) RaiseHyperlinkClick(new HyperlinkClickEventArgs(HtmlText.Strip(Text), HtmlText.Strip(Text)));
        }
    }

    /// <summary>Horizontal line.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        int lineThickness = 1;
        public SeparatorControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true); Padding = new Padding(9); Size = new Size(100, 19); }
        public int LineThickness { get => lineThickness; set { lineThickness = value; Invalidate(); } }
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var b = new SolidBrush(LineColor))
                e.Graphics.FillRectangle(b, Padding.Left, Padding.Top + Math.Max(0, (Height - Padding.Vertical - lineThickness) / 2), Math.Max(0, Width - Padding.Horizontal), lineThickness);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// This is a plain WinForms scroll bar. The DevExpress VScrollBar is its own skinned control
    /// and does not derive from this one.
    /// </summary>
    public class VScrollBar : System.Windows.Forms.VScrollBar { }

    public class XtraPanel : Panel { }

    /// <summary>Base of the editors: a control holding a repository item (Properties) and an edit value.</summary>
    public class BaseEdit : Control, BaseControl, ISupportInitialize
    {
        string toolTip = "", toolTipTitle = ""; SuperToolTip superTip;
        readonly RepositoryItem properties;

        public BaseEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            properties = CreateRepositoryItem();
            properties.Changed += (s, e) => OnPropertiesChanged();
            properties.Appearance.Changed += (s, e) => properties.Appearance.ApplyTo(this);
        }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        protected virtual void OnPropertiesChanged() { }

        public RepositoryItem Properties => properties;
        public AppearanceObject Appearance => properties.Appearance;
        public UserLookAndFeel LookAndFeel => properties.LookAndFeel;
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; UpdateTips(); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; UpdateTips(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; UpdateTips(); } }
        void UpdateTips() { Tips.Update(this, toolTip, toolTipTitle, superTip); foreach (Control c in Controls) Tips.Update(c, toolTip, toolTipTitle, superTip); }

        public virtual object EditValue { get; set; }
        public event EventHandler EditValueChanged;
        protected void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        /// <summary>Routes the mouse and key events of an inner control to this editor, in its coordinates.</summary>
        protected void Forward(Control inner)
        {
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
            inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
        }

        MouseEventArgs Translate(Control inner, MouseEventArgs e)
        {
            var p = PointToClient(inner.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            properties.RaiseMouseDown(this, e);
        }

        protected override void OnCreateControl() { base.OnCreateControl(); OnPropertiesChanged(); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Text box with optional side buttons (ButtonEdit) and a text style (editable, read-only, hidden).</summary>
    public class TextEdit : BaseEdit
    {
        internal readonly TextBox Box = new TextBox { BorderStyle = BorderStyle.FixedSingle };
        internal readonly Panel ButtonStrip = new Panel { Width = 0, Margin = Padding.Empty, Padding = Padding.Empty };
        bool settingText;

        public TextEdit()
        {
            Controls.Add(Box);
            Controls.Add(ButtonStrip);
            Forward(Box);
            Box.TextChanged += (s, e) => { if (!settingText) { base.Text = Box.Text; } OnBoxTextChanged(); };
            Size = new Size(100, Box.PreferredHeight);
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected virtual void OnBoxTextChanged() => OnEditValueChanged();

        public override string Text
        {
            get => Box.Text;
            set { settingText = true; try { Box.Text = value ?? ""; base.Text = value; } finally { settingText = false; } }
        }

        /// <summary>Buttons at the right at full height; the text box fills the rest, centred vertically.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = ButtonStrip.Width;
            if (TextHidden) { ButtonStrip.Bounds = new Rectangle(0, 0, Width, Height); foreach (Control c in ButtonStrip.Controls) c.Size = new Size(ButtonStrip.Controls.Count == 1 ? Width : c.Width, Height); return; }
            ButtonStrip.Bounds = new Rectangle(Math.Max(0, Width - w), 0, w, Height);
            foreach (Control c in ButtonStrip.Controls) c.Height = Height;
            int h = Math.Min(Height, Box.PreferredHeight);
            Box.Bounds = new Rectangle(0, (Height - h) / 2, Math.Max(0, Width - w), h);
        }

        /// <summary>
        /// Here the value is always the text as a string. In DevExpress, a TextEdit's EditValue can
        /// keep a non-string object, such as a number under a mask.
        /// </summary>
        public override object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public void SelectAll() => Box.SelectAll();
        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public int SelectionLength { get => Box.SelectionLength; set => Box.SelectionLength = value; }
        public bool ReadOnly { get => Properties.ReadOnly; set { Properties.ReadOnly = value; OnPropertiesChanged(); } }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!TextHidden) Box.Focus(); }
        protected override void Select(bool directed, bool forward) { if (!TextHidden) Box.Select(); else base.Select(directed, forward); }

        bool TextHidden => Properties.TextEditStyle == TextEditStyles.HideTextEditor;

        protected override void OnPropertiesChanged()
        {
            var p = Properties;
            Box.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            if (!p.ReadOnly && Box.ReadOnly) Box.BackColor = SystemColors.Window;
            Box.Visible = !TextHidden;
            // Zero falls back to 32767, the WinForms TextBox default. In DevExpress, a MaxLength
            // of 0 means no limit.
            Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            PerformLayout();
            if (p.BorderStyle == BorderStyles.NoBorder) Box.BorderStyle = BorderStyle.None;
        }
    }

    /// <summary>Text edit with the buttons of Properties.Buttons; a press raises ButtonClick/ButtonPressed.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() { Properties.Buttons.Changed += (s, e) => BuildButtons(); }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        void BuildButtons()
        {
            ButtonStrip.Controls.Clear();
            int x = 0;
            foreach (var b in Properties.Buttons.Where(b => b.Visible))
            {
                var eb = b;
                var img = eb.ImageOptions.Image;
                string text = img == null ? eb.DisplayText : eb.Caption;
                int w = Math.Max(Math.Max(18, eb.Width), (string.IsNullOrEmpty(text) ? 0 : TextRenderer.MeasureText(text, Font).Width + 8) + (img?.Width ?? 0));
                var btn = new Button { Text = text, Image = img, Enabled = eb.Enabled, Margin = Padding.Empty, FlatStyle = FlatStyle.Flat, Tag = eb, Bounds = new Rectangle(x, 0, w, ButtonStrip.Height), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left, TextImageRelation = TextImageRelation.ImageBeforeText };
                x += w;
                btn.FlatAppearance.BorderSize = 0;
                btn.Click += (s, e) => PerformButtonClick(eb);
                btn.MouseDown += (s, e) => OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, btn.Left + ButtonStrip.Left + e.X, btn.Top + ButtonStrip.Top + e.Y, e.Delta));
                ButtonStrip.Controls.Add(btn);
            }
            ButtonStrip.Width = x;
            PerformLayout();
        }

        /// <summary>Acts as a press of the button: raises the editor's and the repository item's events.</summary>
        public virtual void PerformButtonClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            // Both events fire together on a click here. DevExpress raises ButtonPressed when the
            // button is pressed and ButtonClick when it is clicked, so handlers of the two run at
            // different moments.
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, button);
        }

        /// <summary>The buttons as shown (WinForms buttons whose Tag is the EditorButton).</summary>
        public IEnumerable<Button> ButtonControls => ButtonStrip.Controls.OfType<Button>();
    }

    /// <summary>Button edit that drops its PopupControl below itself; Properties.Popup is raised when it opens.</summary>
    public class PopupContainerEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;

        public PopupContainerEdit() { Box.Click += (s, e) => ShowPopup(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        public override void PerformButtonClick(EditorButton button)
        {
            bool opens = button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Down
                || (Properties.Buttons.IndexOf(button) == 0 && (Properties.NoButtonPressedHandlers || !Properties.HasButtonPressedHandlers));
            if (opens) ShowPopup(); else base.PerformButtonClick(button);
        }

        public void ShowPopup()
        {
            var popup = Properties.PopupControl;
            if (popup == null || IsPopupOpen) return;
            popup.Visible = true;
            var host = new ToolStripControlHost(popup) { AutoSize = false, Size = popup.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => { popup.Visible = false; Properties.RaiseCloseUp(this); };
            Properties.RaisePopup(this);
            host.Size = popup.Size;
            dropDown.Show(this, new Point(0, Height));
        }

        public void ClosePopup()
        {
            if (dropDown != null && dropDown.Visible) dropDown.Close();
            if (Properties.PopupControl != null) Properties.PopupControl.Visible = false;
        }
    }

    /// <summary>Drop-down list of Properties.Items; SelectedIndex/SelectedItem select an item and show its text.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        int selectedIndex = -1;
        object editValue;
        bool showingText;

        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => { if (selectedIndex >= Properties.Items.Count) SelectedIndex = -1; else ShowText(); };
            Box.Click += (s, e) => { if (Box.ReadOnly) ShowList(); };
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Down && SelectedIndex < Properties.Items.Count - 1) { SelectedIndex++; e.Handled = true; }
                else if (e.KeyCode == Keys.Up && SelectedIndex > 0) { SelectedIndex--; e.Handled = true; }
                else if (e.Alt && e.KeyCode == Keys.Down) ShowList();
            };
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                editValue = value < 0 ? null : ItemValue(Properties.Items[value]);
                ShowText();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                OnEditValueChanged();
            }
        }

        public object SelectedItem { get => selectedIndex < 0 ? null : Properties.Items[selectedIndex]; set => SelectedIndex = Properties.Items.IndexOf(value); }

        public override object EditValue
        {
            get => editValue;
            set
            {
                int i = -1;
                for (int k = 0; k < Properties.Items.Count; k++) if (Equals(ItemValue(Properties.Items[k]), value)) { i = k; break; }
                if (i >= 0) SelectedIndex = i; else { selectedIndex = -1; editValue = value; ShowText(); OnEditValueChanged(); }
            }
        }

        protected virtual object ItemValue(object item) => item;

        /// <summary>A combo without buttons from the Designer gets its drop-down button.</summary>
        protected override void OnCreateControl()
        {
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            base.OnCreateControl();
        }

        /// <summary>Typed text becomes the value; the text the combo shows for its value raises nothing more.</summary>
        protected override void OnBoxTextChanged()
        {
            if (showingText) return;
            editValue = Text;
            selectedIndex = Properties.Items.IndexOf(Text);
            OnEditValueChanged();
        }

        void ShowText()
        {
            object item = SelectedItem;
            string text = item == null ? editValue?.ToString() ?? "" : Properties.GetItemDisplayText(item);
            var e = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText?.Invoke(this, e);
            showingText = true;
            try { base.Text = e.DisplayText; } finally { showingText = false; }
        }

        public override void PerformButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowList(); else base.PerformButtonClick(button);
        }

        /// <summary>Opens the item list under the editor; a click picks an item.</summary>
        public void ShowPopup() => ShowList();

        void ShowList()
        {
            if (Properties.ShowDropDown == ShowDropDown.Never || Properties.Items.Count == 0) return;
            var list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None, Font = Font };
            foreach (var i in Properties.Items) list.Items.Add(Properties.GetItemDisplayText(i));
            list.SelectedIndex = selectedIndex;
            list.Size = new Size(Math.Max(Width, 60), Math.Min(Properties.Items.Count, Math.Max(1, Properties.DropDownRows)) * list.ItemHeight + 4);
            var host = new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            var dd = new ToolStripDropDown { Padding = Padding.Empty };
            dd.Items.Add(host);
            list.MouseClick += (s, e) => { int i = list.IndexFromPoint(e.Location); dd.Close(); if (i >= 0) SelectedIndex = i; };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { dd.Close(); SelectedIndex = list.SelectedIndex; } };
            Properties.RaisePopup(this);
            dd.Closed += (s, e) => Properties.RaiseCloseUp(this);
            dd.Show(this, new Point(0, Height));
            list.Focus();
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override object ItemValue(object item) => item is ImageComboBoxItem i ? i.Value : item;
    }

    /// <summary>Combo whose list holds check boxes; EditValue is the checked values joined by ", ".</summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public CheckedComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => ShowChecked();
            Box.ReadOnly = true;
            Box.Click += (s, e) => ShowList();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        protected override void OnCreateControl()
        {
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            base.OnCreateControl();
        }
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override void OnBoxTextChanged() { }
        /// <summary>
        /// The setter ignores its value, so assigning EditValue checks no items. DevExpress parses
        /// the assigned string and checks the items whose values it lists.
        /// </summary>
        public override object EditValue { get => string.Join(", ", Properties.Items.GetCheckedValues()); set { } }

        string lastShown;
        void ShowChecked()
        {
            var text = string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
            base.Text = text;
            if (lastShown != null && lastShown != text) OnEditValueChanged();
            lastShown = text;
        }

        public override void PerformButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowList(); else base.PerformButtonClick(button);
        }

        void ShowList()
        {
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
            foreach (var i in Properties.Items) list.Items.Add(i.ToString(), i.CheckState == CheckState.Checked);
            list.Size = new Size(Math.Max(Width, 80), Math.Min(Math.Max(1, Properties.Items.Count), 10) * list.ItemHeight + 6);
            list.ItemCheck += (s, e) => Properties.Items[e.Index].CheckState = e.NewValue;
            var dd = new ToolStripDropDown { Padding = Padding.Empty };
            dd.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Margin = Padding.Empty });
            dd.Show(this, new Point(0, Height));
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoEllipsis = true };
        public CheckEdit()
        {
            Controls.Add(box);
            Forward(box);
            box.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, EventArgs.Empty); CheckStateChanged?.Invoke(this, EventArgs.Empty); OnEditValueChanged(); };
            Size = new Size(75, 20);
            SetStyle(ControlStyles.Selectable, false);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override void OnPropertiesChanged() { box.Text = Properties.Caption ?? ""; box.ThreeState = Properties.AllowGrayed; }
        public bool Checked { get => box.Checked; set => box.Checked = value; }
        public CheckState CheckState { get => box.CheckState; set => box.CheckState = value; }
        /// <summary>
        /// WinForms reports Checked as true for the Indeterminate state, so a grayed box reads as
        /// true here, and setting null unchecks the box. DevExpress maps the grayed state to
        /// ValueGrayed, which is null by default.
        /// </summary>
        public override object EditValue { get => box.Checked; set => box.Checked = value is bool b && b; }
        public override string Text { get => box.Text; set { box.Text = value; Properties.Caption = value; } }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }
    }

    /// <summary>Picture box; ShowImageEditorDialog opens the crop dialog on the image.</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        public PictureEdit()
        {
            Controls.Add(box);
            Forward(box);
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        protected override void OnPropertiesChanged()
        {
            // Squeeze becomes Zoom here, so small images are enlarged. DevExpress Squeeze shrinks
            // an image that doesn't fit but keeps a smaller one at its own size. Every other mode
            // except Clip, including StretchHorizontal and StretchVertical, becomes StretchImage.
            box.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom || Properties.SizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
                : Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
            if (!Properties.Appearance.BackColor.IsEmpty) box.BackColor = Properties.Appearance.BackColor;
        }
        public Image Image { get => box.Image; set { box.Image = value; OnEditValueChanged(); } }
        public override object EditValue { get => Image; set => Image = value as Image; }

        public event ImageEditor.ImageEditorDialogShowingEventHandler ImageEditorDialogShowing;

        /// <summary>Opens the image editor on a copy of the image; OK puts the edited image back.</summary>
        public DialogResult ShowImageEditorDialog()
        {
            if (Image == null) return DialogResult.Cancel;
            using (var form = new ImageEditor.ImageEditorDialogForm(Image))
            {
                var e = new ImageEditor.ImageEditorDialogShowingEventArgs(form);
                ImageEditorDialogShowing?.Invoke(this, e);
                if (form.Editor.ActiveCommand == null && e.Commands.Count > 0) e.Commands[0].Execute(form.Editor);
                var result = form.ShowDialog(FindForm());
                if (result == DialogResult.OK && form.Editor.Image != null) Image = form.Editor.Image;
                return result;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>An editor control for this item (used for in-place editing); null when the item only displays.</summary>
        public virtual Control CreateEditor() => null;

        /// <summary>Copies the settings and handlers of this item onto an editor's Properties, so its events reach this item's handlers.</summary>
        protected T Bind<T>(T editor) where T : BaseEdit
        {
            editor.Properties.EditValueChanged += (s, e) => EditValueChanged?.Invoke(s, e);
            editor.Properties.MouseDown += (s, e) => MouseDown?.Invoke(s, e);
            editor.Properties.CustomDisplayText += (s, e) => CustomDisplayText?.Invoke(s, e);
            editor.Properties.ReadOnly = ReadOnly;
            return editor;
        }
    }

    public partial class RepositoryItemTextEdit
    {
        public override Control CreateEditor() => Bind(new TextEdit());
    }

    public partial class RepositoryItemButtonEdit
    {
        internal bool HasButtonPressedHandlers => ButtonPressed != null || ButtonClick != null;
        public override Control CreateEditor() => BindButtons(new ButtonEdit());

        protected T BindButtons<T>(T editor) where T : ButtonEdit
        {
            Bind(editor);
            editor.Properties.TextEditStyle = TextEditStyle;
            editor.Properties.Buttons.Clear();
            foreach (var b in Buttons) editor.Properties.Buttons.Add(b);
            editor.Properties.ButtonPressed += (s, e) => ButtonPressed?.Invoke(s, e);
            editor.Properties.ButtonClick += (s, e) => ButtonClick?.Invoke(s, e);
            editor.Properties.OnChanged();
            return editor;
        }
    }

    public partial class RepositoryItemPopupContainerEdit
    {
        public override Control CreateEditor()
        {
            var editor = BindButtons(new PopupContainerEdit());
            editor.Properties.PopupControl = PopupControl;
            editor.Properties.Popup += (s, e) => RaisePopup(s);
            editor.Properties.CloseUp += (s, e) => RaiseCloseUp(s);
            if (!HasButtonPressedHandlers) editor.Properties.NoButtonPressedHandlers = true;
            return editor;
        }
        internal bool NoButtonPressedHandlers { get; set; }
    }

    public partial class RepositoryItemComboBox
    {
        public override Control CreateEditor() => null;
    }

    public partial class RepositoryItemHypertextLabel { public override Control CreateEditor() => null; }

    public partial class RepositoryItemCheckEdit { public override Control CreateEditor() => null; }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public Controls.PictureEditCaptionOptions Caption { get; } = new Controls.PictureEditCaptionOptions();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class PictureEditCaptionOptions { public bool Visible { get; set; } = true; public string Text { get; set; } }
}
