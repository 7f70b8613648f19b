/*
 * An empty NUnit fixture whose per-test setup and teardown hand off to QuickTests, so each test
 * runs inside the shared environment.
 */
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.ATestTemplate
{
   [TestFixture]
   internal class UiTemplateTests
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

      [Test]
      public void Test1()
      {
      }
   }
}
