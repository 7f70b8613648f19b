/*
 * Connects the Excel add-in to the document store in two ways: it drops the active workbook into
 * folders that a service watches, or it indexes the workbook through a property dialog. The four
 * Copy and Move commands check the folders and then call SaveDocs, which writes a uniquely named
 * copy of the active workbook and can then close it. SaveToPelsaRioDb opens OfficePropsView
 * modally. When the user submits properties, the view calls SendPropertyListToExternalApplication,
 * which saves a temp copy, turns it into Doc entities and adds them under the chosen node. Every
 * path reaches the workbook through the Excel application held in _excelApp.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using MeltaRex.Domain.Office;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Desktop.Ui.Managers;
using TelriLia.Properties;
using ZendaRex.Helper;

namespace TelriLia
{
    /// <summary>
    /// Excel variant of the add-in manager: it overrides the base commands and works only on
    /// Excel's active workbook, never on a list of selected items.
    /// </summary>
    internal class AddinModuleManagerExcel : AddinModuleManagerBase
    {
        /// <summary>
        /// Host Excel application passed to the constructor, and the only route to the active
        /// workbook for GetSelectionAsDocInfo and SaveDocs.
        /// </summary>
        private _Application _excelApp;
        /// <summary>
        ///     This is a dummy form used to prevent Outlook from crashing. It manages all the
        ///     stuff given by the Outlook Form manager on an Outlook form.
        /// </summary>
        private FormOutlookExplorer _formOutlookExplorerStub = new FormOutlookExplorer();

        /// <summary>
        ///     The constructor of the main addin manger for excel.
        /// </summary>
        /// <param name="_excelApp">The _excelApp.</param>
        internal AddinModuleManagerExcel(_Application _excelApp)
        {
            // Any exception is reported in a message box and not rethrown, so the add-in still
            // loads when the registry read or the login fails.
            try
            {
                var registrySettings_now = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
                if (registrySettings_now.LogInToPelsaRioOnExcelComAddinStartup)
                {
                    TryLoginToPelsaRio();
                }
                // The field is assigned after the optional login, so an exception from the
                // registry read or from TryLoginToPelsaRio skips this assignment and leaves
                // _excelApp null.
                this._excelApp = _excelApp;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorStartingMeltaRexPlugin + ex.Message,
                                                    Resources.
                                                        AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        /// <summary>
        ///     Directs the and index.
        /// </summary>
        internal override void DirectAndIndex()
        {
            try
            {
                // Errors from the whole index flow, including the modal dialog and its callback,
                // end up in this one message box.
                SaveToPelsaRioDb();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorCopyingToPelsaRioDirect + ex.Message,
                                                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        internal override void ConnectOnStartupChanged(bool isChecked)
        {
            var registrySettings_now = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // The new value is written to the settings object returned by the getter; the setting
            // is read again on the next startup and in GetConnectOnStartUpValue.
            registrySettings_now.LogInToPelsaRioOnExcelComAddinStartup = isChecked;
        }

        internal override bool GetConnectOnStartUpValue()
        {
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // Read fresh from the registry settings each time, so it reflects the latest value set
            // through ConnectOnStartupChanged.
            return registrySettings.LogInToPelsaRioOnExcelComAddinStartup;
        }

        /// <summary>
        ///     Saves to pelsario db.
        /// </summary>
        internal void SaveToPelsaRioDb()
        {
            // Both guards run before any UI is created; if either fails, the method returns
            // without showing a dialog or saving bounds.
            if (!CheckDirectories())
            {
                return;
            }

            if (!TryLoginToPelsaRio())
            {
                return;
            }
            // The view is created before the selection check, so window bounds can be set on it
            // ahead of ShowDialog.
            var officePropsView = new OfficePropsView();
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            //If there is no saved bounds, don't apply them.
            if (registrySettings.PelsaRioComAddinIndexWindowBounds != null)
            {
                // i.e. It's possible that there are dual monitors and that the bounds were off the screen. Therefore
                // if bounds are off the screen try innitialising the bounds with different ones.
                if(ZendaRex.Helper.Desktop.BoundsHelper.IsBoundsOnScreen((System.Drawing.Rectangle)registrySettings.PelsaRioComAddinIndexWindowBounds))
                    officePropsView.Bounds = (System.Drawing.Rectangle)
                        registrySettings.PelsaRioComAddinIndexWindowBounds;
            }
            // An empty list means there is no selection or no open workbook (the second case has
            // already shown a message), so the dialog is never shown and the saved bounds stay
            // unchanged.
            List<OfficeDocInfo> officeDocs = GetSelectionAsDocInfo();
            if (!officeDocs.Any())
            {
                return;
            }
            // The dialog calls back into SendPropertyListToExternalApplication, which finds this
            // view by its form name "OfficePropsView". Renaming the form breaks that lookup.
            // Filled once shown, as the desktop program fills its property views: their lines are made when they load.
            officePropsView.Shown += (sender, e) => officePropsView.PopulateReadyForAddingItem(false, SendPropertyListToExternalApplication, null);
            // ShowDialog blocks until the user closes the view; any submission runs through the
            // callback while the view is still open.
            officePropsView.ShowDialog();
            // Bounds are stored only after the dialog closes, so the next call can restore the
            // same window position.
            registrySettings.PelsaRioComAddinIndexWindowBounds = officePropsView.Bounds;
        }

        /// <summary>
        ///     Gets the selection as doc info.
        /// </summary>
        /// <returns></returns>
        private List<OfficeDocInfo> GetSelectionAsDocInfo()
        {
            // Builds the single document entry used by the index flow; unlike SaveDocs, it saves
            // an unsaved workbook instead of refusing it.
            Workbook activeWorkbook = null;
            if (_excelApp.Selection == null)
            {
                return new List<OfficeDocInfo>();
            }

            activeWorkbook = _excelApp.ActiveWorkbook;
            if (activeWorkbook == null)
            {
                System.Windows.Forms.MessageBox.Show("There is no document open to send to Pelsario.");
                return new List<OfficeDocInfo>();
            }

            string documentName = activeWorkbook.Name;

            // A workbook name with no extension means the workbook has never been saved. It is
            // saved into the temp folder with a generated name so that it has a real file path
            // before it is copied.
            if (System.IO.Path.GetExtension(documentName).Length == 0)
            {
                string tempFolder = MeltaRex.Domain.FolderPaths.FolderPathsConsts.StaticAppDataTempFolder;
                if (!System.IO.Directory.Exists(tempFolder))
                {
                    System.IO.Directory.CreateDirectory(tempFolder);
                }

                // The name follows the pattern "ExcelSpreadsheet - dd-MM-yyyy.xlsx" using today's
                // date, and the short GUID is then attached to keep repeated saves on the same day
                // apart.
                string docName = "ExcelSpreadsheet" + System.DateTime.Now.ToString(" - dd-MM-yyyy") +
                                 ".xlsx";

                string shortGuidString = ZendaRex.Helper.Guids.ShortGuid.NewGuid().ToString();

                string tempFilePath = ZendaRex.Helper.Folder.FolderUtility.Attach_ShortGuid_ToPath(
                    tempFolder + @"\" + docName, (ZendaRex.Helper.Guids.ShortGuid) shortGuidString);
                // SaveAs renames the open workbook to the temp file, so the later SaveDocs call
                // finds a name with an extension and passes its check.
                activeWorkbook.SaveAs(tempFilePath, Type.Missing, Type.Missing, Type.Missing,
                                           Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing,
                                           Type.Missing, Type.Missing, Type.Missing);
            }
            // The entry carries only the session; FilePath, XmlFilePath and OutlookItem are filled
            // in later by SaveDocs.
            return new List<OfficeDocInfo> {new OfficeDocInfo(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession)};
        }

        /// <summary>
        ///     Sends the property list to external application.
        /// </summary>
        /// <param name="propValueChanges">The prop values.</param>
        /// <devdoc>
        ///     The selection for excel is often the application object and not a selection
        ///     object in the same way Outlook et al have selection objects.
        /// </devdoc>
        public void SendPropertyListToExternalApplication(List
            <MeltaRex.Domain.PropValues.Entities.PropValueAndType> propValueChanges, object composedEmail)
        {
            // The directory and login checks are repeated here because this method runs as a
            // callback from the open dialog.
            if (!CheckDirectories())
            {
                return;
            }
            if (!TryLoginToPelsaRio())
            {
                return;
            }
            // IF THE OfficePropsView is open
            var officePropsView = (OfficePropsView) FormManager.GetOpenFormByName("OfficePropsView");
            // Without the open view there is no target node, so nothing is saved.
            if(officePropsView==null)return;
            List<OfficeDocInfo> officeDocs = GetSelectionAsDocInfo();
            // Element 0 is indexed without a count check; it exists only if GetSelectionAsDocInfo
            // passed its Selection and ActiveWorkbook checks.
            officeDocs[0].PropValueAndTypes = propValueChanges;
            string tempSaveToPath = MeltaRex.Domain.FolderPaths.FolderPathsConsts.StaticAppDataTempFolder;
            // SaveDocs joins the folder and the workbook name with no separator: "C:\Temp" plus
            // "Book.xlsx" would give "C:\TempBook.xlsx", so the trailing backslash is required.
            if (!tempSaveToPath.EndsWith(@"\")) tempSaveToPath += @"\";
            if (!System.IO.Directory.Exists(tempSaveToPath))
                System.IO.Directory.CreateDirectory(tempSaveToPath);
            // A copy is saved (isMove false), and the list is passed in so that SaveDocs fills in
            // the saved path and the workbook reference on element 0.
            if (!SaveDocs(tempSaveToPath, false, officeDocs.Cast<OfficeDocInfo>().ToList())) return;
            List<MeltaRex.Domain.Docs.Entities.Doc> docList =
                OfficePropsView.GetDocsFromSavedOfficePaths(officeDocs.Cast<OfficeDocInfo>().ToList(),
                                                            MeltaRex.Domain.ComFileIn.ComDocumentIn.Enum_Document_Sender.Excel);
            // The workbook is closed only after GetDocsFromSavedOfficePaths has read the saved
            // copy; OutlookItem holds the workbook that SaveDocs stored.
            if (MeltaRex.Desktop.Ui.Context.DesktopContextBase.UserProfile.UserProfileSettings.IsOfficeAddinsMoveDocuments)
            {
                foreach (OfficeDocInfo officeDoc in officeDocs.Cast<OfficeDocInfo>())
                {
                    ((Workbook) officeDoc.OutlookItem).Close(Type.Missing, Type.Missing, Type.Missing);
                }
            }
            // The boolean result is ignored here; failures are shown to the user inside
            // AddDocumentsDirectFromOffice.
            AddDocumentsDirectFromOffice(docList, officePropsView.NodeIdToAddTo);
        }

        /// <summary>
        ///     Adds the documents direct from office.
        /// </summary>
        /// <param name="documentList">The document list.</param>
        /// <param name="nodeId">The node id.</param>
        /// <returns></returns>
        public static bool AddDocumentsDirectFromOffice(List<MeltaRex.Domain.Docs.Entities.Doc> documentList,
                                                               int nodeId)
        {
            // Returns false when the add-file manager reports failure or when required property
            // values are missing; any other exception is shown and then rethrown to the caller.
            try
            {
                //save each item into Database.
                IAddFileManager addFileManager =
                    MeltaRex.Desktop.Ui.Context.DesktopContext.UiGateway.CreateAddFileManager();
                try
                {
                    if (!addFileManager.AddDocumentsDirectFromOffice(documentList, nodeId, null, false))
                    {
                        return false;
                    }
                }
                catch (MeltaRex.Domain.AddFile.Exceptions.RequiredPropValuesMissingExc exc)
                {
                    // A missing required value is reported as information rather than as an error,
                    // and it does not propagate.
                    MessageManager.Show_Information(exc.Message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }

            return true;
        }

        /// <summary>
        ///     Checks the directories used my the ComDocumentIn Service.
        /// </summary>
        /// <returns></returns>
        private bool CheckDirectories()
        {
            // The || operator short-circuits, so if the direct folder cannot be created the
            // take-up folder is not attempted and the same message is shown.
            if (!ZendaRex.Helper.Folder.FolderUtility.CreateFolderIfDoesntExist(MeltaRex.Domain.FolderPaths.FolderPathsConsts.Static_Com_Files_In_Excel_Direct_Folder) ||
                !ZendaRex.Helper.Folder.FolderUtility.CreateFolderIfDoesntExist(MeltaRex.Domain.FolderPaths.FolderPathsConsts.Static_Com_Files_In_Excel_Takeup_Folder))
            {
                System.Windows.Forms.MessageBox.Show(Resources.
                                                        AddinModuleManagerOutlookCheckDirectoriesCannotCreateTakeupDirectories,
                                                    Resources.
                                                        AddinModuleManagerPelsaRioPlugginHeader);
                return false;
            }
            else return true;
        }

        /// <summary>
        ///     Copies the active workbook direct into the com files
        ///     folder. The entityOperator service sees this folder and if the 
        ///     service is started, it picks up the document and loads it into the
        ///     'takeup folder'.
        /// </summary>
        internal override void CopyDirect()
        {
            try
            {
                // Same flow for all four commands: check the folders, ensure a trailing backslash,
                // then call SaveDocs with no document list. Only the target folder, the move flag
                // and the error text differ.
                if (!CheckDirectories()) return;
                string saveToPath = MeltaRex.Domain.FolderPaths.FolderPathsConsts.
                                        Static_Com_Files_In_Excel_Direct_Folder;
                if (!saveToPath.EndsWith(@"\")) saveToPath += @"\";
                // The result of SaveDocs is not checked; on failure it has already shown its own
                // message.
                SaveDocs(saveToPath, false, null);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorCopyingToPelsaRioDirect + ex.Message,
                                                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        /// <summary>
        ///     Moves the active workbook direct into the com files
        ///     folder. The entityOperator service sees this folder and if the 
        ///     service is started, it picks up the document and loads it into the
        ///     'takeup folder'.
        /// </summary>
        internal override void MoveDirect()
        {
            try
            {
                if (!CheckDirectories()) return;
                string saveToPath = MeltaRex.Domain.FolderPaths.FolderPathsConsts.
                                        Static_Com_Files_In_Excel_Direct_Folder;
                if (!saveToPath.EndsWith(@"\")) saveToPath += @"\";
                // A move saves a copy and then closes the workbook in Excel; the original file on
                // disk is left in place.
                SaveDocs(saveToPath, true, null);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorMovingToPelsaRioDirect + ex.Message,
                                                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        internal override void CopyToTakeUp()
        {
            try
            {
                if (!CheckDirectories()) return;
                string saveToPath = MeltaRex.Domain.FolderPaths.FolderPathsConsts.
                                        Static_Com_Files_In_Excel_Takeup_Folder;
                if (!saveToPath.EndsWith(@"\")) saveToPath += @"\";
                SaveDocs(saveToPath, false, null);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorCopyingToPelsaRioTakeUp + ex.Message,
                                                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        internal override void MoveToTakeUp()
        {
            try
            {
                if (!CheckDirectories()) return;
                string saveToPath = MeltaRex.Domain.FolderPaths.FolderPathsConsts.
                                        Static_Com_Files_In_Excel_Takeup_Folder;
                if (!saveToPath.EndsWith(@"\")) saveToPath += @"\";
                // returnValue is not used afterwards.
                bool returnValue = SaveDocs(saveToPath, true, null);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorMovingToPelsaRioTakeUp + ex.Message,
                                                    Resources.AddinModuleManagerPelsaRioPlugginHeader);
            }
        }

        /// <summary>
        /// Returns false when there is no selection, no active workbook, or the workbook has never
        /// been saved; each of the last two cases shows a message first.
        /// </summary>
        private bool SaveDocs(string saveToPath, bool isMove, List<OfficeDocInfo> documents)
        {
            Workbook activeWorkbook = null;
            if (_excelApp.Selection == null)
            {
                return false;
            }

            activeWorkbook = _excelApp.ActiveWorkbook;
            if (activeWorkbook == null)
            {
                System.Windows.Forms.MessageBox.Show("There is no document open to send to Pelsario.");
                return false;
            }
            string documentName = activeWorkbook.Name;
            // Here an unsaved workbook is refused, not saved to temp as GetSelectionAsDocInfo
            // does.
            if (System.IO.Path.GetExtension(documentName).Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Document must be saved first before sending to Pelsario.");
                return false;
            }

            // The short GUID is added to the file name so that repeated copies of the same
            // workbook do not collide in the target folder.
            string docFilePath = ZendaRex.Helper.Folder.FolderUtility.Attach_ShortGuid_ToPath(saveToPath + documentName);

            // SaveCopyAs writes the file without changing the open workbook's own path or name.
            activeWorkbook.SaveCopyAs(docFilePath);
            if (isMove)
            {
                // With SaveChanges omitted, Excel asks the user about any unsaved changes before
                // it closes the workbook.
                activeWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
            }
            if (documents != null && documents.Count > 0)
            {
                // Only the first entry is filled, because this method always handles only the
                // single active workbook.
                documents[0].FilePath = docFilePath;
                documents[0].XmlFilePath = docFilePath;
                documents[0].OutlookItem = activeWorkbook;
            }
            return true;
        }
    }
}
