/*
 * Carries out the filing commands for the Word host. Each command first makes sure the Word direct
 * and take-up folders exist. It then saves the active document and copies it into a target folder,
 * with a short guid added to the name. DirectAndIndex opens a properties dialog instead. That
 * dialog's callback, SendPropertyListToExternalApplication, copies the document to the temp
 * folder, attaches the chosen property values and passes it to the add-file manager for the node
 * picked in the dialog. All later calls use the Word application object given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Domain.AddFile.Exceptions;
using static MeltaRex.Domain.ComFileIn.ComDocumentIn;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Registry;
using TelriLia.Properties;
using Word = Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Views.Login;
using MeltaRex.Domain;
using MeltaRex.Desktop.Ui.Managers;

namespace TelriLia
{
	internal class AddinModuleManagerWord : AddinModuleManagerBase
    {
        #region ModuleContructor
        /// <summary>
        /// Assigned only after the optional startup login. If reading the settings or logging in
        /// throws, the field stays null.
        /// </summary>
        private Word._Application _wordApp;
        private readonly FormOutlookExplorer _formOutlookExplorerStub = new FormOutlookExplorer();

        /// <summary>
        /// Logs in at startup only when the Word startup flag is set. Any exception is shown in a
        /// message box and not rethrown, so the add-in still loads.
        /// </summary>
        internal AddinModuleManagerWord(Word._Application _wordApp)
        {
            try
            {
                RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();

                if (current.LogInToPelsaRioOnWordComAddinStartup)
                    TryLoginToPelsaRio();

                this._wordApp = _wordApp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorStartingMeltaRexPlugin + ex.Message,
                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }
        #endregion ModuleContructor

        /// <summary>
        /// Any exception from the save-and-index flow is turned into a message box, so it never
        /// reaches the Word host.
        /// </summary>
        internal override void DirectAndIndex()
        {
            try
            {
                SaveToPelsaRioDb();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorCopyingToPelsaRioDirect + ex.Message,
                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        /// <summary>
        /// Sets the Word-specific startup flag on the settings object. The Outlook manager uses a
        /// separate flag.
        /// </summary>
        internal override void ConnectOnStartupChanged(bool isChecked)
        {
            RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            current.LogInToPelsaRioOnWordComAddinStartup = isChecked;
        }

        internal override bool GetConnectOnStartUpValue()
        {
            RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            return current.LogInToPelsaRioOnWordComAddinStartup;
        }

        /// <summary>
        /// The order of steps is folders, then login, then the dialog. If either of the first two
        /// fails, no dialog appears.
        /// </summary>
        internal void SaveToPelsaRioDb()
        {
            if (!CheckDirectories()) return;

            if (!TryLoginToPelsaRio()) return;


            var propView = new OfficePropsView();

			RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();
			// Saved window bounds are reused only if they still lie on a visible screen. This
			// keeps the dialog from opening off-screen after a change of display.
			if (current.PelsaRioComAddinIndexWindowBounds.HasValue)
			{
				if (BoundsHelper.IsBoundsOnScreen(current.PelsaRioComAddinIndexWindowBounds.Value))
					propView.Bounds = current.PelsaRioComAddinIndexWindowBounds.Value;
			}


			// For a document that was never saved, this call saves it into the temp folder. That
			// gives the document a path before the callback copies it.
			var documentsSelected = GetSelectionAsDocInfo();

            if (!documentsSelected.Any()) return;

            // Filing happens in the SendPropertyListToExternalApplication callback; the dialog
            // result itself is ignored.
            // Filled once shown, as the desktop program fills its property views: their lines are made when they load.
            propView.Shown += (sender, e) => propView.PopulateReadyForAddingItem(false, SendPropertyListToExternalApplication, null);
            if (propView.ShowDialog() == DialogResult.OK)
            {
            }

            // The final bounds are written back to the settings object whatever the dialog result
            // was.
            current.PelsaRioComAddinIndexWindowBounds = propView.Bounds;
        }

        /// <summary>
        /// Runs when the user confirms the properties dialog. It checks the folders and login
        /// again, finds the open dialog by its form name to read the target node, copies the active
        /// document into the temp folder, and passes the document first to the properties view and
        /// then to the add-file manager. Only the first list entry receives the property values,
        /// which matches the single entry that GetSelectionAsDocInfo returns.
        /// </summary>
        public void SendPropertyListToExternalApplication(List<PropValueAndType> propValueChanges, object composedEmail)
        {

            // if logged in

            if (!CheckDirectories()) return;

            if (!TryLoginToPelsaRio()) return;

            // If the properties dialog is no longer open, there is no target node, so nothing is
            // filed.
            var g = FormManager.GetOpenFormByName("OfficePropsView") as OfficePropsView;
            if (g == null) return;

            string sSaveToPath = FolderPathsConsts.StaticAppDataTempFolder;

            if (!sSaveToPath.EndsWith("\\"))
                sSaveToPath += "\\";

            // CheckDirectories covers only the Word direct and take-up folders, so the temp folder
            // is created here.
            Directory.CreateDirectory(sSaveToPath);

            var doclist = GetSelectionAsDocInfo();
            doclist[0].PropValueAndTypes = propValueChanges;
            // With isMove false, SaveDocs keeps the document open and points the entry's paths and
            // document object at the new copy. The closing loop below relies on that document
            // object.
            if (!SaveDocs(sSaveToPath, false, doclist.Cast<OfficeDocInfo>().ToList())) return;

            OfficePropsView.GetDocsFromSavedOfficePaths(doclist.Cast<OfficeDocInfo>().ToList(), Enum_Document_Sender.Word);


            // If user has requested closing documents (only for sent to app not index)
            if (DesktopContext.UserProfile.UserProfileSettings.IsOfficeAddinsMoveDocuments)
            {
                // Closes each document only when the user profile tells Office add-ins to move
                // documents. The cast expects OutlookItem to hold the Word document that SaveDocs
                // stored.
                foreach (var docInfo in doclist.Cast<OfficeDocInfo>().ToList())
                {
                    var wordDoc = (Word.Document)docInfo.OutlookItem;
                    wordDoc.Close();
                }
            }

            if (!AddDocumentsDirectFromOffice(doclist.Cast<Doc>().ToList(), g.NodeIdToAddTo)) return; 

        }

        /// <summary>
        /// Returns false if the manager reports failure or if required property values are missing;
        /// the missing-values case is shown as an information message. Any other exception is shown
        /// and then rethrown to the caller.
        /// </summary>
        public static bool AddDocumentsDirectFromOffice(List<Doc> documentList, int nodeId)
        {
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();

            try
            {
                if (!addFileManager.AddDocumentsDirectFromOffice(documentList, nodeId, null, false)) return false;
            }
            catch (RequiredPropValuesMissingExc exc)
            {
                MessageManager.Show_Information(exc.Message);
                return false;
            }
            catch (Exception prb)
            {
                MessageBox.Show(prb.Message);
                throw prb;
            }


            return true;
        }

        /// <summary>
        /// CopyDirect, MoveDirect, CopyToTakeUp and MoveToTakeUp differ only in their target folder
        /// and in whether the document is closed after copying. Each passes null for the documents
        /// list, so no OfficeDocInfo is updated, and each shows its own error message on an
        /// exception.
        /// </summary>
        internal override void CopyDirect()
        {
            try
            {
                if (!CheckDirectories()) return;
                string sSaveToPath = FolderPathsConsts.Static_Com_Files_In_Word_Direct_Folder;
                if (!sSaveToPath.EndsWith("\\"))
                    sSaveToPath += "\\";
                SaveDocs(sSaveToPath, false, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorCopyingToPelsaRioDirect + ex.Message,
                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        internal override void MoveDirect()
        {
            try
            {
                if (!CheckDirectories()) return;
                string sSaveToPath = FolderPathsConsts.Static_Com_Files_In_Word_Direct_Folder;
                if (!sSaveToPath.EndsWith("\\"))
                    sSaveToPath += "\\";
                SaveDocs(sSaveToPath, true, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorMovingToPelsaRioDirect + ex.Message,
                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        internal override void CopyToTakeUp()
        {
            try
            {
                if (!CheckDirectories()) return;
                string sSaveToPath = FolderPathsConsts.Static_Com_Files_In_Word_Takeup_Folder;
                if (!sSaveToPath.EndsWith("\\"))
                    sSaveToPath += "\\";
                SaveDocs(sSaveToPath, false, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorCopyingToPelsaRioTakeUp + ex.Message,
                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        internal override void MoveToTakeUp()
        {
            try
            {
                if (!CheckDirectories()) return;
                string sSaveToPath = FolderPathsConsts.Static_Com_Files_In_Word_Takeup_Folder;
                if (!sSaveToPath.EndsWith("\\"))
                    sSaveToPath += "\\";
                SaveDocs(sSaveToPath, true, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorMovingToPelsaRioTakeUp + ex.Message,
                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        /// <summary>
        /// Builds its single entry from the current session, not from the document. Its main effect
        /// is to save an unsaved active document into the temp folder, so later copying has a real
        /// path.
        /// </summary>
        private List<OfficeDocInfo> GetSelectionAsDocInfo()
        {
            Word.Document doc = null;

            doc = _wordApp.ActiveDocument;

            if (string.IsNullOrEmpty(doc.Path))
            {
                string sFilePath = FolderPathsConsts.StaticAppDataTempFolder;
                if (!Directory.Exists(sFilePath))
                    Directory.CreateDirectory(sFilePath);
                // The date part is day-month-year after a " - ", so every save on the same day
                // starts from the same base name.
                string filename = "WordDocument" + DateTime.Now.ToString(" - dd-MM-yyyy") + ".docx";

                // Saving an empty document repeatedly could produce the same name, so append a short guid
                var guid = ShortGuid.NewGuid();
                var newFilePath = FolderUtility.Attach_ShortGuid_ToPath(sFilePath + "\\" + filename, guid);
                doc.SaveAs(newFilePath);
            }

            var list = new List<OfficeDocInfo>();
            list.Add(new OfficeDocInfo((SessionBase)DesktopContext.CurrentSession));


            return list;
        }

        /// <summary>
        /// The file is always copied, never moved on disk. A dirty document is saved first and then
        /// copied to the folder under its own name with a short guid added. isMove only closes the
        /// document in Word, and the original file stays where it was.
        /// </summary>
        private bool SaveDocs(string sSaveToPath, bool isMove, List<OfficeDocInfo> documents)
        {
            Word.Document doc = null;

            // A null Selection ends the call without a message. An unsaved document, handled
            // below, does tell the user.
            if (_wordApp.Selection == null) return false;

            doc = _wordApp.ActiveDocument;

            if (string.IsNullOrEmpty(doc.Path))
            {
                MessageBox.Show("Document must be saved first before sending to Pelsario.");
                return false;
            }

            string path = sSaveToPath + "\\" + doc.Name;
            var newPath = FolderUtility.Attach_ShortGuid_ToPath(path);

            if (!doc.Saved)
                doc.Save();

            // File.Copy does not overwrite an existing file, so the target name must be new. The
            // guid added above serves that purpose.
            File.Copy(doc.FullName, newPath);

            if (isMove)
                doc.Close();


            // Only the first entry is updated. FilePath and XmlFilePath both point at the copy,
            // and OutlookItem keeps the Word document object even after a move has closed it.
            if (documents != null && documents.Count > 0)
            {
                documents[0].FilePath = newPath;
                documents[0].XmlFilePath = newPath;
                documents[0].OutlookItem = doc;
            }

            return true;
        }

        /// <summary>
        /// Creates each folder if it is missing. If either cannot be created, the user is told and
        /// the calling command returns without doing anything.
        /// </summary>
        private bool CheckDirectories()
        {
            if (!FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.Static_Com_Files_In_Word_Direct_Folder)
                || !FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.Static_Com_Files_In_Word_Takeup_Folder))
            {
                MessageBox.Show(
                    Resources.AddinModuleManagerOutlookCheckDirectoriesCannotCreateTakeupDirectories,
                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
                return false;
            }
            return true;
        }
    }
}
