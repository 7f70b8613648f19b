/*
 * Integration tests for user records that are created through QuickTests.InsertUser and saved
 * through BLUserManager. Each password test writes a user and reads it back from the database with
 * a new BLUserManager. It then verifies the password with SaltedSecurityStorage.CheckPassword and
 * the stored salt, because the stored value is not compared as plain text. NUnit wraps every test
 * in QuickTests setup and teardown.
 */
using ZendaRex.Helper.Security;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using NUnit.Framework;

// ReSharper disable once CheckNamespace
namespace MeltaRex.Desktop.Ui.Tests.Standard.Users {

    [TestFixture]
    internal class UserManagmentTests {
        [SetUp]
        public void SetUpTest() {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest() {
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void DisplayNameTest() {
            UserInfo localBeforeSave = QuickTests.InsertUser("test", "first", "last");
            // Display_Name is expected to be the first and last names joined by one space, so
            // "first" and "last" give "first last".
            Assert.IsTrue(localBeforeSave.Display_Name =="first last");
        }

        [TestCase]
        public void ChangePass() {
            UserInfo localBeforeSave = QuickTests.InsertUser("test", "first", "last");
            BLUserManager localBlUserManager = new BLUserManager(DesktopContextBase.CurrentSession);

            QuickUiTests.WaitForCacheToUpdate();
            localBeforeSave.User_Password = "CHANGED";
            // Passing true stores the new password, so the read-back must verify against
            // "CHANGED". DontChangePass passes false and expects the old password to be kept.
            localBlUserManager.Update_User_Info(localBeforeSave, true);

            // A fresh manager reads straight from the database, so the check sees what was saved,
            // not the object modified above.
            BLUserManager localNewInstace = new BLUserManager(DesktopContextBase.CurrentSession);
            UserInfo localAfterSave = localNewInstace.Read_User_Info_ByID_FromDb((int) localBeforeSave.User_ID);

            Assert.IsTrue(SaltedSecurityStorage.CheckPassword("CHANGED", localAfterSave.User_Password, localAfterSave.Salt));

        }
        [TestCase]
        public void ChangePass2() {
            UserInfo localBeforeSave = QuickTests.InsertUser("test", "first", "last");

            BLUserManager localBlUserManager = new BLUserManager(DesktopContextBase.CurrentSession);
            string localError;
            // This saves through the combined user-and-groups path with "CHANGED" as the password
            // argument. The other values are copied from the inserted user, so only the password
            // differs.
            localBlUserManager.SaveUserAndSubscribedGroups(true, false, false, null,
                                                           localBeforeSave, string.Empty,
                                                           localBeforeSave.First_Name, localBeforeSave.Middle_Name,
                                                           localBeforeSave.Last_Name, localBeforeSave.EmailAddress, true,
                                                           localBeforeSave.User_Login_Name, "CHANGED",
                                                           localBeforeSave.AdLoginName, true, out localError);

            BLUserManager localNewManager = new BLUserManager(DesktopContextBase.CurrentSession);
            UserInfo localAfterSave = localNewManager.Read_User_Info_ByID_FromDb((int)localBeforeSave.User_ID);
            Assert.IsTrue(SaltedSecurityStorage.CheckPassword("CHANGED", localAfterSave.User_Password, localAfterSave.Salt));
        }
        [TestCase]
        public void DontChangePass() {
            UserInfo localBeforeSave = QuickTests.InsertUser("test", "first", "last", "", "", "pass");
            BLUserManager localBlUserManager = new BLUserManager(DesktopContextBase.CurrentSession);
            Assert.IsTrue(SaltedSecurityStorage.CheckPassword("pass", localBeforeSave.User_Password, localBeforeSave.Salt));

            localBeforeSave.User_Password = "CHANGED";
            // With false, the password set on the object is not saved, so the stored value still
            // checks against "pass" and not "CHANGED".
            localBlUserManager.Update_User_Info(localBeforeSave, false);

            BLUserManager localNewInstace = new BLUserManager(DesktopContextBase.CurrentSession);
            UserInfo localAfterSave = localNewInstace.Read_User_Info_ByID_FromDb((int)localBeforeSave.User_ID);

            Assert.IsTrue(SaltedSecurityStorage.CheckPassword("pass", localAfterSave.User_Password, localAfterSave.Salt));

        }
        [TestCase]
        public void TestPass() {
            UserInfo localBeforeSave = QuickTests.InsertUser("test", "first", "last", "", "", "pass");

            BLUserManager localBlUserManager = new BLUserManager(DesktopContextBase.CurrentSession);
            // This checks that InsertUser stored "pass" in a form that CheckPassword accepts with
            // the saved salt.
            UserInfo localAfterSave = localBlUserManager.Read_User_Info_ByID_FromDb((int)localBeforeSave.User_ID);
           
            Assert.IsTrue(SaltedSecurityStorage.CheckPassword("pass", localAfterSave.User_Password, localAfterSave.Salt));
        }
    }
}
