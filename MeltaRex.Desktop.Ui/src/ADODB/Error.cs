/*
 * Declares a COM interop view of an ADODB error that exposes only its description text, returned
 * as a BSTR.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// DefaultMember names Description, matching its dispatch id 0, the COM default member.
    /// </summary>
    [DefaultMember("Description")]
    [Guid("00000500-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [ComImport]
    public interface Error
    {
        [DispId(0)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
