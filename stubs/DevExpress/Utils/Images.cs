// Stand-in for DevExpress image helpers: DPI-aware image collections, SVG palettes and SvgBitmap (no SVG renderer), Rectangle extension.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Finds an image by the name of a static property on a Resources class.</summary>
    public class ProjectImageLocator
    {
        public ProjectImageLocator(Type resourceType, string propertyName, string name) { ResourceType = resourceType; PropertyName = propertyName; Name = name; }
        public Type ResourceType { get; }
        public string PropertyName { get; }
        public string Name { get; }
        public object GetObject() => ResourceType.GetProperty(PropertyName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(null);
        public Image GetImage() => GetObject() as Image;
    }

    public class DPIAwareImage
    {
        public DPIAwareImage(ProjectImageLocator locator, int dpi) { Locator = locator; Dpi = dpi; }
        public ProjectImageLocator Locator { get; }
        public int Dpi { get; }
    }

    /// <summary>An image at 96 dpi with its variants for higher DPIs.</summary>
    public class DefaultImage
    {
        public DefaultImage(ProjectImageLocator locator) : this(locator, new DPIAwareImage[0]) { }
        public DefaultImage(ProjectImageLocator locator, DPIAwareImage[] images) { Locator = locator; Images = images ?? new DPIAwareImage[0]; }
        public ProjectImageLocator Locator { get; }
        public DPIAwareImage[] Images { get; }

        /// <summary>The variant with the highest DPI not above the asked one (the default at 96 and below).</summary>
        public Image GetImage(int dpi)
        {
            var best = Images.Where(i => i.Dpi <= dpi).OrderByDescending(i => i.Dpi).FirstOrDefault();
            return best?.Locator.GetImage() ?? Locator.GetImage();
        }
    }

    public class DPIAwareImageList : List<DefaultImage> { }

    /// <summary>Serialized form of a DPIAwareImageCollection in a resx; the images come from the Designer's AddRange, so it holds nothing.</summary>
    [Serializable]
    public class DPIAwareImageCollectionStreamer : ISerializable
    {
        public DPIAwareImageCollectionStreamer() { }
        public DPIAwareImageCollectionStreamer(Stream stream) { }
        protected DPIAwareImageCollectionStreamer(SerializationInfo info, StreamingContext context) { }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
    }

    public class DPIAwareImageCollection : Component, ISupportInitialize
    {
        public DPIAwareImageCollection() { }
        public DPIAwareImageCollection(IContainer container) : this() { container?.Add(this); }
        public DPIAwareImageList Images { get; } = new DPIAwareImageList();
        public DPIAwareImageCollectionStreamer Stream { get; set; }
        public Control Owner { get; set; }

        /// <summary>The image at the index for the DPI of the owner (or the screen).</summary>
        public Image GetImage(int index)
        {
            if (index < 0 || index >= Images.Count) return null;
            int dpi = 96;
            try { using (var g = Owner != null && Owner.IsHandleCreated ? Owner.CreateGraphics() : Graphics.FromHwnd(IntPtr.Zero)) dpi = (int)g.DpiX; } catch { }
            return Images[index].GetImage(dpi);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class RectangleExtensions
    {
        public static Point GetCenterPoint(this Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgColor
    {
        public SvgColor(string name, Color value) { Name = name; Value = value; }
        public string Name { get; }
        public Color Value { get; set; }
    }

    public class SvgColorCollection : List<SvgColor> { }

    /// <summary>Named colours; the indexer gives the colour of that name (case-insensitive), null if absent.</summary>
    public class SvgPalette
    {
        public SvgColorCollection Colors { get; } = new SvgColorCollection();
        public SvgColor this[string name] => Colors.FirstOrDefault(c => c.Name == name) ?? Colors.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class SvgPaletteKey
    {
        public SvgPaletteKey(int index, string name) { Index = index; Name = name; }
        public int Index { get; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    /// <summary>Gives an SvgImage as a bitmap of the asked size. SVG drawing is not rebuilt here: the bitmap is transparent.</summary>
    public class SvgBitmap
    {
        public SvgBitmap(SvgImage image) { SvgImage = image; }
        public SvgImage SvgImage { get; }
        public Image Render(Size size, SvgPalette palette)
        {
            return new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }
        public Image Render(SvgPalette palette, double scale = 1) => Render(new Size((int)Math.Ceiling(SvgImage.Width * scale), (int)Math.Ceiling(SvgImage.Height * scale)), palette);
    }
}

namespace DevExpress.Utils.Serializing
{
    /// <summary>Only named in a using directive.</summary>
    public enum XtraSerializationVisibility { Hidden, Visible, Content }
}
