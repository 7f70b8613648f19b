using NUnit.Framework;
using System.IO;
using MeltaRex.Domain.Digitization.BlDigitizationIntegrity;
using MeltaRex.Desktop.Ui.Forms.Views.DigitizationContainer.DigitizationControl;
using MeltaRex.Desktop.Ui.Forms.Views.DigitizationContainer.Digitization_Integrity;
using MeltaRex.Desktop.Ui.Forms.Views.DigitizationContainer.Digitization_Integrity.TreeNodes;
using MeltaRex.Desktop.Ui.Forms.Views.Repository.RepositoryIntegrity;
using MeltaRex.Desktop.Ui.Forms.Views.Repository.RepositoryIntegrity.TreeNodes;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.Messages;
using MeltaRex.Desktop.Ui.Controls.Wizards.Processing_Wizards.Batch_Index_Wizard;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Digitization.Entities;
using MeltaRex.Domain.FileMetadata;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Indexes.Entities;
using MeltaRex.Domain.Logging.LogEvents;
using MeltaRex.Domain.Logging.LogEvents.Event_Args;
using MeltaRex.Domain.Managers.BaseClasses;
using MeltaRex.Domain.Managers.BL.DocumentProperty_Range_Filters.Filters_By_Property_Type_And_ClassName;
using MeltaRex.Domain.Processing;
using MeltaRex.Domain.Processing.Pipeline;
using MeltaRex.Domain.Processing.Pipeline.Extractor;
using MeltaRex.Domain.Processing.Pipeline.Stage.Index;
using MeltaRex.Domain.PropertyRangeFilters.EntityDefinitions;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Repository.Repository;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.Users.ExceptionManagers;
using MeltaRex.Domain.Users.UserExceptions;
using MeltaRex.Domain.Users.UserInfo.AccountLocking;
using MeltaRex.Domain.VersionControl;
using MeltaRex.Domain.View;
using MeltaRex.Domain.View.Collections;
using MeltaRex.Domain.View.Entities;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.QuickWorkflowActions;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Forms.Views.SystemImages.Processing_Jobs;
using MeltaRex.Domain.NetTiers.DataProxy;
using MeltaRex.Domain.Root.Folders.EventArguments;
using MeltaRex.Domain.Root.Folders.Explorer;
using MeltaRex.Domain.Root.Folders.Explorer.Interfaces;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Domain.DocumentVersion;
using MeltaRex.Domain.ExceptionManagement.Clasifications;
using MeltaRex.Domain.Search.SearchSuggestions;
using MeltaRex.Domain.SearchCriteria.Entities;
using MeltaRex.Domain.UserGroup;
using MeltaRex.NetTiers.Services.Relationship.Chaining;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropType
{
    /// <summary>
    /// Each test starts from QuickTests.SetupTest and ends with QuickTests.TearDownTest, so the
    /// property-type counts asserted below are taken against that starting state plus the two types
    /// the test inserts.
    /// </summary>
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
            // The sub-property is inserted under this type's Type_ID, so the parent has to exist
            // first; each insert is followed by a wait so the cache holds both rows before it is
            // queried.
            var testAddedPt = QuickTests.InsertUserDefinedTextPropType("test", "test");
            QuickTests.WaitForUiEvents(0, 2);
            var bitSubprop = QuickTests.InsertSubPropertyUserDefinedBitPropType("test bit", "test bit", testAddedPt.Type_ID);
            QuickTests.WaitForUiEvents(0, 2);

            var session = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // Without includeSubproperties the bit sub-property is left out, so exactly one File
            // type in the Core category is expected here.
            var propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.File, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.Core);
            Assert.IsTrue(propList.Count == 1);

            // The same query with includeSubproperties adds the bit sub-property, which raises the
            // count from 1 to 2.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.File, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.Core, includeSubproperties: true);
            Assert.IsTrue(propList.Count == 2);

            // Filtering on the UserDefined category instead of Core also gives one result, so
            // category and sub-property inclusion are checked separately.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.File, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);
            Assert.IsTrue(propList.Count == 1);

            // Limiting the query to the text type's children leaves only the bit sub-property, so
            // the count is 1.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.File, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.Core, includeSubproperties: true, parentPropertyTypeId: testAddedPt.Type_ID);
            Assert.IsTrue(propList.Count == 1);

            // Parent id 1 has no sub-properties in this setup, so an empty list is expected rather
            // than an error.
            propList = session.SelectPropTypesFromCache(default(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType), Domain.PropTypes.PropType.Static_Type_Enum.File, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.Core, includeSubproperties: true, parentPropertyTypeId: 1);
            Assert.IsTrue(propList.Count == 0);
        }
    }
}
