/*
 * A background worker for previewing a document that holds the file name, document, preview path
 * and an untyped preview object as settable state. It is listed with BackgroundWorkerManager as
 * running from the start of DoWork until completion.
 */
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    class PreviewBackgroundWorker : BaseBackgroundWorker
    {
        public PreviewBackgroundWorker()
        {
            Name = "PreviewBackgroundWorker";
        }

        public string Filename { get; set; }
        /// <summary>
        /// Typed as object, so readers must cast it back to the type that was stored.
        /// </summary>
        public object PreviewObject { get; set; }
        public Doc Document { get; set; }
        public string Value { get; set; }
        public string PreviewPath { get; set; }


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
