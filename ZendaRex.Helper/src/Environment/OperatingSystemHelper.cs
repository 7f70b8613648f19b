/*
 * Reads System.Environment.OSVersion to classify the running Windows version by its major and
 * minor numbers.
 */
using System;

namespace ZendaRex.Helper.Environment
{
    public class OperatingSystemHelper
    {
        public static bool IsWindowsVersionXP()
        {
            var os = System.Environment.OSVersion;
            var pid = os.Platform;
            switch (pid)
            {
                case PlatformID.Win32NT:
                    // Within Win32NT, any version with major 3, 4 or 5 returns true whatever its
                    // minor; every other major falls through to false.
                    switch (os.Version.Major)
                    {
                        case 3:
                            return true;
                        case 4:
                            return true;
                        case 5:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    return true;
                                default:
                                    return true;
                            }
                    }
                    break;
            }
            return false;
        }

        public static bool IsWindowsVersion8OrAbove()
        {
            var os = System.Environment.OSVersion;
            // 6.2 is Windows 8, so 6.1 returns false while 6.2, 6.3 and 10.0 return true; the
            // platform is not checked.
            if (os.Version.Major > 6 || (os.Version.Major == 6 && os.Version.Minor >= 2))
            {
                return true;
            }
            return false;
        }

    }
}
