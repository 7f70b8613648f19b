/*
 * Merges PDF files into a temp PDF and, after optional user confirmation, saves it to a given
 * output path through PdfClownHelper. Unlike the document variant, it checks only the input paths
 * and neither downloads nor versions a stored document. The temp file is deleted in every case.
 * The view is refreshed only when the save completes.
 */
using ZendaRex.Helper.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeltaRex.Desktop.Ui.Managers.DragDrop
{
    class PdfMerger_FilesIntoFile
    {
        public PdfMerger_FilesIntoFile(
            string[] paths,
            string outputPath,

            IChangesPreviewAccepter changesPreviewAccepter,
            IMergerView view)
        {
            _outputPath = outputPath;
            _view = view;
            _accepter = changesPreviewAccepter;
            _paths = paths.ToList();
        }

        public void Execute()
        {
            CheckAllFilesArePdf();

            var tempPdfPath = GetTempPdfPath();
            try
            {
                var merger = new PdfMerger(_paths, tempPdfPath);
                merger.Execute();

                // A null accepter skips confirmation; a rejection returns before saving, and no
                // refresh happens.
                if (_accepter != null &&
                    !_accepter.IsChangesAccepted(tempPdfPath))
                {
                    return;
                }

                // The save runs inside the using block, so the PDF Clown handle on the temp file
                // is released before finally deletes it.
                using (org.pdfclown.files.File file = new org.pdfclown.files.File(tempPdfPath))
                {
                    PdfClownHelper.Save(file, _outputPath);

                }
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
            foreach (string path in _paths)
            {
                // Same case-insensitive .pdf rule as the document variant; the output path itself
                // is not checked.
                if (Path.GetExtension(path.ToLower()) != ".pdf")
                    throw new Exception("File must be .pdf");

            }

        }

        static string GetTempPdfPath()
        {
            var tempPdfPath = Path.GetTempFileName();
            tempPdfPath = Path.GetDirectoryName(tempPdfPath) + "\\" + Path.GetFileNameWithoutExtension(tempPdfPath) + ".pdf";
            return tempPdfPath;
        }
        #endregion

        #region Fields
        private IChangesPreviewAccepter _accepter;
        private string _outputPath;
        private List<string> _paths;
        private IMergerView _view;
        #endregion
    }
}
