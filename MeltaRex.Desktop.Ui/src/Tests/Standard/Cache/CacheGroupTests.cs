using NUnit.Framework;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Cache
{
    [TestFixture]
    internal class CacheGroupTests
    {
         #region SetUp / TearDown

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
        [TestCase()]
        public void CheckCacheUpdates()
        {
            // These steps share group 1 and run in this order: the name change first, then the
            // deactivation, which undoes itself before the insert.
            UpdateDisplayName();
            UpdateIsActive();
            InsertGroup();
        }

        /// <summary>
        /// Group 1 is reactivated at the end because the next step in the sequence expects the
        /// shared group to be back as it was.
        /// </summary>
        private static void UpdateIsActive()
        {
            // get permissions service
            UserGroupService service = new UserGroupService();
            // get groups
            UserGroup newGroup = service.GetByGroupId(1);
            // deactivate group
            newGroup.GroupActive = false;
            service.Save(newGroup);
            // wait for tablechanged events to fire
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated
            Domain.UserGroup.Entities.UserGroup groupItem = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetGroups().Find(val => val.Group_ID == 1);
            // An inactive group must drop out of the cached group list, so the find gives null.
            Assert.IsTrue(groupItem == null);
            newGroup.GroupActive = true;
            service.Save(newGroup);
        }

        /// <summary>
        /// The count of 4 depends on how many groups the setup seeds plus the one inserted here.
        /// Changing the seed data changes this number.
        /// </summary>
        private static void InsertGroup()
        {
            // get permissions service
            UserGroupService service = new UserGroupService();
            // insert a new group
            QuickTests.InsertGroup();
            // wait for tablechanged events to fire
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // now verify the cache
            Assert.IsTrue(service.GetAll().Count == 4);
        }

        private static void UpdateDisplayName()
        {
            // get permissions service
            UserGroupService service = new UserGroupService();
            // get groups
            UserGroup newGroup = service.GetByGroupId(1);
            // change display name
            newGroup.GroupDisplayName = "changed";
            service.Save(newGroup);
            // wait for tablechanged events to fire
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated
            Domain.UserGroup.Entities.UserGroup groupItem = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetGroups().Find(val => val.Group_ID == 1);
            Assert.IsTrue(groupItem.Group_Display_Name == "changed");
        }
    }
}
