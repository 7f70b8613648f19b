/*
 * Integration tests that run document searches through
 * BLDocumentManager.SelectPagedDocumentGroupBySearchCriterias against the current desktop session.
 * NUnit runs QuickTests.SetupTest before each test and QuickTests.TearDownTest after it, so every
 * test starts from the same shared setup. Each test inserts its data through QuickTests and
 * DocumentNoteService, builds one SearchCriteria, and requests the first page of up to 200
 * results. The notes tests then assert the total document count. The count is one where the
 * criterion should hit the added note, and zero where the search value is changed so that it
 * should miss.
 */
using System;
using System.Collections.Generic;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Security;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropCategory;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

// ReSharper disable once CheckNamespace
namespace MeltaRex.Desktop.Ui.Tests.Standard.DocSearch {


    [TestFixture]
    public class SavedSearchesTests {

        int _fullTextUpdateWaitTime = 5000;

        [SetUp]
        public void SetUp() {
            // NUnit calls this before each test in the fixture, so the setup runs once per test,
            // not once per class.
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDown() {
            // NUnit runs this after each test even when an assertion fails, so per-test teardown
            // still happens for failing tests.
            QuickTests.TearDownTest();
        }


        [TestCase]
        public void SelectPagedDocumentGroupBySearchCriterias() {
            // The inserted property type drives the whole search: its Type_ID is passed as the
            // search's type argument and is the single entry in the document type filter.
            PropType localCreateDatePropType = QuickTests.InsertPropType_WithWait();
            // The value "test" is stored under that property type, so the equals criterion built
            // next has a value to compare against.
            PropValueAndType localPropValueAndType = QuickTests.InsertPropValueAndType("test", localCreateDatePropType);
            // This equality criterion on the inserted type and value is the only clause placed in
            // criterias.
            SearchCriteria localCriteria = QuickTests.GetEqualsSearchCriteria(localCreateDatePropType, localPropValueAndType);
            bool localIsAND= false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { localCreateDatePropType.Type_ID };
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localCriteria };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            // Nothing checks aPagedDocGroup, so this test passes when the search returns without
            // throwing.
            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                localCreateDatePropType.Type_ID,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

        }

    }

    [TestFixture]
    public class NotesSearchTests {
        [SetUp]
        public void SetUp() {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDown() {
            QuickTests.TearDownTest();
        }


        [TestCase]
        public void NotesSearchText() {
            Domain.Docs.Entities.Doc localDoc = QuickTests.InsertDoc_WithCacheUpdateWait();
           


            DocumentNoteService localService = new DocumentNoteService();
            // The note's first argument is the literal 1, which matches the 1 passed below as the
            // type argument and in localDocumentTypeIds. The search targets "test", the fourth
            // argument here.
            localService.AddNote(1, DesktopContextBase.CurrentUserId, "hi", "test");

            // This uses the Notes category with the EXACT operator and the TEXT data type. The
            // value "test" equals the last string given to AddNote above, so one document is
            // expected.
            SearchCriteria localNoteText = new SearchCriteria(DesktopContextBase.CurrentSession, PropCategoryEnums.EnumSearchPropertyCategory.Notes,
                PropType.PropertyDataTypeEnum.TEXT, "EXACT", "test");
            // Property_Type_ID picks the note field that the search compares: here the text.
            localNoteText.Property_Type_ID = Managers.NotesSearchPropType.GetTypes()[0].Id;


            // With a single criterion in the list, the AND flag has no second clause to join.
            bool localIsAND = false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { 1 };
            // Page 0 with a size of 200 asks for the first page. These tests expect 0 or 1
            // documents, so TotalNoOfDocuments never depends on later pages.
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localNoteText };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            // The session's SqlFullTextInstalled value is passed through, so the search runs with
            // the connected database's full-text setting rather than a fixed choice.
            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                1,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

            // The count must be exactly 1. A count of 0 means the note was not found, and a higher
            // count means other data matched the same text.
            Assert.IsTrue(aPagedDocGroup.TotalNoOfDocuments == 1);



        }
        [TestCase]
        public void NotesSearchDoesntEqualText() {
            Domain.Docs.Entities.Doc localDoc = QuickTests.InsertDoc_WithCacheUpdateWait();

            DocumentNoteService localService = new DocumentNoteService();
            localService.AddNote(1, DesktopContextBase.CurrentUserId, "hi", "test");

            // This is the same note as the text test, but the search is for "test2". The stored
            // "test" is not equal to it, so nothing should match.
            SearchCriteria localNoteText = new SearchCriteria(DesktopContextBase.CurrentSession, PropCategoryEnums.EnumSearchPropertyCategory.Notes,
                PropType.PropertyDataTypeEnum.TEXT, "EXACT", "test2");
            localNoteText.Property_Type_ID = Managers.NotesSearchPropType.GetTypes()[0].Id;


            bool localIsAND = false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { 1 };
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localNoteText };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                1,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

            // With the previous test, this pins the match to the exact value: "test" hits and
            // "test2" does not.
            Assert.IsTrue(aPagedDocGroup.TotalNoOfDocuments == 0);

        }


        [TestCase]
        public void NotesSearchCreatedBy() {
            Domain.Docs.Entities.Doc localDoc = QuickTests.InsertDoc_WithCacheUpdateWait();
           


            DocumentNoteService localService = new DocumentNoteService();
            localService.AddNote(1, DesktopContextBase.CurrentUserId, "hi", "test");

            // Uses the notes search category, but the author field set below makes it match on the
            // note's author instead of its text.
            SearchCriteria localCreatedBy = new SearchCriteria(DesktopContextBase.CurrentSession, PropCategoryEnums.EnumSearchPropertyCategory.Notes,
                PropType.PropertyDataTypeEnum.TEXT, "EXACT", "office");
            // Selecting the author makes the criterion compare against the user who created the note,
            // not the text given to AddNote.
            localCreatedBy.Property_Type_ID = Managers.NotesSearchPropType.GetTypes()[2].Id;


            bool localIsAND = false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { 1 };
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localCreatedBy };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                1,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

