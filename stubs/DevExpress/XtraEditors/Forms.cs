// Stand-in for DevExpress forms: XtraForm, XtraUserControl, the image crop dialog and the colour picker dialog, on WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        internal DialogResult? clickResult;
        /// <summary>While a SimpleButton's Click handlers run, holds the button's result (they may set None to keep the form open); Mono's Form would close at once.</summary>
        public new DialogResult DialogResult { get => clickResult ?? base.DialogResult; set { if (clickResult != null) clickResult = value; else base.DialogResult = value; } }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Only named in using directives; an error provider over the WinForms one.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Only named in a using directive.</summary>
    public class BaseControlPainter { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Only named in a using directive.</summary>
    public class BaseControlViewInfo { }
}

namespace DevExpress.XtraEditors.ImageEditor
{
    public class AspectRatioInfo
    {
        public AspectRatioInfo(float ratio, string name) { Ratio = ratio; Name = name; }
        public float Ratio { get; }
        public string Name { get; }
    }

    public class CustomizeCropOptionsEventArgs : EventArgs
    {
        public List<AspectRatioInfo> AspectRatios { get; } = new List<AspectRatioInfo>();
        /// <summary>Starting crop region, in percent of the image.</summary>
        public int CropRegionToImageRatio { get; set; } = 80;
    }

    public abstract class ImageEditorCommand
    {
        public abstract void Execute(ImageEditorControl editor);
    }

    /// <summary>Puts the editor into crop mode with the options its dialog asks for.</summary>
    public class CropGraphicOperationCommand : ImageEditorCommand
    {
        public override void Execute(ImageEditorControl editor) => editor.StartCrop();
    }

    public class ImageEditorDialogShowingEventArgs : EventArgs
    {
        public ImageEditorDialogShowingEventArgs(ImageEditorDialogForm form) { Form = form; Commands.Add(new CropGraphicOperationCommand()); }
        public ImageEditorDialogForm Form { get; }
        public List<ImageEditorCommand> Commands { get; } = new List<ImageEditorCommand>();
    }
    public delegate void ImageEditorDialogShowingEventHandler(object sender, ImageEditorDialogShowingEventArgs e);

    /// <summary>Shows an image and a crop frame the user moves (drag inside) and sizes (drag the lower-right corner), keeping the aspect ratio.</summary>
    public class ImageEditorControl : Control
    {
        Rectangle crop; Point dragStart; Rectangle dragFrom; int dragMode;

