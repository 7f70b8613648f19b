/*
 * Integration tests for the smart docs view. Setup prepares the test environment and opens the
 * smart docs view, and teardown undoes it. The main test inserts a doc, waits for the cache, then
 * checks that the view refreshes and reinitializes. Two ignored tests press menu buttons by
 * reflection. One presses them against a view. The other calls every eligible public handler
 * method on a ButtonClickHandler while a doc is selected.
 */
#region Using Directives

using System.Diagnostics;
using System.Reflection;
using ZendaRex.Helper.Attributes;
using ZendaRex.Helper.Reflection;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using NUnit.Framework;

#endregion

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    /// <summary>
    /// Runs on a single-threaded apartment thread because the tests create and focus desktop views.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class SmartDocsViewTests
    {
        [SetUp]
        public void SetUp( )
        {
            QuickUiTests.SetupTest( );
            QuickUiTests.OpenView( DesktopViewsEnum.SmartDocsView );
        }

        [TearDown]
        public void TearDown( )
        {
            QuickUiTests.TearDownTest( );
        }

        [TestCase]
        public static void RunSmartDocViewTest( )
        {
            // Loading runs first, so the refresh and reinitialize checks act on a view that
            // already holds an inserted doc.
            CheckLoadingDocs( );
            QuickUiTests.CheckRefreshesSuccessfully( DesktopViewsEnum.SmartDocsView );
            QuickUiTests.CheckReinitalizesSuccessfully( DesktopViewsEnum.SmartDocsView );
            // QuickTests.TearDownTest runs inside the test body, before the fixture's own
            // QuickUiTests teardown runs after the test.
            QuickTests.TearDownTest();
        }

        static void CheckLoadingDocs( )
        {
            // The insert helper already waits for a cache update, and the extra wait below gives
            // the view's cache a second chance to pick up the doc.
            QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickUiTests.WaitForCacheToUpdate() ;

            SmartDocsPresenter presenter = (SmartDocsPresenter) DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.SmartDocsView );
        }

        [TestCase]
        [Ignore("")]
        public static void PressAllMainMenuButtons( )
        {
            // This variant takes the search view from the controller and hands it to the shared
            // menu button helper.
            MeltaRexDockableView view = DesktopContext.DesktopUiController.GetView( DesktopViewsEnum.SearchView );
            QuickUiTests.PressAllMainMenuButtons(view);
        }

        [TestCase]
        [Ignore("")]
        public static void PressAllMainMenuButtonsWithSelectedDoc( )
        {
            // A doc is inserted and the cache settles before selection, so SelectAllObjects has at
            // least one object to select.
            QuickTests.InsertDoc_WithCacheUpdateWait();
            SmartDocsPresenter presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.SmartDocsView );
            QuickUiTests.WaitForCacheToUpdate();
            presenter.SelectAllObjects( );

            // DeclaredOnly with Instance and Public keeps only the public instance methods written
            // on ButtonClickHandler itself, leaving out inherited ones such as ToString.
            MethodInfo[] methodInfos = typeof ( ButtonClickHandler ).GetMethods(
                BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public
                );

            ButtonClickHandler buttonClickHandler = new ButtonClickHandler( );
            MeltaRexDockableView view = DesktopContext.DesktopUiController.GetView( DesktopViewsEnum.SmartDocsView );
            foreach ( var methodInfo in methodInfos )
            {
                // Invoke is called with no arguments, so any handler that takes parameters is
                // skipped.
                if ( ReflectionUtility.DoesMethodHaveParameters(methodInfo) )
                    continue;

                // Methods marked with IgnoreReflectionTest are opted out of this sweep.
                if ( AttributeUtlility.DoesMethodHaveAttribute( methodInfo , typeof ( IgnoreReflectionTest ) ) )
                    continue;

                // The auto-closer is started anew before every handler call, right before an
                // invocation that may open a dialog.
                QuickUiTests.StartDialogWindowAutoCloser( );


                Debug.WriteLine( methodInfo.Name );
                methodInfo.Invoke( buttonClickHandler, null );

                //gets control back to smart docs view   
                if ( view != null ) view.Focus();
            }
        }
    }
}
