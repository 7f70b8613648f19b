/*
 * Inserts a user-defined text property type and one value through QuickTests. It then reads the
 * type's values back through BLDocumentManager on the current session and expects exactly one.
 * Fixture setup and teardown wrap each test via QuickTests.
 */
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Context;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropValues
{
   [TestFixture]
   internal class PropValueTests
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
         var managerInterface = new BLDocumentManager(DesktopContextBase.CurrentSession);
         var type = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("TEST");

         QuickTests.InsertPropValue(type, "TEST VALUE");

         // Reading through the manager rather than QuickTests checks that the inserted value shows
         // up in the query by type ID.
         var propValues = managerInterface.Select_Document_Property_Value_List_ByTypeID(type.Type_ID);

         Assert.IsTrue(propValues.Count == 1);
      }
   }
}
