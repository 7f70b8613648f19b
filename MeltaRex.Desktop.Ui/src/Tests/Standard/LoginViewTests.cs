using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Context.DesktopTimers;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Views.Login;
using MeltaRex.Domain.Registry;
using MeltaRex.Domain.UserProfile;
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

        /// <summary>
        /// The clean-up of the temp open-file folder that follows a login keeps a closed file
        /// that is younger than the profile's number of days to keep temp files.
        /// </summary>
        [TestCase()]
        public void TheCleanUpAfterLoginKeepsAnOpenedFileYoungerThanTheDaysToKeep()
        {
            var session = (DesktopSession) FormatterServices.GetUninitializedObject(typeof(DesktopSession));
            session.User_Profile = (UserProfile) FormatterServices.GetUninitializedObject(typeof(UserProfile));
            session.UserProfileSettings = new UserProfileXml { Delete_Temp_Files_After_Days = 7 };
            session.OpenFileManager = new OpenFileTimer(session);
            string folder;
            Domain.FilesAndFolders.Helper.GetTempOpenFileFolder(out folder);
            string file = folder + "\\" + Guid.NewGuid() + ".txt";
            File.WriteAllText(file, "opened yesterday");
            File.SetLastWriteTime(file, DateTime.Today.AddDays(-1));
            var previous = DesktopContextBase._currentSession;
            DesktopContextBase._currentSession = session;
            try
            {
                CommonFunction.ClearOpenFilesAndPreviewFilesFromTempDirectories();

                Assert.IsTrue(File.Exists(file));
            }
            finally
            {
                DesktopContextBase._currentSession = previous;
                File.Delete(file);
            }
        }
    }
}
