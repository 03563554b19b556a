/*
 * Turns a path string with caret escapes back into a local file path. It drops everything from the
 * last '#' onward, then replaces each recognised two-character '^' code with the character it
 * stands for. Unmapped codes, and a '^' at the very end, are copied unchanged.
 */
using System;
using System.Linq;
using System.Text;

namespace PowerPointAddIn
{
    static class OneDriveLocalPath
    {
        /// <summary>
        /// Do any try catching yourself, this is just to return the right path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static String Normalise(String path)
        {
            // For example, "a^0b#x" loses "#x", and the loop then turns "a^0b" into "a&b"; a null
            // path throws here.
            int indexOfAnchorChar = path.LastIndexOf('#');
            // ignore anything after the #
            if (indexOfAnchorChar != -1)
                path = path.Substring(0, indexOfAnchorChar);
            // decode the escaped characters
            StringBuilder returnStringBuilder = new StringBuilder(path.Length);
            for (int i = 0; i < path.Length; i++)
            {
                // '\0' means "no decode", so the caret falls through and is copied as an ordinary
                // character.
                Char decodedChar = '\0';
                if (path[i] == '^' && (i < path.Length - 1))
                {
                    switch (path[i + 1])
                    {
                        case '0':
                            decodedChar = '&';
                            break;
                        case '1':
                            decodedChar = '%';
                            break;
                        // We can't undo these replacements, so these characters are lost to us if they appear in the path
                        case 'F':
                            decodedChar = '~';
                            break;
                        case 'G':
                            // Character 160 is the non-breaking space.
                            decodedChar = (Char)160;
                            break;
                        case 'H':
                        // These codes are recognised but map to nothing, so the '^' and the code
                        // letter are both kept as they are.
                        case 'I':
                        case 'K':
                            break;
                        case 'J':
                            decodedChar = ',';
                            break;
                        case 'L':
                            decodedChar = '^';
                            break;
                        case 'M':
                            decodedChar = '+';
                            break;
                        case 'N':
                            decodedChar = '#';
                            break;
                    }
                }
                if (decodedChar != '\0')
                {
                    returnStringBuilder.Append(decodedChar);
                    // Skips the code letter that the caret consumed.
                    i++;
                }
                else
                {
                    returnStringBuilder.Append(path[i]);
                }
            }

            return returnStringBuilder.ToString();
        }
    }       
}
