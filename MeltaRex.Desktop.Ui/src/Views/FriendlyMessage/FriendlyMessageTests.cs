/*
 * NUnit fixture for the friendly message presenter; it holds no tests.
 */
using NUnit.Framework;
namespace MeltaRex.Desktop.Ui.Views.FriendlyMessage
{
    [TestFixture]
    class FriendlyMessageTests
    {
    }
}
