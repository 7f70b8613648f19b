/*
 * Runs ten BackgroundWorkers at once against one property type, each inserting one hundred values
 * through Worker_DoWork, then counts the type's values after a wait.
 */
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using System.Windows.Forms;
using System.ComponentModel;

namespace MeltaRex.Desktop.Ui.Tests.TestsWithIssues
{
    [TestFixture]
    internal class InsertPropValue
    {

        [TestCase]
        public void Test2()
        {
            QuickTests.SetupTest();
            var propType = QuickTests.InsertPropType_WithWait();
            for (int i = 0; i < 10; i++)
            {
                BackgroundWorker job = new BackgroundWorker();
                job.DoWork+=new DoWorkEventHandler(Worker_DoWork);
                // Each worker gets the same PropType as its argument and runs on a pool thread;
                // the loop does not wait for any of them.
                job.RunWorkerAsync(propType);
            }

                
            
            QuickTests.WaitForUiEvents(0, 30);
           
            var propValues = QuickTests.GetPropValues(propType);
            Assert.True(propValues.Count == 100);

            QuickTests.TearDownTest();
        }



        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var propType = (PropType)e.Argument;

            // Values are named by the loop index, "0" to "99", so every worker inserts the same
            // hundred names.
            for (int j = 0; j < 100; j++)
            {
               QuickTests.InsertPropValueAndType(j.ToString(), propType);
            }
        }

        
    }
}
