/*
 * Tests that user and group changes made through QuickTests helpers and BLUserManager reach the
 * SqlDataCache on DesktopContextBase.CurrentDbConn. The single test deactivates a new user, adds
 * user 1 to group 3, deactivates the "Guests" group, then changes a user's first name. It waits
 * for the cache after each change before asserting on cached data. DeleteUserInfo and
 * UpdateDisplayName both insert a user with login "test", and all steps share database state
 * across the sequence.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.NetTiers.Entities;
using NUnit.Framework;
using UserGroup = MeltaRex.Domain.UserGroup.Entities.UserGroup;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Cache
{
    [TestFixture]
    class CacheUserInfoTests
    {
        #region Util

        [SetUp]
        public void SetUp()
        {
            QuickTests.SetupTest();
        }


        [TearDown]
        public void TearDown()
        {
            QuickTests.TearDownTest();
        }

        #endregion

        [TestCase]
        public void CheckCacheUpdates()
        {
            DeleteUserInfo();
            InsertUserGroup();
            DeleteUserGroup();
            UpdateDisplayName();
        }

        private void UpdateDisplayName()
        {
            var user = QuickTests.InsertUser("test", "first", "last");
            user.First_Name = "changed";

            var session = new BLUserManager(DesktopContextBase.CurrentSession);
            session.Update_User_Info(user, false);

            QuickUiTests.WaitForCacheToUpdate();

            var cachedUser = DesktopContextBase.CurrentDbConn.SqlDataCache.GetUserInfoByLoginName("test");

            // Display_Name is expected to join first and last name with a space: "changed" and
            // "last" give "changed last". The cache therefore has to rebuild the display name, not
            // only store First_Name.
            Assert.IsTrue(cachedUser.Display_Name == "changed last");
        }


        private void DeleteUserGroup()
        {
            QuickTests.DeactivateGroup("Guests");


            QuickUiTests.WaitForCacheToUpdate();

            var usersGroups = DesktopContextBase.CurrentDbConn.SqlDataCache.GetUsersGroups();

            //find if the users still is in the group
            UserGroup group = usersGroups.Find(val => val.Group_ID == 3 && val.User_Info_List.Exists((val2 => val2.User_ID == 1)));
            
            // A null result means no cached group 3 still lists user 1. It passes whether the
            // group left the cache or user 1 left the group.
            Assert.IsTrue(group == null);

        }

        private void InsertUserGroup()
        {
            QuickTests.InsertUserGroup(1, 3);
            
            QuickUiTests.WaitForCacheToUpdate();

            var usersGroups = DesktopContextBase.CurrentDbConn.SqlDataCache.GetUsersGroups();

            //find if the users has been added to the group
            UserGroup group = usersGroups.Find(val => val.Group_ID == 3 && val.User_Info_List.Exists((val2 => val2.User_ID == 1)));

            // Uses the same search as DeleteUserGroup, so the later check depends on this one
            // having found the membership.
            Assert.IsTrue(group != null);

        }

        private void DeleteUserInfo()
        {
            var user = QuickTests.InsertUser("test", "first", "last");
            var session = new BLUserManager(DesktopContextBase.CurrentSession);
            session.Deactivate_User(DesktopContextBase.CurrentSession, user);

            QuickUiTests.WaitForCacheToUpdate();

            var cachedUser = DesktopContextBase.CurrentDbConn.SqlDataCache.GetUserInfoByLoginName("test");

            Assert.IsTrue(cachedUser.User_Active == false);
        }

    }
}