            // The note was added under DesktopContextBase.CurrentUserId and the search value is
            // "office", so a count of one ties this test to the author value stored for the
            // session's user.
            Assert.IsTrue(aPagedDocGroup.TotalNoOfDocuments == 1);

        }
        [TestCase]
        public void NotesSearchNotEqualToCreatedBy() {
            Domain.Docs.Entities.Doc localDoc = QuickTests.InsertDoc_WithCacheUpdateWait();


            DocumentNoteService localService = new DocumentNoteService();
            localService.AddNote(1, DesktopContextBase.CurrentUserId, "hi", "test");

            // This is the same author search with "office2", which differs from the "office"
            // matched above, so the count must be 0.
            SearchCriteria localCreatedBy = new SearchCriteria(DesktopContextBase.CurrentSession, PropCategoryEnums.EnumSearchPropertyCategory.Notes,
                PropType.PropertyDataTypeEnum.TEXT, "EXACT", "office2");
            localCreatedBy.Property_Type_ID = Managers.NotesSearchPropType.GetTypes()[2].Id;


            bool localIsAND = false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { 1 };
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localCreatedBy };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                1,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

            Assert.IsTrue(aPagedDocGroup.TotalNoOfDocuments == 0);

        }
        [TestCase]
        public void NotesSearchDateCreated() {
            Domain.Docs.Entities.Doc localDoc = QuickTests.InsertDoc_WithCacheUpdateWait();



            DocumentNoteService localService = new DocumentNoteService();
            localService.AddNote(1, DesktopContextBase.CurrentUserId, "hi", "test");

            SearchCriteria localCreatedBy = new SearchCriteria(DesktopContextBase.CurrentSession, PropCategoryEnums.EnumSearchPropertyCategory.Notes,
                PropType.PropertyDataTypeEnum.DATETIME, "EXACT", "");
            // Value is today's date and TextDateSearchEndValue is tomorrow's, both in the
            // date-only ISO 8601 format. That gives a one-day range starting on the day the note
            // was just added.
            localCreatedBy.Value = DateTime.Now.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601) ;
            localCreatedBy.TextDateSearchEndValue = DateTime.Now.AddDays(1).ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
            // Selecting the creation date makes the criterion compare the note's creation date against Value
            // through TextDateSearchEndValue.
            localCreatedBy.Property_Type_ID = Managers.NotesSearchPropType.GetTypes()[1].Id;


            bool localIsAND = false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { 1 };
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localCreatedBy };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                1,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

            // One document is expected because the note added moments earlier falls on today, the
            // start of the range.
            Assert.IsTrue(aPagedDocGroup.TotalNoOfDocuments == 1);

        }
        [TestCase]
        public void NotesSearchNotEqualToDateCreated() {
            Domain.Docs.Entities.Doc localDoc = QuickTests.InsertDoc_WithCacheUpdateWait();



            DocumentNoteService localService = new DocumentNoteService();
            localService.AddNote(1, DesktopContextBase.CurrentUserId, "hi", "test");

            SearchCriteria localCreatedBy = new SearchCriteria(DesktopContextBase.CurrentSession, PropCategoryEnums.EnumSearchPropertyCategory.Notes,
                PropType.PropertyDataTypeEnum.DATETIME, "EXACT", "");
            // The range is shifted one day back, from yesterday to today.
            localCreatedBy.Value = DateTime.Now.AddDays(-1).ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
            localCreatedBy.TextDateSearchEndValue = DateTime.Now.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
            localCreatedBy.Property_Type_ID = Managers.NotesSearchPropType.GetTypes()[1].Id;


            bool localIsAND = false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { 1 };
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localCreatedBy };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                1,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

            // Zero means a note created today lies outside yesterday-to-today, so the end date is
            // not included. Together with today-to-tomorrow giving one above, this shows the start
            // date is included.
            Assert.IsTrue(aPagedDocGroup.TotalNoOfDocuments == 0);

        }
        [TestCase]
        public void NotesSearchEverywhereLookingForText() {
            Domain.Docs.Entities.Doc localDoc = QuickTests.InsertDoc_WithCacheUpdateWait();



            DocumentNoteService localService = new DocumentNoteService();
            // Both string arguments are "notetest", so the criterion can find the note whichever
            // of the two the search reads.
            localService.AddNote(1, DesktopContextBase.CurrentUserId, "notetest", "notetest");

            // The notes search needs no Property_Type_ID here, since it searches across every note
            // property.
            SearchCriteria localCreatedBy = new SearchCriteria(DesktopContextBase.CurrentSession, PropCategoryEnums.EnumSearchPropertyCategory.Notes,
                PropType.PropertyDataTypeEnum.TEXT, "EXACT", "notetest");


            bool localIsAND = false;

            bool localIncludeMetadata = false;
            List<int> localDocumentTypeIds = new List<int>() { 1 };
            int localPageNo = 0;
            int localPageSize = 200;
            List<SearchCriteria> criterias = new List<SearchCriteria>() { localCreatedBy };

            BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);


            var aPagedDocGroup = bLDocumentManager.SelectPagedDocumentGroupBySearchCriterias(criterias,
                localIsAND,
                1,
                0,
                localIncludeMetadata,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                localDocumentTypeIds, localPageNo, localPageSize, true);

            // One document should match "notetest" even though no Property_Type_ID is set on the
            // criterion.
            Assert.IsTrue(aPagedDocGroup.TotalNoOfDocuments == 1);

        }

    }

}
