/*
 * UI integration tests open the three property views as single instances, then load document
 * selections into them through the props gateway. Each selection comes from the smart docs, search
 * or add-document presenter. The first test loads empty selections and then one document with no
 * property values. The second test loads one document carrying a user-defined text value. SetUp
 * and TearDown wrap each test in the quick UI harness, and the STA apartment is required because
 * Windows Forms controls are created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class OpenViewsTests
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
        [STAThread]
        public void TestPropViews()
        {
           
            // The three views are opened first, so every load below runs with all three property
            // panels open.
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.DocPropsView);
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.WorkflowPropsView);
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.UserDefinedPropsView);
            // Empty document lists with a count of 0 check that each property panel handles having
            // no selection.
            DesktopContext.PropsUiGateway.LoadProperties(new ZendaRex.Helper.List.ZendaRexList<MeltaRex.Domain.Docs.Entities.Doc>(), false, new MeltaRex.Desktop.Ui.Views.SmartDocs.SmartDocsPresenter(), 0);
            // This is the same empty load as above, this time from the search presenter.
            DesktopContext.PropsUiGateway.LoadProperties(new ZendaRex.Helper.List.ZendaRexList<MeltaRex.Domain.Docs.Entities.Doc>(), false, new MeltaRex.Desktop.Ui.Views.Search.SearchPresenter(), 0);
            // An empty property list gives a document that carries no property values.
            MeltaRex.Domain.Docs.Entities.Doc doc = QuickTests.InsertDoc_WithCacheUpdateWait(new ZendaRex.Helper.List.ZendaRexList<MeltaRex.Domain.PropValues.Entities.PropValueAndType>());
            System.Collections.Generic.List<MeltaRex.Domain.Docs.Entities.Doc> selectedDocs = new List<MeltaRex.Domain.Docs.Entities.Doc> { doc };
            // The last argument is passed the selection size, here 1.
            DesktopContext.PropsUiGateway.LoadProperties(selectedDocs, false, new MeltaRex.Desktop.Ui.Views.AddDoc.AddDocPresenter(), selectedDocs.Count);
            // Each test ends by waiting for the cache to update before TearDown runs.
            QuickUiTests.WaitForCacheToUpdate();
        }
        [TestCase()]
        [STAThread]
        public void TestPropViewsWithData()
        {
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.DocPropsView);
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.WorkflowPropsView);
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.UserDefinedPropsView);
            // Creates a user-defined text property with a value so the user-defined panel has data
            // to show.
            MeltaRex.Domain.PropTypes.PropType pt = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("Test");
            // The value test is bound to the property type created just above.
            MeltaRex.Domain.PropValues.Entities.PropValueAndType pvt = QuickTests.InsertPropValueAndType("test", pt);
            ZendaRex.Helper.List.ZendaRexList<MeltaRex.Domain.PropValues.Entities.PropValueAndType> pvts = new ZendaRex.Helper.List.ZendaRexList<MeltaRex.Domain.PropValues.Entities.PropValueAndType>();
            pvts.Add(pvt);
            // The inserted document carries that single user-defined value.
            Doc doc = QuickTests.InsertDoc_WithCacheUpdateWait(pvts);
            System.Collections.Generic.List<Doc> selectedDocs = new List<Doc> { doc };
            // The same one-document selection is loaded through three different presenters to
            // cover each caller's path into the property panels.
            DesktopContext.PropsUiGateway.LoadProperties(selectedDocs, false, new MeltaRex.Desktop.Ui.Views.SmartDocs.SmartDocsPresenter(), selectedDocs.Count);
            DesktopContext.PropsUiGateway.LoadProperties(selectedDocs, false, new MeltaRex.Desktop.Ui.Views.Search.SearchPresenter(), selectedDocs.Count);
            DesktopContext.PropsUiGateway.LoadProperties(selectedDocs, false, new MeltaRex.Desktop.Ui.Views.AddDoc.AddDocPresenter(), selectedDocs.Count);
            // As in the first test, the wait for the cache comes last, after all three loads.
            QuickUiTests.WaitForCacheToUpdate();
        }
    }
}
