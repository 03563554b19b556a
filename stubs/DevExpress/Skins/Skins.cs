// Stand-in for DevExpress.Skins: the registry of skin names (built-in ones the code names, plus registered user-skin assemblies) and their palettes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Utils.Svg;

namespace DevExpress.Skins
{
    public class SvgPaletteDictionary : Dictionary<SvgPaletteKey, SvgPalette>
    {
        public SvgPalette this[string name] => this.FirstOrDefault(p => p.Key.Name == name).Value;
    }

    public class Skin
    {
        public Skin(string name) { Name = name; }
        public string Name { get; }
        public SvgPaletteDictionary CustomSvgPalettes { get; } = new SvgPaletteDictionary();
    }

    public class SkinContainer
    {
        /// <summary>
        /// CommonSkin here is a new empty Skin with no palettes, whereas DevExpress loads the
        /// skin's elements and palettes from resources.
        /// </summary>
        public SkinContainer(string skinName, string resourcePrefix) { SkinName = skinName; ResourcePrefix = resourcePrefix; CommonSkin = new Skin(skinName); }
        public string SkinName { get; }
        public string ResourcePrefix { get; }
        public Skin CommonSkin { get; }
    }

    public class SkinContainerCollection : IEnumerable<SkinContainer>
    {
        readonly List<SkinContainer> items = new List<SkinContainer>();
        internal void Add(SkinContainer c) { if (this[c.SkinName] == null) items.Add(c); }
        public int Count => items.Count;
        public SkinContainer this[string name] => items.FirstOrDefault(s => s.SkinName == name);
        public IEnumerator<SkinContainer> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SkinManager
    {
        public static readonly string[] BuiltInSkinNames = { "DevExpress Style", "Office 2019 Colorful", "Basic" };
        readonly SkinContainerCollection skins = new SkinContainerCollection();

        /// <summary>
        /// Only these three names are registered as built-in here, whereas DevExpress registers its
        /// full set of built-in skins.
        /// </summary>
        SkinManager() { foreach (var n in BuiltInSkinNames) skins.Add(new SkinContainer(n, null)); }

        public static SkinManager Default { get; } = new SkinManager();

        public SkinContainerCollection GetRuntimeSkins() => skins;
        public SkinContainerCollection Skins => skins;

        /// <summary>Adds a skin for every public DevExpress.UserSkins type of the assembly that names itself through SkinInfo1 (name, resource prefix).</summary>
        public void RegisterAssembly(Assembly assembly)
        {
            foreach (var t in assembly.GetExportedTypes().Where(t => t.Namespace == "DevExpress.UserSkins" && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
            {
                var prop = t.GetProperty("SkinInfo1");
                if (prop == null || prop.PropertyType != typeof(string[])) continue;
                var info = (string[])prop.GetValue(Activator.CreateInstance(t));
                if (info != null && info.Length > 0 && !string.IsNullOrEmpty(info[0])) skins.Add(new SkinContainer(info[0], info.Length > 1 ? info[1] : null));
            }
        }

        /// <summary>Skin patches change skin painting, which is not done here.</summary>
        public void RegisterSkinPatch(string path, bool ignoreErrors) { }
    }
}
