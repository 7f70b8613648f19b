using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZendaRex.Helper;
using ZendaRex.Helper.Patterns;
using ZendaRex.Helper.WebCaller;
using Timer = System.Windows.Forms.Timer;

namespace MeltaRex.Domain.TakeUp
{
    /// <summary>
    /// Polls a folder on a Windows Forms timer and starts an async upload for every file found on
    /// each tick.
    /// </summary>
    public class IoCloudTakeupUploaderTimerApiCall : ICommandPattern
    {
        readonly Timer _timer = new Timer();
        string _folderPath;
        readonly string _url;
        public List<UploadFileAsyncApiCall> FilesBeingUploadedData  = new List<UploadFileAsyncApiCall>(); 

        public IoCloudTakeupUploaderTimerApiCall(string folderPath, string url)
        {
            _folderPath = folderPath;
            _url = url;
        }

        /// <summary>
        /// Each call adds another Tick handler, so calling this twice uploads every file twice per
        /// tick.
        /// </summary>
        public void Execute()
        {
            _timer.Interval = TakeUpSettings.DEFALUT_POLLING_TIME;
            _timer.Tick += new EventHandler(timer_Tick);
            _timer.Start();
        }

        /// <summary>
        /// Files are not removed or marked here, so a file still in the folder is uploaded again on
        /// every tick, every 500 ms by default.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            string[] files = System.IO.Directory.GetFiles(_folderPath);
            UploadTakeUpFiles(files);
        }

        public void UploadTakeUpFiles(string[] files)
        {
            foreach(string path in files)
            {
                UploadFileAsyncApiCall upload = new UploadFileAsyncApiCall(path, _url, new KeyValuePair<string, string>[] { });
                // The list keeps every upload and never removes any, so it grows for as long as
                // the timer runs.
                FilesBeingUploadedData.Add(upload);
                upload.Execute();
            }
        }
    }
}
