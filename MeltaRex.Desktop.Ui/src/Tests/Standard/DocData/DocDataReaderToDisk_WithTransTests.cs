/*
 * Runs DocDataReader_ToDisk on a newly inserted PDF document, with a temporary file path as the
 * target, then asserts that a file exists at that path and deletes it.
 */
using System.Collections.Generic;
using NUnit.Framework;
using MeltaRex.Domain;
using MeltaRex.Desktop.Ui.Tests;
using System.IO;

namespace MeltaRex.Desktop.Ui.Tests.Standard.DocData
{
    [TestFixture]
    internal class DocDataReaderToDisk_WithTransTests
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
            // create a temp file
            string fileName = Path.GetTempFileName();
            // exe
            Domain.DocData.UseCases.DocDataReader_ToDisk step = new Domain.DocData.UseCases.DocDataReader_ToDisk(Context.DesktopContextBase.CurrentSession,
                                                                                                          doc, fileName, 0, null, new List<KeyValuePair<int, string>>());
            // Path.GetTempFileName creates an empty file at the path it returns, so the step
            // writes to a file that already exists rather than creating a new one.
            step.Execute();
            // test that file exists
            Assert.IsTrue(File.Exists(fileName));
            // delete
            File.Delete(fileName);
        }
    }
}
