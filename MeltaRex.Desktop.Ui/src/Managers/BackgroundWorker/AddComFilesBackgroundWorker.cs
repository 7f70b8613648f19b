/*
 * A named background worker that adds itself to BackgroundWorkerManager's running workers before
 * its DoWork handlers run, and removes itself before its completion handlers run; completion is
 * raised after success, failure or cancellation alike.
 */
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    class AddComFilesBackgroundWorker : BaseBackgroundWorker
    {
        
        public AddComFilesBackgroundWorker()
        {
            Name = "AddComFilesBackgroundWorker";
        }
        
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            BackgroundWorkerManager.AddRunningWorker(this);
            base.OnDoWork(e);
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            BackgroundWorkerManager.RemoveRunningWorker(this);
            base.OnRunWorkerCompleted(e);
        }
    }
}
