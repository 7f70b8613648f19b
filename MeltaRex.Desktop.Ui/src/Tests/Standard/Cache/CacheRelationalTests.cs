/*
 * Checks that the session's SQL data cache follows relationship-chain changes. One NUnit test
 * inserts test relationship property types and expects exactly one cached chain, then deletes that
 * chain through the service and expects none. The two steps share database and cache state, so
 * deletion must run after insertion, and QuickTests setup and teardown bracket the sequence.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.Workflow;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Cache
{
    [TestFixture]
    class CacheRelationalTests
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
            InsertRelationship();
            DeleteRelationship();
        }

        private void DeleteRelationship()
        {
            var service = new DocumentPropertyTypeRelationshipChainService();

            // Deletes by the ChainId of the first cached chain, so reading index 0 needs the
            // insert step to have left an entry in the list.
            service.Delete(DesktopContextBase.CurrentSession.SqlDataCache.GetRelationshipChains()[0].ChainId);

            QuickUiTests.WaitForUiEvents(0, 3);

            Assert.IsTrue(DesktopContextBase.CurrentSession.SqlDataCache.GetRelationshipChains().Count == 0);

        }

        private void InsertRelationship()
        {
            QuickTests.InsertTestRelationshipPropTypes();

            QuickUiTests.WaitForUiEvents(0, 3);

            Assert.IsTrue(DesktopContextBase.CurrentSession.SqlDataCache.GetRelationshipChains().Count == 1);
        }

    }
}
