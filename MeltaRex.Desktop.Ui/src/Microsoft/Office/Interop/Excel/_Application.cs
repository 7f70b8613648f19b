/*
 * Declares the few members of Excel's COM Application object used here: the Workbooks collection,
 * the DisplayAlerts switch and Quit.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, DefaultMember("_Default"), Guid("000208D5-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Application
    {
        [DispId(572)]
        Workbooks Workbooks { [MethodImpl(MethodImplOptions.InternalCall), DispId(572)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId 0 makes this the default member that DefaultMember names.
        /// </summary>
        [DispId(0)]
        string _Default { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// With this false, Excel shows no confirmation prompts, such as save-changes dialogs,
        /// which would otherwise block automated calls.
        /// </summary>
        [DispId(343)]
        bool DisplayAlerts { [MethodImpl(MethodImplOptions.InternalCall), DispId(343), LCIDConversion(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(343), LCIDConversion(0)] [param: In] set; }

        /// <summary>
        /// Ends the Excel session.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
        void Quit();
    }
}
