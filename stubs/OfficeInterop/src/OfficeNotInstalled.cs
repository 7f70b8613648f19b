// Stand-in for the Office primary interop assemblies: Office is a host program and isn't installed
// here, so creating one of its applications fails as it does on a machine without Office.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    internal static class OfficeNotInstalled
    {
        /// <summary>REGDB_E_CLASSNOTREG, what COM answers when the application isn't installed.</summary>
        internal static COMException Error(string application)
        {
            return new COMException("Retrieving the COM class factory for " + application +
                                    " failed: Class not registered.", unchecked((int)0x80040154));
        }
    }

    public enum MsoTriState
    {
        msoFalse = 0,
        msoTrue = -1
    }
}
