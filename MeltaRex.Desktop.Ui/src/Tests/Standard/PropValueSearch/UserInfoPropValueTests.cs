/*
 * Checks that a user-defined property type with the user-list data type lists users as its values.
 * It inserts a user and creates the property type, waits for UI events, and then runs the paged
 * index group search. The call uses no filters, page 1 and a page size of 200. It asserts that two
 * values come back, in a fixed order.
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
    class UserInfoPropValueTests
    {
        [TestCase]
        public void Test()
        {
            QuickTests.SetupTest();
            QuickTests.InsertUser("jdoe", "Jane", "Doe");
            // The USER_LIST data type makes the search return users as the property's values.
            var type = QuickTests.InsertPropType_WithWait("Assigned to user", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.UserDefined);
            // Waits for pending UI events before the search is built.
            QuickTests.WaitForUiEvents(0, 3);

            // The type id is passed both as the first, cast argument of the search and as
            // propTypeId.
            int propTypeId = type.Type_ID;
            int pageNo = 1;
            bool force = false;
            bool getAllIndexes = false;
            bool excludeIfOnlyInSingleDocGroup = false;
            var op = DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled;
            long startListingAtIndexValueID = 0;
            // A page size of 200 on page 1 covers both expected values.
            long noOfPageSize = 200;
            bool get1000AllNumberIndexes = false;
            bool returnAllNumberIndexIfLargerThan1000 = false;
            string startListingFromValue = "";
            bool isCaseSensitive = false;
            bool isShowAllPropValuesIfAFilterDoesNotExist = false;
            bool isCounts = false;
            // Empty document ids and filters keep the search from narrowing the result.
            List<int> filterForTheseDocumentIds = new ZendaRexList<int> { };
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
            // Exactly two values are expected, so any extra user fails the test here.
            Assert.IsTrue(result.TotalNoOfIndexes == 2);

            // "office" must come first. The inserted user comes second, shown as the first and
            // last name joined by one space.
            Assert.IsTrue(result.IndexValueList[0].Value_Display_Name == "office");
            Assert.IsTrue(result.IndexValueList[1].Value_Display_Name == "Jane Doe");



            // Ends the environment begun by SetupTest.
            QuickTests.TearDownTest();

        }
    }
}
