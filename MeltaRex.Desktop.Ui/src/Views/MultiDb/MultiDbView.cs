/*
 * Manages a list of database connections in the desktop UI, each shown as a UcMultiDbInstanceView
 * row backed by a MultiDbInstancePresenter. MultiDbPresenter builds the list in this order: the
 * registry connection first, marked default and selected and given the current session, then the
 * saved connections read by MultiDbConnXmlReader. Clicking a row or its name label goes to
 * SwitchDatabase, which asks for a login when the row has no session and then hands that session
 * to DesktopContext. Adding or removing a row builds XML from every non-default row and assigns it
 * to the registry settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Connection;
using MeltaRex.Domain.Registry;
using log4net;

namespace MeltaRex.Desktop.Ui.Views.MultiDb
{
    /// <summary>
    /// Holds the state of one connection row: its settings, the session gained by logging in, and
    /// whether it is selected or the default. Styling changes are passed on to the row view.
    /// </summary>
    public class MultiDbInstancePresenter
    {
        private IConnectionSettings _connSettings;
        private string _factoryPath;
        private Views.Login.LoginView _frmLogin;
        private UcMultiDbInstanceView _instanceView;
        /// <summary>
        /// SaveDatabases leaves out any row that has this flag set.
        /// </summary>
        private bool _isDefault;
        private bool _isSelectedDb = false;
        private MultiDbPresenter _multiDbPresenter;
        private DesktopSession _session;

        /// <summary>
        /// The instanceView argument is assigned first and then replaced, so _instanceView ends up
        /// referring to ucMultiDbInstance.
        /// </summary>
        public MultiDbInstancePresenter(UcMultiDbInstanceView instanceView, IConnectionSettings connSettings, DesktopSession session, UcMultiDbInstanceView ucMultiDbInstance, MultiDbPresenter multiDbPresenter, String factoryPath)
        {
            _factoryPath = factoryPath;
            _connSettings = connSettings;
            _instanceView = instanceView;
            _session = session;
            _instanceView = ucMultiDbInstance;
            _multiDbPresenter = multiDbPresenter;
        }

        public DesktopSession Session
        {
            get { return _session; }
        }

        public bool IsSelectedDb
        {
            get
            {
                return _isSelectedDb;
            }
            set
            {
                _isSelectedDb = value;
            }
        }

        /// <summary>
        /// Wraps the current settings in a new MultiDbConnSettings on each call, and SaveDatabases
        /// casts the result back to that type.
        /// </summary>
        public IConnectionSettings GetConnSettings()
        {
            return new MultiDbConnSettings(_connSettings);
        }

        public void SetName(String name)
        {
            _instanceView.SetName(name);
        }

        public DesktopSession GetSessionFromDatabase()
        {
            return Session;
        }

        public void DeSelectControl()
        {
            _isSelectedDb = false;
            _instanceView.StyleNameToRegular();
        }

        public void RemoveDb()
        {
            _multiDbPresenter.RemoveDb(_instanceView);
        }

        /// <summary>
        /// Shows the login dialog in the centre of the main form. For any result other than OK, the
        /// session and settings are left unchanged, so IsLoggedIn gives the same answer as before.
        /// For OK, both are replaced with what the dialog returns.
        /// </summary>
        public void TryLogin()
        {
            _frmLogin = new Views.Login.LoginView(_connSettings, _factoryPath, true);
            _frmLogin.IsBlockAppExitOnCLose = true;

            if (Managers.FormManagement.FormManager.OpenFormDialogInCenterOfMainForm(_frmLogin) != DialogResult.OK)
                return;

            _session = _frmLogin.GetSessionState();

            _connSettings = _frmLogin.GetConnectionSettings();
        }

        /// <summary>
        /// A row counts as logged in exactly when it holds a session, whether that came from
        /// TryLogin or from SetSession.
        /// </summary>
        public bool IsLoggedIn()
        {
            return (_session != null);
        }
        
        public void SelectDb()
        {
            _isSelectedDb = true;
            _instanceView.StyleNameToBold();
        }



        public void SetAsDefault()
        {
            _isDefault = true;
            _instanceView.StyleAsDefault();
        }

        public void SetAsNotDefault()
        {
            _isDefault = false;
            _instanceView.StyleAsNotDefault();
        }

        public bool IsDefault()
        {
            return _isDefault;
        }

        public void SetSession(DesktopSession session)
        {
            _session = session;
        }
    }

    public class MultiDbPresenter : MeltaRexAbstractPresenter, IMultiDbPresenter
    {
        public MultiDbPresenter()
        {
        }

        # region IMultiDbPresenter

        public override void InitalizeControl()
        {
            LoadDatabases();
        }

        /// <summary>
        /// Sessions are compared by reference, so clicking the row that already holds the current
        /// session does nothing. A row without a session gets a login prompt, and if that is
        /// cancelled the method returns before any selection changes. Otherwise every row is
        /// cleared, this row becomes default and selected, and the desktop context switches to its
        /// session.
        /// </summary>
        public void SwitchDatabase(UcMultiDbInstanceView sender)
        {
            DesktopSession session = sender.Presenter.GetSessionFromDatabase();

            if (session == DesktopContextBase.CurrentSession)
                return;

            if (session == null)
            {
                sender.Presenter.TryLogin();

                session = sender.Presenter.GetSessionFromDatabase();
                if (session == null)
                    return;
            }

            DeSelectAll();
            sender.Presenter.SetAsDefault();
            sender.Presenter.SelectDb();
            MeltaRex.Desktop.Ui.Context.DesktopContext.SwitchDatabase(session);
        }

        /// <summary>
        /// Starts from the registry connection settings with automatic sign-in turned off, so a
        /// login prompt appears. The row is added, named after its database and saved only after a
        /// successful login. Otherwise it is dropped.
        /// </summary>
        public void AddDatabase()
        {

            MultiDbConnSettings connSettings = new MultiDbConnSettings(RegistrySettingGetter.GetRegistryUserConnectionSettings());

            connSettings.IsSignInAutomatically = false;

            UcMultiDbInstanceView dbInstance = new UcMultiDbInstanceView(connSettings, this, DesktopContextBase.FactoryPath);

            dbInstance.TryLogin();

            if (dbInstance.IsLoggedIn)
            {
                AddMultiDb(dbInstance);

                dbInstance.SetName(connSettings.Database);

                SaveDatabases();
            }
        }

        # endregion IMultiDbPresenter

        public override void RefreshControl() { }
        public override void ReInitalizeControl() { }

        /// <summary>
        /// Clears every row's selection and default flags so that SwitchDatabase can then mark a
        /// single new row.
        /// </summary>
        internal void DeSelectAll()
        {
            foreach (UcMultiDbInstanceView dbInstance in ((UcMultiDbView)View).GetMultiDbControls())
            {
                dbInstance.Presenter.DeSelectControl();
                dbInstance.Presenter.SetAsNotDefault();
            }
        }

        internal void RemoveDb(UcMultiDbInstanceView dbInstance)
        {
            ((UcMultiDbView)View).pnlDatabases.Controls.Remove(dbInstance);
            SaveDatabases();
        }


        /// <summary>
        /// Replaces any rows already present. The registry row is given the session that is already
        /// open, so it needs no login. Saved rows start without a session and prompt for a login on
        /// their first click.
        /// </summary>
        internal void LoadDatabases()
        {
            ((UcMultiDbView)View).ClearDatabases();

            MultiDbConnXmlReader reader = new MultiDbConnXmlReader(DesktopContextBase.UserProfile);

            // Create new instances based on the xml strings

            RegistrySettings regSettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            // Add registy item first
            UcMultiDbInstanceView multiDbInstanceReg = new UcMultiDbInstanceView(regSettings, this, DesktopContextBase.FactoryPath);
            AddMultiDb(multiDbInstanceReg);

            multiDbInstanceReg.Presenter.SetName(regSettings.Database);
            multiDbInstanceReg.Presenter.SetAsDefault();
            multiDbInstanceReg.Presenter.SelectDb();
            multiDbInstanceReg.Presenter.SetSession(DesktopContextBase.CurrentSession);

            // Add saved items
            List<MultiDbConnSettings> multiDbConnectionSettings = reader.GetMultiDbConns();

            foreach (MultiDbConnSettings connSettings in multiDbConnectionSettings)
            {
                UcMultiDbInstanceView multiDbInstance = new UcMultiDbInstanceView(connSettings, this, DesktopContextBase.FactoryPath);
                AddMultiDb(multiDbInstance);

                multiDbInstance.Presenter.SetName(connSettings.Database);
            }
        }

        /// <summary>
        /// Walks the panel's controls in collection order and skips the default row. The XML built
        /// from the remaining rows is assigned to the MultiDbConnSettings property of freshly read
        /// registry settings. Each control in the panel is cast to UcMultiDbInstanceView.
        /// </summary>
        void SaveDatabases()
        {
            List<MultiDbConnSettings> multiDbConnectionSettings = new ZendaRexList<MultiDbConnSettings>();

            foreach (UcMultiDbInstanceView dbInstance in ((UcMultiDbView)View).pnlDatabases.Controls)
            {
                if (dbInstance.Presenter.IsDefault())
                    continue;

                MultiDbInstancePresenter instancePresenter = dbInstance.Presenter;

                MultiDbConnSettings connSettings = (MultiDbConnSettings)instancePresenter.GetConnSettings();

                multiDbConnectionSettings.Add(connSettings);
            }

            MultiDbConnXmlCreator creator = new MultiDbConnXmlCreator(multiDbConnectionSettings);

            String xml = creator.GenerateXml();

            RegistrySettings regSettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            regSettings.MultiDbConnSettings = xml;
        }

        /// <summary>
        /// Each row is docked to the top and brought to the front. WinForms docks front-most
        /// controls last, so each new row appears below the rows added before it and the registry
        /// row stays on top.
        /// </summary>
        void AddMultiDb(UcMultiDbInstanceView dbInstance)
        {
            dbInstance.Click += new EventHandler(Db_Click);
            dbInstance.LblName.Click += new EventHandler(LblName_Click);
            ((UcMultiDbView)View).AddDatabase(dbInstance);
            dbInstance.Dock = DockStyle.Top;
            dbInstance.BringToFront();
        }

        /// <summary>
        /// Clicks on the name label do not reach the row's own Click handler. This handler
        /// therefore climbs to the label's parent, which must be the row view itself.
        /// </summary>
        void LblName_Click(object sender, EventArgs e)
        {
            Label nameLabel = (Label)sender;

            UcMultiDbInstanceView dbInstanceView = (UcMultiDbInstanceView)nameLabel.Parent;

            SwitchDatabase(dbInstanceView);
        }

        void Db_Click(object sender, EventArgs e)
        {
            SwitchDatabase((UcMultiDbInstanceView)sender);
        }
    }
}
