/*
 * Checks that a search on one property value also finds documents tagged with another value linked
 * to it. Two text values of one user-defined property type are joined through a link group in a
 * single transaction. A test PDF is then tagged only with the second value. A search on the first
 * value's display name, with the "LINKED" criterion, must return exactly one document id.
 * QuickTests.SetupTest must run first and TearDownTest last, as these bracket the test's shared
 * state.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class LinkedPropValueTester
    {
        [TestCase()]
        public void TestLinkedPropValues()
        {
            QuickTests.SetupTest();

            PropType PropType = QuickTests.InsertUserDefinedTextPropType("test", "test");

            PropValueAndType PropValue1 = QuickTests.InsertPropValue(PropType, "test 1");
            PropValueAndType PropValue2 = QuickTests.InsertPropValue(PropType, "test 2");

            // The group row is inserted before the two link rows because each link row is built
            // from the group's Id. Commit at the end saves all three rows together.
            using (TransactionManager newTransactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                DocumentPropertyValueLinkGroup NewDocumentPropertyValueLinkGroup = new DocumentPropertyValueLinkGroup();

                newTransactionManager.BeginTransaction();

                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupProvider.Insert(newTransactionManager, NewDocumentPropertyValueLinkGroup);

                // Each cross-reference row pairs the group's Id with one value's Value_ID, so
                // after both inserts the group holds PropValue1 and PropValue2.
                DocumentPropertyValueLinkGroupXdocumentPropertyValue NewDocumentPropertyValueLinkGroupXdocumentPropertyValue1 = DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(NewDocumentPropertyValueLinkGroup.Id, PropValue1.Value_ID);

                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Insert(newTransactionManager, NewDocumentPropertyValueLinkGroupXdocumentPropertyValue1);

                DocumentPropertyValueLinkGroupXdocumentPropertyValue NewDocumentPropertyValueLinkGroupXdocumentPropertyValue2 = DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(NewDocumentPropertyValueLinkGroup.Id, PropValue2.Value_ID);

                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Insert(newTransactionManager, NewDocumentPropertyValueLinkGroupXdocumentPropertyValue2);

                newTransactionManager.Commit();
            }


            MeltaRex.Domain.Docs.Entities.Doc NewDoc = Doc.DocInserterTests.InsertTestPdf();

            // Only PropValue2 is attached to the document, so the search on PropValue1 below can
            // reach it only through the link group.
            NewDoc.PropValueAndTypes.Add(PropValue2);

            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            blDocumentManager.SavePropValuesToDoc(NewDoc, 0, null);

            List<SearchCriteria> SearchCriteriaList = new ZendaRexList<SearchCriteria>();
            // The criterion names PropValue1 by display name, not by id, under the "LINKED"
            // criterion, so matches come through the links between values.
            SearchCriteria SearchCriteria = new SearchCriteria(DesktopContextBase.CurrentSession, PropType, "LINKED", PropValue1.Value_Display_Name);

            SearchCriteriaList.Add(SearchCriteria);

            bool IsModified = false;
            int StartingAt = 1;
            int EndingAt = 1;
            bool SortByRelativeRank = false;
            bool groupBinary = false;

            BLDocumentManager blDocumentManager6 = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<int> DocumentInfoIdList = blDocumentManager6.SelectDocumentInfoIdListBySearchCriteria(SearchCriteriaList, IsModified, StartingAt, EndingAt, SortByRelativeRank, groupBinary, true);

            // One id means the linked document was found through PropValue1.
            Assert.IsTrue(DocumentInfoIdList.Count == 1);

            QuickTests.TearDownTest();
        }
    }
}
