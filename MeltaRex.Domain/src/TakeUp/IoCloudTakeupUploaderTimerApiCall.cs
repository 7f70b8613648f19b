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
    /// Polls a folder on a Windows Forms timer and starts an async upload for every file that
    /// appears in it.
    /// </summary>
    public class IoCloudTakeupUploaderTimerApiCall : ICommandPattern
    {
        readonly Timer _timer = new Timer();
        string _folderPath;
        readonly string _url;
        private readonly HashSet<string> _startedFiles = new HashSet<string>();
        public List<UploadFileAsyncApiCall> FilesBeingUploadedData  = new List<UploadFileAsyncApiCall>(); 

        public IoCloudTakeupUploaderTimerApiCall(string folderPath, string url)
        {
            _folderPath = folderPath;
            _url = url;
        }

        /// <summary>
        /// Each call adds another Tick handler, so calling this twice polls the folder twice per
        /// tick.
        /// </summary>
        public void Execute()
        {
            _timer.Interval = TakeUpSettings.DEFALUT_POLLING_TIME;
            _timer.Tick += new EventHandler(timer_Tick);
            _timer.Start();
        }

        /// <summary>
        /// Files already started are remembered by path and skipped while they stay in the folder;
        /// a path that leaves the folder is forgotten, so a file put there again is uploaded again.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            string[] files = System.IO.Directory.GetFiles(_folderPath);
            _startedFiles.IntersectWith(files);
            List<string> newFiles = new List<string>();
            foreach (string path in files)
            {
                if (_startedFiles.Add(path))
                    newFiles.Add(path);
            }
            UploadTakeUpFiles(newFiles.ToArray());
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
