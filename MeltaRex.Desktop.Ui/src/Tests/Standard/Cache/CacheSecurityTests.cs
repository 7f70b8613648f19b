/*
 * Declares an empty class with no members, so it contains no tests to run.
 */
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Cache
{
    class CacheSecurityTests
    {
    }
}
