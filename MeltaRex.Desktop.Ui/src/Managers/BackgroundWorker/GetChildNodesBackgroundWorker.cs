/*
 * A background worker that registers with BackgroundWorkerManager when its DoWork handlers start
 * on the pool thread. It unregisters before the base error handling and the completion handlers
 * run, and adds no members beyond Name.
 */
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    internal class GetChildNodesBackgroundWorker : BaseBackgroundWorker
    {
        public GetChildNodesBackgroundWorker()
        {
            Name = "GetChildNodesBackgroundWorker";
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
