/*
 * Checks how BLDocumentManager.SelectPropTypesFromCache filters cached property types by category,
 * by whether sub-property detail types are included, and by parent type. The test adds a
 * user-defined text type and a bit sub-property under it, waiting after each insert. It then runs
 * five queries that differ only in category and optional named arguments, and asserts the count
 * each returns.
 */
using NUnit.Framework;
using System.IO;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.Workflow;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Domain.UserGroup;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropTypes
{
    [TestFixture()]
    class PropTypeTests
    {
        [SetUp]
        public void Setup()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDown()
        {
            QuickTests.TearDownTest();
        }

        [TestCase()]
        public void SelectPropTypesFromCache_SubPropTests()
        {
            var testAddedPt = QuickTests.InsertUserDefinedTextPropType("test", "test");
            QuickTests.WaitForUiEvents(0, 2);
            var bitSubprop = QuickTests.InsertSubPropertyUserDefinedBitPropType("test bit", "test bit", testAddedPt.Type_ID);
            QuickTests.WaitForUiEvents(0, 2);

            var session = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // The access mask is passed as its default value and both nulls leave those filters
            // unset. DocumentInfo with detail types off expects one entry.
            var propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.STATIC, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, false);
            Assert.IsTrue(propList.Count == 1);

            // Turning on inculdePropertyDetailTypes for the same category raises the expected
            // count from one to two.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.STATIC, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, inculdePropertyDetailTypes: true);
            Assert.IsTrue(propList.Count == 2);

            // The UserDefined category with detail types off expects one entry.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.STATIC, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, false);
            Assert.IsTrue(propList.Count == 1);

            // Filtering by the text type's Type_ID as parent narrows the detail-type query from
            // two entries to one.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.STATIC, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, inculdePropertyDetailTypes: true, parentTypeIdToFilterBy: testAddedPt.Type_ID);
            Assert.IsTrue(propList.Count == 1);

            // A different parent ID, 1, expects no entries, so the filter drops entries not tied
            // to the given parent.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.STATIC, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, inculdePropertyDetailTypes: true, parentTypeIdToFilterBy: 1);
            Assert.IsTrue(propList.Count == 0);
        }
    }
}
