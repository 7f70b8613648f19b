/*
 * NUnit fixture checking that the SQL data cache on the current database connection follows
 * changes to property types. Each private check inserts a fresh property type through QuickTests,
 * waits for pending UI events so the cache can catch up, and re-reads the entity from the cache by
 * its Type_ID. It then changes one field through PropTypeUpdater, or removes the row through
 * PropTypeDeleter, waits again and reads the cache once more to assert the outcome.
 * CheckCacheUpdates runs these checks in a fixed order; each inserts its own record, so none
 * depends on another's edits. A second test builds a user-defined property with one sub-property
 * and checks the counts SelectPropTypesFromCache returns under several filters.
 */
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Cache
{
    [TestFixture]
    internal class CachePropTypeTests
    {
        #region SetUp / TearDown

        /// <summary>
        /// Runs before every test in this fixture, so each test starts from the state
        /// QuickTests.SetupTest establishes.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            QuickTests.SetupTest();
        }

        /// <summary>
        /// Runs after every test, including one whose assertion threw, so QuickTests.TearDownTest
        /// still does its cleanup.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            QuickTests.TearDownTest();
        }

        #endregion

        /// <summary>
        /// A single NUnit test that drives all six checks in sequence; the first failing Assert
        /// throws and stops the rest, so a later check runs only if every earlier one passed.
        /// </summary>
        [TestCase()]
        public void CheckCacheUpdates()
        {
            UpdateDisplayName();
            UpdateOrdering();
            UpdateTextColour();
            UpdateCasing();
            InsertPropType();
            DeletePropType();
        }

        /// <summary>
        /// Proves a delete reaches the cache: GetPropTypeById must return an entity before
        /// PropTypeDeleter runs and null after it.
        /// </summary>
        private void DeletePropType()
        {
            // The returned entity supplies the Type_ID that serves as the key for every cache
            // lookup below.
            var newPropType = QuickTests.InsertPropType_WithWait();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // Checked before newPropType.Type_ID is read for the deleter, so an insert that never
            // reached the cache shows up as a clear assertion failure instead of a
            // NullReferenceException.
            Assert.IsTrue(newPropType != null);
            // delete the new propType
            // get manager
            Domain.PropTypes.PropTypeDeleter deleter = new Domain.PropTypes.PropTypeDeleter(Context.DesktopContextBase.CurrentSession,
                                                                                            newPropType.Type_ID);
            // exe function
            deleter.Execute();
            // Without this wait the next lookup could still find the old cached entry and the null
            // check would fail.
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // Null means the cache has dropped the entry for that Type_ID.
            Assert.IsTrue(newPropType == null);
        }

        /// <summary>
        /// Checks only that a newly inserted property type can be found in the cache by its
        /// Type_ID.
        /// </summary>
        private void InsertPropType()
        {
            var newPropType = QuickTests.InsertPropType_WithWait();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // A null here means the insert never reached the cache.
            Assert.IsTrue(newPropType != null);
        }

        /// <summary>
        /// Same insert, fetch, update, wait and re-fetch pattern as the other update checks,
        /// applied to the text colour.
        /// </summary>
        private void UpdateTextColour()
        {
            var newPropType = QuickTests.InsertPropType_WithWait();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // The change is made on the entity fetched from the cache and is only saved when the
            // updater's Execute runs.
            newPropType.TextColour = "GREEN";
            // get manager
            Domain.PropTypes.PropTypeUpdater updater = new Domain.PropTypes.PropTypeUpdater(Context.DesktopContextBase.CurrentSession,
                                                                                            newPropType);
            // exe function
            updater.Execute();
            // Gives the cache time to process the update before it is read again.
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // The freshly fetched entity must carry the new colour string exactly as written,
            // "GREEN".
            Assert.IsTrue(newPropType.TextColour == "GREEN");
        }

        /// <summary>
        /// Applies the same pattern to the text casing enum.
        /// </summary>
        private void UpdateCasing()
        {
            var newPropType = QuickTests.InsertPropType_WithWait();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // Any enum member other than the one newly inserted types get would do; upper case is
            // the one chosen here.
            newPropType.TextCasingEnum = NetTiers.Entities.TextCasingEnumList.Upper_case_all_letters_are_upper_case;
            // get manager
            Domain.PropTypes.PropTypeUpdater updater = new Domain.PropTypes.PropTypeUpdater(Context.DesktopContextBase.CurrentSession,
                                                                                            newPropType);
            // exe function
            updater.Execute();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // Compares enum values, so the cached entity must hold the exact member that was set.
            Assert.IsTrue(newPropType.TextCasingEnum == NetTiers.Entities.TextCasingEnumList.Upper_case_all_letters_are_upper_case);
        }

        /// <summary>
        /// Applies the same pattern to the numeric ordering field.
        /// </summary>
        private void UpdateOrdering()
        {
            var newPropType = QuickTests.InsertPropType_WithWait();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // 10 is simply a value the assertion below can look for.
            newPropType.Type_Ordering = 10;
            // get manager
            Domain.PropTypes.PropTypeUpdater updater = new Domain.PropTypes.PropTypeUpdater(Context.DesktopContextBase.CurrentSession,
                                                                                            newPropType);
            // exe function
            updater.Execute();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // The ordering read back from the cache must equal the 10 saved through the updater.
            Assert.IsTrue(newPropType.Type_Ordering == 10);
        }

        /// <summary>
        /// Applies the same pattern to the display name.
        /// </summary>
        private void UpdateDisplayName()
        {
            var newPropType = QuickTests.InsertPropType_WithWait();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // Only the display name changes; all other fields keep the values the cache returned.
            newPropType.Type_Display_Name = "changed";
            // get manager
            Domain.PropTypes.PropTypeUpdater updater = new Domain.PropTypes.PropTypeUpdater(Context.DesktopContextBase.CurrentSession,
                                                                                            newPropType);
            // exe function
            updater.Execute();
            MeltaRex.Desktop.Ui.Tests.Standard.QuickTests.WaitForUiEvents();
            // verify that it has been updated and cached ok
            newPropType = Context.DesktopContextBase.CurrentDbConn.SqlDataCache.GetPropTypeById(newPropType.Type_ID);
            // The cache must return the new name, "changed", after the wait.
            Assert.IsTrue(newPropType.Type_Display_Name == "changed");
        }

        /// <summary>
        /// Builds a parent user-defined property and one sub-property, then calls
        /// SelectPropTypesFromCache with View access and NON_STATIC five times, varying the
        /// category, the sub-property flag and the last argument.
        /// </summary>
        [TestCase()]
        public void SelectPropTypesFromCache_SubPropTests()
        {
            // The helper waits for the cache to be updated, so the parent is cached before the
            // sub-property refers to its Type_ID.
            var userDefPropType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            QuickTests.WaitForUiEvents();
            // The parent's Type_ID links the new bit sub-property to the text property created
            // above.
            var subPropType = QuickTests.InsertSubPropertyUserDefinedBitPropType("test bit", "test bit", userDefPropType.Type_ID);
            // Waits so the sub-property is cached before any select reads from the cache.
            QuickTests.WaitForUiEvents();
            // get manager
            Domain.Managers.BLDocumentManager manager = new Domain.Managers.BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            // exe function
            var propTypes = manager.SelectPropTypesFromCache(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                             Domain.PropTypes.PropType.Static_Type_Enum.NON_STATIC,
                                                             null, null, 
                                                             Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, false, null);
            // The expected counts are 1 for UserDefined with the flag false (parent only), 2 with
            // the flag true (the parent plus its sub-property), 1 for the SubProperty category, 1
            // when the last argument is the parent's Type_ID, and 0 when it is 1; these exact
            // numbers rely on setup leaving no other matching property types in the cache.
            Assert.IsTrue(propTypes.Count == 1);
            // now test CSV specific prop list
            propTypes = manager.SelectPropTypesFromCache(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                             Domain.PropTypes.PropType.Static_Type_Enum.NON_STATIC,
                                                             null, null,
                                                             Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, true, null);
            // should have two prop types - because we have included sub-props
            Assert.IsTrue(propTypes.Count == 2);
            // return normal prop
            propTypes = manager.SelectPropTypesFromCache(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                             Domain.PropTypes.PropType.Static_Type_Enum.NON_STATIC,
                                                             null, null,
                                                             Domain.PropTypes.PropType.EnumPropertyCategory.SubProperty, false, null);
            // should have only 1
            Assert.IsTrue(propTypes.Count == 1);
            // get top level and sub props
            propTypes = manager.SelectPropTypesFromCache(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                             Domain.PropTypes.PropType.Static_Type_Enum.NON_STATIC,
                                                             null, null,
                                                             Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, true, userDefPropType.Type_ID);
            // should have only 1
            Assert.IsTrue(propTypes.Count == 1);
            // get top level and sub props
            propTypes = manager.SelectPropTypesFromCache(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                             Domain.PropTypes.PropType.Static_Type_Enum.NON_STATIC,
                                                             null, null,
                                                             Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, true, 1);
            // should have none
            Assert.IsTrue(propTypes.Count == 0);
        }
    }
}
