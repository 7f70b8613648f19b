/*
 * Exercises the system-information cache for the single key PropertyTypeValueAutomationIsActive.
 * Values are written or deleted through BLSystemInformationManager, then read back from
 * DesktopContextBase.CurrentDbConn.SqlDataCache after a wait. The single test inserts, deletes and
 * updates in that order. DeleteSysInfo and UpdateValue each call InsertSysInfo first, so every
 * step starts with the key present and holding "TEST".
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SystemInfo;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Cache
{
    [TestFixture]
    class CacheSysInfoTests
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
            InsertSysInfo();
            DeleteSysInfo();

            UpdateValue();
        }

        private void DeleteSysInfo()
        {
            InsertSysInfo();

            var session = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

            session.Delete_System_Information(EnumSystemInformationKey.PropertyTypeValueAutomationIsActive);

            QuickUiTests.WaitForUiEvents(0, 10);

            // The "not found" fallback tells a removed key apart from a stored empty string, and
            // the assertion expects that fallback once the key is deleted.
            string value = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.PropertyTypeValueAutomationIsActive, "not found");

            Assert.IsTrue(value == "not found");
        }

        private void UpdateValue()
        {
            InsertSysInfo();

            var session = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

            // Fetches the existing entry for the key, changes its Information_Value and saves that
            // same object back. This exercises the update path, not the key/value overload that
            // InsertSysInfo uses.
            var info = session.Read_System_Information_ByKey_FromDb(EnumSystemInformationKey.PropertyTypeValueAutomationIsActive);
            info.Information_Value = "CHANGED";
            session.Save_System_Information(info);

            QuickUiTests.WaitForCacheToUpdate();

            string value = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.PropertyTypeValueAutomationIsActive, "");

            Assert.IsTrue(value == "CHANGED");
        }

        private void InsertSysInfo()
        {
            var session = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

            // Saves through the key/value overload. The wait and cache read that follow make this
            // helper also the check that an insert reaches the cache.
            session.Save_System_Information(EnumSystemInformationKey.PropertyTypeValueAutomationIsActive, "TEST");

            QuickUiTests.WaitForCacheToUpdate();

            string value = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.PropertyTypeValueAutomationIsActive, "");

            Assert.IsTrue(value == "TEST");
        }
    }
}
