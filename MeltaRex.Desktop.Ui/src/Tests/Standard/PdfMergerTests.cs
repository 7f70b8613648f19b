/*
 * Merges test PDFs with PdfMerger, which takes a list of input paths and an output path, and
 * checks the resulting file sizes. In every test the output path is the first input, so the merged
 * result is written over the first file. The tests then compare its new length with input sizes.
 * The landscape helper merges two files and reports both the second file's size and the merged
 * size, and the three-document test reuses it as a baseline.
 */
using System.Collections.Generic;
using System.IO;
using ZendaRex.Helper.List;
using ZendaRex.Helper.Pdf;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class PdfMergerTests
    {
        [TestCase()]
        public void LandscapePdfMergeTwoDocsTest()
        {
            long mergedSize;
            // The helper returns the second input's size and passes out the merged size; the
            // merged file holds both inputs, so it must be larger than one of them.
            var size2 = LandscapePdfMergeTwoDocs(out mergedSize);
            Assert.IsTrue(mergedSize > size2);
        }

        private static long LandscapePdfMergeTwoDocs(out long mergedSize)
        {
            var testPdfFileCreator = new TestPdfFileCreator();
            string file1Path = testPdfFileCreator.GetPath();

            var testPdfFileCreator2 = new TestPdfFileCreator();
            string file2Path = testPdfFileCreator2.GetPath();

            // The second file's size is read before merging and serves as the single-document size
            // the merged length must exceed.
            var file2 = new FileInfo(file2Path);
            var file2Size = file2.Length;

            var files = new List<string>() { file1Path, file2Path };

            // file1Path is both the first input and the output, so the FileInfo created after
            // Execute reads the merged result.
            var merger = new PdfMerger(files, file1Path);
            merger.Execute();

            var mergedFile1 = new FileInfo(file1Path);
            mergedSize = mergedFile1.Length;

            return file2Size;
        }

        [TestCase()]
        public void Test()
        {
            var testPdfFileCreator = new TestPdfFileCreator();
            string file1Path = testPdfFileCreator.GetPath();
            var file1 = new FileInfo(file1Path);
            // Both sizes are captured before the merge, because file1 is then replaced by the
            // merged output.
            var file1Size = file1.Length;

            var testPdfFileCreator2 = new TestPdfFileCreator();
            string file2Path = testPdfFileCreator2.GetPath();
            var file2 = new FileInfo(file2Path);
            var file2Size = file2.Length;

            var files = new List<string>();
            files.Add(file1Path);
            files.Add(file2Path);


            // PdfMerger is given a ZendaRexList here and a List in other tests, so both collection
            // types are exercised.
            var files2 = new ZendaRexList<string>();
            // PdfMerger is given a ZendaRexList here and a List in the landscape tests.
            for (int i = 0; i < files.Count; i++)
                files2.Add(files[i]);

            var merger = new PdfMerger(files2, file1Path);
            merger.Execute();

            // A new FileInfo is created after the merge because FileInfo caches its data once
            // read, so reusing file1 could report the old length.
            var mergedFile1 = new FileInfo(file1Path);
            var mergedSize = mergedFile1.Length;

            var mergedFile2 = new FileInfo(file2Path);
            var mergedFile2Size = mergedFile2.Length;

            // The second input must keep its size, which shows the merge writes only to the output
            // path.
            Assert.IsTrue(file2Size == mergedFile2Size);
            Assert.IsTrue(file1Size < mergedSize);
        }

        [TestCase()]
        public void Test2()
        {
            // Merges four files into the first one without any asserts, so the test passes when
            // Execute does not throw.
            var testPdfFileCreator = new TestPdfFileCreator();
            string file1Path = testPdfFileCreator.GetPath();

            var testPdfFileCreator2 = new TestPdfFileCreator();
            string file2Path = testPdfFileCreator2.GetPath();

            var testPdfFileCreator3 = new TestPdfFileCreator();
            string file3Path = testPdfFileCreator3.GetPath();

            var testPdfFileCreator4 = new TestPdfFileCreator();
            string file4Path = testPdfFileCreator4.GetPath();

            var files = new List<string>();
            files.Add(file1Path);
            files.Add(file2Path);
            files.Add(file3Path);
            files.Add(file4Path);

            var files2 = new ZendaRexList<string>();
            for (int i = 0; i < files.Count; i++)
                files2.Add(files[i]);

            var merger = new PdfMerger(files2, file1Path);
            merger.Execute();
        }

        [TestCase()]
        public void LandscapePdfMergeThreeDocs()
        {
            long mergedSizeFromTwo;
            // Only the out value is used: the merged size of a separate two-file merge, which the
            // three-file result must exceed.
            LandscapePdfMergeTwoDocs(out mergedSizeFromTwo);

            var testPdfFileCreator = new TestPdfFileCreator();
            var path1 = testPdfFileCreator.GetPath();

            var testPdfFileCreator2 = new TestPdfFileCreator();
            var path2 = testPdfFileCreator2.GetPath();

            var testPdfFileCreator3 = new TestPdfFileCreator();
            var path3 = testPdfFileCreator3.GetPath();

            // file2 is built from path1, so file2Size is the first input's length before it is
            // replaced by the merge.
            var file2 = new FileInfo(path1);
            var file2Size = file2.Length;

            var files = new List<string>() { path1, path2, path3 };

            var merger = new PdfMerger(files, path1);
            merger.Execute();

            // FileInfo is recreated so that Length reflects the merged file rather than the length
            // cached before the merge.
            file2 = new FileInfo(path1);
            var file2Size2 = file2.Length;

            Assert.IsTrue(file2Size2 > file2Size);
            Assert.IsTrue(file2Size2 > mergedSizeFromTwo);

        }
    }
}
