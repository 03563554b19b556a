/*
 * Sorts strings in current-culture, case-sensitive order, except that the handout-master-only and
 * notes-master-only display names come after every other string. Between themselves those two are
 * compared normally.
 */
using System.Collections.Generic;
using System.Globalization;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
  class ThemeComparerHack : IComparer<string>
  {
    public int Compare(string x, string y)
    {
      string handoutOnly = Resources.DisplayNameHandoutMasterOnly;
      string notesOnly = Resources.DisplayNameNotesMasterOnly;

      if (x == handoutOnly || x == notesOnly)
      {
        if (y != handoutOnly && y != notesOnly)
          return 1;
      }
      if (y == handoutOnly || y == notesOnly)
      {
        if (x != handoutOnly && x != notesOnly)
          return -1;
      }
      return string.Compare(x, y, false, CultureInfo.CurrentCulture);
    }
  }
}
