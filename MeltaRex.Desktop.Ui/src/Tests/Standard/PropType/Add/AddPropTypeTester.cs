/*
 * Two NUnit tests each add a user-defined property type, one text and one bit. Each reads the type
 * back by Type_ID through BLDocumentManager and asserts a non-null result. QuickTests.SetupTest
 * and TearDownTest are called inside each test body, with teardown as the last statement after the
 * assertion.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropTypes.Add
{
    [TestFixture]
    class AddPropTypeTester
    {
        [TestCase]
        public void TestAddingUserDefinedType()
        {
            QuickTests.SetupTest();

            // Unlike the bit test, this uses the helper variant that waits for the cache update
            // before the read.
            var pt = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var session = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var ptFromDbAndCache = session.Read_Document_Property_Type_ByID(pt.Type_ID);

            Assert.IsTrue(ptFromDbAndCache != null);


            QuickTests.TearDownTest();
        }

        [TestCase]
        public void TestAddingUserDefinedBitPropType()
        {
            QuickTests.SetupTest();

            var pt = QuickTests.InsertUserDefinedBitPropType("Test_Bit_PropType", "Test Bit PropType");
            var session = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var ptFromDbAndCache = session.Read_Document_Property_Type_ByID(pt.Type_ID);

            Assert.IsTrue(ptFromDbAndCache != null);

            QuickTests.TearDownTest();
        }

    }
}
