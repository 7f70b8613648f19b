using MeltaRex.Domain;
using MeltaRex.Domain.Licensing;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Licensing
{
   [TestFixture]
   class Licensing_NoConcurrencyTests
   {
      [SetUp]
      public void SetUpTest()
      {
         QuickTests.SetupTest();
      }

      [TearDown]
      public void TearDownTest()
      {
         QuickTests.TearDownTest();
      }

      [Test]
      public void LicenseMatchesSlots_1User()
      {
         var userCount = 1;
         var licenseBuilder = new LicenseTestsBuilder();
         int usersLicensed = licenseBuilder
            .InsertNumOfUsersLicense(userCount)
            .GetLicesnseRego().Value.Number_Users;
         Assert.IsTrue(usersLicensed == userCount + 1); // number of users + 1
      }

      [Test]
      public void LicenseMatchesSlots_2Users()
      {
         var userCount = 2;
         var licenseBuilder = new LicenseTestsBuilder();
         int usersLicensed = licenseBuilder
            .InsertNumOfUsersLicense(userCount)
            .GetLicesnseRego().Value.Number_Users;
         Assert.IsTrue(usersLicensed == userCount + 1); // number of users + 1
      }

      [Test]
      public void LicenseMatchesSlots_100Users()
      {
         var userCount = 100;
         var licenseBuilder = new LicenseTestsBuilder();
         int usersLicensed = licenseBuilder
            .InsertNumOfUsersLicense(userCount)
            .GetLicesnseRego().Value.Number_Users;
         Assert.IsTrue(usersLicensed == userCount + 1); // number of users + 1
      }

      [Test]
      public void AutoPopulateOnFirstLogin()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         Assert.IsTrue(licenseBuilder.GetLicenses().Count == 1);
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].UserId == 1);
      }

      [Test]
      public void AutoPopulateOnLicenseChange_0Users()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         // A zero-user key still yields one seat, because the built-in account is always counted.
         licenseBuilder.InsertNumOfUsersLicense(0);// should have 1 users
         Assert.IsTrue(licenseBuilder.GetLicenses().Count == 1); // 1 user built in office account + 0 added users = 1
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].UserId == 1);
      }

      [Test]
      public void AutoPopulateOnLicenseChange_1Users()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         // The user is created before the key here, so seats must fill from existing users when
         // the licence changes.
         licenseBuilder
            .InsertNumOfUsers(1) // created new user (total users 2 at this stage, 1 built in + 1 added users)
            .InsertNumOfUsersLicense(1);// should have 2 users (1 built in + 1 added users = 2)
         Assert.IsTrue(licenseBuilder.GetLicenses().Count == 2); // 2 licenses enabled 
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].UserId == 1); // built in account is still in
         Assert.IsTrue(licenseBuilder.GetLicenses()[1].UserId == 2); // and a new user added in
      }

      [Test]
      public void CheckInitalBuiltInLicenses()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         Assert.IsTrue(licenseBuilder.GetLicenses().Count == 1); // 1 user built in office account + 0 added users = 1
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].UserId == 1);
         // Setup logs the built-in account in, so its seat already shows activity.
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].LastActivity != null);
      }

      [Test]
      public void CheckInitalBuiltItSlots_AfterLogOut()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var otherBuilder = licenseBuilder.LogOutCurrentUser();

         Assert.IsTrue(licenseBuilder.GetLicenses().Count == 1);
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].UserId == 1);
         // Logging out keeps the seat but clears its session.
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].SessionId == null);
      }

      [Test]
      public void CheckInitalBuiltInLicenses_AfterLogoutAndLogin()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         licenseBuilder.LogOutCurrentUser().LogInAsUser("office");

         Assert.IsTrue(licenseBuilder.GetLicenses().Count == 1); // 1 user built in office account + 0 added users = 1
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].UserId == 1);
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].LastActivity != null);
         // Logging back in puts a session back on the same single seat instead of adding a second
         // seat.
         Assert.IsTrue(licenseBuilder.GetLicenses()[0].SessionId != null);
      }

      [Test]
      public void CheckLicenseWithNewUserAndLogIn_AddUserFirst()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsers(1) // created new user ( total users 2 at this stage, 1 built in + 1 added users)
            .InsertNumOfUsersLicense(1) // should have 2 users (1 built in + 1 added users = 2)
            .LogOutCurrentUser()
            .LogInAsUser("user1")
            .HasUserTakenLicense("user1");
         Assert.IsTrue(userIsRegistered);
      }

      [Test]
      public void CheckLicenseWithNewUserAndLogIn_AddLicenseFirst()
      {
         // This is the reverse order of the test above; the user must get a seat on first login
         // whichever comes first.
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsersLicense(1) // should have 2 users (1 built in + 1 added users = 2)
            .InsertNumOfUsers(1) // created new user // 2 (total users at this stage, 1 built in + 1 added users)
            .LogOutCurrentUser()
            .LogInAsUser("user1")
            .HasUserTakenLicense("user1");
         Assert.IsTrue(userIsRegistered);
      }

      [Test]
      public void CheckLicenseWithNewUserAndLogIn_AddUserFirst_2Users()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsers(2) // created new user (total users 3, 1 built in + 2 added users)
            .InsertNumOfUsersLicense(2) // should have 3 users (1 built in + 2 added users = 3)
            .LogOutCurrentUser()
            .LogInAsUser("user2")
            .HasUserTakenLicense("user2");
         Assert.IsTrue(userIsRegistered);
      }

      [Test]
      public void CheckLicenseWithNewUserAndLogIn_AdLicenseFirst_2Users()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsersLicense(2) // should  have 3 users (1 built in + 2 added users = 3)
            .InsertNumOfUsers(2) // created new user (total users 3, 1 built in + 2 added users)
            .LogOutCurrentUser()
            .LogInAsUser("user2")
            .HasUserTakenLicense("user2");
         Assert.IsTrue(userIsRegistered);
      }

      [Test]
      public void CheckLicenseWithNewUserAndLogIn_AddUserFirst_100Users()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsers(100) // created new user (total users 101, 1 built in + 100 added users)
            .InsertNumOfUsersLicense(100) // should have 101 users (1 built in + 100 added users = 101)
            .LogOutCurrentUser()
            .LogInAsUser("user100")
            .HasUserTakenLicense("user100");
         Assert.IsTrue(userIsRegistered);
      }

      [Test]
      public void CheckLicenseWithNewUserAndLogIn_AdLicenseFirst_100Users()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsersLicense(100) // should have 101 users (1 built in + 100 added users = 101)
            .InsertNumOfUsers(100) // created new user (total users 101, 1 built in + 100 added users)
            .LogOutCurrentUser()
            .LogInAsUser("user100")
            .HasUserTakenLicense("user100");
         Assert.IsTrue(userIsRegistered);
      }

      [Test]
      public void LicenseNotAssignedAfterExceeding()
      {
         var builder = new LicenseTestsBuilder();
         // One key seat plus the built-in seat gives 2 places for 3 users, so the third user's
         // login must throw.
         Assert.Throws<LicensorException_CantLicenseUser>(() =>
            builder
            .InsertNumOfUsersLicense(1)           // 2 licenses enabled (built in + 1 user)
            .InsertNumOfUsers(2)                  // now 3 users (1 built in + 2 added users = 3)
            .LogOutCurrentUser()
            .LogInAsUser("user2"));               // this should fail
      }

      [Test]
      public void LicenseUnAssignedAfterDeactivatingUser()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsersLicense(1)       // 2 licenses enables (built in + 1 user)
            .InsertNumOfUsers(1)              // 1 built in + 1 other = 2 users created
            .DeactivateUser("user1")          // deactivate   
            .IsUserLicenseRegistered("user1");
         Assert.IsFalse(userIsRegistered);
      }

      [Test]
      public void ReActivateUserLicense()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .InsertNumOfUsersLicense(1)       // 2 licenses enables (built in + 1 user)
            .InsertNumOfUsers(1)              // 1 built in + 1 other = 2 users created
            .DeactivateUser("user1")          // deactivate   
            .ReActivateUser("user1")          // reactivate   
            .IsUserLicenseRegistered("user1");
         Assert.IsTrue(userIsRegistered);
      }


      [Test]
      public void LoginWhenUserAlreadyLoggedin()
      {
         var builder = new LicenseTestsBuilder();
         Assert.Throws<LicensorException_CantLicenseUser>(()=>
            builder
            .InsertNumOfUsersLicense(1)          // 2 licenses enabled (built in + 1 user)
            .InsertNumOfUsers(1)                 // 1 built in + 1 other = 2 users created
            .LogOutCurrentUser()                 
            .LogInAsUser("user1")                // user 1 has now logged in
            .FakeCrashWithNoLogout()             // fake crash, user1 is still active
            .LogInAsUser("user1")                // now login again, this should thow an error because user1 is still active
            .HasUserTakenLicense("user1"));      // should fail
      }


      [Test]
      public void RemoveLicenseForRegisteredUser()
      {
         var builder = new LicenseTestsBuilder();
         // The throw is expected from the removal itself, so the later logout and login are never
         // reached.
         Assert.Throws<LicensorException_CantLicenseUser>(()=>
            builder.InsertNumOfUsersLicense(1)  // 2 licenses enables (built in + 1 user)
            .InsertNumOfUsers(1)                // 1 built in + 1 other = 2 users created
            .RemoveRegisteredLicenseForUser("user1") // should throw here
            .LogOutCurrentUser()
            .LogInAsUser("user1")               // user 1 has now logged in
            );
      }


      [Test]
      public void RemoveLicenseForRegisteredUser2()
      {
         var builder = new LicenseTestsBuilder();
         Assert.Throws <LicensorException_CantLicenseUser>(()=>
            builder.InsertNumOfUsersLicense(1)  // 2 licenses enables (built in + 1 user)
            .InsertNumOfUsers(1)                // 1 built in + 1 other = 2 users created
            .RemoveRegisteredLicenseForUser("user1")  // registered license removed
            .RemoveRegisteredLicenseForUser("user1") // remvoe it again, this should throw here
            .LogOutCurrentUser()
            .LogInAsUser("user1"));             // user 1 has now logged in
      }

      [Test]
      public void RemoveLicenseForRegisteredUser3()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var licenseBuilder2 = licenseBuilder
            .InsertNumOfUsersLicense(1)  // 2 licenses enables (built in + 1 user)
            .InsertNumOfUsers(1)                // 1 built in + 1 other = 2 users created
            .TryRegisterUserWithLicense("user1")
            .TryRegisterUserWithLicense("user1") // shouldn't throw
            .LogOutCurrentUser()
            .LogInAsUser("user1");               // user 1 has now logged in
      }

      [Test]
      public void BlockUnregisteringBuiltInAccounts()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsRegistered = licenseBuilder
            .RemoveRegisteredLicenseForUser(ConstsToRefactor.BuiltInOfficeAccount)
            .IsUserLicenseRegistered(ConstsToRefactor.BuiltInOfficeAccount);
         Assert.IsTrue(userIsRegistered);
      }

      [Test]
      public void BlockDeactivatingBuiltInAccounts()
      {
         var licenseBuilder = new LicenseTestsBuilder();
         var userIsActive = licenseBuilder
            .DeactivateUser(ConstsToRefactor.BuiltInOfficeAccount)
            .IsUserActive(ConstsToRefactor.BuiltInOfficeAccount);
         Assert.IsTrue(userIsActive);
      }
   }
}
