/*
 * Orders media objects by size from largest to smallest, and equal sizes by name using Windows
 * logical string comparison, where digit runs compare as numbers, so "file2" precedes "file10".
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valmeria.SharedCore;

namespace Valmeria.SharedAddIn
{
    public class MediaObjectComparer : IComparer<IMediaObject>
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int StrCmpLogicalW([MarshalAs(UnmanagedType.LPWStr)] string x, [MarshalAs(UnmanagedType.LPWStr)] string y);

        public int Compare( IMediaObject x, IMediaObject y )
        {
            if( x.Size == y.Size )
                return StrCmpLogicalW( x.Name, y.Name );

            return y.Size.CompareTo( x.Size );
        }
    }
}
