// Stand-in for DevExpress.Utils tool tip controller: asks its owner for the tip under the mouse and shows it in a WinForms ToolTip (a tip with a link in a small window).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Rectangle ObjectBounds { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int ToolTipIndent { get; set; }
        public Control SelectedControl { get; set; }
    }
    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>Shows tips for the controls attached to it; the owner answers GetActiveObjectInfo on mouse moves.</summary>
    public class ToolTipController : Component, ISupportInitialize
    {
        readonly ToolTip toolTip = new ToolTip();
        object shownObject;
        Control shownOn;
        Form popup;

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        /// <summary>
        /// Stored only: every tip is passed through HtmlText with its tags stripped whatever this
        /// says, whereas in DevExpress this setting decides whether the markup is rendered.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        /// <summary>
        /// ShowHint passes a fixed 10000 ms duration to ToolTip.Show, which overrides this value,
        /// so it does not set how long a plain tip stays on screen as it does in DevExpress.
        /// </summary>
        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = Math.Max(value, 1); }
        public int InitialDelay { get => toolTip.InitialDelay; set => toolTip.InitialDelay = value; }
        public DefaultBoolean CloseOnClick { get; set; }
        public bool KeepWhileHovered { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        /// <summary>
        /// ToolTipAnchor, ToolTipLocation, ToolTipType and KeepWhileHovered are only stored in this
        /// stub: a plain tip always opens 16 pixels right of and below the mouse, and a link tip 2
        /// pixels off it, while DevExpress places and keeps the tip by these settings.
        /// </summary>
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }
        bool active = true;
        public bool Active { get => active; set { active = value; toolTip.Active = value; if (!value) HideHint(); } }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public event HyperlinkClickEventHandler HyperlinkClick;

        readonly System.Collections.Generic.HashSet<Control> attached = new System.Collections.Generic.HashSet<Control>();

        /// <summary>Makes this controller serve tips for the control: it asks GetActiveObjectInfo on every mouse move.</summary>
        internal void Attach(Control control)
        {
            if (!attached.Add(control)) return;
            control.MouseMove += (s, e) => OnMouseMove(control, e.Location);
            control.MouseLeave += (s, e) => { if (popup == null || !popup.Bounds.Contains(Cursor.Position)) HideHint(); };
            control.MouseDown += (s, e) => { if (CloseOnClick == DefaultBoolean.True) HideHint(); };
        }

        void OnMouseMove(Control control, Point pt)
        {
            if (!active || GetActiveObjectInfo == null) return;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, pt);
            GetActiveObjectInfo(this, args);
            var info = args.Info;
            if (info == null) { HideHint(); return; }
            if (shownObject != null && Equals(shownObject, info.Object)) return;
            ShowHint(control, info, pt);
        }

        void ShowHint(Control control, ToolTipControlInfo info, Point pt)
        {
            var show = new ToolTipControllerShowEventArgs { ToolTip = info.Text, Title = info.Title, SuperTip = info.SuperTip, SelectedControl = control };
            BeforeShow?.Invoke(this, show);
            string text = show.SuperTip != null ? show.SuperTip.ToPlainText() : HtmlText.Strip(show.ToolTip);
            if (string.IsNullOrEmpty(text)) { HideHint(); return; }
            HideHint();
            shownObject = info.Object; shownOn = control;
            var link = show.SuperTip?.Items.OfType<ToolTipItem>().FirstOrDefault(i => i.Text != null && i.Text.Contains("<href="));
            if (link != null) ShowPopup(show.SuperTip, link, control.PointToScreen(new Point(pt.X + 2, pt.Y + 2)));
            else
            {
                toolTip.ToolTipTitle = show.SuperTip == null ? HtmlText.Strip(show.Title) ?? "" : "";
                toolTip.Show(text, control, pt.X + 16 + show.ToolTipIndent, pt.Y + 16, 10000);
            }
            LastShownText = text;
        }

        /// <summary>A tip with a link: a borderless window whose link raises HyperlinkClick with the link's name; it closes when the mouse leaves it.</summary>
        void ShowPopup(SuperToolTip tip, ToolTipItem linkItem, Point at)
        {
            var run = HtmlText.Runs(linkItem.Text).First(r => r.Value != null);
            string text = string.Join(Environment.NewLine, tip.Items.OfType<ToolTipItem>().Where(i => i != linkItem).Select(i => HtmlText.Strip(i.Text)).Where(t => !string.IsNullOrEmpty(t)));
            var size = TextRenderer.MeasureText(text, Control.DefaultFont, new Size(320, 0), TextFormatFlags.WordBreak);
            var area = Screen.FromPoint(at).WorkingArea;
            var f = popup = new TipForm { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, BackColor = SystemColors.Info,
                Location = new Point(Math.Min(at.X, area.Right - size.Width - 12), Math.Min(at.Y, area.Bottom - size.Height - 40)), ClientSize = new Size(size.Width + 12, size.Height + 40) };
            var label = new Label { Text = text, Bounds = new Rectangle(6, 6, size.Width, size.Height) };
            var anchor = new LinkLabel { AutoSize = true, Text = run.Key, Location = new Point(6, size.Height + 14) };
            anchor.LinkClicked += (s, e) => { HideHint(); RaiseHyperlinkClick(new HyperlinkClickEventArgs(run.Value, run.Key)); };
            f.Controls.AddRange(new Control[] { label, anchor });
            foreach (Control c in new Control[] { f, label, anchor }) c.MouseLeave += (s, e) => { if (popup == f && !f.Bounds.Contains(Cursor.Position)) HideHint(); };
            f.Show();
        }

        class TipForm : Form { protected override bool ShowWithoutActivation => true; }

        /// <summary>Text of the tip shown last (plain).</summary>
        public string LastShownText { get; private set; }

        public void HideHint()
        {
            shownObject = null;
            if (shownOn != null && !shownOn.IsDisposed) toolTip.Hide(shownOn);
            shownOn = null;
            var p = popup; popup = null; p?.Dispose();
        }

        internal void RaiseHyperlinkClick(HyperlinkClickEventArgs e) => HyperlinkClick?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
    }
}
