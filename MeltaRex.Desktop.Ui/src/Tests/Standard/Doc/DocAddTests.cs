/*
 * Adds a generated test PDF document to node 16 through the UI gateway's add-file manager, then
 * reads it back and checks it with CommonDocTests. The static helpers are public so other fixtures
 * can seed a document. PagedDocGroupTester calls AddTestDoc this way. Both tests read document ID
 * 1, so they rely on QuickTests.SetupTest leaving no other document in the database before the
 * insert. The sub-index test also creates property types and values first, because the document
 * can only carry a value whose type and ID already exist.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;

using MeltaRex.Desktop.Ui.Tests.Standard.Setup;
using MeltaRex.Desktop.Ui.Views.NewDatabase;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Licensing;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;

using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using ZendaRex.Helper.List;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Doc
{
    [TestFixture]
    public class DocAddTests
    {
        /// <summary>
        /// Target node for all three insert helpers; the add-file manager receives it as the node
        /// ID.
        /// </summary>
        const int PUBLIC_DOCS_NODE_ID = 16;

        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }


        [TestCase]
        public void AddDocToDatabase()
        {
            var doc = AddTestDoc();

            //now read it to test everything saved ok
            BLDocumentManager dm1 = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // ID 1 is the first document in the freshly set-up database, which is the one just
            // added; the null second argument is passed as-is.
            MeltaRex.Domain.Docs.Entities.Doc returnedDoc = dm1.Read_Document_Info_ByID(1, null);
            Assert.NotNull(returnedDoc);

            CommonDocTests.TestStandardDocInfoIndexesExist(returnedDoc, doc);
            CommonDocTests.TestDocDataExists();
            CommonDocTests.TestFileMetadataExists(returnedDoc);
        }

        [TestCase]
        public void AddDocToDatabase2()
        {
            var doc = AddTestDocWithSubIndexes();

            //now read it to test everything saved ok
            BLDocumentManager dm1 = new BLDocumentManager(DesktopContextBase.CurrentSession);
            MeltaRex.Domain.Docs.Entities.Doc returnedDoc = dm1.Read_Document_Info_ByID(1, null);
            Assert.NotNull(returnedDoc);
            
            CommonDocTests.TestStandardDocInfoIndexesExist(returnedDoc, doc);

            // Finds the "test bit" sub-property value created in AddTestDocWithSubIndexes, which
            // proves the child value was saved along with its parent text value.
            PropValueAndType returnedPvat = returnedDoc.GetPropValueBySystemNameAndCategory("test bit", PropType.EnumPropertyCategory.SubProperty);
            Assert.IsTrue(returnedPvat !=null);
            CommonDocTests.TestDocDataExists();
            
            CommonDocTests.TestFileMetadataExists(returnedDoc);
        }

        /// <summary>
        /// Same insert as AddTestDoc but through the background worker: the loop pumps the Windows
        /// Forms message queue with DoEvents so queued UI work keeps running, and it exits only
        /// once the worker reports IsFinished.
        /// </summary>
        public static MeltaRex.Domain.Docs.Entities.Doc AddTestDoc_WithAsyncWait()
        {
            MeltaRex.Domain.Docs.Entities.Doc doc = new TestPdfDocInfoCreator().GetDoc();
            List<MeltaRex.Domain.Docs.Entities.Doc> docs = new ZendaRexList<MeltaRex.Domain.Docs.Entities.Doc>
            {
                doc,
            };

            List<int> wikiIdList = new ZendaRexList<int>();

            // The positional arguments match those in AddTestDoc, so the two helpers differ only
            // in synchronous versus background insertion.
            AddDocumentBackgroundWorker back =
                DesktopContext.UiGateway.CreateAddFileManager().InsertDocsToNode_WithAsync(docs, PUBLIC_DOCS_NODE_ID,
                    false, String.Empty, null, null, null, wikiIdList, false, true);

            while (!back.IsFinished)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            // Lets UI events raised at the end of the insert finish before the caller reads the
            // document back.
            QuickTests.WaitForUiEvents();


            return doc;
        }

        public static MeltaRex.Domain.Docs.Entities.Doc AddTestDoc()
        {
            MeltaRex.Domain.Docs.Entities.Doc doc = new TestPdfDocInfoCreator().GetDoc();
            List<MeltaRex.Domain.Docs.Entities.Doc> docs = new ZendaRexList<MeltaRex.Domain.Docs.Entities.Doc>
            {
                doc,
            };

            List<int> wikiIdList = new ZendaRexList<int>();

            // Synchronous insert of the one-element list into the target node, with the same flags
            // and empty wiki ID list as the async helper.
            DesktopContext.UiGateway.CreateAddFileManager().InsertDocsToNode(docs, PUBLIC_DOCS_NODE_ID,
                    false, String.Empty, null, null, null, wikiIdList, false, true);


            QuickTests.WaitForUiEvents();


            return doc;
        }

        /// <summary>
        /// Builds a parent and child property chain before the insert: a user-defined text type
        /// "test" with the value "test value", then a bit sub-property type beneath it with the
        /// value "True".
        /// </summary>
        public static MeltaRex.Domain.Docs.Entities.Doc AddTestDocWithSubIndexes()
        {

            MeltaRex.Domain.Docs.Entities.Doc doc = new TestPdfDocInfoCreator().GetDoc();


            // The type must exist and be cached before a value can reference it, so this runs
            // first.
            PropType txtPropType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            PropValueAndType pvat = QuickTests.InsertPropValue(txtPropType, "test value");

            PropType bitSubPropType = QuickTests.InsertSubPropertyUserDefinedBitPropType("test bit", "test bit", txtPropType.Type_ID);
            // Needs pvat.Value_ID from the line above, which is why the parent value is inserted
            // before the sub-value.
            PropValueAndType pvatBit = QuickTests.InsertSubPropValue(pvat.Value_ID, bitSubPropType, "True");

           
            // Only the parent value goes on the document; the child is linked through the parent's
            // value ID, not through this list.
            doc.PropValueAndTypes.Add(pvat);

            List<MeltaRex.Domain.Docs.Entities.Doc> docs = new ZendaRexList<MeltaRex.Domain.Docs.Entities.Doc>
            {
                doc,
            };

            List<int> wikiIdList = new ZendaRexList<int>();

            DesktopContext.UiGateway.CreateAddFileManager().InsertDocsToNode(docs, PUBLIC_DOCS_NODE_ID,
                    false, String.Empty, null, null, null, wikiIdList, false, true);


            QuickTests.WaitForUiEvents();


            return doc;
        }
    }
}
