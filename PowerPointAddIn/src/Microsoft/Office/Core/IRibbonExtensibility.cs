/*
 * COM interop declaration of the interface through which Office asks an add-in for its ribbon
 * customization.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000C0396-0000-0000-C000-000000000046"), ComImport]
    public interface IRibbonExtensibility
    {
        /// <summary>
        /// Returns the ribbon XML for the given ribbon ID, marshaled as a BSTR.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCustomUI([In, MarshalAs(UnmanagedType.BStr)] string RibbonID);
    }
}
