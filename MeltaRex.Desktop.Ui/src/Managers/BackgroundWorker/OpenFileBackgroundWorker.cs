/*
 * Holds the document ids, action string, copy count, print and version options, HTML template id
 * and extra key/value items for one background run. It is registered with BackgroundWorkerManager
 * from the start of DoWork until just before BaseBackgroundWorker's completion handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    internal class OpenFileBackgroundWorker : BaseBackgroundWorker
    {
        /// <summary>
        /// One copy unless a caller sets another count.
        /// </summary>
        public int NumberOfCopies = 1;
        public OpenFileBackgroundWorker()
        {
            Name = "OpenFileBackgroundWorker";
        }

        public List<int> DocumentIdList { get; set; }
        public string Action { get; set; }
        public string AddtionalArgument { get; set; }
        public bool PrintCoverSheet { get; set; } 
        public bool PrintByWebBrowserControl { get; set; }
        public bool GetLatestVersion { get; set; }
        public short? HtmlTemplateId { get; set; }

        /// <summary>
        /// Settable only from code in this assembly.
        /// </summary>
        public List<KeyValuePair<string, string>> EFormAdditionalPropItems { get; internal set; }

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