        public ImageEditorControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true); }

        public Image Image { get; set; }
        public bool Cropping { get; private set; }
        public float AspectRatio { get; set; }
        /// <summary>The crop frame in image pixels.</summary>
        public Rectangle CropRectangle { get => crop; set { crop = Clamp(value); Invalidate(); } }
        internal ImageEditorCommand ActiveCommand { get; set; }

        public void StartCrop()
        {
            ActiveCommand = new CropGraphicOperationCommand();
            var e = new CustomizeCropOptionsEventArgs();
            (FindForm() as ImageEditorDialogForm)?.RaiseCustomizeCropOptions(e);
            // Only the first aspect ratio that the handlers add is ever used, and the ratio combo
            // box stays empty. In the DevExpress dialog, the CustomizeCropOptions list fills a
            // drop-down from which the user picks the ratio.
            AspectRatio = e.AspectRatios.Count > 0 ? e.AspectRatios[0].Ratio : 0;
            Cropping = Image != null;
            if (!Cropping) return;
            float pct = Math.Max(1, Math.Min(100, e.CropRegionToImageRatio)) / 100f;
            int w = (int)(Image.Width * pct), h = (int)(Image.Height * pct);
            if (AspectRatio > 0) { if (w / (float)h > AspectRatio) w = (int)(h * AspectRatio); else h = (int)(w / AspectRatio); }
            CropRectangle = new Rectangle((Image.Width - w) / 2, (Image.Height - h) / 2, Math.Max(1, w), Math.Max(1, h));
        }

        /// <summary>Replaces the image by its part inside the crop frame.</summary>
        public void ApplyCrop()
        {
            if (!Cropping || Image == null || crop.Width <= 0 || crop.Height <= 0) return;
            var bmp = new Bitmap(crop.Width, crop.Height);
            using (var g = Graphics.FromImage(bmp)) g.DrawImage(Image, new Rectangle(0, 0, crop.Width, crop.Height), crop, GraphicsUnit.Pixel);
            Image = bmp;
            crop = new Rectangle(0, 0, bmp.Width, bmp.Height);
            Invalidate();
        }

        Rectangle Clamp(Rectangle r)
        {
            if (Image == null) return r;
            r.Width = Math.Max(1, Math.Min(r.Width, Image.Width)); r.Height = Math.Max(1, Math.Min(r.Height, Image.Height));
            r.X = Math.Max(0, Math.Min(r.X, Image.Width - r.Width)); r.Y = Math.Max(0, Math.Min(r.Y, Image.Height - r.Height));
            return r;
        }

        float Scale => Image == null ? 1 : Math.Min(Math.Max(1, Width - 8) / (float)Image.Width, Math.Max(1, Height - 8) / (float)Image.Height);
        Point Origin => Image == null ? Point.Empty : new Point((Width - (int)(Image.Width * Scale)) / 2, (Height - (int)(Image.Height * Scale)) / 2);
        Rectangle ToScreen(Rectangle r) => new Rectangle(Origin.X + (int)(r.X * Scale), Origin.Y + (int)(r.Y * Scale), (int)(r.Width * Scale), (int)(r.Height * Scale));

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null) return;
            e.Graphics.DrawImage(Image, ToScreen(new Rectangle(0, 0, Image.Width, Image.Height)));
            if (!Cropping) return;
            var r = ToScreen(crop);
            using (var shade = new SolidBrush(Color.FromArgb(120, Color.Black)))
            using (var region = new Region(ToScreen(new Rectangle(0, 0, Image.Width, Image.Height))))
            {
                region.Exclude(r);
                e.Graphics.FillRegion(shade, region);
            }
            using (var pen = new Pen(Color.White, 2)) e.Graphics.DrawRectangle(pen, r);
            e.Graphics.FillRectangle(Brushes.White, r.Right - 5, r.Bottom - 5, 10, 10);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Cropping) return;
            var r = ToScreen(crop);
            dragMode = new Rectangle(r.Right - 8, r.Bottom - 8, 16, 16).Contains(e.Location) ? 2 : r.Contains(e.Location) ? 1 : 0;
            dragStart = e.Location; dragFrom = crop;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragMode == 0 || e.Button != MouseButtons.Left) return;
            int dx = (int)((e.X - dragStart.X) / Scale), dy = (int)((e.Y - dragStart.Y) / Scale);
            if (dragMode == 1) CropRectangle = new Rectangle(dragFrom.X + dx, dragFrom.Y + dy, dragFrom.Width, dragFrom.Height);
            else
            {
                int w = Math.Max(8, Math.Min(dragFrom.Width + dx, Image.Width - dragFrom.X));
                int h = AspectRatio > 0 ? (int)(w / AspectRatio) : Math.Max(8, dragFrom.Height + dy);
                if (dragFrom.Y + h > Image.Height) { h = Image.Height - dragFrom.Y; if (AspectRatio > 0) w = (int)(h * AspectRatio); }
                CropRectangle = new Rectangle(dragFrom.X, dragFrom.Y, w, h);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragMode = 0; }
    }

    /// <summary>The image editor dialog: Apply crops, Save closes with OK, Cancel closes with Cancel.</summary>
    public class ImageEditorDialogForm : XtraForm
    {
        public ImageEditorDialogForm(Image image)
        {
            Text = "Image Editor";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            Editor = new ImageEditorControl { Name = "ImageEditorControl", Dock = DockStyle.Fill, Image = new Bitmap(image) };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(6) };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6), WrapContents = true };
            var btnCancel = new SimpleButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnSave = new SimpleButton { Name = "btnSave", Text = "Save", DialogResult = DialogResult.OK };
            var btnApply = new SimpleButton { Name = "btnApply", Text = "Apply" };
            btnApply.Click += (s, e) => Editor.ApplyCrop();
            btnSave.Click += (s, e) => { if (Editor.Cropping) Editor.ApplyCrop(); };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnSave, btnApply });
            // None of these zoom, aspect-ratio or width/height controls is wired to the editor, so
            // changing them does nothing in this stub. In the DevExpress dialog they zoom the
            // view, pick the aspect ratio and set the crop size.
            top.Controls.AddRange(new Control[] {
                new LabelControl { Name = "labelAspect", Text = "Aspect ratio:" },
                new LabelControl { Name = "labelStr", Text = "Zoom:" }, new TrackBar { Name = "trackbarControl1", Minimum = 10, Maximum = 100, Value = 100, Width = 100 },
                new ComboBoxEdit { Name = "comboBoxEdit1" },
                new LabelControl { Name = "labelWidth", Text = "Width:" }, new TextEdit { Name = "teWidth", Width = 50 },
                new LabelControl { Name = "labelHeight", Text = "Height:" }, new TextEdit { Name = "teHeight", Width = 50 } });
            Controls.Add(Editor);
            Controls.Add(top);
            Controls.Add(bottom);
            AcceptButton = btnSave; CancelButton = btnCancel;
        }

        public ImageEditorControl Editor { get; }
        public event EventHandler<CustomizeCropOptionsEventArgs> CustomizeCropOptions;
        internal void RaiseCustomizeCropOptions(CustomizeCropOptionsEventArgs e) => CustomizeCropOptions?.Invoke(this, e);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class ColorDialogOptions
    {
        public bool AllowTransparency { get; set; } = true;
    }

    public class RepositoryItemColorPickEdit : RepositoryItem
    {
        public ColorDialogOptions ColorDialogOptions { get; } = new ColorDialogOptions();
    }
}

