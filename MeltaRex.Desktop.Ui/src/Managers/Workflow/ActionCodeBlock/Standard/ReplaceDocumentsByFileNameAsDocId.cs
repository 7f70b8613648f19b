/*
 * Replaces existing documents with files on disk, treating each file name without its extension as
 * the document id. Files come from the action's Windows_file_matches_this_pattern option, and a
 * progress dialog sized to the file count is shown. For each file the bar is stepped and
 * Update_Document is called with that id and path. The method returns null if the user cancels and
 * true once every file is done. The dialog is closed in finally on every exit path, including
 * exceptions.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock;
using System.IO;
using System.Linq;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
	internal class ReplaceDocumentsByFileNameAsDocId : ActionClass
	{
		#region constructors

		internal ReplaceDocumentsByFileNameAsDocId()
		{
			WorkflowActionEnumData = MeltaRex.NetTiers.Entities.WorkflowActionEnumList.Replace_Documents_By_FileName_As_DocId;
			Name = "Replace Documents By FileName As DocId";
		}
        #endregion

        #region public methods

        public override object RunCodeBlock(TriggerClass trigger)
        {
            // The found option is cast to WindowsFileMatchesThisPatternClass; if the option is
            // missing this is null, and GetFilePathList below throws NullReferenceException.
            var originalDocumentsPattern = (WindowsFileMatchesThisPatternClass)ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList.Windows_file_matches_this_pattern);
            UiProgressBar _progressBar = new UiProgressBar();

            // The files are those that the action's "Windows file matches this pattern" option
            // names, for example every file matching "C:\In\*.docx".
            var files = originalDocumentsPattern.GetFilePathList();
            _progressBar.ShowLoadingDialog(files.Count(), "Updating documents...");

            try
            {
                foreach (string file in files)
                {
                    _progressBar.Step(file);

                    // "C:\In\1234.docx" gives "1234", which becomes id 1234; a non-numeric name
                    // makes Convert.ToInt32 throw, which ends the loop, but the dialog still
                    // closes.
                    var documentInfoIdFromFilename = Path.GetFileNameWithoutExtension(file);

                    // A new add-file manager is created for each file.
                    IAddFileManager _addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
                    _addFileManager.Update_Document(true, false, Convert.ToInt32(documentInfoIdFromFilename), file, null);

                    // Cancel is checked after the update, so the current file is always finished
                    // before the method stops.
                    if (_progressBar.Cancelled) return null;
                }

                return true;
            }
            finally
            {
                _progressBar.Close();
            }
        }

        #endregion
    }
}
