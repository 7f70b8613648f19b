/*
 * Exports documents to a folder the user picks, either as files through DocDataOutSaver or as Veo
 * output through VersManager. The int-list overloads box each id and hand the list to the object
 * overloads, which accept ids, Doc instances and, for file export, CacheObject items. Both export
 * paths show a wait cursor and a progress dialog that can be cancelled between items. Their
 * finally blocks close the dialog and restore the cursor even on an early return. Veo export also
 * reads the tree node selected in the SmartFolders view and passes its property values and
 * matching document ids to each generation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocData.UseCases;
using MeltaRex.Domain.DocData.Utilities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Vers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Sequence;

namespace MeltaRex.Desktop.Ui.Managers
{
    internal class SaveFileOut
    {

        /// <summary>
        /// Boxing each id keeps it an int inside the object list, so the `o is int` test there
        /// still matches. For example, [5, 9] becomes two boxed ints, and each is read with
        /// Read_Document_Info_ByID.
        /// </summary>
        internal static void SaveVeoFileListOut(List<int> objectList, bool isWithIoXmlFile, VersManager.VeoTypeEnum veoTypeEnum)
        {
            var convertedList = new List<object>();
            foreach (int i in objectList)
                convertedList.Add(i);

            SaveVeoFileListOut(convertedList, isWithIoXmlFile, veoTypeEnum);
        }

        internal static void SaveFileListOut(List<int> objectList, bool isWithIoXmlFile, bool isOnlyExportUserDefinfed)
        {

            var convertedList = new List<object>();
            foreach (int i in objectList)
                convertedList.Add(i);

            SaveFileListOut(convertedList, isWithIoXmlFile, isOnlyExportUserDefinfed);
        }

        /// <summary>
        /// For ids and Docs, checks run in this order: an invalid id skips the item, a denied Open
        /// access ends the whole export, and a failed sequence check skips the item. Other objects
        /// go straight to GenerateVeo as they are. With VeoTypeEnum.None no Veo is generated, but
        /// the checks and progress still run.
        /// </summary>
        internal static void SaveVeoFileListOut(List<object> objectList, bool isWithIoXmlFile, VersManager.VeoTypeEnum veoTypeEnum)
        {
            if (objectList.Count == 0) return;

            Cursor.Current = Cursors.WaitCursor;

            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            string backupFolder = string.Empty;

            var pb = new UiProgressBar();

            try
            {
                // The series identifier form is opened before the folder prompt, so it appears
                // even if the prompt is then cancelled.
                FormManager.OpenFormVersSeriesIdentifier();

                // If the folder prompt is cancelled, this is an empty string and the export stops.
                backupFolder = GetFolderFromPrompt();
                if (string.IsNullOrEmpty(backupFolder))
                    return;

                var security = new BLSecurityManager(DesktopContextBase.CurrentSession);
                // Holds the document resolved for the current id or Doc item. Other items pass o
                // itself to GenerateVeo, so a value left over from an earlier item is not used for
                // them.
                Doc doc = null;

                pb.ShowLoadingDialog(objectList.Count, "Saving files out..");

                foreach (object o in objectList)
                {
                    // Step runs at the top of each pass, so skipped items still advance the bar.
                    pb.Step(string.Empty);

                    if (o is int || o is Doc)
                    {

                        if (o is int)
                            doc = docManager.Read_Document_Info_ByID((int)o);
                        else
                            doc = (Doc)o;

                        // Items whose id equals InvalidValueInt64 are skipped without a message.
                        if (doc.Document_ID == InvalidValueConsts.InvalidValueInt64)
                            continue;

                        if (DesktopContextBase.CurrentSession.IsSecurityEnabled)
                        {

                            // One document without Open access stops the export for all remaining
                            // items, not just this one. The finally block still closes the dialog.
                            if (security.User_Has_Access_To_Document((int)DesktopContextBase.CurrentSession.Current_User_ID, doc.Document_ID, Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.Open) == false)
                            {
                                MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Open_Document, doc.Document_ID));
                                return;
                            }
                        }

                        var sequence = SequenceUtility.GetDocumentSequenceCode(doc.Document_ID);

                        // Only documents that have a sequence code are checked; a false result
                        // skips the document.
                        if(sequence != null)
                            if (FormManager.CheckSequenceOnDocument(sequence) == false)
                                continue;
                    }

                    if (IsVeoExport(veoTypeEnum))
                    {

                        var v = new VersManager();

                        // Both SmartFolders lists are read again for every item, so the export
                        // follows whatever node is selected at that moment.
                        if (o is Doc || o is int)//if int or doc check if format supported
                            v.GenerateVeo(doc, backupFolder, veoTypeEnum, GetPropertyListFromFolderSelectedOnFolderView(), GetDocumentIdListByPropertyFolderSelectedOnFolderView());
                        else
                            v.GenerateVeo(o, backupFolder, veoTypeEnum, GetPropertyListFromFolderSelectedOnFolderView(), GetDocumentIdListByPropertyFolderSelectedOnFolderView());

                    }

                    // Cancel is checked after the current item has been processed, so that item
                    // always completes.
                    if (pb.Cancelled)
                        break;

                }
            }
            finally
            {
                pb.Close();
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// The open form is found by the SmartFoldersView enum name in OpenForms. When the view is
        /// closed, the result is an empty list.
        /// </summary>
        internal static List<PropValue> GetPropertyListFromFolderSelectedOnFolderView()
        {
            if (Application.OpenForms[DesktopViewsEnum.SmartFoldersView.ToString()] != null)
            {
                SmartFoldersPresenter presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
                return presenter.GetPropertyIdList(presenter.GetSelectedTreeNode);
            }

            return new List<PropValue>();
        }

        internal static List<int> GetDocumentIdListByPropertyFolderSelectedOnFolderView()
        {

            if (Application.OpenForms[DesktopViewsEnum.SmartFoldersView.ToString()] != null)
            {

                SmartFoldersPresenter presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
                List<SearchCriteria> criteriaList = presenter.GetSearchCriteria(presenter.GetSelectedTreeNode);

                // With no criteria, no search is run and an empty list is returned.
                if (criteriaList == null || criteriaList.Count == 0)
                    return new List<int>();


                var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                return manager.SelectDocumentInfoIdListBySearchCriteria(criteriaList, false, 1, 1, true, false, true);
            }

            return new List<int>();
        }

        /// <summary>
        /// Each int, Doc or CacheObject item is written by its own DocDataOutSaver into the chosen
        /// folder. Other types are skipped but still advance the progress bar.
        /// </summary>
        internal static void SaveFileListOut(List<object> objs, bool isWithIoXmlFile, bool isOnlyExportUserDefinfed)
        {

            if (objs.Count == 0) return;

            Cursor.Current = Cursors.WaitCursor;

            string outFolderPath = string.Empty;
            // On the folder-prompt path this stays empty, so each saver gets no file name of its
            // own.
            string fileName = string.Empty;

            var pb = new UiProgressBar();

            try
            {

                if (objs.Count > 0)
                {
                    outFolderPath = GetFolderFromPrompt();
                    if (string.IsNullOrEmpty(outFolderPath))
                        return;
                }
                else
                {
                    string path = GetPathFromPrompt(objs[0]);
                    fileName = Path.GetFileName(path);
                    outFolderPath = Path.GetDirectoryName(path);
                }


                pb.ShowLoadingDialog(objs.Count, "Saving files out..");

                foreach (object o in objs)
                {

                    pb.Step(string.Empty);

                    if (o is int || o is Doc || o is CacheObject)
                    {
                        var saver = new DocDataOutSaver(DesktopContextBase.CurrentSession, o, fileName, outFolderPath, 0, isWithIoXmlFile, isOnlyExportUserDefinfed);
                        saver.Execute();

                        // Cancel is only checked after a save, so a cancel during a run of skipped
                        // items takes effect at the next saved item.
                        if (pb.Cancelled)
                            break;
                    }
                }
            }
            catch (IOException ex)
            {
                // An IOException from the prompt or from a save is shown as information, and the
                // items after it are not saved.
                MessageManager.Show_Information(ex.Message);
                return;
            }
            finally
            {
                pb.Close();
                Cursor.Current = Cursors.Default;
            }
        }

        private static bool IsVeoExport(VersManager.VeoTypeEnum veoTypeEnum)
        {

            // Any value other than None selects Veo generation.
            if (veoTypeEnum != VersManager.VeoTypeEnum.None)
                return true;

            return false;
        }


        /// <summary>
        /// The file name and extension are suggested from DocDataUtility.GetAvailablePath.
        /// Cancelling throws IOException("Prompt cancelled") rather than returning, so the caller's
        /// IOException handler stops the export.
        /// </summary>
        private static string GetPathFromPrompt(object obj)
        {
            string prePath = DocDataUtility.GetAvailablePath(DesktopContextBase.CurrentSession, obj);

            var open = new SaveFileDialog();
            open.RestoreDirectory = true;
            open.AddExtension = true;
            open.AutoUpgradeEnabled = true;
            open.OverwritePrompt = true;
            open.FileName = Path.GetFileName(prePath);

            open.DefaultExt = Path.GetExtension(prePath);

            DialogResult result = FormManager.OpenCommonDialogInCenterOfMainForm(open);

            // This is read before the result check, but on cancel the throw below means the value
            // is never used.
            prePath = open.FileName;

            if (result != DialogResult.OK)
                throw new IOException("Prompt cancelled");

            if (File.Exists(prePath))
            {

                // A target file still open elsewhere is refused before any delete is attempted.
                if(Domain.FilesAndFolders.Helper.IsFileClosed(prePath) == false)
                    throw new IOException(prePath + " cannot be overwritten. Please close the file.");                


                try
                {
                    // An existing closed file is removed first, and any delete failure is wrapped
                    // in an IOException so callers handle it like the other prompt errors.
                    File.Delete(prePath);
                }
                catch(Exception ex)
                {
                    throw new IOException(prePath + " cannot be overwritten. " + ex.Message);
                }
            }



            return prePath;
        }



        /// <summary>
        /// Returns an empty string on cancel instead of throwing, so callers can stop the export.
        /// </summary>
        private static string GetFolderFromPrompt()
        {

            var folder = new FolderBrowserDialog();
            if (FormManager.OpenCommonDialogInCenterOfMainForm(folder) != DialogResult.OK)
            {
                return string.Empty;
            }
            else
                return folder.SelectedPath;
        }

    }
}
