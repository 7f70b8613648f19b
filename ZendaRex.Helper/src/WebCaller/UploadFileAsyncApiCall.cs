/*
 * Starts a POST file upload in the background and passes its progress and completion events on to
 * subscribers of this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ZendaRex.Helper.WebCaller
{
    public class UploadFileAsyncApiCall : ZendaRexApiCall
    {
        private readonly string _url;
        private readonly string _path;
        private readonly KeyValuePair<string, string>[] _parms;

        public UploadFileAsyncApiCall(string url, string path, params KeyValuePair<string, string>[] parms)
        {
            _url = url;
            _path = path;
            _parms = parms;
        }

        public event EventHandler UploadFileCompleted;
        public event EventHandler UploadProgressChanged;

        /// <summary>
        /// Returns as soon as the upload starts; the result only arrives through the completion
        /// event.
        /// </summary>
        public override void Execute()
        {
            var client = new WebClient();
            _parms.ToList().ForEach(k => client.QueryString.Add(k.Key, k.Value));
            client.UploadProgressChanged += client_UploadProgressChanged;
            client.UploadFileCompleted += client_UploadFileCompleted;
            client.UploadFileAsync(new Uri(_url), "POST", _path);
        }

        private void client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            // The WebClient event is raised again with this object as sender and the original args
            // typed as EventArgs, so handlers must cast to UploadFileCompletedEventArgs to read
            // Error or Result. With no subscribers nothing is raised.
            if (UploadFileCompleted != null)
                UploadFileCompleted(this, e);
        }

        private void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // Subscribers receive UploadProgressChangedEventArgs typed as EventArgs and must cast
            // it to read the byte counts.
            if (UploadProgressChanged != null)
                UploadProgressChanged(this, e);
        }
    }
}
