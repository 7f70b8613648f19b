/*
 * Replaces the stored content of a newly inserted PDF document with a DOCX file created on disk,
 * using DocDataUpdater_WithTrans. It then reloads the document and asserts that its recorded byte
 * size has changed from the value captured before the update.
 */
using NUnit.Framework;
using MeltaRex.Domain;
using MeltaRex.Desktop.Ui.Tests;
using System;

namespace MeltaRex.Desktop.Ui.Tests.Standard.DocData
{
    [TestFixture]
    internal class DocDataUpdater_WithTransTests
    {
        #region SetUp / TearDown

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

        #endregion

        [TestCase()]
        public void Test1()
        {
            // insert a new doc
            var doc = QuickTests.InsertPdfDoc();
            // The size is copied into a local long before the update, so the later comparison does
            // not depend on what Execute does to the doc object.
            long size = doc.Document_Size_Bytes;
            // get a file to update
            string newFile = QuickTests.CreateDocxFileOnDisk();
            int versionToCopyTo = 0;
            Domain.DocData.UseCases.DocDataUpdater_WithTrans step = new Domain.DocData.UseCases.DocDataUpdater_WithTrans(Context.DesktopContextBase.CurrentSession,
                                                                                                                         System.DateTime.Now, doc, newFile,
                                                                                                                         versionToCopyTo, false, false);
            step.Execute();
            // get doc
            var docAfter = QuickTests.GetDocById(1);
            // The document is reloaded by ID 1, so the check relies on setup making the PDF
            // inserted above the document with that ID.
            Assert.IsTrue(size != docAfter.Document_Size_Bytes);
        }
    }
}
