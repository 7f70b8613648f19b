/*
 * Holds the environment and settings objects for a test run. Each Create method replaces
 * TestEnvironment with a new instance for one environment version; TestSettings is not assigned
 * here.
 */
using MeltaRex.Desktop.Ui.Tests.Standard.Setup;

namespace MeltaRex.Desktop.Ui.Tests.Setup
{
    public class TestContext
    {
        public TestEnvironmentBase TestEnvironment;
        public TestSettingsBase TestSettings;

        public void CreateTestEnvironment11()
        {
            TestEnvironment = new TestEnvironmentV11();

        }

        public void CreateTestEnvironment10()
        {
            TestEnvironment = new TestEnvironmentV10();
        }
    }
}
