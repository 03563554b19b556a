// Stand-in for the shared DevExpress base types (appearance, alignment enums, tool tips, SVG image, look and feel), over WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipImageAlignment { Default, Left, Right, Above }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Appearance bag; owners listen to Changed and copy set values onto their control.</summary>
    public class AppearanceObject
    {
        Font font; Color foreColor, backColor, borderColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        /// <summary>
        /// Setting BorderColor here leaves Options.UseBorderColor unchanged, unlike the ForeColor
        /// and BackColor setters and unlike DevExpress, where assigning an appearance colour also
        /// turns on its Use option.
        /// </summary>
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get; set; }
        public Image Image { get; set; }
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Copies the values set here onto a control.</summary>
        public void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            else if (FontStyleDelta != FontStyle.Regular) c.Font = new Font(c.Font, c.Font.Style | FontStyleDelta);
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (!backColor.IsEmpty && (backColor.A == 255 || c.GetType().Name != "TextBox")) c.BackColor = backColor;
        }

        /// <summary>Makes the control follow this appearance from now on.</summary>
        public void Bind(Control c)
        {
            Changed += (s, e) => ApplyTo(c);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut() { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; set; }
        public static KeyShortcut Empty => new KeyShortcut();
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs() { }
        public HyperlinkClickEventArgs(string link, string text) { Link = link; Text = text; }
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class ToolTipItemImageOptions
    {
        public Image Image { get; set; }
        public ToolTipImageAlignment Alignment { get; set; }
    }

    public class BaseToolTipItem { }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
    }

    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
        public ToolTipTitleItem AddTitle(string text) { var i = new ToolTipTitleItem { Text = text }; Add(i); return i; }
        public ToolTipSeparatorItem AddSeparator() { var i = new ToolTipSeparatorItem(); Add(i); return i; }
    }

    [Serializable]
    public class SuperToolTip
    {
        [NonSerialized] ToolTipItemCollection items;
        public ToolTipItemCollection Items => items ?? (items = new ToolTipItemCollection());
        public int MaxWidth { get; set; }
        public bool AllowHtmlText { get; set; }

        /// <summary>Plain text of the tip: title and items, one a line, tags stripped.</summary>
        public string ToPlainText()
        {
            return string.Join(Environment.NewLine, Items.OfType<ToolTipItem>().Select(i => HtmlText.Strip(i.Text)).Where(t => !string.IsNullOrEmpty(t)));
        }
        public override string ToString() => ToPlainText();
    }

    /// <summary>The tag markup DevExpress controls take in texts (&lt;b&gt;, &lt;br&gt;, &lt;href=..&gt;...): shown plainly.</summary>
    public static class HtmlText
    {
        static readonly Regex Tag = new Regex(@"<(/?)([a-zA-Z]+)(=[^>]*)?>", RegexOptions.Compiled);

        const char Lt = '\uE000';

        /// <summary>Text without tags; "&lt;&lt;" is a literal "&lt;", "&lt;br&gt;" a line break.</summary>
        public static string Strip(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            string s = Tag.Replace(text.Replace("<<", Lt.ToString()), m => m.Groups[2].Value.ToLowerInvariant() == "br" ? "\n" : "");
            return Decode(s);
        }

        static string Decode(string s) => System.Net.WebUtility.HtmlDecode(s).Replace(Lt, '<');

        /// <summary>Splits text into runs; a run inside &lt;href=x&gt;..&lt;/href&gt; carries its link.</summary>
        public static List<KeyValuePair<string, string>> Runs(string text)
        {
            var runs = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrEmpty(text)) return runs;
            text = text.Replace("<<", Lt.ToString());
            string link = null; int pos = 0; var sb = new StringBuilder();
            foreach (Match m in Tag.Matches(text))
            {
                sb.Append(text, pos, m.Index - pos); pos = m.Index + m.Length;
                string name = m.Groups[2].Value.ToLowerInvariant();
                if (name == "br") { sb.Append('\n'); continue; }
                if (name != "href") continue;
                if (sb.Length > 0) runs.Add(new KeyValuePair<string, string>(Decode(sb.ToString()), link));
                sb.Clear();
                link = m.Groups[1].Value == "/" ? null : m.Groups[3].Value.TrimStart('=').Trim('"', '\'');
            }
            sb.Append(text, pos, text.Length - pos);
            if (sb.Length > 0) runs.Add(new KeyValuePair<string, string>(Decode(sb.ToString()), link));
            return runs;
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG document kept as its bytes; the size comes from the root's width/height or viewBox.</summary>
    [Serializable]
    public class SvgImage
    {
        readonly byte[] data;

        public SvgImage(Stream stream)
        {
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); data = ms.ToArray(); }
            var text = Encoding.UTF8.GetString(data);
            var root = Regex.Match(text, @"<svg\b[^>]*>", RegexOptions.IgnoreCase).Value;
            double w = Attr(root, "width"), h = Attr(root, "height");
            var vb = Regex.Match(root, @"viewBox\s*=\s*[""']\s*[-\d.]+[\s,]+[-\d.]+[\s,]+([\d.]+)[\s,]+([\d.]+)");
            if (vb.Success && (w <= 0 || h <= 0)) { double.TryParse(vb.Groups[1].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out w); double.TryParse(vb.Groups[2].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out h); }
            Width = w > 0 ? w : 16; Height = h > 0 ? h : 16;
        }

        static double Attr(string root, string name)
        {
            var m = Regex.Match(root, @"\s" + name + @"\s*=\s*[""']([\d.]+)");
            return m.Success && double.TryParse(m.Groups[1].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0;
        }

        public double Width { get; }
        public double Height { get; }
        public byte[] ToArray() => (byte[])data.Clone();
        public static SvgImage FromStream(Stream stream) => new SvgImage(stream);
    }
}
