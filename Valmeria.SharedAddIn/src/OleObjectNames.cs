/*
 * Turns a COM ProgID into the full user-facing type name recorded in the registry. It first
 * resolves the ProgID to a CLSID with CLSIDFromProgID, then reads the name with OleRegGetUserType.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Valmeria.SharedAddIn.Properties;

namespace Valmeria.SharedAddIn {
    public static class OleObjectNames {
        private enum USERCLASSTYPE {
            FULL = 1,
            SHORT = 2,
            APPNAME = 3
        };

        [DllImport("ole32.dll")]
        private static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string lpszProgID, out Guid pclsid);

        [DllImport("ole32.dll")]
        private static extern int OleRegGetUserType([In] ref Guid clsid, uint dwFormOfType, out IntPtr pszBuff);

        public static string Lookup(string progId) {
            string result = progId;

            Regex r = new Regex("\\.[0-9]+$");

            // A trailing numeric version part is dropped before lookup, so "Foo.Bar.3" becomes
            // "Foo.Bar".
            if (r.IsMatch(progId)) {
                int index = progId.LastIndexOf(".", StringComparison.Ordinal);
                progId = progId.Substring(0, index);
            }

            Guid clsid;
            int hr = CLSIDFromProgID(progId, out clsid);
            if (hr == 0) {
                IntPtr buffer;
                hr = OleRegGetUserType(ref clsid, (uint)USERCLASSTYPE.FULL, out buffer);
                if (hr == 0) {
                    // The COM-allocated string is copied into a managed string first, and only
                    // then freed with FreeCoTaskMem.
                    result = Marshal.PtrToStringUni(buffer);
                    Marshal.FreeCoTaskMem(buffer);
                }
            }
            // If either call fails, the original input string is kept. Only an empty result falls
            // back to the resource text.
            if (result.Length == 0) {
                result = Resources.UnspecifiedType;
            }

            return result;
        }
    }
}
