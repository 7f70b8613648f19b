/*
 * Integration tests that drive BLDocumentManager.SuperPagedIndexGroupSearch through the current
 * desktop session and check the counts it returns. Each test follows the same order:
 * QuickTests.SetupTest, insert a user-defined text prop type and its values (and, in most tests,
 * documents carrying them), build a criteria list that is empty in some tests, call the search
 * with eighteen positional arguments, assert on the result, then QuickTests.TearDownTest. The
 * manager is built from DesktopContextBase.CurrentSession, which one test also writes saved-search
 * XML into. The tests differ mainly in the text value, the criteria, the sort direction and the
 * two boolean flags passed fourteenth and fifteenth.
 */
namespace MeltaRex.Desktop.Ui.Tests.Standard.PropValueSearch
{
    #region

    using System.Collections.Generic;

    using ZendaRex.Helper.List;
    using static ZendaRex.Helper.Sql.SqlEnums;

    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.PagedPropValueGroup;
    using MeltaRex.Domain.PropTypes;
    using MeltaRex.Domain.PropValues.Entities;
    using MeltaRex.Domain.Search;
    using MeltaRex.Domain.SearchCriteria;
    using MeltaRex.Desktop.Ui.Context;
    using NUnit.Framework;

    #endregion

    /// <summary>
    /// Every test passes the same fixed values for page (1), countOnly, recountPropValues,
    /// getDocCount, showInUse, ignoreCase and exactMatch (all false), sortby (SqlServer), start and
    /// end values 0 and 200, and an empty filterValue list. sortOrderTypeId is always the searched
    /// type's own Type_ID. Because these never vary, a changed expectation points at the arguments
    /// that do.
    /// </summary>
    [TestFixture]
    internal class PropValueSearchTests
    {
        #region Static Methods

        /// <summary>
        /// Inserts one document carrying the value "test", adds an Equals criterion on that same
        /// value and passes the text "te" with false in both flag slots. It expects the first
        /// returned entry to report a document count of 1.
        /// </summary>
        [TestCase]
        public void SearchWithDocCountAndfilter()
        {
            // Every test begins with this call and ends with TearDownTest, so each test's inserts
            // fall between that pair.
            QuickTests.SetupTest();

            // The type must exist first because InsertPropValueAndType takes it as an argument,
            // and its Type_ID later serves as both the searched type and the sort order type.
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);
            // The document is inserted after its value, since the list passed in holds the
            // PropValueAndType returned on the line above.
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            // Set to the searched type's own Type_ID, as in every test here.
            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            // "te" is the start of "test", the same value the Equals criterion below is built on,
            // so the text and the criterion point at one value.
            var textValue = "te";
            var ignoreCase = false;
            var exactMatch = false;
            var isSearchText = false;

            // Empty in every test; the search receives it as its last argument.
            var filterValue = new ZendaRexList<int>();

            var filterCriteria = new ZendaRexList<SearchCriteria>();
            var doSearchUsingFilterCriteria = false;

            // *** filetCriteria insertion ****
            filterCriteria.Add(QuickTests.GetEqualsSearchCriteria(propType, propValueAndType));

