/*
 * NUnit fixture with setup and teardown but no tests. Before each test it resets the test
 * environment, closes every open view and opens the add-doc view. After each test it runs the UI
 * teardown.
 */
#region Using Directives

using NUnit.Framework;

#endregion

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests.SmartDocsViewTesting
{
    /// <summary>
    /// NUnit runs this fixture on a single-threaded apartment thread, which desktop UI controls
    /// require.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class SmartDocsViewTesting_Reuse
    {
       
        [SetUp]
        public void SetUp( )
        {
            QuickUiTests.SetupTest( );
            // Views are closed before the add-doc view opens, so views left open by earlier tests
            // do not carry over.
            QuickUiTests.CloseAllViews();
            QuickUiTests.OpenView( MeltaRex.Desktop.Ui.Context.DesktopViewsEnum.AddDocView );
        }

        [TearDown]
        public void TearDown( )
        {
            QuickUiTests.TearDownTest( );
        }

    }
}
