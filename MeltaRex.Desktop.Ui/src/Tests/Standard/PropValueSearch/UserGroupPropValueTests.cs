/*
 * Checks that a user-defined property type with the group-list data type lists groups as its
 * values. It prepares the test environment, inserts a group and creates the property type, then
 * waits for UI events. It then runs the document manager's paged index group search with no
 * filters and default paging. Finally it asserts the number of values and the exact order of their
 * display names.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;
using static ZendaRex.Helper.Sql.SqlEnums;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Tests;
using MeltaRex.Desktop.Ui.Context;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropValueSearch
{
    [TestFixture]
    class UserGroupPropValueTests
    {
        [TestCase]
        public void Test()
        {
            QuickTests.SetupTest();
            QuickTests.InsertGroup();
            // The GROUP_LIST data type is what makes the search below return groups rather than
            // stored text values.
            var type = QuickTests.InsertPropType_WithWait("Assigned to group", PropType.PropertyDataTypeEnum.GROUP_LIST, PropType.EnumPropertyCategory.UserDefined);
            // Waits for pending UI events so that the search does not start before they are
            // handled.
            QuickTests.WaitForUiEvents(0, 3);

            // The same type id is passed twice to the search: once cast as the first argument and
            // once as propTypeId.
            int propTypeId = type.Type_ID;
            int pageNo = 1;
            bool force = false;
            bool getAllIndexes = false;
            bool excludeIfOnlyInSingleDocGroup = false;
            // The session's full-text-installed setting goes into the search in the slot after
            // excludeIfOnlyInSingleDocGroup.
            var op = DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled;
            long startListingAtIndexValueID = 0;
            // A page of 200 on page 1, starting at value id 0, is large enough for all four
            // expected values to come back in one page.
            long noOfPageSize = 200;
            bool get1000AllNumberIndexes = false;
            bool returnAllNumberIndexIfLargerThan1000 = false;
            string startListingFromValue = "";
            bool isCaseSensitive = false;
            bool isShowAllPropValuesIfAFilterDoesNotExist = false;
            bool isCounts = false;
            // An empty document id list and an empty filter list leave the search unrestricted by
            // document or criteria.
            List<int> filterForTheseDocumentIds = new ZendaRexList<int>{};
            var filters = new ZendaRexList<SearchCriteria>();
            bool orConditionsWith1DocIdReturns1Doc = false;
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            PagedPropValueGroup result = manager.SuperPagedIndexGroupSearch((int)type.Type_ID, filters, propTypeId, pageNo,
                force, getAllIndexes,
                excludeIfOnlyInSingleDocGroup, op,
                startListingAtIndexValueID, noOfPageSize, get1000AllNumberIndexes,
                returnAllNumberIndexIfLargerThan1000,
                startListingFromValue, isCaseSensitive, orConditionsWith1DocIdReturns1Doc, isShowAllPropValuesIfAFilterDoesNotExist,
                isCounts, filterForTheseDocumentIds);
            // Exactly four values are expected; a missing or extra group fails here before any
            // name is checked.
            Assert.IsTrue(result.TotalNoOfIndexes == 4);
            // The indexed checks fix the order as well as the names; the same four names in
            // another order would fail.
            Assert.IsTrue(result.IndexValueList[0].Value_Display_Name == "Administrators");
            Assert.IsTrue(result.IndexValueList[1].Value_Display_Name == "Users");
            Assert.IsTrue(result.IndexValueList[2].Value_Display_Name == "Guests");
            Assert.IsTrue(result.IndexValueList[3].Value_Display_Name == "Test Group");
            

            // Ends the environment begun by SetupTest.
            QuickTests.TearDownTest();

        }
    }
}
