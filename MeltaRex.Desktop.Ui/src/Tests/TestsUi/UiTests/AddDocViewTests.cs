/*
 * UI tests for the add-doc view. Each test starts from a reset environment with only the add-doc
 * view open. Files are created on disk as PDFs and queued through the AddDocPresenter. The tests
 * then wait for the cache or UI events, read the queue back and save it. After saving they check
 * the stored docs, their indexes and their file metadata. Other tests check that the property
 * views load for a selected queued doc. Ignored tests call every eligible ButtonClickHandler
 * method by reflection.
 */
#region Using Directives

using System.Collections.Generic;
using System.Reflection;
using ZendaRex.Helper.Attributes;
using ZendaRex.Helper.Reflection;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using NUnit.Framework;

#endregion

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiTests
{
    /// <summary>
    /// Runs on a single-threaded apartment thread because the tests drive desktop views and
    /// presenters.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class AddDocViewTests
    {
        [SetUp]
        public void SetUp( )
        {
            QuickUiTests.SetupTest( );
            // Every view is closed before the add-doc view opens, so the add-doc view is the only
            // one open. Tests that need other views open them on their own.
            QuickUiTests.CloseAllViews( );
            QuickUiTests.OpenView( DesktopViewsEnum.AddDocView );
        }

        [TearDown]
        public void TearDown( )
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase]
        public static void RunAddDocViewTest( )
        {
            // Saving runs first, so the refresh and reinitialize checks act on a view with a doc
            // already saved.
            CheckAddingAndSavingDoc( );
            QuickUiTests.CheckRefreshesSuccessfully( DesktopViewsEnum.AddDocView );
            QuickUiTests.CheckReinitalizesSuccessfully( DesktopViewsEnum.AddDocView );
        }

        [TestCase]
        public static void CheckAddingAndSavingDoc( )
        {
            //add doc to queue
            AddDocPresenter presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.AddDocView );
            // CreatePdfFileOnDisk returns one file name, which is wrapped in a one-element array
            // below.
            var filenames = QuickTests.CreatePdfFileOnDisk();
            // The two false arguments are passed in the parameters that Test names showDialog and
            // showDialogIfEFormsFound, so queuing shows no dialog.
            presenter.AddFilesToSaveQueueAsync( new[] { filenames } , false , false );
            QuickUiTests.WaitForCacheToUpdate();

            //send to save
            var docs = presenter.GetDocsInQueue();
            presenter.SaveDocs_Async( docs );
            // ReSharper disable MagicNumber
            QuickUiTests.WaitForCacheToUpdate( ); //wait a bit
            // ReSharper restore MagicNumber

            //check for it
            var doc = QuickTests.GetDocById( 1 );
            CommonDocTests.TestStandardDocInfoIndexesExist(doc, docs[0]);
            CommonDocTests.TestDocDataExists();
            CommonDocTests.TestFileMetadataExists(doc);
        }

        [TestCase]
        public static void CheckMultiAddingAndSavingDocs( )
        {
            //add doc to queue
            List<string> filenames = new List<string>( );
            AddDocPresenter presenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.AddDocView );
            // Five files are created, matching the count of 5 asserted after the save.
            for ( var i = 0; i < 5; i++ )
                filenames.Add( QuickTests.CreatePdfFileOnDisk( ) );

            presenter.AddFilesToSaveQueueAsync( filenames.ToArray() , false , false );
            // The same wait follows both the async queue call and the async save call, before the
            // queue is read and before the docs are counted.
            QuickUiTests.WaitForUiEvents( 0 , 30 );

            //send to save
            var docs = presenter.GetDocsInQueue();
            presenter.SaveDocs_Async( docs );
            QuickUiTests.WaitForUiEvents( 0 , 30 );

            //check for it
            Assert.IsTrue( QuickTests.GetAllDocIds().Count == 5 );
        }

        [TestCase]
        public static void AfterClickDocMakeSurePropsPopulate( )
        {
            // The prop types are inserted before the props views open, so the views have types to
            // show when the doc is selected.
            QuickTests.InsertPropType_WithWait();
            QuickTests.InsertWorkflowPropType( "test workflow proptype" );

            //load the props
            QuickUiTests.OpenPropsViews( );
            
            //load the doc
            List<string> filenames = new List<string>( );
            AddDocPresenter presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.AddDocView );
            filenames.Add( QuickTests.CreatePdfFileOnDisk( ) );
            presenter.AddFilesToSaveQueueAsync( filenames.ToArray(), false, false );
            QuickUiTests.WaitForCacheToUpdate();
            // Selecting the queued doc is what the three props presenters are then expected to
            // react to. The wait after it gives them time to load.
            presenter.SelectAllObjects(); //select the single item in queue.
            QuickUiTests.WaitForCacheToUpdate();

            //check props data
            var docPropsPresenter = (DocPropsPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.DocPropsView );
            Assert.IsTrue( docPropsPresenter.IsPropsLoaded( ) );

            var userDefinedPropsPresenter = (UserDefinedPropsPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.UserDefinedPropsView );
            Assert.IsTrue( userDefinedPropsPresenter.IsPropsLoaded( ) );

            var workflowPropsPresenter = (WorkflowPropsPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.WorkflowPropsView);
            Assert.IsTrue( workflowPropsPresenter.IsPropsLoaded() );
        }

        [TestCase]
        public void Test( )
        {
            // The props views are opened before the prop type and value are inserted. The add-doc
            // view is opened only after that.
            QuickUiTests.CloseAllViews( );
            QuickUiTests.OpenView( DesktopViewsEnum.DocPropsView );
            QuickUiTests.OpenView( DesktopViewsEnum.WorkflowPropsView );
            QuickUiTests.OpenView( DesktopViewsEnum.UserDefinedPropsView );

            PropType propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait( "Test" );
            var propValueAndType = QuickTests.InsertPropValueAndType( "test" , propType );
            QuickUiTests.OpenView( DesktopViewsEnum.AddDocView );

            // The queue is given one file name, and that name is an empty string.
            string[] filenames = new[] {""};
            const bool showDialog = false;
            const bool showDialogIfEFormsFound = false;
            AddDocPresenter presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.AddDocView );
            presenter.AddFilesToSaveQueueAsync( filenames , showDialog , showDialogIfEFormsFound );

            var docs = presenter.GetDocsInQueue();

            // LoadProperties receives the queued docs, false, a newly constructed AddDocPresenter
            // and the queue count.
            DesktopContext.PropsUiGateway.LoadProperties( docs , false , new AddDocPresenter( ) , docs.Count );

            QuickUiTests.WaitForCacheToUpdate();

        }

        [TestCase]
        [Ignore("")]
        public static void PressAllMainMenuButtons( )
        {
            // Presses every main menu button against the add-doc view by way of the shared helper.
            MeltaRexDockableView view = DesktopContext.DesktopUiController.GetView( DesktopViewsEnum.AddDocView );
            QuickUiTests.PressAllMainMenuButtons(view);
        }

        [TestCase]
        [Ignore("")]
        public static void PressAllMainMenuButtonsWithSelectedDoc( )
        {
            List<string> filenames = new List<string>( );
            // One PDF is queued and all items are selected, so the handlers run with a doc
            // selected.
            AddDocPresenter presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter( DesktopViewsEnum.AddDocView );
            filenames.Add( QuickTests.CreatePdfFileOnDisk( ) );
            presenter.AddFilesToSaveQueueAsync( filenames.ToArray() , false , false );
            QuickUiTests.WaitForCacheToUpdate();
            presenter.SelectAllObjects(); //select the single item in queue.
           
            //get view
            
            MeltaRexDockableView view = DesktopContext.DesktopUiController.GetView( DesktopViewsEnum.AddDocView );

            // Keeps only the public instance methods declared on ButtonClickHandler. Inherited
            // methods are not invoked.
            MethodInfo[] methodInfos = typeof ( ButtonClickHandler ).GetMethods(
                BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public
                );

            ButtonClickHandler buttonClickHandler = new ButtonClickHandler( );
            foreach ( var methodInfo in methodInfos )
            {
                // Methods with parameters are skipped because Invoke passes no arguments. Methods
                // marked IgnoreReflectionTest are skipped as well.
                if ( ReflectionUtility.DoesMethodHaveParameters(methodInfo) )
                    continue;

                if ( AttributeUtlility.DoesMethodHaveAttribute( methodInfo , typeof ( IgnoreReflectionTest ) ) )
                    continue;

                QuickUiTests.StartDialogWindowAutoCloser( );
                methodInfo.Invoke( buttonClickHandler, null );

                //gets control back to doc view   
                view?.Focus();

                // Everything in the queue is reselected after each handler, so each later handler
                // also starts with the queue selected.
                presenter.SelectAllObjects();
            }
        }

    }
}
