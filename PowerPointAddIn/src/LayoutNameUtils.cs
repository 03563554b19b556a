/*
 * Compares layout names while ignoring a leading digits-and-underscore prefix, so "2_Title" and
 * "Title" count as similar.
 */
using System.Text.RegularExpressions;

namespace PowerPointAddIn
{
    internal static class LayoutNameUtils
    {
        public static string RemovePrefix(string name)
        {
            var regex = new Regex(@"^[0-9]+_(.*)$");
            var matches = regex.Matches(name);
            if (matches.Count > 0)
            {
                // Only one prefix is removed, so "1_2_A" becomes "2_A".
                return matches[0].Groups[1].Value;
            }
            return name;
        }

        public static bool AreSimilar(string name1, string name2)
        {
            return RemovePrefix(name1) == RemovePrefix(name2);
        }
    }
}