            // Built on the static current session, the same object that
            // PropValueCustomFilterCaseInSensitivityTest writes saved-search XML into.
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Arguments are positional: swapping two same-typed locals, such as any of the many
            // booleans, still compiles but changes what is searched.
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                doSearchUsingFilterCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            // Both parts must hold. A null DocCount yields 0 from GetValueOrDefault, so null
            // already fails the first part (0 != 1). If this assertion fails, NUnit throws and the
            // TearDownTest call below does not run.
            Assert.IsTrue(
                pagedIndexGroup.IndexValueList[0].DocCount.GetValueOrDefault() == 1
                && pagedIndexGroup.IndexValueList[0].DocCount.HasValue);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Inserts one document with "test" and two documents with "test2", then searches with no
        /// criteria and empty text. It expects entry 0 to count 1 document and entry 1 to count 2.
        /// </summary>
        [TestCase]
        public void SearchWithDocCount()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            // The same PropValueAndType instance is passed to two separate documents. That is what
            // gives "test2" its expected count of 2.
            var propValueAndType2 = QuickTests.InsertPropValueAndType("test2", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType2 });
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType2 });

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            var textValue = string.Empty;
            var ignoreCase = false;
            var exactMatch = false;
            var isSearchText = false;

            var filterValue = new ZendaRexList<int>();

            // Left empty, so the result rests only on the type, the empty text and the three
            // documents inserted above.
            var filterCriteria = new ZendaRexList<SearchCriteria>();
            var doSearchUsingFilterCriteria = false;

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                doSearchUsingFilterCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            // These checks depend on the order of IndexValueList, with isSortAscending false. The
            // entry at index 0 must carry the count 1 and the entry at index 1 the count 2.
            Assert.IsTrue(
                pagedIndexGroup.IndexValueList[0].DocCount.GetValueOrDefault() == 1
                && pagedIndexGroup.IndexValueList[0].DocCount.HasValue);

            // The 2 comes from the two InsertDoc calls that both carry propValueAndType2.
            Assert.IsTrue(
                pagedIndexGroup.IndexValueList[1].DocCount.GetValueOrDefault() == 2
                && pagedIndexGroup.IndexValueList[1].DocCount.HasValue);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Creates two types but no documents: "test" with the values "test" and "a", and "test2"
        /// with the value "b". It searches the second type while its only criterion is an Equals on
        /// the first type's "test" value, and expects TotalNoOfIndexes to be 0.
        /// </summary>
        [TestCase]
        public void ExpandTreeNodeAfterTextSearchAndNoFilter1()
        {
            QuickTests.SetupTest();
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);
            // "a" does not contain "te", unlike "test"; both values belong to propType, not to the
            // searched propType2.
            var propValueAndType2 = QuickTests.InsertPropValueAndType("a", propType);

            // A second type gives the search a target that differs from the type the criterion is
            // built on.
            var propType2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test2");
            var propValueAndType3 = QuickTests.InsertPropValueAndType("b", propType2);

            // Taken from propType2, matching the type passed as the first search argument.
            var sortOrderTypeId = propType2.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            var textValue = "te";
            var ignoreCase = false;
            var exactMatch = false;
            var doSearchUsingFilterCriteria = false;

            var filterValue = new ZendaRexList<int>();

            var filterCriteria = new ZendaRexList<SearchCriteria>();
            var isSearchText = false;

            // *** filetCriteria insertion ****
            filterCriteria.Add(QuickTests.GetEqualsSearchCriteria(propType, propValueAndType));

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType2.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                doSearchUsingFilterCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            // Zero is expected although the searched type holds the value "b". The Equals
            // criterion on propType and the text "te" are the inputs that set this case apart.
            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 0);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Inserts the values "a" and "test" for one type, with no documents and no criteria, and
        /// searches with text "te", expecting a total of 1. It differs from
        /// ExpandTreeNodeAfterTextSearchAndNoFilter3 only in that text; that test passes an empty
        /// string and expects 2.
        /// </summary>
        [TestCase]
        public void ExpandTreeNodeAfterTextSearchAndNoFilter2()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            // Inserted in the reverse order of the first tree-node test. Only the total is
            // asserted, so where each value lands in the result is not checked.
            var propValueAndType2 = QuickTests.InsertPropValueAndType("a", propType);
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            var textValue = "te";
            var ignoreCase = false;
            var exactMatch = false;
            var doSearchUsingFilterCriteria = false;

            var filterValue = new ZendaRexList<int>();

            var filterCriteria = new ZendaRexList<SearchCriteria>();
            var isSearchText = false;

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                doSearchUsingFilterCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 1);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Same setup as ExpandTreeNodeAfterTextSearchAndNoFilter2 but with empty text. It expects
        /// both inserted values, "a" and "test", to be counted, for a total of 2.
        /// </summary>
        [TestCase]
        public void ExpandTreeNodeAfterTextSearchAndNoFilter3()
        {
            QuickTests.SetupTest();
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType2 = QuickTests.InsertPropValueAndType("a", propType);
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            // Empty text is the single input that turns the total of 1 in the previous test into 2
            // here.
            var textValue = string.Empty;
            var ignoreCase = false;
            var exactMatch = false;
            var doSearchUsingFilterCriteria = false;

            var filterValue = new ZendaRexList<int>();

            var filterCriteria = new ZendaRexList<SearchCriteria>();
            var isSearchText = false;

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                doSearchUsingFilterCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 2);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Inserts one document with the value "test" and passes no criteria, empty text and
        /// isSearchText true. It expects a total of 1.
        /// </summary>
        [TestCase]
        public void Test()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            // CreatePropValueAndType is used here and in every later test, each time followed by
            // InsertDoc_WithCacheUpdateWait with its result.
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);

            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            var textValue = string.Empty;
            var ignoreCase = false;
            var exactMatch = false;
            var doSearchUsingFilterCriteria = false;

            var filterValue = new ZendaRexList<int>();

            var filterCriteria = new ZendaRexList<SearchCriteria>();
            // True here, while the three tree-node tests before it pass false in the same
            // position.
            var isSearchText = true;

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                doSearchUsingFilterCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 1);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Builds its criteria from saved-search XML stored on the session instead of from
        /// QuickTests helpers. It then searches with text "test" and true in both the fourteenth
        /// and fifteenth slots, expecting a total of 1.
        /// </summary>
        [TestCase]
        public void PropValueCustomFilterCaseInSensitivityTest()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            // List<T>.AddRange below appends every parsed criterion in one call; the search takes
            // this list in the same slot as the ZendaRexList used elsewhere.
            var filterCriteria = new List<SearchCriteria>();

            // The XML holds one setting entry whose Property_Type_System_Name "test" matches the
            // name of the type inserted above, with Operator EXACT and an empty Value. The
            // assignment stays on the shared current session, and nothing in this method resets
            // it.
            DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml =
                "<profile><section name=\"setting\">" +
                "<add Property_Type_Category_ID=\"0\" PropertyTypeId=\"9\" Property_Type_System_Name=\"test\" Property_Type_Data_Type=\"TEXT\" Operator=\"EXACT\" Value=\"\" ValueSearchBy=\"1\" JoinOperation=\"0\" TextDateSearchEndValue=\"\" TextDateSearchEndOperator=\"\" />" +
                "</section></profile>";

            // The guard passes here because the property was just set to non-empty text, so the
            // parsed criteria are added. Get_Search_Criteria_From_XML receives the same session
            // and the same XML string.
            if (!string.IsNullOrWhiteSpace(DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml))
                filterCriteria.AddRange(Search.Get_Search_Criteria_From_XML(DesktopContextBase.CurrentSession, DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml));

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            // The full value text "test", while the other text-search tests pass fragments such as
            // "te", "t", "a" or "v".
            var textValue = "test";
            var ignoreCase = false;
            var exactMatch = false;
            // This and isSearchText are both true, so the fourteenth and fifteenth arguments are
            // both true.
            var doSearchUsingFilterCriteria = true;
            var isSearchText = true;

            var filterValue = new ZendaRexList<int>();
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                doSearchUsingFilterCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 1);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Inserts one document with "test" and builds a single Equals criterion on that value with
        /// its JoinOperation switched to OR. It searches with empty text and true in both flag
        /// slots, expecting a total of 1. Its arguments match those of
        /// ExpandUserDefinedWithFilterValueAndOnlyPropValuesUsed.
        /// </summary>
        [TestCase]
        public void OrMultiCriteriaAndIsOnlyPropertiesOnlyUsedTest()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            var filterCriteria = new List<SearchCriteria>();
            var orArgumentCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);
            // Overrides whatever JoinOperation GetEqualsSearchCriteria set, making this lone
            // criterion an OR argument.
            orArgumentCriteria.JoinOperation = SearchCriteria.EnumJoinOperation.OR;
            filterCriteria.Add(orArgumentCriteria);

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            var textValue = string.Empty;
            // Passed in the fifteenth slot, which other tests fill with
            // doSearchUsingFilterCriteria; the name differs but the parameter is the same.
            var filterByPropValueCriteria = true;
            var isSearchText = true;
            var ignoreCase = false;
            var exactMatch = false;
            var filterValue = new ZendaRexList<int>();

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                filterByPropValueCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 1);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Inserts one document with "test" and uses a single criterion from
        /// GetNotDefinfedSearchCriteria on the Group_Owner type returned by GetUserDefinedPropType.
        /// It sorts ascending and searches with text "a", expecting a total of 2.
        /// </summary>
        [TestCase]
        public void ExpandFolderWithFilterValueAndOnlyPropValuesUsed()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            var filterCriteria = new List<SearchCriteria>();
            // This criterion targets Group_Owner, a different type from the "test" type being
            // searched.
            var notSearchCriteria = QuickTests.GetNotDefinfedSearchCriteria(QuickTests.GetUserDefinedPropType("Group_Owner"));
            filterCriteria.Add(notSearchCriteria);

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            // Ascending here and in the two tests that follow; every other test passes false.
            var isSortAscending = true;
            var showInUse = false;

            var textValue = "a";
            var ignoreCase = false;
            var exactMatch = false;
            // This test has no isSearchText local. doSearchUsingFilterCriteria fills the
            // fourteenth argument and filterByPropValueCriteria the fifteenth, so both slots
            // receive true.
            var doSearchUsingFilterCriteria = true;
            var filterByPropValueCriteria = true;
            var filterValue = new ZendaRexList<int>();

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                doSearchUsingFilterCriteria,
                filterByPropValueCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 2);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Same as ExpandFolderWithFilterValueAndOnlyPropValuesUsed3 except for the text: "t" here
        /// and "v" there, with expected totals of 3 and 2. Both use an OR Equals criterion on the
        /// inserted "test" value, an ascending sort and true in both flag slots.
        /// </summary>
        [TestCase]
        public void ExpandFolderWithFilterValueAndOnlyPropValuesUsed2()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            var filterCriteria = new List<SearchCriteria>();
            var orArgumentCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);
            orArgumentCriteria.JoinOperation = SearchCriteria.EnumJoinOperation.OR;
            filterCriteria.Add(orArgumentCriteria);

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = true;
            var showInUse = false;

            // Changing only this letter, from "t" to the "v" of the next test, moves the expected
            // total from 3 to 2.
            var textValue = "t";
            var ignoreCase = false;
            var exactMatch = false;
            var doSearchUsingFilterCriteria = true;
            var filterByPropValueCriteria = true;
            var filterValue = new ZendaRexList<int>();

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                doSearchUsingFilterCriteria,
                filterByPropValueCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 3);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Counterpart of the previous test with the text "v", expecting a total of 2. Its locals
        /// are declared in a different order, but the call passes them in the same order.
        /// </summary>
        [TestCase]
        public void ExpandFolderWithFilterValueAndOnlyPropValuesUsed3()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            var filterCriteria = new List<SearchCriteria>();
            var orArgumentCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);
            orArgumentCriteria.JoinOperation = SearchCriteria.EnumJoinOperation.OR;
            filterCriteria.Add(orArgumentCriteria);

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = true;
            var showInUse = false;

            var textValue = "v";
            var exactMatch = false;
            var doSearchUsingFilterCriteria = true;
            var filterByPropValueCriteria = true;
            // Declared after the flags here, yet the call still passes ignoreCase in the sixteenth
            // position.
            var ignoreCase = false;
            var filterValue = new ZendaRexList<int>();

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                doSearchUsingFilterCriteria,
                filterByPropValueCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 2);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Same setup as ExpandUserDefinedWithFilterValueAndOnlyPropValuesUsed but with false in
        /// the fifteenth slot. Both expect a total of 1, so for this data that flag alone does not
        /// change the result.
        /// </summary>
        [TestCase]
        public void ExpandFolderWithFilterValue()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            var filterCriteria = new List<SearchCriteria>();
            var orArgumentCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);
            orArgumentCriteria.JoinOperation = SearchCriteria.EnumJoinOperation.OR;
            filterCriteria.Add(orArgumentCriteria);

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            var textValue = string.Empty;
            // False only in this test among those using an OR criterion. The fifteenth argument is
            // the one input that differs from
            // ExpandUserDefinedWithFilterValueAndOnlyPropValuesUsed.
            var filterByPropValueCriteria = false;
            var isSearchText = true;
            var ignoreCase = false;
            var exactMatch = false;
            var filterValue = new ZendaRexList<int>();

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                filterByPropValueCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 1);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Inserts one document with "test" and searches with a single OR Equals criterion on it,
        /// empty text and true in both flag slots, expecting a total of 1. Its arguments are the
        /// same as in OrMultiCriteriaAndIsOnlyPropertiesOnlyUsedTest.
        /// </summary>
        [TestCase]
        public void ExpandUserDefinedWithFilterValueAndOnlyPropValuesUsed()
        {
            QuickTests.SetupTest();

            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValueAndType = QuickTests.CreatePropValueAndType("test", propType);
            QuickTests.InsertDoc_WithCacheUpdateWait(new List<PropValueAndType> { propValueAndType });

            var orArgumentCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);
            orArgumentCriteria.JoinOperation = SearchCriteria.EnumJoinOperation.OR;

            // A collection initializer builds the same one-item list that the other tests build
            // with Add.
            var filterCriteria = new List<SearchCriteria> { orArgumentCriteria };

            var sortOrderTypeId = propType.Type_ID;
            var page = 1;
            var countOnly = false;
            var recountPropValues = false;
            var getDocCount = false;
            var sortby = EnumSqlInstalled.SqlServer;

            var startVal = (long)0;
            var endVal = (long)200;
            var isSortAscending = false;
            var showInUse = false;

            var textValue = string.Empty;
            var filterByPropValueCriteria = true;
            var isSearchText = true;
            var ignoreCase = false;
            var exactMatch = false;
            var filterValue = new ZendaRexList<int>();

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var pagedIndexGroup = manager.SuperPagedIndexGroupSearch(
                propType.Type_ID,
                filterCriteria,
                sortOrderTypeId,
                page,
                countOnly,
                recountPropValues,
                getDocCount,
                sortby,
                startVal,
                endVal,
                isSortAscending,
                showInUse,
                textValue,
                isSearchText,
                filterByPropValueCriteria,
                ignoreCase,
                exactMatch,
                filterValue);

            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 1);

            // *** Clean up ***
            QuickTests.TearDownTest();
        }

        #endregion
    }
}
