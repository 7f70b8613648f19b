/*
 * NUnit fixture that runs BLDocumentManager's search calls against data that each test inserts
 * itself through QuickTests and the document insert helpers. Most tests follow one path: insert a
 * property type, insert a value for it, attach that value to a document and save it with
 * SavePropValuesToDoc, build search criteria over the type, and then call a paged group,
 * document-id or index-group search. SetUp and TearDown call QuickTests around every test, and
 * every manager is built over the shared DesktopContextBase.CurrentSession. Tests that search
 * documents right after a save first sleep for _fullTextUpdateWaitTime. SearchPagedIndexGroup is a
 * public static helper that runs the basic index-group search with fixed settings for one property
 * type.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZendaRex.Helper.Sql;
using static ZendaRex.Helper.Sql.SqlEnums;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using NUnit.Framework;
using ZendaRex.Helper.List;
using SearchCriteria = MeltaRex.Domain.SearchCriteria;
using PagedPropValueGroup = MeltaRex.Domain.PagedPropValueGroup;

namespace MeltaRex.Desktop.Ui.Tests.Standard.DocSearch
{
    [TestFixture]
    public class SearchTests
    {
        #region Setup/Teardown

        /// <summary>
        /// Runs before every test in the fixture, so each test starts from whatever state
        /// QuickTests.SetupTest prepares, including the CurrentSession that later code reads.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            QuickTests.SetupTest();
        }

        /// <summary>
        /// Runs after every test, even one that failed, and hands cleanup to
        /// QuickTests.TearDownTest.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            QuickTests.TearDownTest();
        }

        #endregion

        #region Dynamic Search


        /// <summary>
        /// Inserts a property type and a value of it, builds an equals criterion on that pair, and
        /// runs the paged document-group search. There is no assertion, so NUnit passes the test
        /// when the insert, criteria building and search complete without throwing.
        /// </summary>
        [TestCase()]
        public void SelectPagedDocumentGroupBySearchCriterias()
        {
            // The _WithWait insert is called with no arguments here, while the three tests below
            // pass a name, data type and category explicitly.
            var propType = QuickTests.InsertPropType_WithWait();
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);
            // The criterion is built from both the type and the inserted value, so the search
            // matches on the stored value "test".
            var searchCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);

            var searchSub = false;
            var noResults = false;
            // The new type's Type_ID serves both as the only entry of the type filter list and as
            // the type argument in the call below.
            var docTypeIdList = new List<int> {propType.Type_ID};
            // The window runs from row 0 to row 200, so the single inserted value falls inside the
            // first page.
            const int lowerLimit = 0;
            const int upperLimit = 200;
            var searchCriterias = new List<SearchCriteria.SearchCriteria> {searchCriteria};

            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Arguments are positional: criteria list, sub-search flag, type id, a literal 0, the
            // no-results flag, a literal true, the full-text flag from the session's connection
            // settings, the type list, the two limits, and a final literal true.
            var result = blDocumentManager.SelectPagedDocumentGroupBySearchCriterias(
                                                    searchCriterias,
                                                    searchSub,
                                                    propType.Type_ID,
                                                    0,
                                                    noResults, true,
                                                    DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                                                    docTypeIdList, lowerLimit, upperLimit,
                                                    true);
        }

        /// <summary>
        /// Same search as the test above, but the property type uses the USER_LIST data type in the
        /// UserDefined category. It passes if nothing throws along the way.
        /// </summary>
        [TestCase()]
        public void SelectPagedDocumentGroupBySearchCriterias_WithUserList()
        {
            // Only the data type differs from the GROUP_LIST and Workflow variants. The insert,
            // criteria and call that follow are identical across all four dynamic-search tests.
            var propType = QuickTests.InsertPropType_WithWait("test", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.UserDefined);
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);
            var searchCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);

            var searchSub = false;
            var noResults = false;
            var docTypeIdList = new List<int> { propType.Type_ID };
            const int lowerLimit = 0;
            const int upperLimit = 200;
            var searchCriterias = new List<SearchCriteria.SearchCriteria> { searchCriteria };

            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var result = blDocumentManager.SelectPagedDocumentGroupBySearchCriterias(
                                                    searchCriterias,
                                                    searchSub,
                                                    propType.Type_ID,
                                                    0,
                                                    noResults, true,
                                                    DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                                                    docTypeIdList, lowerLimit, upperLimit,
                                                    true);
        }

        /// <summary>
        /// Repeats the paged group search with a GROUP_LIST user-defined property type. It has no
        /// assertion, so it passes when the search returns without an exception.
        /// </summary>
        [TestCase()]
        public void SelectPagedDocumentGroupBySearchCriterias_WithGroupList()
        {
            var propType = QuickTests.InsertPropType_WithWait("test", PropType.PropertyDataTypeEnum.GROUP_LIST, PropType.EnumPropertyCategory.UserDefined);
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);
            var searchCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);

            var searchSub = false;
            var noResults = false;
            var docTypeIdList = new List<int> { propType.Type_ID };
            const int lowerLimit = 0;
            const int upperLimit = 200;
            var searchCriterias = new List<SearchCriteria.SearchCriteria> { searchCriteria };

            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var result = blDocumentManager.SelectPagedDocumentGroupBySearchCriterias(
                                                    searchCriterias,
                                                    searchSub,
                                                    propType.Type_ID,
                                                    0,
                                                    noResults, true,
                                                    DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                                                    docTypeIdList, lowerLimit, upperLimit,
                                                    true);
        }

        /// <summary>
        /// Repeats the paged group search with a TEXT property type in the Workflow category rather
        /// than UserDefined. It checks only that the call path accepts that category.
        /// </summary>
        [TestCase()]
        public void SelectPagedDocumentGroupBySearchCriterias_WithWorkflowCategory()
        {
            var propType = QuickTests.InsertPropType_WithWait("test", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.Workflow);
            var propValueAndType = QuickTests.InsertPropValueAndType("test", propType);
            var searchCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValueAndType);

            var searchSub = false;
            var noResults = false;
            var docTypeIdList = new List<int> { propType.Type_ID };
            const int lowerLimit = 0;
            const int upperLimit = 200;
            var searchCriterias = new List<SearchCriteria.SearchCriteria> { searchCriteria };

            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var result = blDocumentManager.SelectPagedDocumentGroupBySearchCriterias(
                                                    searchCriterias,
                                                    searchSub,
                                                    propType.Type_ID,
                                                    0,
                                                    noResults, true,
                                                    DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                                                    docTypeIdList, lowerLimit, upperLimit,
                                                    true);
        }

        #endregion

        #region File contains search

        /// <summary>
        /// Saves the value "testing" on an inserted test PDF and searches with a contains criterion
        /// of "ing". Because "testing" contains "ing", exactly one document id is expected back.
        /// </summary>
        [TestCase()]
        public void TestContains()
        {
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The _WithCacheUpdateWait insert is used so that the new type can be found by the
            // save and search calls that follow.
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "testing");
            var testPdf = DocInserterTests.InsertTestPdf();
            // The value is only added to the in-memory document here. It reaches the database
            // through the SavePropValuesToDoc call two lines down.
            testPdf.PropValueAndTypes.Add(propValue);
            // A second manager instance over the same session performs the save, while the first
            // one performs the search.
            var blIndexDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Saves only UserDefined-category values. The property type here was inserted as
            // user-defined text, so the added value falls in that category.
            blIndexDocumentManager.SavePropValuesToDoc(testPdf, PropType.EnumPropertyCategory.UserDefined, null);
            var searchCriteria = QuickTests.GetContainsSearchCriteria(propType, "ing");
            var searchCriteriaList = new List<SearchCriteria.SearchCriteria> { searchCriteria };
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;
            // As in the text date tests, the save is awaited before the search runs.
            Thread.Sleep(_fullTextUpdateWaitTime);
            // The includeFiles argument is false here, whereas the detail and not-defined searches
            // further down pass a literal true in the same position.
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, includeFiles, true);
            // Expects exactly one id. Any other document that holds a matching value for this
            // newly inserted type would raise the count and fail the assertion.
            Assert.IsTrue(results.Count == 1);
        }

        #endregion

        #region Text Date Search Tests

        /// <summary>
        /// Stores the text "2000-01-01" on a document and searches for text dates greater than
        /// "1999-01-01". Since 2000-01-01 is after 1999-01-01, the one document should match.
        /// </summary>
        [TestCase()]
        public void TestTextDateSearchGreaterThan()
        {
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "2000-01-01");
            // Unlike the other text-date tests, which use the test PDF, this one attaches the
            // value to a document from InsertDoc_WithCacheUpdateWait.
            var doc = QuickTests.InsertDoc_WithCacheUpdateWait();
            doc.PropValueAndTypes.Add(propValue);
            var indexManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            indexManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);
            // The value is held in a text property type, so the greater-than comparison is left to
            // the criterion that QuickTests builds for text dates.
            var searchCriteria = QuickTests.GetTextDateGreatThanSearchCriteria(propType, "1999-01-01");
            var searchCriteriaList = new List<SearchCriteria.SearchCriteria> { searchCriteria };
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;

            // Waits 5000 ms by default so the saved value is in place before the search runs. A
            // shorter wait could let the search run before the value can be found.
            Thread.Sleep(_fullTextUpdateWaitTime);
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, includeFiles, true);
            Assert.IsTrue(results.Count == 1);
        }

        /// <summary>
        /// Stores "2000-01-01" on a test PDF and searches for text dates less than "2001-01-01".
        /// Because 2000-01-01 comes before 2001-01-01, exactly one result is expected.
        /// </summary>
        [TestCase()]
        public void TestTextDateSearchLessThan()
        {
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "2000-01-01");
            var testPdf = DocInserterTests.InsertTestPdf();
            testPdf.PropValueAndTypes.Add(propValue);
            var indexManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            indexManager.SavePropValuesToDoc(testPdf, PropType.EnumPropertyCategory.UserDefined, null);
            // The bound "2001-01-01" lies one year after the stored date, so the match does not
            // depend on how equal dates are treated.
            var searchCriteria = QuickTests.GetTextDateLessThanSearchCriteria(propType, "2001-01-01");
            var searchCriteriaList = new List<SearchCriteria.SearchCriteria> { searchCriteria };
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;

            Thread.Sleep(_fullTextUpdateWaitTime);
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, includeFiles, true);
            Assert.IsTrue(results.Count == 1);
        }

        /// <summary>
        /// Searches with a single between criterion running from "1999-01-01" to "2001-01-01". The
        /// stored "2000-01-01" lies strictly inside that range, so one document is expected.
        /// </summary>
        [TestCase()]
        public void TestTextDateSearchBetween()
        {
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "2000-01-01");
            var testPdf = DocInserterTests.InsertTestPdf();
            testPdf.PropValueAndTypes.Add(propValue);
            var indexManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            indexManager.SavePropValuesToDoc(testPdf, PropType.EnumPropertyCategory.UserDefined, null);
            // Both bounds lie a full year away from the stored value, so the result is the same
            // whether the range includes its ends or not.
            var searchCriteria = QuickTests.GetTextDateBetweenSearchCriteria(propType, "1999-01-01", "2001-01-01");
            var searchCriteriaList = new List<SearchCriteria.SearchCriteria> { searchCriteria };
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;

            Thread.Sleep(_fullTextUpdateWaitTime);
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, includeFiles, true);
            Assert.IsTrue(results.Count == 1);
        }

        /// <summary>
        /// Combines a greater-than and a less-than criterion in one list over the same property
        /// type. The stored "2000-01-01" satisfies each of them, so the single document should come
        /// back once.
        /// </summary>
        [TestCase()]
        public void TestTextDateSearchMultiCriteria()
        {
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "2000-01-01");
            var testPdf = DocInserterTests.InsertTestPdf();
            testPdf.PropValueAndTypes.Add(propValue);
            var indexManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            indexManager.SavePropValuesToDoc(testPdf, PropType.EnumPropertyCategory.UserDefined, null);
            var searchCriteria1 = QuickTests.GetTextDateGreatThanSearchCriteria(propType, "1999-01-01");
            var searchCriteria2 = QuickTests.GetTextDateLessThanSearchCriteria(propType, "2001-01-01");
            // Two criteria go into one list, and the single expected result shows that the
            // document is not returned once per criterion.
            var searchCriteriaList = new List<SearchCriteria.SearchCriteria> { searchCriteria1, searchCriteria2 };
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;

            Thread.Sleep(_fullTextUpdateWaitTime);
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, includeFiles, true);
            Assert.IsTrue(results.Count == 1);
        }

        #endregion

        /// <summary>
        /// Inserts a value that starts with two spaces and builds an equals criterion from it. No
        /// search is run, so the test passes as long as the insert and the criterion building do
        /// not throw.
        /// </summary>
        [TestCase()]
        public void TestPropSearchWithPropValueSearchCriteriaWithLeadingSpace()
        {
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "  value with leading spaces");
            var searchCriteria = QuickTests.GetEqualsSearchCriteria(propType, propValue);
        }

        /// <summary>
        /// Runs the document-id search with an empty ZendaRexList of criteria and includeFiles set
        /// to true. No count is checked, so the test only requires that a search with no criteria
        /// completes.
        /// </summary>
        [TestCase()]
        public void TestPropDetailBasicSearch()
        {
            var searchCriteriaList = new ZendaRexList<SearchCriteria.SearchCriteria>();
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The literal true in the sixth position is passed instead of the includeFiles
            // constant declared above.
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList
                , isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, true, true);
        }

        /// <summary>
        /// Builds a bit property type, then a bit sub-property under it, and searches for documents
        /// where the sub-property bit is not defined. No assertion follows, so the test passes if
        /// the lookups and the search complete without error.
        /// </summary>
        [TestCase()]
        public void TestPropDetailSearchOnNotDefinedBit()
        {
            // Despite its "Text" system name, this type is inserted through the bit insert helper.
            // It is then read back by that name in the UserDefined category.
            QuickTests.InsertUserDefinedBitPropType("Test_Text_PropType", "Test Text PropType");
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The cache lookup must use the same system name and category that the insert used,
            // otherwise the type is not found.
            var textPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Test_Text_PropType", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            //create a bit type and assign it to the text type
            QuickTests.InsertSubPropertyUserDefinedBitPropType("Test_Bit_PropType", "Test Bit PropType", textPropType.Type_ID);
            //get the new bit property type
            var bitPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Test_Bit_PropType", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.SubProperty);
            // The criterion builder is called by its name as it stands and takes only the property
            // type, since a not-defined search carries no value.
            var searchCriteria = QuickTests.GetNotDefinfedSearchCriteria(bitPropType);
            var searchCriteriaList = new List<SearchCriteria.SearchCriteria> { searchCriteria };
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList
                , isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, true, true);
        }

        /// <summary>
        /// Same not-defined search, but on a top-level user-defined bit type rather than a
        /// sub-property. It passes when the cache read and the search succeed.
        /// </summary>
        [TestCase()]
        public void TestSearchOnNotDefinedBit()
        {
            QuickTests.InsertUserDefinedBitPropType("Test_Bit_PropType", "Test Bit PropType");
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Reads the type back by system name in the UserDefined category, matching how
            // InsertUserDefinedBitPropType stored it on the line above.
            var bitPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Test_Bit_PropType", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            var searchCriteria = QuickTests.GetNotDefinfedSearchCriteria(bitPropType);
            var searchCriteriaList = new List<SearchCriteria.SearchCriteria> { searchCriteria };
            const bool isSubTypeSearch = false;
            const int docTypeIdListLength = 1;
            const int searchIterations = 1;
            const bool noResults = false;
            const bool includeFiles = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;
            var results = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList
                , isSubTypeSearch, docTypeIdListLength, searchIterations, noResults, true, true);
        }

        /// <summary>
        /// Inserts one text value with no document and runs the basic index-group search for its
        /// type with no criteria. It expects both the returned page and the total count to be
        /// exactly 1.
        /// </summary>
        [TestCase()]
        public void TestSearchIndexes()
        {
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "test value");
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The property type's Type_ID is passed as the docTypeId argument, and the same value
            // is passed again as selectPropType.
            var docTypeId = propType.Type_ID;//basic
            var searchCriteria = new List<SearchCriteria.SearchCriteria>();
            var selectPropType = propType.Type_ID;
            const int searchIterations = 1;
            const bool selectAllParents = false;
            const bool noRecords = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;
            // The window from 0 to 200 is wide enough for the single inserted value to appear on
            // the first page, so the page count and the total count agree.
            const long lowerLimit = 0;
            const long upperLimit = 200;
            const bool selectAll = false;
            const bool selectByDocType = false;
            const bool selectWhereDocIsDeleted = false;
            var selectByFieldSearch = string.Empty;
            // Of the four category switches, only selectByBasic is true here.
            const bool selectByBasic = true;
            const bool selectBySubSection = false;
            const bool selectByWorkFlow = false;
            const bool selectByUserDefined = false;
            var docTypeIdList = new ZendaRexList<int>();
            // Arguments are positional and must follow the parameter order of
            // SuperPagedIndexGroupSearch. This call uses the same order and the same values as
            // SearchPagedIndexGroup.
            var result = manager.SuperPagedIndexGroupSearch(docTypeId, searchCriteria, selectPropType, searchIterations, selectAll
                , selectByDocType, selectAllParents, sqlFullTextInstalled, lowerLimit, upperLimit, noRecords, selectWhereDocIsDeleted, selectByFieldSearch, selectByBasic
                , selectBySubSection, selectByWorkFlow, selectByUserDefined, docTypeIdList);
            // IndexValueList holds the returned page and TotalNoOfIndexes holds the overall count.
            // With one value inserted, both come to 1.
            Assert.IsTrue(result.IndexValueList.Count == 1);
            Assert.IsTrue(result.TotalNoOfIndexes == 1);
        }

        /// <summary>
        /// Attaches one sub-property bit value, "True", to the inserted text value and searches
        /// through SearchPagedIndexGroup. It expects one index value that carries exactly one sub
        /// value.
        /// </summary>
        [TestCase()]
        public void TestSearchWithResultContainingSubIndexes()
        {
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "test value");
            var subPropType = QuickTests.InsertSubPropertyUserDefinedBitPropType("sub test bit", "sub test bit", propType.Type_ID);
            // The sub value is linked to its parent through propValue.Value_ID, so the parent
            // value must be inserted first.
            var subPropValue = QuickTests.InsertSubPropValue(propValue.Value_ID, subPropType, "True");
            var result = SearchPagedIndexGroup(propType);
            Assert.IsTrue(result.IndexValueList.Count == 1);
            Assert.IsTrue(result.TotalNoOfIndexes == 1);
            // Indexing [0] depends on the count assertion two lines above having passed, since
            // that assertion stops the test before an empty list could be read.
            Assert.IsTrue(result.IndexValueList[0].SubPropValues.Count == 1);
        }

        /// <summary>
        /// Runs SuperPagedIndexGroupSearch for one property type with no criteria, basic selection
        /// only, rows 0 to 200 and deleted documents left out. It returns the result so that
        /// callers can make their own assertions. It builds a new manager from the current session
        /// on every call.
        /// </summary>
        public static PagedPropValueGroup.PagedPropValueGroup SearchPagedIndexGroup(PropType propType)
        {
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var docTypeId = propType.Type_ID;//basic
            var searchCriteria = new List<SearchCriteria.SearchCriteria>();
            var selectPropType = propType.Type_ID;
            const int searchIterations = 1;
            const bool selectAllParents = false;
            const bool noRecords = false;
            const bool selectAll = false;
            const bool selectByDocType = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;
            const long lowerLimit = 0;
            const long upperLimit = 200;
            // showDeleted sits in the same argument position that TestSearchIndexes fills with
            // noRecords, and both pass false.
            const bool showDeleted = false;
            const bool selectWhereDocIsDeleted = false;
            var selectByFieldSearch = string.Empty;
            const bool selectByBasic = true;
            const bool selectBySubSection = false;
            const bool selectByWorkFlow = false;
            const bool selectByUserDefined = false;
            // An empty ZendaRexList is passed, so no document-type ids are given as a filter.
            var docTypeIdList = new ZendaRexList<int>();
            return manager.SuperPagedIndexGroupSearch(docTypeId, searchCriteria, selectPropType, searchIterations
                , selectAll, selectByDocType, selectAllParents, sqlFullTextInstalled
                , lowerLimit, upperLimit, showDeleted, selectWhereDocIsDeleted, selectByFieldSearch
                , selectByBasic, selectBySubSection, selectByWorkFlow, selectByUserDefined, docTypeIdList);
        }

        /// <summary>
        /// Saves the value "test value" on a newly added document and runs the index-group search
        /// with an equals criterion on that value. There is no assertion, so the test passes when
        /// the search returns without throwing.
        /// </summary>
        [TestCase()]
        public void SearchPagedIndexGroupWithCriteria()
        {
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var propValue = QuickTests.InsertPropValue(propType, "test value");
            // The document comes from DocAddTests rather than from the PDF or QuickTests document
            // helpers used in the other tests.
            var doc = Doc.DocAddTests.AddTestDoc();
            doc.PropValueAndTypes.Add(propValue);
            var indexManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            indexManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var docTypeId = propType.Type_ID;//basic
            var searchCriteria = new List<SearchCriteria.SearchCriteria>();
            // Unlike SearchPagedIndexGroup, which passes an empty list, this call filters on the
            // one equals criterion built from the inserted type and value.
            var searchCriteria1 = QuickTests.GetEqualsSearchCriteria(propType, propValue);
            searchCriteria.Add(searchCriteria1);
            var selectPropType = propType.Type_ID;
            const int searchIterations = 1;
            const bool selectAllParents = false;
            const bool noRecords = false;
            const bool selectAll = false;
            const bool selectByDocType = false;
            const EnumSqlInstalled sqlFullTextInstalled = EnumSqlInstalled.Installed;
            const long lowerLimit = 0;
            const long upperLimit = 200;
            const bool showDeleted = false;
            const bool selectWhereDocIsDeleted = false;
            var selectByFieldSearch = string.Empty;
            const bool selectByBasic = true;
            const bool selectBySubSection = false;
            const bool selectByWorkFlow = false;
            const bool selectByUserDefined = false;
            var docTypeIdList = new ZendaRexList<int>();
            var result = manager.SuperPagedIndexGroupSearch(docTypeId, searchCriteria, selectPropType, searchIterations
                , selectAll, selectByDocType, selectAllParents, sqlFullTextInstalled
                , lowerLimit, upperLimit, showDeleted, selectWhereDocIsDeleted, selectByFieldSearch
                , selectByBasic, selectBySubSection, selectByWorkFlow, selectByUserDefined, docTypeIdList);
        }

        /// <summary>
        /// The wait in milliseconds that the contains and text-date tests sleep before searching.
        /// At 5000 each of those five tests pauses five seconds, so raising this value lengthens
        /// the whole fixture.
        /// </summary>
        private int _fullTextUpdateWaitTime = 5000;
    }
}
