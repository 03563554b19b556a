/*
 * Declares the host's file dialog as a COM interface, so the add-in can set the dialog's title,
 * button and filter options, then call Show or Execute through COM.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Item is the default member, DispId 0.
    /// </summary>
    [Guid("000C0362-0000-0000-C000-000000000046"), DefaultMember("Item"), ComImport]
    public interface FileDialog : _IMsoDispObj
    {
        [DispId(0)]
        string Item { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// These members have no DispId, so COM binds them by their declaration order; reordering
        /// or inserting members would send later calls to the wrong slot.
        /// </summary>
        bool AllowMultiSelect { get; set; }
        int FilterIndex { get; set; }
        string ButtonName { get; set; }
        string Title { get; set; }
        int Show();
        void Execute();
    }
}
