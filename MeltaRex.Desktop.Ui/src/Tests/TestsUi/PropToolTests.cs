/*
 * Tests that an index tool line for a user-defined text type stores "test" and "TEST" as one
 * value. Each test inserts the type and a test PDF, then builds an index tool with its own
 * presenter on that document. It adds both case variants to the line, fills the row and reloads
 * its combo cell. It then saves through a type manager built from the controller's presenters and
 * re-reads the document. The second test first stores both variants as values of the type, so the
 * added items match values already in the database.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi
{
    using Context;
    using Domain.Context;
    using Domain.Managers;
    using Domain.PropValues.Entities;
    using MeltaRex.Desktop.Ui.Tests.Standard;
    using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
    using Controls.IndexTools;
    using Domain.Docs.Entities;
    using Domain.PropValues;
    using ZendaRex.Helper.List;
    using Views.UserDefinedProps;
    using Views.DocProps;
    using Views.WorkflowProps;
    using Context.PropsUi.TypeManager;
    using Domain.PropTypes;

    using NUnit.Framework;

    using PropValueAndType = Domain.PropValues.Entities.PropValueAndType;
    using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;

    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    class PropToolTests
    {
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
     
        [TestCase()]
        [Apartment(System.Threading.ApartmentState.STA)]
        public void Test()
        {
            var propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            var doc = DocInserterTests.InsertTestPdf();

            UcIndexTool ucIndexTool = null;
            ucIndexTool = new UcIndexTool(new UserDefinedPropsPresenter());
            var presenter = ucIndexTool.GetPresenter();
            // Docs must be set before InitalizeLines, since the lines are built for these
            // documents and then looked up by type system name.
            presenter.Docs = new ZendaRexList<Doc> {doc};
            ucIndexTool.GetPresenter().InitalizeLines();

            var line = ucIndexTool.GetPresenter().GetIndexToolLineByTypeSystemName("test");
            // The two items differ only in letter case, and each is added with the same false
            // argument.
            line.Add_Item("test", false);
            line.Add_Item("TEST", false);
            // The row is put in filled mode and its combo cell reloaded only after both variants
            // are added.
            line.SetRowToFilledMode();
            line.Load_ComboCell(null, false);

            // save 
            var docPropsPresenter = (DocPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.DocPropsView);
            var userDefPresenter = (UserDefinedPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.UserDefinedPropsView);
            var workflowPresenter = (WorkflowPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.WorkflowPropsView);
            // The three presenters come from the desktop controller, not from the local index
            // tool, and the manager saves the document from them.
            var typeManager = new SmartDocsPropertyTypeManager(docPropsPresenter, userDefPresenter, workflowPresenter);
         
            // if test passes then saving means that tests caught
            typeManager.SaveDocPropertiesAndInfo(doc, false);

            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            doc = docManager.Read_Document_Info_ByID(doc.Document_ID);

            // A count of one means the case variants were merged on save, while a count of two
            // would mean both were stored.
            Assert.IsTrue(doc.PropValueAndTypeUserDefined.FindAll(val=>val.Property_Type_System_Name=="test").Count==1);
        }

        [TestCase()]
        [Apartment(System.Threading.ApartmentState.STA)]
        public void TestAddingDifferentCaseDirect()
        {
            var propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            // Both case variants exist as stored values of the type before the document is
            // indexed.
            var prop = QuickTests.InsertPropValue(propType, "test");
            var prop2 = QuickTests.InsertPropValue(propType, "TEST");
          
            var doc = DocInserterTests.InsertTestPdf();

            UcIndexTool ucIndexTool = null;
            ucIndexTool = new UcIndexTool(new UserDefinedPropsPresenter());
            var presenter = ucIndexTool.GetPresenter();
            presenter.Docs = new ZendaRexList<Doc> { doc };
            ucIndexTool.GetPresenter().InitalizeLines();

            var line = ucIndexTool.GetPresenter().GetIndexToolLineByTypeSystemName("test");
            line.Add_Item("test", false);
            line.Add_Item("TEST", false);
            line.SetRowToFilledMode();
            line.Load_ComboCell(null, false);

            // save 
            var docPropsPresenter = (DocPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.DocPropsView);
            var userDefPresenter = (UserDefinedPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.UserDefinedPropsView);
            var workflowPresenter = (WorkflowPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.WorkflowPropsView);
            var typeManager = new SmartDocsPropertyTypeManager(docPropsPresenter, userDefPresenter, workflowPresenter);

            // if test passes then saving means that tests caught
            typeManager.SaveDocPropertiesAndInfo(doc, false);

            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            doc = docManager.Read_Document_Info_ByID(doc.Document_ID);

            // This check counts values in PropValueAndTypeUserDefinedWithoutGroupOwner rather than
            // in PropValueAndTypeUserDefined.
            Assert.IsTrue(doc.PropValueAndTypeUserDefinedWithoutGroupOwner.FindAll(val => val.Property_Type_System_Name == "test").Count == 1);
        }

        
    }
}
