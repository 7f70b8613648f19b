using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Domain.Office
{
    /// <summary>
    /// A document that an Office add-in files: the Doc together with the Office item it came from
    /// (a mail item, attachment, Word document or workbook) and where it was saved out to.
    /// </summary>
    public class OfficeDocInfo : Doc
    {
        public OfficeDocInfo(SessionBase session) : base(session)
        {
        }

        public object OutlookItem { get; set; }

        public int OutlookEmailType
        {
            get { return SpecialOutlookItemEmailType; }
            set { SpecialOutlookItemEmailType = value; }
        }

        public string FilePath { get; set; }

        public string XmlFilePath { get; set; }

        public bool IsFiled { get; set; }

        public bool IsFilingError { get; set; }

        /// <summary>
        /// The folder that a timer-triggered workflow took this e-mail from.
        /// </summary>
        public FolderProcessor FoldersToProcess { get; set; }
    }
}
