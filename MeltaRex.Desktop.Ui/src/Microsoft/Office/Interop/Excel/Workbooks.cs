/*
 * Declares the part of Excel's COM Workbooks collection the app uses: Add opens a new workbook,
 * Close closes every open one, and IEnumerable lets callers walk the open workbooks.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("000208DB-0000-0000-C000-000000000046"), DefaultMember("_Default"), TypeIdentifier]
    public interface Workbooks : IEnumerable
    {
        void _VtblGap1_3();

        /// <summary>
        /// Template may be omitted; Excel then creates a blank workbook.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(181), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x115), LCIDConversion(0)]
        void Close();
    }
}
