/*
 * A background worker for opening a properties cover sheet that holds the property values, print
 * options and template id as settable state. It is listed with BackgroundWorkerManager as running
 * from the start of DoWork until completion.
 */
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    class OpenPropertiesCoverSheetBackgroundWorker : BaseBackgroundWorker
    {
        /// <summary>
        /// Starts at one, so a worker whose copy count is never set still carries a count of one.
        /// </summary>
        public int NumberOfCopies = 1;
        public OpenPropertiesCoverSheetBackgroundWorker()
        {
            Name = "OpenPropertiesCoverSheetBackgroundWorker";
        }

        public List<PropValueAndType> Properties { get; set; }
        public bool PrintByWebBrowserControl { get; set; }
        public short? HtmlTemplateId { get; set; }
        public bool PrintCoverSheet { get; set; }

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
