/*
 * Makes the stored license-to-user rows match the user count of a license registration, within one
 * NetTiers transaction. Extra rows are dropped from the end of the list. When there are too few
 * rows, users not yet in the list are added in the order GetUsers returns them, at most one per
 * missing row. The list is then saved and committed, or rolled back with the exception rethrown.
 * Nothing happens when no registration is given.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Licensing.KeyGenerator.Domain;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Licensing
{
    public class RegistedUsersToLicenseSlotSizeChecker
    {
        private Licensor_WithNoConcurrency _licensorWithNoConcurrency;

        public RegistedUsersToLicenseSlotSizeChecker(Licensor_WithNoConcurrency licensorWithNoConcurrency)
        {
            _licensorWithNoConcurrency = licensorWithNoConcurrency;
        }

        public void CheckRegisteredUsersMatchLicenseSlotSize(PelsaRio_Registration? licenseRego)
        {
            if (!licenseRego.HasValue) return;

            TList<LicenseXuser> licenseXuserList = _licensorWithNoConcurrency.GetAllLicenseSlots();
            List<UserInfo.UserInfo> users = _licensorWithNoConcurrency.GetUsers();
            TransactionManager transactionManager =
                _licensorWithNoConcurrency._session.DbConnSettings.GetNetTiersProvider().CreateTransaction();
            try
            {
                // The slot and user reads above happen before the transaction begins; only the
                // save runs inside it.
                transactionManager.BeginTransaction();

                if (licenseXuserList.Count > licenseRego.Value.Number_Users)
                {
                    // Removes from the end. For example, with 7 rows and 5 users allowed, indexes
                    // 6 and 5 are removed and the loop stops at i = 5.
                    for (int i = licenseXuserList.Count; i > licenseRego.Value.Number_Users; i--)
                    {
                        licenseXuserList.RemoveAt(i - 1);
                    }
                }
                else if (licenseXuserList.Count < licenseRego.Value.Number_Users)
                {
                    // Each pass adds the first user who has no row yet. For example, with 3 rows,
                    // 5 allowed and users A (already listed), B and C, the passes add B and then
                    // C. If every user already has a row, a pass adds nothing, so the list can
                    // stay below the allowed count.
                    for (int i = licenseXuserList.Count; i < licenseRego.Value.Number_Users; i++)
                    {
                        foreach (UserInfo.UserInfo userInfo in users)
                        {
                            if (licenseXuserList.Find(val => val.UserId == userInfo.User_ID) == null)
                            {
                                var licenseXuser = new LicenseXuser();
                                licenseXuser.UserId = userInfo.User_ID;
                                licenseXuserList.Add(licenseXuser);
                                break;
                            }
                        }
                    }
                }

                _licensorWithNoConcurrency._session.DbConnSettings.GetNetTiersProvider().LicenseXuserProvider.Save(transactionManager,licenseXuserList);

                transactionManager.Commit();
            }
            catch (Exception)
            {
                transactionManager.Rollback();
                throw;
            }
        }
    }
}
