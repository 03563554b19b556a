/*
 * Turns the part of a cloud URL after its library prefix into local path text by dropping
 * everything from the last # and decoding two-character caret escapes.
 */
using System;
using System.Text;

namespace Valmeria.CloudFiles
{
    public static class OneDriveLocalPath
    {
        public static string Normalise(string path)
        {
            var idx = path.LastIndexOf('#');
            if (idx != -1)
                path = path.Substring(0, idx);

            var ret = new StringBuilder(path.Length);
            for (int i = 0; i < path.Length; ++i)
            {
                var x = '\0';
                // A caret in the last position has no partner and is copied as is. Codes H, I, K
                // and any unlisted character leave x at zero, so the caret is copied and the next
                // character is handled on the following pass.
                if (path[i] == '^' && i < path.Length - 1)
                {
                    switch (path[i + 1])
                    {
                        case '0':
                            x = '&';
                            break;
                        case '1':
                            x = '%';
                            break;
                        case 'F':
                            x = '~';
                            break;
                        case 'G':
                            x = '\u00A0';
                            break;
                        case 'H':
                        case 'I':
                        case 'K':
                            break;
                        case 'J':
                            x = ',';
                            break;
                        case 'L':
                            x = '^';
                            break;
                        case 'M':
                            x = '+';
                            break;
                        case 'N':
                            x = '#';
                            break;
                    }

                }
                // A decoded pair consumes both characters. Example: a^Mb^0c.txt#1 becomes
                // a+b&c.txt.
                if (x != '\0')
                {
                    ret.Append(x);
                    ++i;
                }
                else
                {
                    ret.Append(path[i]);
                }
            }
            return ret.ToString();
        }
    }
}
