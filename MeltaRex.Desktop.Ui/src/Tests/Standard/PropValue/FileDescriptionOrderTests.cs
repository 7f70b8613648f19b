/*
 * Checks that a document's FileDescription is taken from its property values. A property type is
 * created and given display order 1. A value "TEST" of that type is attached to a new document,
 * and the document fetched by ID 1 is expected to show "TEST". Setup and teardown are called
 * inside the test.
 */
using System.Collections.Generic;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Desktop.Ui.Managers;
using ZendaRex.Helper.List;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropValues
{
   [TestFixture]
   internal class FileDescriptionOrderTests
   {
      [Test]
      [Ignore("only used for save file out")]
      public void Test1()
      {
         QuickTests.SetupTest();
         var type = QuickTests.InsertPropType_WithWait();
         var typeOrder = new List<KeyValuePair<short, short>>();
         typeOrder.Add(new KeyValuePair<short, short>(type.Type_ID, 1));
         // Each pair maps a property type ID to an order value; here the new type gets 1.
         CommonFunction.UpdateDisplayFileNames(typeOrder);

         var propValue = QuickTests.InsertPropValueAndType("TEST", type);

         List<PropValueAndType> propValues = new ZendaRexList<PropValueAndType>();
         propValues.Add(propValue);

         QuickTests.InsertDoc_WithCacheUpdateWait(propValues);

         // The fixed ID 1 relies on this being the first document in the database after setup.
         var doc = QuickTests.GetDocById(1);

         Assert.IsTrue(doc.FileDescription == "TEST");

         // Teardown runs inline, so a failed assert above skips it.
         QuickTests.TearDownTest();
      }
   }
}
