/*
 * Runs only the shared test setup and teardown, so the single test passes when both complete
 * without throwing.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Tests.Standard;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class DocListTests
    {
        [TestCase()]
        public void SortColumnClicked()
        {
            QuickTests.SetupTest();
            QuickTests.TearDownTest();
        }
    }
}
