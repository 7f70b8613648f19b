/*
 * Creates a property type with one value, deletes that value by its ID and expects the type to
 * have no values left. Setup and teardown run inside the test, so a failed assert skips teardown.
 */
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropValues
{
   [TestFixture]
   internal class PropValueDeleterTests
   {
      [Test]
      public void PropValueDeleterTest()
      {
         QuickTests.SetupTest();

         var type = QuickTests.InsertPropType_WithWait();

         var propValue = QuickTests.InsertPropValueAndType("test", type);

         QuickTests.DeletePropValue(propValue.Value_ID);

         var propValues = QuickTests.GetPropValues(type);

         Assert.IsTrue(propValues.Count == 0);

         QuickTests.TearDownTest();
      }
   }
}
