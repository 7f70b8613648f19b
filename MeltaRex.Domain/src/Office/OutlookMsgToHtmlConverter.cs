using MeltaRex.Domain.Context;
using MsgReader;

namespace MeltaRex.Domain.Office
{
    /// <summary>
    /// Writes an Outlook .msg e-mail into a folder as an HTML page (its header table and body), with
    /// its attachments beside it. The conversion is handed on to MsgReader.
    /// </summary>
    public class OutlookMsgToHtmlConverter
    {
        private readonly string _msgPath;
        private readonly string _outputFolder;
        private string _htmlPath;

        public OutlookMsgToHtmlConverter(SessionBase session, string msgPath, string outputFolder)
        {
            _msgPath = msgPath;
            _outputFolder = outputFolder;
        }

        public void Execute()
        {
            // The body page comes first in the files written, then the attachments.
            string[] files = new Reader().ExtractToFolder(_msgPath, _outputFolder);
            _htmlPath = files.Length > 0 ? files[0] : null;
        }

        /// <summary>
        /// The page written by Execute; null before it runs or when nothing was written.
        /// </summary>
        public string GetHtmlPath()
        {
            return _htmlPath;
        }
    }
}
