/*
 * Licenses named users: each LicenseXuser row registers one user id, and its SessionId marks the
 * single live session that user may hold. Key parsing checks the installation's server and
 * database names and trial expiry but stores nothing; SaveNewLicense and
 * DoFirstTimeLicenseAutoPopulate save and resize through a helper object built with this instance.
 * At login, session taking goes to LicenseSessionForUserIdTaker, and an "already logged in" result
 * leads to a yes/no prompt and a forced retry. Taking a session writes a new Guid to the row,
 * writes a login.<userId> file in the working directory and keeps the Guid in _sessionId. Logout
 * clears the row's SessionId and deletes the file, so a leftover file marks a session that was
 * never logged off.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Licensing.KeyGenerator.Domain;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeltaRex.Domain.Licensing
{
    public class Licensor_WithNoConcurrency : LicensorBase, ILicensable , ILicenseSessionForUserIdTaker, IValidLicenseKeyGetter
    {
        /// <summary>
        /// Guid text of the session this instance took. It is null until SetUserSessionLicense
        /// runs, and GetSessionLicense matches rows against it.
        /// </summary>
        private string _sessionId;
        private readonly RegistedUsersToLicenseSlotSizeChecker _registedUsersToLicenseSlotSizeChecker;
        private readonly LicenseSessionForUserIdTaker _licenseSessionForUserIdTaker;
        private readonly ValidLicenseKeyGetter _validLicenseKeyGetter;

        public const int NUM_OF_BUILT_IN_ACCOUNTS = 1;

        public Licensor_WithNoConcurrency(SessionBase session) : base(session)
        {
            // Each helper is given this instance, built after the base constructor has set the
            // session.
            this._registedUsersToLicenseSlotSizeChecker = new RegistedUsersToLicenseSlotSizeChecker(this);
            this._licenseSessionForUserIdTaker = new LicenseSessionForUserIdTaker(this);
            this._validLicenseKeyGetter = new ValidLicenseKeyGetter(this);
        }

        public PelsaRio_Registration? GetValidLicenseKeyFromDatabase()
        {
            return _validLicenseKeyGetter.Run();
        }
        /// <summary>
        /// The rego argument is overwritten: the result is the stored key parsed after the license
        /// form returns.
        /// </summary>
        public PelsaRio_Registration? GetNewLicenseFromUser(PelsaRio_Registration? rego)
        {
            _session.UiController.OpenLicenseForm(_session);
            rego = ParseLicenseKey(GetLicense());
            return rego;
        }
        /// <summary>
        /// A key granting zero users is treated the same as one that failed to parse.
        /// </summary>
        public static bool IsLicenseInvalid(PelsaRio_Registration? rego)
        {
            return rego == null || rego.Value.Number_Users == 0;
        }
        public bool IsLicenseValidForICareUpdates(SessionBase session)
        {
            // With licensing turned off, updates are reported as not allowed.
            if (!SessionBase.IsUsingLicensing)
                return false;

            var license = GetLicense();
            var licenceKey = ParseLicenseKey(session.DbConnSettings.Server, session.DbConnSettings.Database, license);
            if (IsRegoOkForICare(licenceKey))
                return true;

            else
                return false;
        }

        private static bool IsRegoOkForICare(PelsaRio_Registration? licenceKey)
        {
            // The expiry must be strictly later than local time.
            return licenceKey != null && licenceKey.Value.ICareOrTrialExpiryDate > DateTime.Now;
        }

        public PelsaRio_Registration? GetLicenseKeyRego()
        {
            // Parsed without the server, database or expiry checks.
            var registered = PelsaRio_Registration.Parse_LicenseKey(GetLicense());
            return registered;
        }
        /// <summary>
        /// A fresh Guid each time means any earlier session id for this row stops matching. The
        /// file and the local id are set only after the row is saved.
        /// </summary>
        public void SetUserSessionLicense(LicenseXuser licenseXuser)
        {
            licenseXuser.LastActivity= System.DateTime.Now;
            licenseXuser.SessionId= System.Guid.NewGuid();
            (_session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider).Save(licenseXuser);
            createLoginFile(licenseXuser.UserId);
            SetSessionId(licenseXuser.SessionId.ToString());
        }
        /// <summary>
        /// Decides whether userId may take a session. No row gives null and "No licenses
        /// available", and a row with no SessionId is returned. With force, the row is always
        /// returned. Otherwise the row is returned only if its last activity is over 30 minutes old
        /// or a login file for the user exists here. Example: activity 45 minutes ago returns the
        /// row; 10 minutes ago with no file gives "Already logged in".
        /// </summary>
        public LicenseXuser GetAvailableSessionLicense(short userId, out string errorMessage, bool isForceTakeLicense)
        {
            errorMessage = string.Empty;
            LicenseXuser registedLicense = (_session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider).GetByUserId(userId);
            if (NoRegisteredLicenseFound(registedLicense))
            {
                errorMessage = "No licenses available";
                return null;
            }

            if (SessionIsEmpty(registedLicense))
            {
                return registedLicense;
            }

            // check LastActivity , make sure user session isn't expired if taking last session

            // LicenseXuser has no session, send license available, else send not available
            if (isForceTakeLicense)
            {
                return registedLicense; // always give user last session because of force;
            }
            else
            {
                // Without force, a row that has a SessionId but no LastActivity is always refused.
                if (registedLicense.LastActivity != null)
                {
                    var diffInMinutes = DateTime.Now.Subtract((DateTime)registedLicense.LastActivity).TotalMinutes;
                    if (diffInMinutes > 30)
                    {
                        return registedLicense;
                    }

                    // A login file here means a session started from this working directory was
                    // never logged off, so it is handed over. With no file, the recent session is
                    // treated as live and refused.
                    if(!properLogoff (registedLicense.UserId))
                    {
                        return registedLicense;                        
                    }
                }
                errorMessage = "Already logged in";
                return null;
            }
        }
        private void createLoginFile(short userId)
        {
            // The relative path resolves against the process's working directory, and an existing
            // file is overwritten with the current time.
            var sw = new StreamWriter("login." + userId.ToString());
            sw.WriteLine(DateTime.Now.ToString());
            sw.Close();
        }
        private bool properLogoff (short userId)
        {
            // True means no login file exists for the user.
            if (File.Exists("login." + userId.ToString()))
                return false;

            return true;
        }
        private void cleanUpLoginFile(short userId)
        {
            if (File.Exists("login." + userId.ToString()))
            {
                // Delete failures are swallowed so logout still clears the SessionId.
                try
                {
                    File.Delete("login." + userId.ToString());
                }
                catch (Exception)
                {

                }
            }
        }

        private static bool SessionIsEmpty(LicenseXuser registedLicense)
        {
            return registedLicense.SessionId == null;
        }

        private static bool NoRegisteredLicenseFound(LicenseXuser license)
        {
            return license == null;
        }

        public PelsaRio_Registration? ParseLicenseKey(string licenseKey) { return ParseLicenseKey(_session.DbConnSettings.Server, _session.DbConnSettings.Database, licenseKey); }

        public PelsaRio_Registration? ParseLicenseKey(string serverName, string dbName, string licenseKey)
        {
            // Only checks and returns. Saving the key and resizing rows are left to callers such
            // as SaveNewLicense.
            var rego = PelsaRio_Registration.Parse_LicenseKey(licenseKey);

            if (rego.InstallationCode == null)
                return null;

            // make sure servername and dbname matches that of licence (stops licensing against dbs other than recieved)
            if ((rego.InstallationCode.ServerName.ToUpper().Trim() != serverName.ToUpper().Trim()) || rego.InstallationCode.DatabaseName.ToUpper().Trim() != dbName.ToUpper().Trim())
                return null;

            // Only expired trial keys are refused; a paid key past its ICare date still parses.
            if (rego.ICareOrTrialExpiryDate < DateTime.Now && rego.InstallationCode.IsTrial)
                return null;

            return rego;
        }
        public void SaveNewLicense(string license)
        {
            SaveRegistrationInformation(license);
            // The key is saved first. The resize then gets the checked parse, which is null for a
            // key issued to another server or database.
            CheckRegisteredUsersMatchLicenseSlotSize(ParseLicenseKey(license));       
        }

        protected void CheckRegisteredUsersMatchLicenseSlotSize(PelsaRio_Registration? licenseRego)
        {
            _registedUsersToLicenseSlotSizeChecker.CheckRegisteredUsersMatchLicenseSlotSize(licenseRego);
        }

        internal List<UserInfo.UserInfo> GetUsers()
        {
            // Only active users, in ascending User_ID order, so callers see a stable ordering.
            return _session.SqlDataCache.GetUserInfos().FindAll(val => val.User_Active).OrderBy(val => val.User_ID).ToList();
        }

        public TList<LicenseXuser> GetAllLicenseSlots()
        {
            return _session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider.GetAll();
        }
        public override void RemoveCurrentUserFromLicenseSlot()
        {
            // With licensing off there is no session row to release.
            if (!SessionBase.IsUsingLicensing)
                return;

            // Logout finds this instance's row by session id, deletes the login file, and clears
            // SessionId. LastActivity and the user's registration row remain.
            LicenseXuser licenseSlot = GetSessionLicense();
            if (licenseSlot != null)
            {
                cleanUpLoginFile (licenseSlot.UserId);
                licenseSlot.SessionId= null;
                _session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider.Save(licenseSlot);
            }
        }

        public void RemoveSessionIdForUserId(short userid)
        {
            // Clears the session of any user by id, not only this instance's own.
            LicenseXuser licenseSlot = GetLicenseSlotsByUserId(userid);
            licenseSlot.SessionId = null;
            _session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider.Save(licenseSlot);
        }

        public bool RemoveRegisteredLicenseForUser(string username)
        {
            // The built-in office account can never be unregistered.
            if (username == ConstsToRefactor.BuiltInOfficeAccount)
                return false;

            UserInfo.UserInfo userInfo = _session.SqlDataCache.GetUserInfoByLoginName(username);
            var licenseSlot = GetLicenseSlotsByUserId(userInfo.User_ID);
            if (licenseSlot != null)
            {
                _session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider.Delete(licenseSlot);
                return true;
            }

            // False when the user has no registration row.
            return false;
        }

        protected LicenseXuser GetLicenseSlotsByUserId(short userId)
        {
            LicenseXuser license = _session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider.GetByUserId(userId);
            return license;
        }

        /// <summary>
        /// An already registered user succeeds at once. Otherwise a row is added only while the row
        /// count is below Number_Users. Example: 3 rows with 5 users allowed saves a new row; 5
        /// rows returns false.
        /// </summary>
        public bool TryRegisterUserWithLicense(string user1)
        {
            TList<LicenseXuser> licenseSlots = GetAllLicenseSlots();
            var user = _session.SqlDataCache.GetUserInfoByLoginName(user1);
            var result = licenseSlots.Find(val => val.UserId == user.User_ID);
            if (result != null)
                return true;

            TransactionManager tm = null;
            try
            {
                // Capacity comes from the key as parsed without the server, database or expiry
                // checks.
                if (licenseSlots.Count < GetLicenseKeyRego().Value.Number_Users)
                {
                    if (licenseSlots.Find(val => val.UserId == user.User_ID) == null)
                    {
                        tm = _session.DbConnSettings.GetNetTiersProvider().CreateTransaction();
                        tm.BeginTransaction();
                        LicenseXuser l = new LicenseXuser { UserId = user.User_ID };
                        licenseSlots.Add(l);
                        (_session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider).Save(tm, licenseSlots);
                        tm.Commit();
                        return true;
                    }
                }            
            }
            catch (Exception)
            {
                // tm is null if the failure came before the transaction was created; the exception
                // is rethrown either way.
                tm?.Rollback();
                throw;
            }

            return false;
        }

        public void DoFirstTimeLicenseAutoPopulate()
        {
            // Runs only when the table is empty, so later logins do not resize existing rows.
            if (GetAllLicenseSlots().Count == 0)
                CheckRegisteredUsersMatchLicenseSlotSize(GetLicenseKeyRego());
        }

        // for session concurrency
        public bool TryGiveUserASessionLicenseOnLogin()
        {
            // With licensing off, login succeeds without taking a session.
            if (!SessionBase.IsUsingLicensing)
                return true;

            DoFirstTimeLicenseAutoPopulate();
            return TryTakeLicense();
        }

        private bool TryTakeLicense()
        {
            string error;
            if (!_licenseSessionForUserIdTaker.Run(_session.Current_Login_User.User_ID, out error, false))
            {
                // The helper's error text is compared case-insensitively. After the user answers
                // yes, the method returns true whatever the forced retry reports.
                if (error.ToUpper() == "ALREADY LOGGED IN")
                {
                    var question = string.Format("{0} already logged in. Do you wish to log them out?", _session.Current_Login_User.User_Login_Name);
                    if (_session.UiController.AskYesNoQuestion(question))
                    {
                        _licenseSessionForUserIdTaker.Run(_session.Current_Login_User.User_ID, out error, true);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Any other failure is shown as a warning and blocks the login.
                    _session.UiController.Show_Warning(error);
                    return false;
                }
            }
            return true;
        }

        public bool IsUserLicenseStillValid()
        {
            if (!SessionBase.IsUsingLicensing)
                return true;

            // Repeats the full take, so this check can prompt the user and can take over a
            // session.
            return TryTakeLicense();
        }

        /// <summary>
        /// Leaves out rows whose user has the login name "office", with one user lookup per row.
        /// </summary>
        public List<int> GetLicensedUserIds()
        {
            var licensedIds = new List<int>(0);
            foreach (var x in GetAllLicenseSlots())
            {
                var user = _session.DbConnSettings.GetNetTiersProvider().UserInfoProvider.GetByUserId(x.UserId);
                if (user.UserLoginName != "office")
                {
                    licensedIds.Add(x.UserId);
                }
            }
            return licensedIds;
        }

        public bool IsUserLoggedIn()
        {
            var userSessionLicense = GetSessionLicense();
            if (userSessionLicense == null)
                return false;

            // Logged in means this instance's session row exists and has an activity time.
            return userSessionLicense.LastActivity != null;
        }

        public bool CheckUserStillHasSessionLicense()
        {
            // Requires a local session id and a row that still carries it. If
            // RemoveSessionIdForUserId clears the row from elsewhere, this returns false.
            if (GetSessionId() == null)
                return false;

            var licenseXuser = GetSessionLicense();
            if (licenseXuser != null)
                return true;

            return false;
        }

        /// <summary>
        /// Every condition must hold, including that the row carries this instance's session id.
        /// </summary>
        protected bool CheckUserHasTakenSessionLicense(string username)
        {
            var user = _session.SqlDataCache.GetUserInfoByLoginName(username);
            var licenseXuser = _session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider.GetByUserId(user.User_ID);

            if (licenseXuser.UserId == user.User_ID &&
                licenseXuser.LastActivity != null &&
                licenseXuser.SessionId != null &&
                licenseXuser.SessionId.ToString() == GetSessionId())
                return true;

            return false;
        }

        public LicenseXuser GetSessionLicense()
        {
            TList<LicenseXuser> licenseSlots = GetAllLicenseSlots();
            // Scans every row and compares the Guid as text. When _sessionId is null no row
            // matches, so the result is null.
            var result = licenseSlots.Find(val => val.SessionId != null && val.SessionId.Value.ToString() == GetSessionId());
            return result;
        }

        public string GetSessionId()
        {
            return _sessionId;
        }
        public void SetSessionId(string i)
        {
            _sessionId = i;
        }
        public void Show_Warning(string s)
        {
            _session.UiController.Show_Warning(s);
        }
    }
}