namespace DevExpress.XtraEditors.ColorPick.Picker
{
    /// <summary>Colour dialog: tabs "tabRGB" and "tabHSB" (each first child holding, first, a panel with the TextEdit "txtHexadecimal"), then a panel with "btnOK"/"btnCancel".</summary>
    public class FrmColorPicker : XtraForm
    {
        readonly RepositoryItemColorPickEdit properties;
        readonly XtraTabControl tabs = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabControl" };
        readonly Panel preview = new Panel { Dock = DockStyle.Left, Width = 48, BorderStyle = BorderStyle.FixedSingle };
        readonly List<Action> refreshers = new List<Action>();
        Color selected = Color.Black;
        bool updating;

        public FrmColorPicker(RepositoryItemColorPickEdit properties)
        {
            this.properties = properties;
            Text = "Select Colour";
            FormBorderStyle = FormBorderStyle.FixedDialog; MaximizeBox = MinimizeBox = false; ShowInTaskbar = false;
            ClientSize = new Size(360, 240);
            tabs.TabPages.Add(MakePage("tabRGB", "RGB", new[] { "Red", "Green", "Blue" }, c => new[] { (int)c.R, c.G, c.B }, v => Color.FromArgb(v[0], v[1], v[2]), new[] { 255, 255, 255 }));
            tabs.TabPages.Add(MakePage("tabHSB", "HSB", new[] { "Hue", "Saturation", "Brightness" }, ToHsb, v => FromHsb(v[0], v[1], v[2]), new[] { 359, 100, 100 }));
            var bottom = new XtraPanel { Dock = DockStyle.Bottom, Height = 40, Name = "pnlButtons" };
            var ok = new SimpleButton { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Size = new Size(75, 25) };
            var cancel = new SimpleButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(75, 25) };
            bottom.Controls.Add(ok); bottom.Controls.Add(cancel);
            bottom.Layout += (s, e) => { cancel.Location = new Point(bottom.Width - cancel.Width - 8, 8); ok.Location = new Point(cancel.Left - ok.Width - 6, 8); };
            Controls.Add(tabs);
            Controls.Add(bottom);
            AcceptButton = ok; CancelButton = cancel;
            tabs.SelectedPageChanged += (s, e) => Refresh_();
            Refresh_();
        }

