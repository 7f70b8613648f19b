/*
 * Builds an HTML clipboard-style fragment that links to the document through a "meltarex:" address
 * followed by the document id. The link label is the file description, or "MeltaRex Doc Id:" plus
 * the id when the description is blank. GetLink returns null until Execute has run.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Domain.IoErrorHandling.IoCloud
{
    public class OfficeHyperlinkMaker
    {
        private Doc _doc;
        private SessionBase _session;
        private string _link;

        public OfficeHyperlinkMaker(SessionBase session, Doc doc)
        {
            _session = session;
            _doc = doc;
        }

        public void Execute()
        {
            string fileDesc = "MeltaRex Doc Id:" + _doc.Document_ID;
            if (!string.IsNullOrWhiteSpace(_doc.FileDescription))
            {
                fileDesc = _doc.FileDescription;
            }

            // Placeholder {0} fills both SourceURL and the href, and {1} fills the link text.
            string template = "Version:0.9\r\nStartHTML:<<<<<<<1\r\nEndHTML:<<<<<<<2\r\nStartFragment:<<<<<<<3\r\nEndFragment:<<<<<<<4\r\nSourceURL: {0}\r\n<html>\r\n<body>\r\n<!--StartFragment-->\r\n<a href='{0}'>{1}</a>\r\n<!--EndFragment-->\r\n</body>\r\n</html>";
            _link = string.Format(template, "meltarex:" + _doc.Document_ID, fileDesc);
        }

        public string GetLink()
        {
            return _link;
        }
    }
}
