/*
 * Merges two or more PDF files into one as a command. The first path is opened as the base
 * document, the pages of each later file are appended to it in list order, and the result is saved
 * to the output path. The page counts of all inputs are summed along the way. The saved output is
 * then reopened and its page count compared with that sum, and a mismatch throws. Execute only
 * runs the merge.
 */
using ZendaRex.Helper.Patterns;
using org.pdfclown.files;
using org.pdfclown.tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendaRex.Helper.Pdf
{
    public class PdfMerger : ICommandPattern
    {
        private readonly List<string> _pdfPathsToMerge = new List<string>();
        private string _outputPath;            
        public PdfMerger(List<string> pdfPathsToMerge, string outputPath)
        {
            _outputPath = outputPath;
            // The caller's list is stored as given, not copied, so later changes to it affect the
            // merge.
            _pdfPathsToMerge = pdfPathsToMerge;
        }

        public void Execute()
        {
            RunPdfMerge();
        }

        private void RunPdfMerge()
        {
            // Fewer than two paths throw before any file is opened.
            if (_pdfPathsToMerge.Count < 2)
                throw new Exception("Must select at least two documents to merge");

            int totalPagesToCheckBefore = 0;

            using (File baseFile = new File(_pdfPathsToMerge[0]))
            {
                org.pdfclown.documents.Document baseDocument = baseFile.Document;
                 totalPagesToCheckBefore = baseFile.Document.Pages.Count; 
                for (int lessonsIndex = 1; lessonsIndex < _pdfPathsToMerge.Count; lessonsIndex++)
                {
                    using (org.pdfclown.files.File partFile = new org.pdfclown.files.File(_pdfPathsToMerge[lessonsIndex]))
                    {
                        // Pages are counted before they are appended. For example, inputs of 2, 5
                        // and 1 pages must give an 8-page output.
                        totalPagesToCheckBefore += partFile.Document.Pages.Count;

                        new PageManager(baseDocument).Add(partFile.Document);       // moves documents
                    }
                }

                // If the output path is the first input's path, Save goes through a temp file.
                PdfClownHelper.Save(baseFile, _outputPath);
            }

            //double check page count:
            using (File outputFile = new File(_outputPath))
            {
                org.pdfclown.documents.Document outputDocument = outputFile.Document;

                if (totalPagesToCheckBefore != outputDocument.Pages.Count)
                {
                    throw new Exception("Problem with merging page count - doesnt match before and after. Please review changed pdf.");
                }

            }   

        }
        
    }
}
