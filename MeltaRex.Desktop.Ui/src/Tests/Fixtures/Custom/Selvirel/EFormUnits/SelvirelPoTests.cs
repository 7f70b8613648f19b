/*
 * NUnit fixture whose single test seeds the Selvirel setup through Helper.SetupFixture, with
 * QuickTests.SetupTest and TearDownTest run around it. The test passes when seeding throws
 * nothing.
 */
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.EFormUnits;

using MeltaRex.Desktop.Ui.Tests.Standard;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.Selvirel.EFormUnits
{

    [TestFixture]
    class SelvirelPoTests
    {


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


        [TestCase]
        public void SetupFixtureTest()
        {
            Helper.SetupFixture();
        }
    }

}
