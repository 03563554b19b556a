/*
 * Orders media objects largest Size first; equal sizes fall back to Windows' natural name
 * comparison, so "clip2" sorts before "clip10".
 */
using System;
using System.Collections.Generic;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn
{
    class MediaObjectComparer : IComparer<MediaObject>
    {
        public int Compare(MediaObject x, MediaObject y)
        {
            if (x.Size == y.Size)
                return StrCmpLogicalW(x.Name, y.Name);
            return y.Size.CompareTo(x.Size);
        }

        [System.Runtime.InteropServices.DllImport("shlwapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
        private static extern int StrCmpLogicalW(String x, String y);
    }
}
