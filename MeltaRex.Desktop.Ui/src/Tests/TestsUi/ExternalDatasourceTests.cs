/*
 * Integration tests for an external SQL data source. One test reads rows directly through the
 * manager. The other two save a named data source and a workflow that, when the "test2"
 * user-defined index line changes, fills the "test" type from that source's query. Each workflow
 * test inserts its text property types and a test PDF, then drives an index tool bound to that
 * document. It checks the result either in the line's state or in the document read back after
 * saving. The workflow refers to the data source only by the name "Test datasource", which
 * CreateExternalDs saves.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi
{
    using System.Collections.Generic;
    using System.Linq;

    using Base;
    using Context;
    using Context.PropsUi.TypeManager;
    using Controls.IndexTools;
    using Domain.Docs.Entities;
    using Domain.Context;
    using Domain.Docs;
    using Domain.Managers;
    using Domain.Managers.DataSource;
    using Domain.Workflow;
    using Domain.PropValues;
    using Domain.PropValues.Entities;
    using Domain.PropTypes;

    using ZendaRex.Helper.List;
    using MeltaRex.Desktop.Ui.Tests.Standard;
    using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
    using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
    using MeltaRex.Desktop.Ui.Views.DocProps;
    using MeltaRex.NetTiers.Entities;
    using MeltaRex.NetTiers.Services;
    using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
    using MeltaRex.Desktop.Ui.Views.WorkflowProps;

    using NUnit.Framework;

    using RowMode = Domain.PropValueState.PropValueState.RowMode;

    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    class ExternalDatasourceTests
    {
        /// <summary>
        /// Runs before each test, so every test starts from the shared UI test state and can insert
        /// its own types and documents.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            QuickUiTests.SetupTest();
        }

        [TearDown]
        public void TearDown()
        {
            QuickUiTests.TearDownTest();
        }

        /// <summary>
        /// OLE DB connection string shared by every test, pointing at a local SQL Server test
        /// catalog with integrated authentication.
        /// </summary>
        private string _udlConnectionString = "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=MeltaRex_UnitTestsV10;Data Source=(local)";

        /// <summary>
        /// The single column is aliased [test], the system name of the user-defined type the tests
        /// insert. It returns one row per property type, so the table must hold at least three
        /// types for the "more than two" assertion below to pass.
        /// </summary>
        private string _selectCommand = "SELECT [Property_Type_System_Name] as [test] FROM [Document].[Document_Property_Type]";

        [TestCase()]
        public void GetMultiResultsFromDataSource()
        {
            PropType propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");

            var mgr = new ExternalDatasourceManager();
            var propValues = new List<PropValueAndType>();

            // The data source is built in memory only and never saved, with an empty name and
            // description.
            var externalDs = ExternalDataSource.CreateExternalDataSource(string.Empty, this._udlConnectionString, this._selectCommand, string.Empty, 1, string.Empty);
            // An empty prop value list is passed with the source, and the returned rows are read
            // cell by cell below.
            var data = mgr.GetExternalData(externalDs, propValues);

            string value = string.Empty;
            // Joins the first cell of each row with a trailing space, skipping rows with no cells
            // or whose first cell is null or whitespace; rows "a", "", "b" give "a b ".
            foreach (var propValuesAndTypes in data.Rows)
            {
                if (propValuesAndTypes.Any()==false)
                {
                    continue;
                }

                if (propValuesAndTypes[0] == null || string.IsNullOrWhiteSpace(propValuesAndTypes[0].ToString()))
                {
                    continue;
                }

                value = value + propValuesAndTypes[0].ToString() + " ";
            }

            // Length over 1 means at least one non-blank first cell was read, since even one
            // character plus its space makes two.
            Assert.IsTrue(value.Length > 1);
        }

        [TestCase()]
        public void TestTriggerPropValueChangedAndActionPopulateFromExternalDs()
        {
            PropType propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            PropType propType2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test2");

            // Saves the data source under the name the workflow action option points at.
            this.CreateExternalDs(this._selectCommand);
            CreateExternalDsWorkflow();

            var doc = DocInserterTests.InsertTestPdf();

            // The document properties view is opened and given the document's properties before
            // the index tool is built.
            var view = DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.DocPropsView);
            var docs = new ZendaRexList<Doc> { doc };
            DesktopContext.PropsUiGateway.LoadProperties(docs, false, null, docs.Count);

            UcIndexTool ucIndexTool = null;
            ucIndexTool = new UcIndexTool(new UserDefinedPropsPresenter());
            var presenter = ucIndexTool.GetPresenter();
            // Docs must be set before InitalizeLines so the lines are built for this document and
            // can be found by type system name.
            presenter.Docs = new ZendaRexList<Doc> { doc };
            ucIndexTool.GetPresenter().InitalizeLines();

            var line = ucIndexTool.GetPresenter().GetIndexToolLineByTypeSystemName("test2");
            // Adding a value to "test2" matches the workflow's "[UserDefined].[test2]" trigger
            // filter, which should run the populate action into the "test" line.
            line.ProcessAddClick("test added value", true);
            var line2 = ucIndexTool.GetPresenter().GetIndexToolLineByTypeSystemName("test");
            // Various row mode together with more than two selected items shows the line received
            // several query rows rather than a single value.
            Assert.IsTrue(line2.GetRowMode() == RowMode.Various);
            Assert.IsTrue(line2.GetSelectedItems().Count > 2);
        }

        [TestCase()]
        public void TestTriggerPropValueChangedAndActionPopulateFromExternalDsDifferentCase()
        {
            PropType propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            PropType propType2 = QuickTests.InsertUserDefinedTextPropType("test2", "test2");

            // SQL Server already provides case insensitive search, but we must force case search
            var selectCommand = "SELECT 'WE31012016' COLLATE SQL_Latin1_General_CP1_CS_AS as [test] UNION ALL SELECT 'we31012016' COLLATE SQL_Latin1_General_CP1_CS_AS as [test] ";

            // This source returns two rows that differ only in letter case, so populating offers
            // both variants to the "test" line.
            this.CreateExternalDs(selectCommand);
            CreateExternalDsWorkflow();

            var doc = DocInserterTests.InsertTestPdf();

            UcIndexTool ucIndexTool = null;
            ucIndexTool = new UcIndexTool(new UserDefinedPropsPresenter());
            var presenter = ucIndexTool.GetPresenter();
            presenter.Docs = new ZendaRexList<Doc> { doc };
            ucIndexTool.GetPresenter().InitalizeLines();

            var line = ucIndexTool.GetPresenter().GetIndexToolLineByTypeSystemName("test2");
            line.ProcessAddClick("test added value", true);

            // The type manager is built from the presenters the desktop controller holds, not from
            // the local index tool's presenter.
            var docPropsPresenter = (DocPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.DocPropsView);
            var userDefPresenter = (UserDefinedPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.UserDefinedPropsView);
            var workflowPresenter = (WorkflowPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.WorkflowPropsView);
            var typeManager = new SmartDocsPropertyTypeManager(docPropsPresenter, userDefPresenter, workflowPresenter);

            // if test passes then saving means that tests caught
            typeManager.SaveDocPropertiesAndInfo(doc, false);

            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            doc = docManager.Read_Document_Info_ByID(doc.Document_ID);

            // Exactly one stored "test" value after reloading means the two case variants were
            // saved as a single value.
            Assert.IsTrue(doc.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "test").Count == 1);
        }

        /// <summary>
        /// Saves a data source named "Test datasource" through the service in a transaction, with a
        /// null description and the same count and trailing empty string as
        /// GetMultiResultsFromDataSource.
        /// </summary>
        private void CreateExternalDs(string selectCommand)
        {
            var service = new ExternalDataSourceService();
            string description = null;
            var dataSource = ExternalDataSourceServiceBase.CreateExternalDataSource(
                "Test datasource",
                this._udlConnectionString,
                selectCommand,
                description,
                1,
                string.Empty);
            service.SaveWithTransaction(dataSource);
        }

        /// <summary>
        /// Builds a workflow that fires "After index changed" when the "test2" user-defined type is
        /// involved. It has one populate action whose option value ties it to the source saved by
        /// CreateExternalDs.
        /// </summary>
        private static void CreateExternalDsWorkflow()
        {
            var workFlow = new QuickWorkflow();
            workFlow.TriggerName = "After index changed";
            var triggerOption = new QuickWorkflowTriggerOption();
            triggerOption.Name = "Contains Property Type Filter";
            triggerOption.Value ="[UserDefined].[test2]";
            workFlow.TriggerOptions.Add(triggerOption);

            var popAction = new QuickWorkflowAction();
            popAction.ActionName = "Populate indexes from external datasource";
            workFlow.Actions.Add(popAction);
            var popActionOption = new QuickWorkflowActionOption();
            popActionOption.Name = "External Datasource Name";
            popActionOption.Value = "Test datasource";
            popAction.ActionOptions.Add(popActionOption);

            QuickTests.InsertWorkflow(workFlow);
        }
    }
}
