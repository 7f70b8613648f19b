/*
 * Load tests for document insertion. Test1 starts one hundred asynchronous inserts, waits on the
 * last one and then checks the document data. Test2 only prints the index bounds of equal slices
 * of a list.
 */
using System.Collections.Generic;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using System.Windows.Forms;
using System.Diagnostics;

namespace MeltaRex.Desktop.Ui.Tests.TestsWithIssues
{
    [TestFixture]
    internal class InsertDoc
    {
        [TestCase]
        public void Test1()
        {
            QuickTests.SetupTest();
            AddDocumentBackgroundWorker job = null;
            // Only the job from the final pass is kept, so the wait below tracks that one job.
            for (int i = 0; i < 100; i++)
            {
                job = QuickTests.InsertDocAsyncWithIsFinshedCheck();
            }

            while (job.IsFinished == false)
            {
                Application.DoEvents();
            }

            CommonDocTests.TestDocDataExists();
            QuickTests.TearDownTest();
        }


        [TestCase]
        public void Test2()
        {
            
            List<string> filePaths = new List<string>() {"","","",""};

            int seperateNumberParallelProcesses = int.Parse("2");
            int seperateNumber = filePaths.Count / seperateNumberParallelProcesses;
            // With four paths and two slices the chunk size is 2, so the loop prints 0,1 and then
            // 2,3, and takes GetRange(0,2) and GetRange(2,2).
            for (int intStartIndex = 0; intStartIndex < filePaths.Count; intStartIndex = intStartIndex + seperateNumber)
            {
                Debug.WriteLine(intStartIndex);
                Debug.WriteLine(intStartIndex + seperateNumber-1);
                var splitList = filePaths.GetRange(intStartIndex, seperateNumber);
            }
        }
    }
}
