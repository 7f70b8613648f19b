/*
 * A fluent helper for licensing tests. Each state-changing method acts on the current desktop
 * session or hands off to QuickTests, then returns the same builder so steps chain. Query methods
 * end the chain with a value. Licence insertion builds an installation code from the current
 * database connection, derives a key from it and saves the key only if the session's licensor
 * parses it. Inspection methods wrap the session's licensor in an internal tester after casting it
 * to Licensor_WithNoConcurrency, so any other licensor type makes that cast throw
 * InvalidCastException.
 */
using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.Licensing;
using MeltaRex.Licensing.KeyGenerator.Domain;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Licensing
{
   class LicenseTestsBuilder
   {
      public LicenseTestsBuilder InsertNumOfUsersLicense(int i)
      {
         // The current connection's server and database feed the installation code, and the same
         // pair is passed to ParseLicenseKey below.
         var iocode = PelsaRio_Registration.CreateEncryptedInstallationCode(
                DesktopContextBase.CurrentDbConn.Server,
                DesktopContextBase.CurrentDbConn.Database, true);

         // The key expires 100 days from now and carries i as its user count. With i = 1, the
         // tests here expect the parsed registration's Number_Users to be 2, that is i plus the
         // built-in account.
         var licensekey = PelsaRio_Registration.CalculateNewLicenseKey(
             DateTime.Now.AddDays(100),
             i,
             iocode, string.Empty);

         var reg = DesktopContextBase
            .CurrentSession.DomainGateway.Licensor.ParseLicenseKey(DesktopContextBase.CurrentDbConn.Server,
                DesktopContextBase.CurrentDbConn.Database, licensekey);
         // When parsing returns null the key is not saved and nothing is raised here; the builder
         // is returned either way.
         if (reg != null)
            DesktopContextBase.CurrentSession.DomainGateway.Licensor.SaveNewLicense(licensekey);

         return this;
      }

      public LicenseTestsBuilder InsertNumOfUsers(int i)
      {
         QuickTests.InsertNumOfUsers(i);
         return this;
      }

      public bool HasUserTakenLicense(string username)
      {
         var x = new Licensor_WithNoConcurrency_InternalTester(DesktopContextBase.CurrentSession,
            (Licensor_WithNoConcurrency)DesktopContextBase.CurrentSession.DomainGateway.Licensor);
         return x.CheckUserHasTakenLicense(username);
      }

      public TList<LicenseXuser> GetLicenses()
      {
         var x = new Licensor_WithNoConcurrency_InternalTester(DesktopContextBase.CurrentSession, (Licensor_WithNoConcurrency)DesktopContextBase.CurrentSession.DomainGateway.Licensor);
         return x.GetAllLicenseSlots();
      }

      public PelsaRio_Registration? GetLicesnseRego()
      {
         var x = new Licensor_WithNoConcurrency_InternalTester(DesktopContextBase.CurrentSession,
            (Licensor_WithNoConcurrency)DesktopContextBase.CurrentSession.DomainGateway.Licensor);
         return x.GetLicenseKeyRego();
      }

      public LicenseTestsBuilder LogOutCurrentUser()
      {
         QuickTests.LogOff();
         return this;
      }

      public LicenseTestsBuilder LogInAsUser(string username)
      {
         QuickTests.LoginAsUser(username);
         return this;
      }

      public LicenseTestsBuilder DeactivateUser(string user1)
      {
         QuickTests.DeactivateUser(user1);
         return this;
      }

      public bool IsUserActive(string user1)
      {
         var user = DesktopContextBase.CurrentSession.SqlDataCache.GetUserInfoByLoginName(user1);
         return user.User_Active;
      }
      public bool IsUserLicenseRegistered(string user1)
      {
         var x = new LicensorRegisteredUsersChecker(DesktopContextBase.CurrentSession);

         var user = DesktopContextBase.CurrentSession.SqlDataCache.GetUserInfoByLoginName(user1);
         return x.IsUserIdRegistered((int)user.User_ID);
      }


      public LicenseTestsBuilder ReActivateUser(string user1)
      {
         QuickTests.ReactivateUser(user1);
         return this;
      }

      public LicenseTestsBuilder FakeCrashWithNoLogout()
      {
         QuickTests.FakeCrashWithNoLogoutThenLogBackin();
         return this;
      }

      public LicenseTestsBuilder RemoveRegisteredLicenseForUser(string user1)
      {
         // The call goes straight to the session's licensor, so any exception it throws propagates
         // out of the chain, which the tests catch with Assert.Throws.
         DesktopContextBase.CurrentSession.DomainGateway.Licensor.RemoveRegisteredLicenseForUser(user1);
         return this;
      }

      public LicenseTestsBuilder TryRegisterUserWithLicense(string user1)
      {
         // Like removal, this calls the licensor directly, and its exceptions surface in the
         // caller's chain.
         DesktopContextBase.CurrentSession.DomainGateway.Licensor.TryRegisterUserWithLicense(user1);
         return this;
      }
   }
}
