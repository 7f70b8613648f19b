/*
 * Provides a desktop context that turns off licensing and remote licensing tasks when it is
 * constructed, and offers a static StopSession that shuts down the current session's work.
 * StopSession clears the data cache, checks the user's checked-out files, saves the profile, frees
 * the license slot, deletes the take-up watchers, clears temp directories and stops timers, in
 * that order.
 */
using MeltaRex.Desktop.Ui.Managers;

namespace MeltaRex.Desktop.Ui.Context
{
    public class OfficeDesktopContext : DesktopContextBase
    {
        private System.ComponentModel.IContainer components = null;

        public OfficeDesktopContext()
        {
            InitializeComponent();
            MeltaRex.Domain.Context.SessionBase.IsUsingLicensing = false;
            MeltaRex.Domain.Context.SessionBase.IsDoingRemoteLicensingTasks = false;
        }

        public static bool HasOnRecievedEmailWorkFlow { get; set; } = false;

        /// <summary>
        /// Requires a current session, since each step dereferences it without a null check.
        /// </summary>
        public static void StopSession()
        {
            //Stop application work
            CurrentSession.DbConnSettings.SqlDataCache.ClearCache();
            CommonFunction.CheckIfFilesCheckedOutForUserId(CurrentSession.Current_User_ID);

            CurrentSession.SaveUserProfile();
            MeltaRex.Domain.Licensing.ILicensable licensor = CurrentSession.DomainGateway.Licensor;
            licensor.RemoveCurrentUserFromLicenseSlot();
            _currentSession.TakeUpManager.StopAndDeleteAllFileWatchers();
            CommonFunction.ClearOpenFilesAndPreviewFilesFromTempDirectories();
            _currentSession.OpenFileManager.StopAllTimers();
            CurrentSession.TakeUpManager.StopTimers();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfficeDesktopContext));
        }

        #endregion
    }
}
