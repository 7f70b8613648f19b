/*
 * Merges a list of PDF files into an existing PDF document and stores the result as a new version
 * of that document. Execute checks extensions, writes the document to a temp .pdf and runs
 * PdfMerger with the dropped paths and that temp file. It then lets the accepter preview the
 * result and saves it through DocUpdater_ToNewVersion. The temp file is deleted in every case. The
 * view refreshes only when the update completes without a rejection or an exception.
 */
using ZendaRex.Helper.Pdf;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.DocData.UseCases;
using MeltaRex.Domain.Context;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeltaRex.Desktop.Ui.Managers.DragDrop
{
    class PdfMerger_FilesIntoDoc
    {
        public PdfMerger_FilesIntoDoc(
            Domain.Docs.Entities.Doc doc,
            string[] paths,
            IChangesPreviewAccepter changesPreviewAccepter,
            IMergerView view)
        {
            _view = view;
            _accepter = changesPreviewAccepter;
            _doc = doc;
            _paths = paths.ToList();
        }

        public void Execute()
        {
            // Runs before the download, so a non-PDF input throws before any temp file is written.
            CheckAllFilesArePdf();

            var tempPdfPath = GetTempPdfPath();
            var reader = new DocDataReader_ToDisk(
                                                  Context.DesktopContextBase.CurrentSession,
                                                  _doc,
                                                  tempPdfPath,
                                                  0,
                                                  null,
                                                  new List<KeyValuePair<int, string>>());
            reader.Execute();

            try
            {
                var merger = new PdfMerger(_paths, tempPdfPath);
                merger.Execute();

                // A null accepter skips confirmation. A rejection returns early: the finally block
                // still deletes the temp file, but the view is not refreshed.
                if (_accepter != null &&
                    !_accepter.IsChangesAccepted(tempPdfPath))
                {
                    return;
                }

                var updater = new DocUpdater_ToNewVersion(
                                 Context.DesktopContextBase.CurrentSession,
                                 _doc.Document_ID,
                                 _doc,
                                 tempPdfPath,
                                 0,
                                 true,
                                 false,
                                 Context.DesktopContextBase.CurrentSession.File_Description_PropTypes
                                 );
                updater.Exectue();
            }
            finally
            {
                File.Delete(tempPdfPath);
            }

            if (_view != null)
                _view.RefreshViewAfterMerge();
        }

        #region Privates
        void CheckAllFilesArePdf()
        {
            // The target document and every dropped path must end in .pdf, compared
            // case-insensitively; 'Scan.PDF' passes and 'scan.docx' throws.
            if (_doc.File_Extension.ToLower() != ".pdf")
                throw new Exception("File must be .pdf");

            foreach (string path in _paths)
            {
                if (Path.GetExtension(path.ToLower()) != ".pdf")
                    throw new Exception("File must be .pdf");

            }

        }

        static string GetTempPdfPath()
        {
            // Only the name of the temp file is reused, with its extension changed to .pdf:
            // 'tmpA1B2.tmp' becomes 'tmpA1B2.pdf' in the same folder.
            var tempPdfPath = Path.GetTempFileName();
            tempPdfPath = Path.GetDirectoryName(tempPdfPath) + "\\" + Path.GetFileNameWithoutExtension(tempPdfPath) + ".pdf";
            return tempPdfPath;
        }
        #endregion

        #region Fields
        private IChangesPreviewAccepter _accepter;
        private Domain.Docs.Entities.Doc _doc;
        private List<string> _paths;
        private IMergerView _view;
        #endregion
    }
}
