using System;
using System.Text;

namespace Valmeria.SharedAddIn
{
    // This tiny static class can be used instead of the    
    // protected UriHelper class inside the Uri class.    
    public static class UriHelper
    {
        /// <summary>
        /// since this is a protected function in the Uri class, this is a copy of the same function.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Uri UriFromLocalPath(string path)
        {
            StringBuilder uriString = new StringBuilder();

            bool isUncPath = path.Length >= 2
                && (path[0] == System.IO.Path.DirectorySeparatorChar || path[0] == System.IO.Path.AltDirectorySeparatorChar)
                && (path[1] == System.IO.Path.DirectorySeparatorChar || path[1] == System.IO.Path.AltDirectorySeparatorChar);

            if (isUncPath)
            {
                uriString.Append("file:");
            }
            else
            {
                // A rooted Unix path brings its own third slash.
                uriString.Append(path.StartsWith("/") ? "file://" : "file:///");
            }

            foreach (char ch in path)
            {
                // ASCII letters, digits and ":+.-_~" pass through, and so does anything above
                // U+00FF. Other characters up to U+00FF are escaped.
                if (((((ch >= 'a') && (ch <= 'z')) || ((ch >= 'A') && (ch <= 'Z'))) || ((ch >= '0') && (ch <= '9'))) || ((((ch == ':') || (ch == '+')) || ((ch == '.') || (ch == '-'))) || ((ch == '_') || (ch == '~') || (ch > '\u00ff'))))
                {
                    uriString.Append(ch);
                }
                else if ((ch == System.IO.Path.DirectorySeparatorChar) || (ch == System.IO.Path.AltDirectorySeparatorChar))
                {
                    uriString.Append('/');
                }
                else
                {
                    // The escape is the character code as two hex digits, not UTF-8 bytes. For
                    // example, a space becomes %20 and "é" becomes %E9.
                    uriString.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "%{0:X2}", new object[] { (int)ch }));
                }
            }
            return new Uri(uriString.ToString());
        }
    }

}
