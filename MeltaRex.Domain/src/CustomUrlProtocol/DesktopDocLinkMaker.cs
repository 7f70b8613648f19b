/*
 * Builds a meltarex:<docId> link for one document and wraps it in an HTML anchor. Execute must run
 * before GetHtmlLink, because only Execute fills _url.
 */
using System.Collections.Generic;

namespace MeltaRex.Domain.CustomUrlProtocol
{
    public class DesktopDocLinkMaker
    {
        private int _docId;

        private string _url;

        protected List<KeyValuePair<string, object>> _urlParams;

        public DesktopDocLinkMaker(int docId)
        {
            _docId = docId;
        }

        public void Execute()
        {
            _url = GetIrlLink();
        }

        /// <summary>
        /// For docId 42 this gives "meltarex:42". The command registered by
        /// CustomUrlProtocolInstaller receives this link.
        /// </summary>
        public string GetIrlLink()
        {
            return "meltarex:" + _docId;
        }

        /// <summary>
        /// Before Execute, _url is null, and string concatenation gives href=''. After Execute with
        /// docId 42, the result is &lt;p&gt;&lt;a href='meltarex:42'&gt;Desktop
        /// Link&lt;/a&gt;&lt;/p&gt;.
        /// </summary>
        public string GetHtmlLink()
        {
            return "<p><a href='" + _url + "'>Desktop Link</a></p>";
        }
    }
}
