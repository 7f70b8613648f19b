/*
 * Desktop session built on the shared session base. The constructor creates the open-file timer
 * bound to this session and then runs four database checks on the connection settings in a fixed
 * order. LoadNewUi has the form manager refresh the menu, document view, searches, property views,
 * notes and smart folders. SaveUserProfile passes the current profile to a user manager.
 */
using System.Windows.Forms;

using MeltaRex.Desktop.Ui.Context.DesktopTimers.TakeUp;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UiViews;

namespace MeltaRex.Desktop.Ui.Context {
    public class DesktopSession:SessionBase {
        internal DesktopTimers.TakeUp.TakeUpTimerV002 TakeUpManager= new TakeUpTimerV002();
        internal DesktopTimers.OpenFileTimer OpenFileManager;

        public DesktopSession(string userName, DbConn conn,  IUiController uiController,bool isCacheOn) : base(userName, conn, uiController,isCacheOn) {
            // The base constructor has already run here, so the timer gets a session whose base
            // state is set.
            this.OpenFileManager = new DesktopTimers.OpenFileTimer(this);
            CheckDbOwner(DbConnSettings);
            CheckDbAutoCloseIsOff(DbConnSettings);
            CheckLanguageIsBritish(DbConnSettings);
            CheckDbMasterKeyEncryption(DbConnSettings);
        }

        internal void LoadNewUi() {
            FormManager.RefreshUiMenuLayout();
            FormManager.ReInitalizeDocumentView();
            FormManager.ReInitalizeSearches();
            FormManager.LoadNewSessionPropViews();
            FormManager.ClearNotesView();
            FormManager.ReInitalizeSmartFolders();
        }

        public void SaveUserProfile() {
            var man=new BLUserManager(this);
            man.Save_User_Profile(this.User_Profile);
        }
    }
}
