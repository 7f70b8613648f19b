/*
 * Finds every document whose File_Extension is '.max' and, after a yes/no confirmation, processes
 * each one behind a progress dialog. Each document's stored data is written into its own new
 * temporary folder, and an external console converter is run on that copy while this code waits
 * for it to exit. The temporary folder is deleted afterwards. Conversion counts as successful only
 * when a file named like the input with ".pdf" appended exists. Cancelling stops the run after the
 * current document.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.Evtetro;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using ZendaRex.Helper.Folder;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.Evtetro
{
	internal class EvtetroReplaceMaxFilesWithPdfClass : ActionClass
	{
		/// <summary>
		/// The converter is started from this fixed path, so conversion works only on machines
		/// where the executable is installed there.
		/// </summary>
		private readonly string _cvmaxpdfconsoleAppPath = @"C:\Program Files (x86)\Nuance\PaperPort\cvmaxpdf_console.exe";
		internal EvtetroReplaceMaxFilesWithPdfClass()
		{
			WorkflowActionEnumData = WorkflowActionEnumList.Evtetro_replace_max_files_with_pdf;
			Name = "Evtetro replace max files with pdf";
		}

		public override object RunCodeBlock(TriggerClass trigger)
		{
			if (DialogResult.No == MessageManager.Show_Question_YesNo("This will convert all .max files to pdf. do you wish to continue?"))
				return null;

			var docService = new DocumentInfoService();
			var docList = docService.Find("File_Extension = '.max'");

			var uiTaskProgressBar = new Managers.LoadingDialog.UiProgressBar();
			uiTaskProgressBar.ShowLoadingDialog(docList.Count(), "Converting max files...");
			try
			{
				foreach (var doc in docList)
				{
					uiTaskProgressBar.Step(doc.OriginalFileName.ToString());
					// make new folder in main folder
					var tempDir = FolderUtility.CreateTempFolderWithShortGuid();
					// Each document gets a fresh folder, so documents with the same original file
					// name cannot overwrite each other's temporary copies.
					var tempFilePath = tempDir + @"\" + Path.GetFileName(doc.OriginalFileName);
					new BLDocumentManager(DesktopContextBase.CurrentSession).Read_Document_Data_ByID_ToDisk(doc.DocumentId, tempFilePath, 0);

					// convert to pdf
					string maxFilePath;
					if (ConvertMaxToPdf(tempFilePath, out maxFilePath))
					{
						var iAddFileManager = DesktopContext.UiGateway.CreateAddFileManager();
					}
					// Cleanup runs whether or not the conversion succeeded.
					DeleteTempFolderAndFiles(tempFilePath);

					if (uiTaskProgressBar.Cancelled)
						return null;
				}
				return null;
			}
			finally
			{
				uiTaskProgressBar.Close();
			}
		}

		private bool ConvertMaxToPdf(string tempFilePath, out string maxFilePath)
		{
			var pdfConverter = new Process();
			pdfConverter.StartInfo.FileName = _cvmaxpdfconsoleAppPath;
			// Quoting the path keeps a path with spaces as one argument to the converter.
			pdfConverter.StartInfo.Arguments = "\"" + tempFilePath + "\"";
			pdfConverter.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
			pdfConverter.Start();
			// WaitForExit has no timeout, so the loop blocks until the converter process ends.
			pdfConverter.WaitForExit();

			// return new file
			maxFilePath = tempFilePath + ".pdf";

			// For example, an input of C:\Temp\ab12\scan.max is judged converted only if
			// C:\Temp\ab12\scan.max.pdf now exists.
			if (File.Exists(maxFilePath))
				return true;

			return false;
		}

		/// <summary>
		/// The cast is unchecked, so any other trigger type throws InvalidCastException.
		/// </summary>
		private static Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
		{
			var documentIdInfoAddedTrigger = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
			return documentIdInfoAddedTrigger.DocumentInfoAdded;
		}
		private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
		{
			if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger))
				return false;
			return true;
		}

		/// <summary>
		/// The whole parent directory of the given file is deleted recursively, which is the
		/// temporary folder created for this document. Any failure to delete is caught and ignored,
		/// so the loop moves on to the next document.
		/// </summary>
		private void DeleteTempFolderAndFiles(string tempFilePath)
		{
			try
			{
				var file = new FileInfo(tempFilePath);
				file.Directory.Delete(true);
			}
			catch (Exception ex)
			{
				var msg = ex.Message;
			}
		}
	}
}
