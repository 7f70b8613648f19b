/*
 * Grants sessions from a pool of license slot rows stored in the database, one row per licensed
 * seat. A key is accepted only when its installation server and database names match the
 * connection (ignoring case and outer spaces) and, for trial keys, it has not expired. Accepting a
 * key saves it and adds or deletes slot rows until their count equals Number_Users. At login the
 * stored key is checked, with a warning and the license form as a single retry, and then a slot is
 * claimed and stamped with the user id and the time. The id of the claimed slot is kept in
 * _licenseSlotId, which later release and logged-in checks depend on.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Licensing.KeyGenerator.Domain;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Services;
using System.Linq;

namespace MeltaRex.Domain.Licensing
{
    public class Licensor_WithConcurrency : LicensorBase, ILicensable
    {
        /// <summary>
        /// Id of the slot this instance last claimed: 0 until any claim, and -1 after a failed
        /// claim. GetUserCurrentLicenseSlot and RemoveCurrentUserFromLicenseSlot look the row up by
        /// this id.
        /// </summary>
        private int _licenseSlotId;
        public Licensor_WithConcurrency(SessionBase session) : base(session)
        {
        }
        public PelsaRio_Registration? GetLicenseKeyRego()
        {
            // Parses the stored key with none of ParseLicenseKey's server, database or expiry
            // checks, and saves nothing.
            var registered = PelsaRio_Registration.Parse_LicenseKey(GetLicense());
            return registered;
        }
        public void SaveNewLicense(string lic)
        {
            SaveRegistrationInformation(lic);
        }
        public bool IsLicenseValidForICareUpdates(SessionBase session)
        {
            // With licensing turned off, updates are reported as not allowed.
            if (!SessionBase.IsUsingLicensing)
                return false;

            var license = GetLicense ();
            var licenceKey = ParseLicenseKey(session.DbConnSettings.Server, session.DbConnSettings.Database, license);  
            // The expiry must be strictly later than local time, so a key expiring this instant
            // fails.
            if (licenceKey != null && licenceKey.Value.ICareOrTrialExpiryDate > System.DateTime.Now)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Takes the server and database from this licensor's own session, not from a session
        /// passed in.
        /// </summary>
        public PelsaRio_Registration? ParseLicenseKey(string licenseKey) { return ParseLicenseKey(_session.DbConnSettings.Server, _session.DbConnSettings.Database, licenseKey); }

        public PelsaRio_Registration? ParseLicenseKey(string serverName, string dbName, string licenseKey)
        {
            var rego = PelsaRio_Registration.Parse_LicenseKey(licenseKey);

            // A key that gives no installation code cannot be matched to a server, so it is
            // rejected.
            if (rego.InstallationCode == null)
                return null;

            // make sure servername and dbname matches that of licence (stops licensing against dbs other than recieved)
            if ((rego.InstallationCode.ServerName.ToUpper().Trim() != serverName.ToUpper().Trim()) || rego.InstallationCode.DatabaseName.ToUpper().Trim() != dbName.ToUpper().Trim())
                return null;            

            // Only expired trial keys are refused. A paid key whose ICare date has passed still
            // parses, and only IsLicenseValidForICareUpdates rejects it.
            if (rego.ICareOrTrialExpiryDate < System.DateTime.Now && rego.InstallationCode.IsTrial)
                return null;


            // Every accepted parse saves the key and resizes the slot table, so even a validity
            // check writes to the database.
            SaveRegistrationInformation(licenseKey);

            CheckRegisteredUsersMatchLicenseSlotSize(rego);

            return rego;
        }

        /// <summary>
        /// Changes the table by one row per pass until the counts match. Surplus rows are removed
        /// from the front of the list, whatever user they hold. Example: 5 rows and 3 users deletes
        /// the first two rows; 2 rows and 4 users inserts two empty slots.
        /// </summary>
        protected void CheckRegisteredUsersMatchLicenseSlotSize(PelsaRio_Registration? licenseRego)
        {
            var licenseSlots = GetLicenseSlots();
            while (licenseSlots.Count != licenseRego.Value.Number_Users)
            {
                if (licenseSlots.Count > licenseRego.Value.Number_Users)
                {
                    _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.Delete(licenseSlots[0]);
                    licenseSlots.RemoveAt(0);
                }
                else if (licenseSlots.Count < licenseRego.Value.Number_Users)
                {
                    // New slots start with no user and no activity time, so they are free to be
                    // claimed.
                    var licenseSlot = LicenseSlotServiceBase.CreateLicenseSlot(null, null);
                    _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.Insert(licenseSlot);
                    licenseSlots.Add(licenseSlot);
                }
            }
        }
        /// <summary>
        /// Reads all rows from the database on every call; nothing is cached.
        /// </summary>
        public TList<LicenseSlot> GetLicenseSlots()
        {
            return _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.GetAll();
        }

        /// <summary>
        /// Has no effect in this licensor.
        /// </summary>
        public void RemoveSessionIdForUserId(short userid)
        {
        }

        /// <summary>
        /// Reports success without changing any slot row.
        /// </summary>
        public bool RemoveRegisteredLicenseForUser(string username)
        {
            return true;
        }

        /// <summary>
        /// Users are not registered against seats here: a seat is taken at login.
        /// </summary>
        public bool TryRegisterUserWithLicense(string user1)
        {
            return true;
        }

        /// <summary>
        /// The users who hold a license slot now.
        /// </summary>
        public System.Collections.Generic.List<int> GetLicensedUserIds()
        {
            // Empty slots (null UserId) are left out, and the short ids are widened to int.
            return GetLicenseSlots().Where(val => val.UserId.HasValue).Select(val => (int)val.UserId.Value).ToList();
        }
        public int GetLicenseSlotCount()
        {
            return GetLicenseSlots().Count;
        }
        /// <summary>
        /// Resizes from the stored key as parsed without the server, database or expiry checks.
        /// </summary>
        public void CheckRegisteredUsersMatchLicenseSlotSize()
        {
            CheckRegisteredUsersMatchLicenseSlotSize(GetLicenseKeyRego());
        }

        /// <summary>
        /// isForceTakeLicense is never read, and errorMessage stays empty on every path.
        /// </summary>
        public bool TakeLicenseForUserId(short userInfoUserId, out string errorMessage, bool isForceTakeLicense)
        {
            errorMessage = string.Empty;
            // With licensing off, every login succeeds without claiming a slot.
            if (!SessionBase.IsUsingLicensing)
                return true;

            // May show a warning and the license form before it returns.
            var licenseKeyRego = GetValidLicenseKeyFromDatabase(GetLicense());
            if (licenseKeyRego == null)
            {
                return false;
            }
            if (!TakeLicenseSlotforUserId(userInfoUserId))
            {
                return false;
            }


            return true;
        }
        /// <summary>
        /// When the key is rejected or grants zero users, this warns, opens the license form, then
        /// parses the same string once more. The second result is returned as it comes, whether or
        /// not it now passes.
        /// </summary>
        protected PelsaRio_Registration? GetValidLicenseKeyFromDatabase(string licenseKey)
        {
            var rego = ParseLicenseKey(licenseKey);
            if (rego == null || rego.Value.Number_Users == 0)
            {
                _session.UiController.Show_Warning("License Key is not valid." + System.Environment.NewLine + System.Environment.NewLine + "Please contact Contoso Software." + System.Environment.NewLine + "Email: support@contoso.example" + System.Environment.NewLine + "PH: 1300 000 000");
                _session.UiController.OpenLicenseForm(_session);
                rego = ParseLicenseKey(licenseKey);
            }

            return rego;
        }

        public void DoFirstTimeLicenseAutoPopulate()
        {
            // not needed for this licensor
        }

        /// <summary>
        /// Claims a slot for the current session user and passes any failure message to the UI
        /// before returning false.
        /// </summary>
        public bool TryGiveUserASessionLicenseOnLogin()
        {
            var license0 = TakeLicenseForUserId(_session.Current_User_ID, out var error00, false);
            if (!license0)
            {
                _session.UiController.ShowError(
                error00);
                return false;
            }

            return true;
        }

        public bool IsUserLicenseStillValid()
        {
            return true;
        }

        public bool IsUserLicenseRegistered(string user1)
        {
            return true;
        }

        /// <summary>
        /// Same claim as the login path but shows nothing on failure; the user id is cast to short,
        /// the slot's user id type.
        /// </summary>
        public bool TakeLicenseForLoggedInUser()
        {
            var userId = _session.Current_User_ID;
            string error0 = string.Empty;
            return TakeLicenseForUserId((short)userId, out error0, false);
        }

        /// <summary>
        /// Frees the slot remembered from the last claim by clearing its user and activity time, so
        /// another login can take it. If no row exists for the id (unclaimed or -1), nothing is
        /// saved.
        /// </summary>
        public override void RemoveCurrentUserFromLicenseSlot()
        {
            if (!SessionBase.IsUsingLicensing)
                return;

            LicenseSlot licenseSlot = _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.GetById(GetLicenseSlotId());
            if (licenseSlot != null)
            {
                licenseSlot.UserId= null;
                licenseSlot.LastActivity= null;
                _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.Save(licenseSlot);
            }
        }

        /// <summary>
        /// True when the remembered id still finds a row; which user that row holds is not checked.
        /// </summary>
        public bool IsUserLoggedIn()
        {
            var licenseSlot = GetUserCurrentLicenseSlot();
            return licenseSlot != null;
        }

        public int GetLicenseSlotId()
        {
            return _licenseSlotId;
        }

        public void SetLicenseSlotId(int i)
        {
            _licenseSlotId = i;
        }

        /// <summary>
        /// Saving the row before recording its id means _licenseSlotId only ever names a slot that
        /// was written.
        /// </summary>
        private void AddUserToLicenseSlot(short userId, LicenseSlot licenseSlot)
        {
            licenseSlot.UserId= userId;
            licenseSlot.LastActivity= System.DateTime.Now;
            _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.Save(licenseSlot);
            _licenseSlotId = licenseSlot.Id;
        }
        protected LicenseSlot GetUserCurrentLicenseSlot()
        {
            var licenseSlot = _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.GetById(GetLicenseSlotId());
            return licenseSlot;
        }
        protected bool TakeLicenseSlotforUserId(short userId)
        {
            // go to database and get license slot. if license slot is null, try to take an available license; if not possible, return false
            var licenseSlot = GetUserCurrentLicenseSlot();
            // A missing row gives a null UserId, which never equals userId, so an unclaimed
            // instance always asks GetAvailableLicenseSlot. A slot now held by someone else does
            // too.
            if (licenseSlot?.UserId != userId)
            {
                licenseSlot = GetAvailableLicenseSlot(userId);
            }

            if (licenseSlot == null)
            {
                // -1 replaces any earlier id, so later release and lookups do not act on a slot
                // this user no longer holds.
                SetLicenseSlotId(-1);
                return false;
            }

            // Reclaiming the same slot also refreshes its LastActivity.
            AddUserToLicenseSlot(userId, licenseSlot);
            return true;
        }

        public bool CheckUserStillHasSessionLicense()
        {
            return true;
        }
    }
}
