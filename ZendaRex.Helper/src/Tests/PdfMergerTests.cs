/*
 * Builds two blank PDFs with PdfSharp in a fresh temporary folder, merges them with PdfMerger, and
 * counts the merged pages with PDF Clown; a second test expects a merge of a single file to be
 * refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using PdfSharp.Pdf;
using ZendaRex.Helper.Pdf;

namespace ZendaRex.Helper.Tests
{
    [TestFixture]
    public class PdfMergerTests
    {
        [Test]
        public void MergedPdfHasThePagesOfBoth()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                string first = MakePdf(folder, "first.pdf", 2);
                string second = MakePdf(folder, "second.pdf", 3);
                string output = Path.Combine(folder, "merged.pdf");

                new PdfMerger(new List<string> { first, second }, output).Execute();

                using (var merged = new org.pdfclown.files.File(output))
                {
                    // 2 pages plus 3 pages give 5.
                    Assert.AreEqual(5, merged.Document.Pages.Count);
                }
            }
            finally
            {
                // Removes the folder and all three files even when an assertion fails.
                Directory.Delete(folder, true);
            }
        }

        [Test]
        public void MergeOfOnePdfThrows()
        {
            // NUnit's Assert.Throws matches the exact type, so PdfMerger must throw a plain
            // Exception; a FileNotFoundException for the absent only.pdf would fail this test.
            Assert.Throws<Exception>(() => new PdfMerger(new List<string> { "only.pdf" }, "out.pdf").Execute());
        }

        private static string MakePdf(string folder, string name, int pages)
        {
            string path = Path.Combine(folder, name);
            using (var document = new PdfDocument())
            {
                for (int i = 0; i < pages; i++) document.AddPage();
                document.Save(path);
            }
            return path;
        }
    }
}
