/*
 * NUnit fixture for inserting an e-form master through the add-doc view. Setup resets the
 * environment, closes all views and opens the add-doc view on a single-threaded apartment thread.
 * The test inserts a master through a helper, reads back the doc with id 1 and checks that it
 * exists and has file metadata.
 */
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Desktop.Ui.Views.AddDoc.Tests;

using NUnit.Framework;


namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiTests
{
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class AddDocViewTests_EForms
    {
        [SetUp]
        public void SetUp( )
        {
            QuickUiTests.SetupTest( );
            QuickUiTests.CloseAllViews();
            QuickUiTests.OpenView( Context.DesktopViewsEnum.AddDocView );
        }

        [TearDown]
        public void TearDown( )
        {
            QuickUiTests.TearDownTest( );
        }

        [TestCase]
        public void InsertEFromMaster( )
        {
            // After the helper runs, the doc with id 1 must exist and have file metadata.
            AddDocTestsHelper.InsertEFormMaster();

            var doc = Standard.QuickTests.GetDocById( 1 );
            Assert.IsTrue( doc != null );
            MeltaRex.Desktop.Ui.Tests.Standard.Doc.CommonDocTests.TestFileMetadataExists(doc);

        }

    }
}
