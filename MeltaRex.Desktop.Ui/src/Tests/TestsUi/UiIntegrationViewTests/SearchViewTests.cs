/*
 * Tests for the search view. SetUp rebuilds the test environment and opens SearchView before every
 * test, and TearDown removes it again, so each test starts with that view open. RunSearchViewTests
 * inserts a document, runs a search through the SearchPresenter, then refreshes and reinitialises
 * the view, and passes as long as nothing throws. The two button tests, which NUnit skips while
 * Ignore is set, invoke every eligible main-menu handler by reflection, with the auto-closer
 * dealing with modal dialogs.
 */
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using System.Reflection;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Base;
using ZendaRex.Helper.Reflection;
using ZendaRex.Helper.Attributes;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class SearchViewTests
    {
        [SetUp]
        public void SetUp()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.OpenView(DesktopViewsEnum.SearchView);
        }
        [TearDown]
        public void TearDown()
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase()]
        public static void RunSearchViewTests()
        {                 
            QuickTests.InsertDoc_WithCacheUpdateWait();
            CheckSearchingDoc();
            QuickUiTests.CheckRefreshesSuccessfully(DesktopViewsEnum.SearchView);
            QuickUiTests.CheckReinitalizesSuccessfully(DesktopViewsEnum.SearchView);
        }

        [TestCase()]
        public static void CacheOutOfRangeReload()
        {
        }

        private static void CheckSearchingDoc()
        {
            QuickUiTests.WaitForCacheToUpdate();
            // The cast to SearchPresenter throws InvalidCastException if the controller holds
            // another presenter type for SearchView.
            SearchPresenter searchPresenter = (SearchPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SearchView);
            // The same argument list is used in all three search calls in this class; the cache
            // wait after it pumps events before the next step runs.
            searchPresenter.SearchAnywhere(true, "", false,  false, 0,200, true, true,false);
            
            QuickUiTests.WaitForCacheToUpdate();
        }

        private static void DoAllCriteriaSearches()
        {
            QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickUiTests.WaitForCacheToUpdate();
            SearchPresenter searchPresenter = (SearchPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SearchView);
            searchPresenter.SearchAnywhere(true, "", false, false,  0, 200, true, true,false);
            QuickUiTests.WaitForCacheToUpdate();
        }



        [TestCase()]
        [Ignore("")]
        public static void PressAllMainMenuButtons()
        {            
            // The open search view is passed in so that focus returns to it after every handler.
            MeltaRexDockableView searchView = DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.SearchView);
            QuickUiTests.PressAllMainMenuButtons(searchView);
        }

        [TestCase()]
        [Ignore("")]
        public static void PressAllMainMenuButtonsWithSelectedDoc()
        {
            QuickTests.InsertDoc_WithCacheUpdateWait();
            SearchPresenter searchPresenter = (SearchPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SearchView);
            searchPresenter.SearchAnywhere(true, "", false, false,  0, 200, true, true,false);  
            QuickUiTests.WaitForCacheToUpdate();
            // Selecting every found object means the handlers below run with objects selected.
            searchPresenter.SelectAllObjects();
            
            // This is the same reflection loop as QuickUiTests.PressAllMainMenuButtons, except
            // that focus returns to AddDocView, and only when the controller returns one.
            MethodInfo[] methods = typeof(ButtonClickHandler).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            ButtonClickHandler obj = new ButtonClickHandler();
            MeltaRexDockableView addDocs = DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.AddDocView);
            foreach (var method in methods)
            {
                if (method.DoesMethodHaveParameters())
                    continue;
                if (method.DoesMethodHaveAttribute(typeof(IgnoreReflectionTest)))
                    continue;
               QuickUiTests.StartDialogWindowAutoCloser();               
               method.Invoke(obj, null);
               if (addDocs!=null)
                   addDocs.Focus();
            }
        }


       
      
    }
}
