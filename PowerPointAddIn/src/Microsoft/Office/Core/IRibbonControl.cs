/*
 * COM interop declaration of the ribbon control passed to ribbon callbacks, exposing the control's
 * string Id.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000C0395-0000-0000-C000-000000000046"), ComImport]
    public interface IRibbonControl
    {
        [DispId(1)]
        string Id { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
