/*
 * Tests for the smart folders view. SetUp rebuilds the test environment without opening any view.
 * RunAddDocViewTest clears the dock, opens SmartFoldersView, inserts a document, then refreshes
 * and reinitialises the view. The skipped button test picks the DocumentInfo category, the
 * document-id property type and its first value before pressing every eligible main-menu handler,
 * returning to the default folder after each one.
 */
using System.Collections.Generic;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using System.Reflection;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Desktop.Ui.Base;
using ZendaRex.Helper.Reflection;
using ZendaRex.Helper.Attributes;
using System.Diagnostics;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class SmartFoldersViewTests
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
        public void RunAddDocViewTest()
        {
            QuickUiTests.CloseAllViews();
            QuickUiTests.OpenView(DesktopViewsEnum.SmartFoldersView);
            CheckLoadingSmartFolders();
            QuickUiTests.CheckRefreshesSuccessfully(DesktopViewsEnum.SmartFoldersView);
            QuickUiTests.CheckReinitalizesSuccessfully(DesktopViewsEnum.SmartFoldersView);
        }

        private static void CheckLoadingSmartFolders()
        {
            QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickUiTests.WaitForCacheToUpdate();
            // No assertion follows; the casts throw InvalidCastException if the controller returns
            // other types, and that is the only check here.
            SmartFoldersView sfView = (SmartFoldersView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.SmartFoldersView);
            SmartFoldersPresenter sfPresenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);

        }

        [TestCase()]
        [Ignore("")]
        public void PressAllMainMenuButtonsWithSelectedDoc()
        {
            SmartFoldersPresenter sfPresenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickUiTests.WaitForCacheToUpdate();
            // The key is the DocumentInfo category cast to byte and the value is its enum name,
            // which is the pair SelectCategory takes.
            var catKeyValue = new KeyValuePair<byte, string>((byte)MeltaRex.Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, MeltaRex.Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo.ToString());
            sfPresenter.SelectCategory(catKeyValue);
            sfPresenter.SelectPropType(QuickTests.GetDocIdPropType());
            QuickUiTests.WaitForCacheToUpdate();
            sfPresenter.SelectFirstPropValue();
            QuickUiTests.WaitForCacheToUpdate();
            // This follows QuickUiTests.PressAllMainMenuButtons but adds logging and a folder
            // reset for each handler.
            MethodInfo[] methods = typeof(ButtonClickHandler).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            ButtonClickHandler obj = new ButtonClickHandler();
            // Despite its name, addDocs holds the SmartFoldersView; focus returns to it after each
            // handler when it is not null.
            MeltaRexDockableView addDocs = DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.SmartFoldersView);
            foreach (var method in methods)
            {
                if (method.DoesMethodHaveParameters())
                    continue;
                if (method.DoesMethodHaveAttribute(typeof(IgnoreReflectionTest)))
                    continue;
                QuickUiTests.StartDialogWindowAutoCloser();
                // Each handler's name is written to debug output before it runs, so a hang or an
                // exception can be matched to the handler that caused it.
                Debug.WriteLine(method.Name);
                method.Invoke(obj, null);
                if (addDocs != null)
                    addDocs.Focus();
                // Returning to the default folder and waiting two seconds gives every handler the
                // same starting view.
                sfPresenter.SelectDefaultFolder();
                QuickUiTests.WaitForCacheToUpdate();
            }
        }
    }
}