        public Color SelectedColor
        {
            get => selected;
            set { selected = properties.ColorDialogOptions.AllowTransparency ? value : Color.FromArgb(255, value); Refresh_(); }
        }

        void Refresh_() { updating = true; try { foreach (var r in refreshers) r(); } finally { updating = false; } }

        void SetColor(Color c) { selected = Color.FromArgb(properties.ColorDialogOptions.AllowTransparency ? selected.A : 255, c); Refresh_(); }

        XtraTabPage MakePage(string name, string text, string[] labels, Func<Color, int[]> read, Func<int[], Color> make, int[] max)
        {
            var page = new XtraTabPage { Name = name, Text = text };
            var body = new Panel { Dock = DockStyle.Fill, Name = "pnl" + text };
            var hexPanel = new Panel { Dock = DockStyle.Top, Height = 32, Name = "pnlHex" + text };
            var hex = new TextEdit { Name = "txtHexadecimal", Location = new Point(100, 4), Width = 80 };
            hexPanel.Controls.Add(hex);
            hexPanel.Controls.Add(new LabelControl { Text = "Hexadecimal:", Location = new Point(8, 8) });
            var fields = new Panel { Dock = DockStyle.Fill };
            var ups = new NumericUpDown[3];
            for (int i = 0; i < 3; i++)
            {
                fields.Controls.Add(new LabelControl { Text = labels[i] + ":", Location = new Point(8, 42 + i * 30) });
                ups[i] = new NumericUpDown { Minimum = 0, Maximum = max[i], Location = new Point(100, 38 + i * 30), Width = 70 };
                ups[i].ValueChanged += (s, e) => { if (!updating) SetColor(make(ups.Select(u => (int)u.Value).ToArray())); };
                fields.Controls.Add(ups[i]);
            }
            hex.TextChanged += (s, e) =>
            {
                if (updating) return;
                if (hex.Text.Length == 6 && int.TryParse(hex.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int v)) SetColor(Color.FromArgb(255, Color.FromArgb(v)));
            };
            refreshers.Add(() =>
            {
                var v = read(selected);
                for (int i = 0; i < 3; i++) ups[i].Value = Math.Max(0, Math.Min(max[i], v[i]));
                var text = (selected.ToArgb() & 0xFFFFFF).ToString("X6");
                if (hex.Text != text) hex.Text = text;
                preview.BackColor = Color.FromArgb(255, selected);
            });
            body.Controls.Add(hexPanel);
            body.Controls.Add(fields);
            fields.Controls.Add(new Panel { Location = new Point(200, 38), Size = new Size(64, 84), BorderStyle = BorderStyle.FixedSingle, Tag = "preview" });
            refreshers.Add(() => { foreach (Control c in fields.Controls) if ((c.Tag as string) == "preview") c.BackColor = Color.FromArgb(255, selected); });
            page.Controls.Add(body);
            return page;
        }

        static int[] ToHsb(Color c) => new[] { (int)Math.Round(c.GetHue()) % 360, (int)Math.Round(Saturation(c) * 100), (int)Math.Round(Math.Max(c.R, Math.Max(c.G, c.B)) / 2.55) };

        static double Saturation(Color c)
        {
            int max = Math.Max(c.R, Math.Max(c.G, c.B)), min = Math.Min(c.R, Math.Min(c.G, c.B));
            return max == 0 ? 0 : (max - min) / (double)max;
        }

        static Color FromHsb(int h, int s, int b)
        {
            double v = b / 100.0, sat = s / 100.0, c = v * sat, x = c * (1 - Math.Abs(h / 60.0 % 2 - 1)), m = v - c;
            double r = 0, g = 0, bl = 0;
            if (h < 60) { r = c; g = x; } else if (h < 120) { r = x; g = c; } else if (h < 180) { g = c; bl = x; }
            else if (h < 240) { g = x; bl = c; } else if (h < 300) { r = x; bl = c; } else { r = c; bl = x; }
            return Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((bl + m) * 255));
        }
    }
}
