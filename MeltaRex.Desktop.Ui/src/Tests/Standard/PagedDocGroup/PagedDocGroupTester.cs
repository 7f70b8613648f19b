/*
 * Adds one test document through DocAddTests.AddTestDoc, then runs a paged search with no criteria
 * and a page size of 1. The document manager must report that document both in the page and in the
 * total. The returned entry is then compared with the added document using the standard index
 * checks.
 */
using System.Collections.Generic;
using NUnit.Framework;

using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;

using ZendaRex.Helper.List;
using MeltaRex.Domain.SearchCriteria;
using ZendaRex.Helper.Sql;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PagedDocGroup
{
    [TestFixture]
    public class PagedDocGroupTester
    {
        [TestCase]
        public void TestPagedDocGroup()
        {
            QuickTests.SetupTest();

            BLDocumentManager m = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var doc = DocAddTests.AddTestDoc();

            List<SearchCriteria> searchCrits = new ZendaRexList<SearchCriteria>();
            bool getHistoricalVersions = false;
            // The assertions require the only document to appear on page index 1 when the page
            // size is 1.
            int pageIndex = 1;
            int pageSize = 1;
            bool sortByAscending = false;
            bool onlyExtractGridProperties = false;
            SqlEnums.EnumSqlInstalled sqlInstalled = SqlEnums.EnumSqlInstalled.SqlServer;
            List<int> selectedProperties = new ZendaRexList<int>
            {
                1,
            };
            // The added test file must fall within these size bounds, 0 to 200, for the count of
            // one to hold.
            long fileSizeFrom = 0;
            long fileSizeTo = 200;
            bool useWebApi = true;

            MeltaRex.Domain.PagedDocGroup.PagedDocGroup p = m.SelectPagedDocumentGroupBySearchCriterias(searchCrits, getHistoricalVersions, pageIndex, pageSize,
                sortByAscending, onlyExtractGridProperties, sqlInstalled, selectedProperties, fileSizeFrom, fileSizeTo, useWebApi);

            // One document on the page and one in total, so the page is not just truncating a
            // larger result.
            Assert.IsTrue(p.Documents.Count == 1);
            Assert.IsTrue(p.TotalNoOfDocuments == 1);

            CommonDocTests.TestStandardDocInfoIndexesExist(p.Documents[0], doc);


            QuickTests.TearDownTest();


        }
    }
}
