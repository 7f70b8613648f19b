using System;
using System.IO;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.Files;
using MeltaRex.Desktop.Ui.Views.Status;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
	internal class PreviewUtility
	{
		/// <summary>
		/// Writes the data of the Doc to the temp path
		/// </summary>
		/// <param name="userControlStatus"></param>
		/// <param name="tempPath"></param>
		/// <param name="doc"></param>
		/// <returns></returns>
		internal static string CopyDocumentToDisk(UserControlStatus userControlStatus, string tempPath, Domain.Docs.Entities.Doc doc)
		{
			// Writes the document's data to tempPath and hands the same path back, so the caller
			// chooses the file name.
			Domain.DocData.UseCases.DocDataReader_ToDisk ucDoc = new Domain.DocData.UseCases.DocDataReader_ToDisk(Context.DesktopContextBase.CurrentSession, doc, tempPath, 0, null, null);
			ucDoc.Execute();
			
			return tempPath;
		}
		
		/// <summary>
		/// Copies the Doc from 'docInfo.InsertFromPath' into the preview path
		/// </summary>
		/// <param name="previewPath"></param>
		/// <param name="docInfo"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		internal static bool CopyFileIfInAddDoc(String previewPath, Domain.Docs.Entities.Doc docInfo, ref String value)
		{			
			// Attach guid to filepath as we don't want a file path clash of the same name
			value = FolderUtility.Attach_ShortGuid_ToPath(previewPath + Path.GetFileName(docInfo.InsertFromPath));
			
			// Copy Doc
			if (!FilesUtility.CopyFileToNewLocation(docInfo.InsertFromPath, value))
				return true;
			
			// Returns false when the copy succeeds and true when it fails. 'value' holds the
			// target path either way. previewPath is joined without a separator, so it needs a
			// trailing one.
			return false;
		}
	}
}
