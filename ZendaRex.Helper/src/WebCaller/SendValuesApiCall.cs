/*
 * Sends a name/value collection to a URL as form values through a blocking WebClient call.
 */
using System.Collections.Specialized;
using System.Net;

namespace ZendaRex.Helper.WebCaller
{
    public class SendValuesApiCall : ZendaRexApiCall
    {
        private readonly string _url;
        private readonly NameValueCollection _parms;

        public SendValuesApiCall(string url, string filename, NameValueCollection parms)
        {
            _url = url;
            _parms = parms;
        }

        public override void Execute()
        {
            var client = new WebClient();
            // The response bytes that UploadValues returns are discarded.
            client.UploadValues(_url, _parms);
        }
    }
}
