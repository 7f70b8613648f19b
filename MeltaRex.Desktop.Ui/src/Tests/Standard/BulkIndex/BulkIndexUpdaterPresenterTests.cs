/*
 * Checks that a bulk index update writes a property value onto stored documents. The test inserts
 * a document, collects every document ID and builds one set-property rule. It passes the IDs and
 * the rule to BulkIndexUpdaterPresenter.RunUpdate, then reads document 1 back to see the change.
 * QuickTests setup and teardown wrap each test.
 */
using MeltaRex.Desktop.Ui.Views.BulkIndexUpdater;
using MeltaRex.Domain.Workflow.Engine;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Tests.Standard.BulkIndex
{
    [TestFixture]
    internal class BulkIndexUpdaterPresenterTests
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

        [Ignore("In progress")]
        [TestCase]
        public void RunUpdateTest1()
        {
            QuickTests.InsertDoc_WithCacheUpdateWait();
            var allDocIds = QuickTests.GetAllDocIds();
            var optionsClasses =
                new ZendaRexList<ActionOptionClass>();
            // The rule's XML options target the Document_Summary property in the Document Info
            // category with the value "test". That is the value the final assertion expects on
            // document 1.
            var setPropertyRule1 =
                new SetPropertyRule(
                    "<Options><CategoryName>Document Info</CategoryName><TypeSystemName>Document_Summary</TypeSystemName><ToValue>test</ToValue><IsToValue>True</IsToValue><IsToDateTimeNow>False</IsToDateTimeNow><IsRemoveExistingProperties>False</IsRemoveExistingProperties></Options>", 
                    WorkflowActionOptionEnumList
                        .Set_Rule);
            optionsClasses.Add(setPropertyRule1);
            BulkIndexUpdaterPresenter.RunUpdate(allDocIds,optionsClasses,null);
            var doc = QuickTests.GetDocById(1);
            Assert.IsTrue(doc.Document_Summary=="test");
        }
    }
}
