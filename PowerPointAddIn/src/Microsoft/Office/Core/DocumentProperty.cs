/*
 * COM interop declaration of an Office document property, which can be read, renamed, given a
 * value or deleted.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2DF8D04E-5BFA-101B-BDE5-00AA0044DE52"), DefaultMember("Value"), ComImport]
    public interface DocumentProperty
    {
        /// <summary>
        /// Declared without a DispId, so it is called by its position in the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        /// <summary>
        /// LCIDConversion(0) makes the runtime pass a locale ID as the first unmanaged argument,
        /// and the name crosses as a BSTR.
        /// </summary>
        [DispId(3)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The value crosses as a VARIANT, so the object may hold any type that a VARIANT can
        /// carry.
        /// </summary>
        [DispId(0)]
        object Value { [return: MarshalAs(UnmanagedType.Struct)] [LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
