// Stand-in for DevExpress.Utils.SvgImageCollection: named SVG images from embedded resources or a Resources class.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    public class SvgImageCollection : Component, ISupportInitialize
    {
        readonly List<KeyValuePair<string, SvgImage>> images = new List<KeyValuePair<string, SvgImage>>();

        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) : this() { container?.Add(this); }

        /// <summary>Loads every embedded "prefix.Name.svg" of the assembly under the name "Name".</summary>
        public static SvgImageCollection FromResources(string prefix, Assembly assembly)
        {
            var result = new SvgImageCollection();
            string start = prefix.EndsWith(".") ? prefix : prefix + ".";
            foreach (var res in assembly.GetManifestResourceNames().Where(n => n.StartsWith(start, StringComparison.Ordinal) && n.EndsWith(".svg", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.Ordinal))
            {
                using (var stream = assembly.GetManifestResourceStream(res))
                    result.Add(res.Substring(start.Length, res.Length - start.Length - 4), new SvgImage(stream));
            }
            return result;
        }

        public int Count => images.Count;
        public IEnumerable<string> Keys => images.Select(p => p.Key);

        public SvgImage this[int index] => index >= 0 && index < images.Count ? images[index].Value : null;
        public SvgImage this[string name] => images.FirstOrDefault(p => p.Key == name).Value;

        public int IndexOf(string name) => images.FindIndex(p => p.Key == name);

        public void Add(string name, SvgImage image)
        {
            int i = IndexOf(name);
            if (i >= 0) images[i] = new KeyValuePair<string, SvgImage>(name, image);
            else images.Add(new KeyValuePair<string, SvgImage>(name, image));
        }

        /// <summary>Adds the image held by the static property <paramref name="resourceName"/> of <paramref name="resourceType"/>.</summary>
        public void Add(string name, string resourceName, Type resourceType)
        {
            var prop = resourceType.GetProperty(resourceName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (prop == null) throw new ArgumentException("No resource " + resourceName + " in " + resourceType.FullName, nameof(resourceName));
            Add(name, (SvgImage)prop.GetValue(null));
        }

        public void Clear() => images.Clear();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
