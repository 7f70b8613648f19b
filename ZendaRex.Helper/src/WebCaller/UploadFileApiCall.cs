/*
 * Uploads one local file to a URL by POST, with each key/value pair added to the query string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ZendaRex.Helper.WebCaller
{
    public class UploadFileApiCall : ZendaRexApiCall
    {
        private readonly string _url;
        private readonly string _filename;
        private readonly KeyValuePair<string, string>[] _parms;

        public UploadFileApiCall(string url, string filename, params KeyValuePair<string, string>[] parms)
        {
            _url = url;
            _filename = filename;
            _parms = parms;
        }

        public override void Execute()
        {
            var client = new WebClient();
            _parms.ToList().ForEach(k => client.QueryString.Add(k.Key, k.Value));
            // Blocks until the server replies; the response body is discarded.
            client.UploadFile(_url, "POST", _filename);
        }
    }
}
