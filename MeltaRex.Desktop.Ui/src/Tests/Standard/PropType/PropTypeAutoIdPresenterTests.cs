/*
 * NUnit fixture that runs QuickTests.SetupTest before each test and QuickTests.TearDownTest after
 * it, and declares one test case, GetGridItemsTest.
 */
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropTypes
{
    [TestFixture]
    public class PropTypeAutoIdPresenterTests
    {
        #region Util

        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }
        #endregion

        [TestCase]
        public void GetGridItemsTest()
        {
            
        }
    }
}
