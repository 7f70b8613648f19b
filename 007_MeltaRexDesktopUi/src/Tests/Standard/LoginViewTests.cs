using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.Login;
using MeltaRex.Domain.Registry;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    internal class LoginViewTests
    {
        /// <summary>
        /// Records the exit that the login window asks the context for instead of ending the run.
        /// </summary>
        private class ExitRecordingContext : DesktopContextBase
        {
            internal bool IsExitAsked;

            internal override void ExitApplication()
            {
                IsExitAsked = true;
            }
        }

        /// <summary>
        /// A login closes the dialog by setting DialogResult OK, as the login panel does; the
        /// program goes on to the main window, so the close must not ask the context to exit.
        /// </summary>
        [TestCase()]
        public void LoginClosesTheDialogWithoutExit()
        {
            var context = new ExitRecordingContext();
            var loginView = new LoginView(RegistrySettingGetter.GetRegistryUserConnectionSettings());
            loginView.IsBlockAutoSignIn = true;
            loginView.Shown += (sender, e) => loginView.DialogResult = DialogResult.OK;

            Assert.AreEqual(DialogResult.OK, loginView.ShowDialog());
            Assert.IsFalse(context.IsExitAsked);
        }

        /// <summary>
        /// Closing the login window without a login still ends the program.
        /// </summary>
        [TestCase()]
        public void CloseWithoutLoginAsksForExit()
        {
            var context = new ExitRecordingContext();
            var loginView = new LoginView(RegistrySettingGetter.GetRegistryUserConnectionSettings());
            loginView.IsBlockAutoSignIn = true;
            loginView.Shown += (sender, e) => loginView.Close();

            loginView.ShowDialog();
            Assert.IsTrue(context.IsExitAsked);
        }
    }
}
