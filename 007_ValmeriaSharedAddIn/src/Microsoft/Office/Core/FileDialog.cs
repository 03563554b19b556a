namespace Microsoft.Office.Core
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Only Item is declared here, which is the default member, DispId 0.
    /// </summary>
    [Guid("000C0362-0000-0000-C000-000000000046"), DefaultMember("Item"), ComImport, TypeIdentifier]
    public interface FileDialog : _IMsoDispObj
    {
        [DispId(0)]
        string Item { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
