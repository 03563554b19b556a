/*
 * Builds text to show users: layout and master names fall back to a localized placeholder when
 * null, and a font style maps to a localized string looked up by its enum member name.
 */
using System;
using System.Text;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn
{
    internal static class DisplayNameExtensionMethods
    {
        public static string GetDisplayName(string name)
        {
            return name ?? Properties.Resources.NoName;
        }

        public static string GetDisplayName(this SlideLayout layout)
        {
            return GetDisplayName(layout.Name);
        }

        public static string GetDisplayName(this SlideMaster master)
        {
            return GetDisplayName(master.Name);
        }

        public static string GetDisplayName(this FontStyle fontStyle)
        {
            // The key is "FontStyleCategory" plus the enum member name; an undefined value makes
            // GetName return null, leaving only the prefix as the key.
            return Properties.Resources.ResourceManager.GetString("FontStyleCategory" + Enum.GetName(typeof(FontStyles), fontStyle.FontStyles), System.Globalization.CultureInfo.CurrentUICulture);
        }

    }
}
