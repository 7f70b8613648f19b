/*
 * Downloads a URL's response body as a string, with the given pairs sent as query string
 * arguments, and keeps it in Result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ZendaRex.Helper.WebEndpointCaller
{
    public class EndpointStringGetter : ZendaRexApiCall
    {
        private readonly string _url;
        private readonly List<KeyValuePair<string, string>> _args;
        /// <summary>
        /// Stays null until Execute has finished.
        /// </summary>
        public string Result { get; set; }

        public EndpointStringGetter(string url, List<KeyValuePair<string, string>> args)
        {
            _url = url;
            _args = args;
        }

        public override void Execute()
        {
            // The client is disposed after each call, so every Execute starts with a fresh query
            // string.
            using (var client = new WebClient())
            {
                _args.ToList().ForEach(k => client.QueryString.Add(k.Key, k.Value));
                Result = client.DownloadString(_url);
            }
        }
    }
}
