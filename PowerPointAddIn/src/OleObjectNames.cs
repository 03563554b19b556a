using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn
{
    /// <summary>
    /// Class to look up some user-readable object names.
    /// </summary>
    internal static class OleObjectNames
    {
        /// <summary>
        /// Look up the CLSID for a ProgID.
        /// </summary>
        /// <param name="lpszProgID">The item to find</param>
        /// <param name="pclsid">If the item is available it will be located here</param>
        /// <returns>Zero on success; any other value means failure</returns>
        [DllImport("ole32.dll")]
        private static extern int CLSIDFromProgID(
             [MarshalAs(UnmanagedType.LPWStr)] string lpszProgID,
            out Guid pclsid);

        /// <summary>
        /// Look up the user type for an object.
        /// </summary>
        /// <param name="clsid">The guid</param>
        /// <param name="formOfType">The form of user type name required</param>
        /// <param name="pszBuff">Receives a pointer to the user type name string</param>
        /// <returns>Zero on success; any other value means failure</returns>
        [DllImport("ole32.dll")]
        private static extern int OleRegGetUserType(
            [In] ref Guid clsid,
            uint formOfType,
            out System.IntPtr pszBuff);

        /// <summary>
        /// Look up the user-readable type name for an OLE object.
        /// </summary>
        /// <param name="progId">The object ProgID</param>
        /// <returns>The object user name</returns>
        public static string Lookup(
            string progId)
        {
            // If the lookup fails, the ProgID given by the caller is returned unchanged, including
            // any version suffix.
            var name = progId;
            // Removes a trailing numeric version, so "Word.Document.12" becomes "Word.Document",
            // and looks up the ProgID without its version.
            var re = new Regex(@"\.[0-9]+$");
            if (re.IsMatch(progId))
            {
                var o = progId.LastIndexOf(".", StringComparison.Ordinal);
                progId = progId.Substring(0, o);
            }

            // The user type name is read only when both calls return zero (S_OK). A null progId
            // throws on IsMatch.
            if ((CLSIDFromProgID(progId, out var guid) == 0) &&
                (OleRegGetUserType(ref guid, (uint)USERCLASSTYPE.FULL, out var ptr) == 0))
            {
                // OleRegGetUserType gives back a string allocated by OLE. This code does not free
                // it after copying.
                name = Marshal.PtrToStringUni(ptr);
            }

            // Covers a registry entry whose user type name is empty, so the caller never gets an
            // empty name.
            if (0 == name.Length)
            {
                name = Resources.UnspecifiedType;
            }

            return name;
        }

        /// <summary>
        /// The forms of user type name.
        /// </summary>
        private enum USERCLASSTYPE
        {
            FULL = 1,

            SHORT = 2,

            APPNAME = 3
        }
    }
}
