/*
 * Base for licensors. It stores the session, reads and writes the license key in system
 * information, and chooses a license slot for a user. GetAvailableLicenseSlot first takes any slot
 * with no user. Failing that, it takes the slot idle longest among those inactive for more than
 * _defaultTimeOut. As a last resort it takes the user's own longest-idle slot, but only if the
 * user agrees at a yes/no prompt. Derived classes define how the current user is removed from a
 * slot.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Licensing
{
    public abstract class LicensorBase
    {
        public SessionBase _session;

        public abstract void RemoveCurrentUserFromLicenseSlot();

        /// <summary>
        /// Protected and not readonly, so a derived licensor can change the idle limit used by
        /// GetAvailableLicenseSlot.
        /// </summary>
        protected TimeSpan _defaultTimeOut = new TimeSpan(0, 0, 30, 0); //30 minutes

        public LicensorBase(SessionBase session)
        {
            _session = session;
        }

        #region Registration
        
        public string GetLicense()
        {
            var bl = new BLSystemInformationManager(_session);
            // Reads the key straight from the database, not the cache; when no record exists an
            // empty string is returned.
            SystemInfo.SystemInfo info = bl.Read_System_Information_ByKey_FromDb(EnumSystemInformationKey.LicenseKey);
            string lic = info != null ? info.Information_Value : String.Empty;

            return lic;
        }

        public void SaveRegistrationInformation(string licenseKey)
        {
            var bl = new BLSystemInformationManager(_session);

            var info = new SystemInfo.SystemInfo(_session);
            info.Information_Key = EnumSystemInformationKey.LicenseKey;
            info.Information_Value = licenseKey;
            bl.Save_System_Information(info);
        }

        #endregion

        #region "License Licensing"

        protected LicenseSlot GetAvailableLicenseSlot(int userId)
        {
            LicenseSlot availableSlot = null;
            // All slots are loaded on every call, and every check below works on this one
            // snapshot.
            TList<LicenseSlot> allSlots = _session.DbConnSettings.GetNetTiersProvider().LicenseSlotProvider.GetAll();

            availableSlot = allSlots.Find(val => !val.UserId.HasValue);
            if (availableSlot == null)
            {
                //timedOutSlotList to find slots haven't seen user for 30 minutes
                TList<LicenseSlot> timedOutSlotList =
                    allSlots.FindAll(val => val.LastActivity.HasValue && val.LastActivity.Value.Ticks + _defaultTimeOut.Ticks < DateTime.Now.Ticks);
                // A slot is timed out when its last activity plus 30 minutes is earlier than now.
                // For example, at 10:00 a slot last active at 9:20 qualifies (9:50), while one
                // last active at 9:45 does not (10:15). Slots with no LastActivity never qualify.
                if (timedOutSlotList.Count > 0)
                    availableSlot = GetGreatestTimeOutSlot(timedOutSlotList, userId);
                else //no slots available see if we have a user with the same username currently logged in
                    availableSlot = GetGreatestTimeOutSameUserSlot(allSlots, userId);
            }

            return availableSlot;
        }

        /// <summary>
        /// Picks the user's own slot with the earliest LastActivity. The lifted &lt; is false when
        /// either side has no value, so a slot without LastActivity never replaces the current
        /// pick, and it stays chosen if it is first. The prompt appears only when the user holds at
        /// least one slot, and answering no returns null.
        /// </summary>
        protected LicenseSlot GetGreatestTimeOutSameUserSlot(TList<LicenseSlot> licenseSlotList, int userId)
        {
            LicenseSlot id = null;
            var theSameUserList = licenseSlotList.FindAll(val => val.UserId.HasValue && val.UserId == userId);
            if (theSameUserList.Count > 0)
            {
                id = theSameUserList[0];

                foreach (var licenseSlot in theSameUserList)
                {
                    if (licenseSlot.LastActivity < id.LastActivity)
                        id = licenseSlot;
                }
                if (!_session.UiController.AskYesNoQuestion("All License slots are full. A user account is already logged in with the same username. Do you wish to take one of these license's?"))
                    id = null;
            }

            return id;
        }

        /// <summary>
        /// Returns the slot with the earliest LastActivity, which is the one idle longest, or null
        /// for an empty list.
        /// </summary>
        internal LicenseSlot GetGreatestTimeOutSlot(TList<LicenseSlot> timedOutSlotList, int userId)
        {
            LicenseSlot id = null;
            if (timedOutSlotList.Count > 0)
            {
                id = timedOutSlotList[0];

                foreach (var timedOutSlot in timedOutSlotList)
                {
                    if (timedOutSlot.LastActivity < id.LastActivity)
                        id = timedOutSlot;
                }
            }
            return id;
        }

        #endregion
    }
}
