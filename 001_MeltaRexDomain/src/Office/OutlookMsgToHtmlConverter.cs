using MeltaRex.Domain.Context;
using MsgReader;

namespace MeltaRex.Domain.Office
{
    /// <summary>
    /// Writes an Outlook .msg file out as HTML into a folder, for the previewer and for reading a
    /// message's text.
    /// </summary>
    public class OutlookMsgToHtmlConverter
    {
        private readonly string _msgPath;
        private readonly string _folder;
        private string _htmlPath;

        public OutlookMsgToHtmlConverter(SessionBase session, string msgPath, string folder)
        {
            _msgPath = msgPath;
            _folder = folder;
        }

        /// <summary>
        /// The message body is the first file that MsgReader extracts; its attachments follow it
        /// into the same folder.
        /// </summary>
        public void Execute()
        {
            string[] files = new Reader().ExtractToFolder(_msgPath, _folder, ReaderHyperLinks.Both);
            _htmlPath = files.Length > 0 ? files[0] : null;
        }

        public string GetHtmlPath()
        {
            return _htmlPath;
        }
    }
}
