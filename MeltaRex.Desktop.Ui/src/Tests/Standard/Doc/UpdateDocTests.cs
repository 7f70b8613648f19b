/*
 * Checks version lookup. One document is inserted, becoming ID 1, and a new version is added to
 * it, which the assertions expect to receive ID 2. ReadTopVersionDocumentByAnyDocId must then
 * return document 2 whether it is asked with the original document's ID or with the newer
 * version's own ID.
 */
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

namespace MeltaRex.Desktop.Ui.Tests.Standard.Doc
{
     [TestFixture]
    class UpdateDocTests
    {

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
        public void Test()
        {
             QuickTests.InsertDoc_WithCacheUpdateWait();
             QuickTests.InsertNewVersionToDocId(1);

            BLDocumentManager dm1 = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Asking with the original ID 1 must resolve forward to the newest version.
            MeltaRex.Domain.Docs.Entities.Doc topVersion = dm1.ReadTopVersionDocumentByAnyDocId(1);

            Assert.IsTrue(topVersion.Document_ID == 2);
        }

        [TestCase]
        public void Test2()
        {
            QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickTests.InsertNewVersionToDocId(1);

            BLDocumentManager dm1 = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Asking with the newest version's own ID must return that same version.
            MeltaRex.Domain.Docs.Entities.Doc topVersion = dm1.ReadTopVersionDocumentByAnyDocId(2);

            Assert.IsTrue(topVersion.Document_ID == 2);
        }

    }
}
