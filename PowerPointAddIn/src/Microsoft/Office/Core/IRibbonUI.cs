/*
 * COM interop declaration of the ribbon object that an add-in uses to refresh its controls and
 * switch tabs.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000C03A7-0000-0000-C000-000000000046"), ComImport]
    public interface IRibbonUI
    {
        /// <summary>
        /// Makes Office query the callbacks of all the add-in's controls again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Invalidate();
        /// <summary>
        /// Activates a custom tab by its control ID.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivateTab([MarshalAs(UnmanagedType.BStr), In] string ControlID);
        /// <summary>
        /// Activates a built-in tab by its Office control ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void ActivateTabMso([MarshalAs(UnmanagedType.BStr), In] string ControlID);
    }
}
