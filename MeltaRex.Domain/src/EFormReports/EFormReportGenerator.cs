/*
 * Produces a filled report file for an eForm. It copies the newest version of the report template
 * document to a temporary path, then hands that path to the report-specific generator chosen by
 * name, which fills the file in place. Execute must run before the getters, which otherwise return
 * null. The database reads are wrapped in their own transaction, committed before generation
 * starts.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormReports.Custom.MelvaRia.SleepStudyRequestOutputDocument;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;
using ZendaRex.Helper.Patterns;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.PagedDocGroup;

namespace MeltaRex.Domain.EFormReports
{
    public class EFormReportGenerator : ICommandPattern
    {
        #region Constructors

        public EFormReportGenerator(SessionBase session, int eFormDocId, int reportDocId, string eFormReportNameEnum, string urlFolder)
        {
            _session = session;
            _urlFolder = urlFolder;
            _reportDocId = reportDocId;
            _eFormDocId = eFormDocId;
            _eFormReportNameEnum = eFormReportNameEnum;
        }

        #endregion

        private readonly int _eFormDocId;

        private readonly string _eFormReportNameEnum;
        private int _reportDocId;
        private string _saveOutToPath;
        private string _saveOutToUrl;
        private SessionBase _session;
        private string _urlFolder;

        public void Execute()
        {
            Transaction tran = new Transaction(_session);
            tran.Start_Transaction();
            BLDocumentManager bld = new BLDocumentManager(tran);

            var eFormDoc = bld.Read_Document_Info_ByID(_eFormDocId);
            // findinging the latest version of the template file that is linked to the master eform via the document id
            var templateInfo = bld.ReadTopVersionDocumentByAnyDocId(_reportDocId);

            var documentPath = FilesAndFolders.Helper.GetTempPathFromUrl(_urlFolder, templateInfo);
            // The returned path replaces the computed one and is where the template bytes now sit.
            documentPath = bld.Read_Document_Data_ByID_ToDisk(templateInfo.Document_ID, documentPath, 0);
            tran.Commit_Transaction();

            // Ordinal, case-sensitive match; any other name leaves the copied template unfilled,
            // and its path is still returned.
            switch (_eFormReportNameEnum)
            {
                case "MelvaRiaSleepStudyRequestOutputDocument":
                    // Input and output are the same path, so the filled PDF overwrites the
                    // temporary copy.
                    var generator = new SleepStudyRequestGenerator(_session, documentPath,
                        documentPath, _eFormDocId);
                    generator.Execute();
                    break;
            }

            _saveOutToPath = documentPath;
            // The url getter returns the folder url passed to the constructor, unchanged.
            _saveOutToUrl = _urlFolder;
        }

        public string GetCreatedReportUrl()
        {
            return _saveOutToUrl;
        }

        public string GetCreatedReportPath()
        {
            return _saveOutToPath;
        }
    }
}
