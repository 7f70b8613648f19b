/*
 * Runs the standard test setup, applies the cloud e-form settings, then tears down; any exception
 * in that path fails the test.
 */
using MeltaRex.Desktop.Ui.Tests.Standard;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class IoCloudTests
    {
        [TestCase()]
        public void SetupEnvironment()
        {
            QuickTests.SetupTest();

            // Called after SetupTest, in the same order the other fixtures use.
            QuickTests.SetupIoCloudEFormSettings();

           QuickTests.TearDownTest();
        }
    }
}
