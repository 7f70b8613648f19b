/*
 * NUnit fixture for the friendly error view, with no tests declared.
 */
using NUnit.Framework;
namespace MeltaRex.Desktop.Ui.Views.FriendlyError
{
    [TestFixture]
    class FriendlyErrorTests
    {
    }
}
