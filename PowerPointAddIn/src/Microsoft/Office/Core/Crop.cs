/*
 * COM interop declaration of the Office Crop interface, which exposes a picture's offset and size
 * as floats through dispatch IDs.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must match the COM interface, and DefaultMember names the property that is bound to
    /// DispId 0.
    /// </summary>
    [Guid("000C03D3-0000-0000-C000-000000000046"), DefaultMember("PictureOffsetX"), ComImport]
    public interface Crop : _IMsoDispObj
    {
        /// <summary>
        /// InternalCall with Runtime code type means the runtime supplies the accessors through COM
        /// rather than managed code.
        /// </summary>
        [DispId(0)]
        float PictureOffsetX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(2)]
        float PictureWidth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(3)]
        float PictureHeight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }
}
