/*
 * Saves selected Outlook items (mail, attachments and other item types) to disk as a file plus an
 * XML path, then files them: by copying or moving into a direct or take-up folder, by filing into
 * a chosen node through the properties form, or by running workflows over received emails. Each
 * entry point wraps the Outlook objects in OfficeDocInfo items and passes the list through
 * SaveEmailsOutToDisk. That method may swap mails for attachments the user picks, and it asks once
 * before re-saving mails that already carry the filed category. The saved items are then either
 * finished in place or handed to an add-file manager. That manager's completion callback
 * re-fetches the Outlook item by entry ID and can move it to an archive folder. The
 * _allowAlreadyFiledOutlookItems flag is shared by every call on one instance and, once set, is
 * never cleared here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Domain.Office;
using TelriLia.Properties;
using MeltaRex.Domain.FolderPaths;
using Outlook = Microsoft.Office.Interop.Outlook;
using ZendaRex.Helper.Desktop;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.Xml;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using static MeltaRex.Domain.ComFileIn.ComDocumentIn;
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.AddEmailInfo;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers;
using System.IO;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.NetTiers.Entities;
using ZendaRex.Helper.List;
using System.Reflection;
using MeltaRex.Domain.AddFile.Exceptions;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;

namespace TelriLia.OutlookAddin
{
    /// <summary>
    /// Every use of _outlookAddinModule in this class is a login attempt; all Outlook access goes
    /// through the static OutlookAddinModule._app instead.
    /// </summary>
    class OutlookMeltaRexModule
    {
        private OutlookAddinModule _outlookAddinModule;
        /// <summary>
        /// Starts false and is set true only when the user answers Yes to the re-file question in
        /// SaveEmailsOutToDisk. Nothing here resets it, so later batches on the same instance skip
        /// the question.
        /// </summary>
        private bool _allowAlreadyFiledOutlookItems = false;

        #region Constructor
        public OutlookMeltaRexModule(OutlookAddinModule outlookAddinModule)
        {
            _outlookAddinModule = outlookAddinModule;
        }
        #endregion


        #region Part 1: Copy direct

        /// <summary>
        /// Saves the current selection into the direct folder and leaves the items in their Outlook
        /// folders. A message box shows any error, which is then rethrown to the caller.
        /// </summary>
        internal void CopyDirect()
        {
            try
            {
                string folderPath = FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder;

                Outlook.Selection selection = OutlookUtility.GetOutlookItemSelection();
                // Having no selection ends the command silently, with no message.
                if (selection == null) return;

                bool isAttachmentsOnly = false;
                // The profile setting is read only after the logged-in check. Without a login,
                // whole items are saved rather than picked attachments.
                if (AddinModuleUtility.IsUserLoggedIn())
                {
                    isAttachmentsOnly = DesktopContextBase.UserProfile.UserProfileSettings.IsOfficeAddinsSaveAttachmentOnly;
                }

                var itemList = OutlookMeltaRexUtility.ConvertSelectionToMeltaRexOfficeItems(selection);
                // Only the items actually written come back. The list is empty if the user picks
                // no attachments or declines to re-file, and then the loop below does nothing.
                var savedOutDocuments = SaveEmailsOutToDisk(itemList, folderPath, isAttachmentsOnly);

                foreach (OfficeDocInfo officeDocInfo in savedOutDocuments)
                {
                    OutlookMeltaRexUtility.AddCategoryFiledToMeltaRexToExplorerItem(officeDocInfo);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorCopyingToPelsaRioDirect + ex.Message, Resources.AddinModuleManagerPelsaRioPlugginHeader);

                throw ex;
            }
            finally
            {
            }
        }

        #endregion



        #region Part 2: Move Direct

        /// <summary>
        /// Same flow as CopyDirect, but each saved item is also moved out of its Outlook folder.
        /// The work is delegated to MoveItemsDirect, so a caller that already holds a list can skip
        /// the selection step.
        /// </summary>
        internal void MoveDirect()
        {
            try
            {
                Outlook.Selection selection = OutlookUtility.GetOutlookItemSelection();
                if (selection == null) return;

                bool isAttachmentsOnly = false;
                if (AddinModuleUtility.IsUserLoggedIn())
                {
                    isAttachmentsOnly = DesktopContextBase.UserProfile.UserProfileSettings.IsOfficeAddinsSaveAttachmentOnly;
                }

                var itemList = OutlookMeltaRexUtility.ConvertSelectionToMeltaRexOfficeItems(selection);
                // In attachments-only mode, itemList is changed in place by SaveEmailsOutToDisk:
                // the original items are removed and the picked attachments are appended.
                MoveItemsDirect(itemList, isAttachmentsOnly);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorMovingToPelsaRioDirect + ex.Message, Resources.AddinModuleManagerPelsaRioPlugginHeader);


                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Only the items that SaveEmailsOutToDisk returns are processed and moved. If it returns
        /// an empty list, every item stays where it is.
        /// </summary>
        internal void MoveItemsDirect(List<OfficeDocInfo> items, bool isAttachmentsOnly)
        {
            string folderPath = FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder;

            var savedOutDocuments = SaveEmailsOutToDisk(items, folderPath, isAttachmentsOnly);

            foreach (OfficeDocInfo officeDocInfo in savedOutDocuments)
            {
                OutlookMeltaRexUtility.AddCategoryFiledToMeltaRexToExplorerItem(officeDocInfo);
                // The folder move comes after the category call, so both steps see the item while
                // it is still in its original folder.
                MoveItemsToArchiveFolder(officeDocInfo);
            }
        }
        #endregion



        #region Common functions

        /// <summary>
        /// Writes each item to the directory and returns the written items in order. An optional
        /// first phase replaces items with user-picked attachments. The second phase derives a name
        /// for each item and saves it. Any exception shows a message and aborts the whole call;
        /// files already written stay on disk but are not returned.
        /// </summary>
        private List<OfficeDocInfo> SaveEmailsOutToDisk(List<OfficeDocInfo> items, string path, bool isAttachmentsOnly)
        {
            if (isAttachmentsOnly)
            {
                // Every original item goes into itemsToDelete, whatever its type. Only attachments
                // picked from mails go into itemsToAdd.
                List<OfficeDocInfo> itemsToDelete = new List<OfficeDocInfo>();
                List<OfficeDocInfo> itemsToAdd = new List<OfficeDocInfo>();
                foreach (OfficeDocInfo officeDocInfo in items)
                {
                    try
                    {
                        // Non-mail items skip the dialog but still reach the itemsToDelete line
                        // below, so attachments-only mode drops them. For example, a selection of
                        // two mails and a contact, where the user picks one attachment from the
                        // first mail and cancels the second, ends with a single attachment item.
                        if (officeDocInfo.OutlookItem is Outlook.MailItem)
                        {
                            FormChooseAttachments form = new FormChooseAttachments();
                            // TopMost keeps the picker above the Outlook window for each mail in
                            // turn; one dialog is shown per mail.
                            form.TopMost = true;
                            Outlook.MailItem mailItem = (Outlook.MailItem)officeDocInfo.OutlookItem;
                            form.SetAttachmentList(mailItem.Attachments);
                            // Cancelling the dialog adds nothing for that mail, but the mail is
                            // still removed from the list below.
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                var selectedAttachments = form.SelectedAttachments();
                                var newItems = new List<OfficeDocInfo>();
                                foreach (var outlookAttachment in selectedAttachments)
                                {
                                    var meltaRexOfficeItem = new AttachmentDocInfo(DesktopContextBase.CurrentSession);
                                    // Each attachment item inherits the parent's user-defined
                                    // property values, summary and title. ParentDoc keeps the link
                                    // back to the mail it came from.
                                    meltaRexOfficeItem.ReplacePropValues(officeDocInfo.PropValueAndTypeUserDefined);

                                    meltaRexOfficeItem.Document_Summary = officeDocInfo.Document_Summary;
                                    meltaRexOfficeItem.Document_Title = officeDocInfo.Document_Title;
                                    meltaRexOfficeItem.OutlookEmailType = (int)OutlookAddinModule.EmailType.Attachment;
                                    meltaRexOfficeItem.OutlookItem = outlookAttachment;
                                    meltaRexOfficeItem.ParentDoc = officeDocInfo;

                                    newItems.Add(meltaRexOfficeItem);
                                }
                                itemsToAdd.AddRange(newItems);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageManager.Show_Information("Cannot process email. Please try turning off cached exchanged mode in account settings. Exception: " + ex.Message);
                        throw ex;
                    }

                    itemsToDelete.Add(officeDocInfo);
                }

                // If no mail yielded any attachment, the method returns before the caller's list
                // is touched, so that list keeps its original items.
                if (!itemsToAdd.Any())
                {
                    MessageManager.Show_Warning("There are no attachments to file.");
                    return new ZendaRexList<OfficeDocInfo>();
                }

                // The originals are removed first and the attachment items are appended at the
                // end. The save phase below then sees only attachments in this mode.
                items.RemoveAll(itemsToDelete.Contains);
                items.AddRange(itemsToAdd); // add emails of attachments
            }

            var returnList = new List<OfficeDocInfo>();
            foreach (OfficeDocInfo officeDocInfo in items)
            {
                try
                {
                    // Item types that are not listed below keep an empty subject.
                    // SaveOutMeltaRexOfficeItem names them "No Subject" when the cleaned name
                    // comes out empty.
                    string subject = String.Empty;
                    if (officeDocInfo.OutlookItem is Outlook.MailItem)
                    {
                        Outlook.MailItem mailItem = (Outlook.MailItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                        // Only mail items are checked for the filed category, and the question is
                        // asked at most once per instance. A No aborts the whole batch with an
                        // empty list, even if earlier items in this loop were already written. For
                        // example, with three mails where only the third is filed, the first two
                        // files exist on disk but nothing is returned.
                        if (!_allowAlreadyFiledOutlookItems)
                        {
                            if (OutlookMeltaRexUtility.HasCategory(mailItem, OutlookMeltaRexUtility.MELTAREX_CATEGORY))
                            {
                                if (MessageManager.Show_Question_YesNo(
                                    "One ore more selected emails are already filed in PelsaRio. Do you wish to re-file them again?") == DialogResult.Yes)
                                {

                                    _allowAlreadyFiledOutlookItems = true;
                                }
                                else
                                {
                                    return new ZendaRexList<OfficeDocInfo>();
                                }
                            }
                        }
                    }
                    else if (officeDocInfo.OutlookItem is Outlook.Attachment)
                    {
                        Outlook.Attachment attachment = (Outlook.Attachment)officeDocInfo.OutlookItem;

                        // For an attachment, its file name stands in for the subject.
                        // SaveOutMeltaRexOfficeItem builds the XML name from this value and the
                        // data file name from the attachment itself.
                        subject = attachment.FileName ?? string.Empty;
                    }
                    else if (officeDocInfo.OutlookItem is Outlook.AppointmentItem)
                    {
                        Outlook.AppointmentItem mailItem = (Outlook.AppointmentItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.MeetingItem)
                    {
                        Outlook.MeetingItem mailItem = (Outlook.MeetingItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.ContactItem)
                    {
                        Outlook.ContactItem mailItem = (Outlook.ContactItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.JournalItem)
                    {
                        Outlook.JournalItem mailItem = (Outlook.JournalItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.TaskItem)
                    {
                        Outlook.TaskItem mailItem = (Outlook.TaskItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.DistListItem)
                    {
                        Outlook.DistListItem mailItem = (Outlook.DistListItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.NoteItem)
                    {
                        Outlook.NoteItem mailItem = (Outlook.NoteItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.PostItem)
                    {
                        Outlook.PostItem mailItem = (Outlook.PostItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.ReportItem)
                    {
                        Outlook.ReportItem mailItem = (Outlook.ReportItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    else if (officeDocInfo.OutlookItem is Outlook.DocumentItem)
                    {
                        Outlook.DocumentItem mailItem = (Outlook.DocumentItem)officeDocInfo.OutlookItem;
                        subject = mailItem.Subject ?? string.Empty;
                    }

                    // On success this sets FilePath and XmlFilePath on the item, and only then is
                    // the item added to the result.
                    SaveOutMeltaRexOfficeItem(path, subject, officeDocInfo);

                    returnList.Add(officeDocInfo);
                }
                catch (Exception ex)
                {
                    // A failure on one item ends the loop, so the items after it are never
                    // attempted.
                    MessageManager.Show_Information("Cannot process email. Please try turning off cached exchanged mode in account settings. Exception: " + ex.Message);
                    throw ex;
                }
            }

            // The default cursor is restored only on normal completion. Early returns and
            // exceptions leave the cursor as it was.
            Cursor.Current = Cursors.Default;


            return returnList;
        }

        /// <summary>
        /// Refills an OfficePropsView that is already open with a new filing request. Nothing
        /// happens if login fails, nothing is selected or the form is not open. The entry ID list
        /// is used only to test that something is selected.
        /// </summary>
        internal void PopulatePropertiesWindowWithSelection(object composedEmail, bool isAttachmentsOnly)
        {
            if (!_outlookAddinModule.TryLoginToPelsaRio()) return;

            var entryIds = OutlookUtility.GetEntryIdListFromSelection();
            if (string.IsNullOrWhiteSpace(entryIds)) return;

            var form = (OfficePropsView)FormManager.GetOpenFormByName("OfficePropsView");
            if (form != null)
            {
                // Layout is suspended so the bounds and the button state are applied together
                // before the form repaints at ResumeLayout.
                form.SuspendLayout();

                var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
                if (registrySettings.PelsaRioComAddinIndexWindowBounds.HasValue)
                {
                    // The saved bounds are applied only when they lie on a current screen, so a
                    // window last placed on a monitor that has gone keeps its default position.
                    if (BoundsHelper.IsBoundsOnScreen(registrySettings.PelsaRioComAddinIndexWindowBounds.Value)) form.Bounds = registrySettings.PelsaRioComAddinIndexWindowBounds.Value;
                }

                if (isAttachmentsOnly) form.SetBtnSaveAttachmentOnlyAsSelected(); else form.SetBtnSaveAttachmentOnlyAsNotSelected();

                // The form receives SendPropertyListToExternalApplication as its callback together
                // with composedEmail. A null composedEmail later selects the selection path in
                // that callback.
                form.PopulateReadyForAddingItem(false, SendPropertyListToExternalApplication, composedEmail);

                form.ResumeLayout();
            }
        }


        /// <summary>
        /// Opens a new modal OfficePropsView that restores its window bounds and splitter heights
        /// from the registry settings. After OK, the new values are copied back into the same
        /// settings object.
        /// </summary>
        internal void SaveEmail(object composedEmail, bool isAttachmentsOnly)
        {
            if (!_outlookAddinModule.TryLoginToPelsaRio()) return;

            OfficePropsView form = new OfficePropsView();

            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            if (registrySettings.PelsaRioComAddinIndexWindowBounds.HasValue)
            {
                if (BoundsHelper.IsBoundsOnScreen(registrySettings.PelsaRioComAddinIndexWindowBounds.Value)) form.Bounds = registrySettings.PelsaRioComAddinIndexWindowBounds.Value;
            }

            if (registrySettings.PelsaRioOfficePropsSplitter1Height.HasValue)
            {
                // Splitter 1 having a value is enough to restore both splitters; splitter 2 is
                // passed even when it is null.
                form.setPanelSplitters(registrySettings.PelsaRioOfficePropsSplitter1Height, registrySettings.PelsaRioOfficePropsSplitter2Height);
            }

            if (isAttachmentsOnly) form.SetBtnSaveAttachmentOnlyAsSelected(); else form.SetBtnSaveAttachmentOnlyAsNotSelected();

            // Filled once shown, as the desktop program fills its property views: their lines are made when they load.
            form.Shown += (sender, e) => form.PopulateReadyForAddingItem(false, SendPropertyListToExternalApplication, composedEmail);

            
            // Only an OK result records the layout. Closing the form any other way leaves the
            // settings object unchanged.
            if (form.ShowDialog() == DialogResult.OK)
            {
                registrySettings.PelsaRioComAddinIndexWindowBounds = form.Bounds;
                registrySettings.PelsaRioOfficePropsSplitter1Height = form.getSplitter1Height();
                registrySettings.PelsaRioOfficePropsSplitter2Height = form.getSplitter2Height();
            }
        }

        /// <summary>
        /// Routes the property changes from the open form. A non-null composedEmail is filed on its
        /// own and is never moved; otherwise the current selection is filed, and the profile's move
        /// setting decides whether to move it. The target node is read from the form, so the
        /// callback returns silently if the form has already closed.
        /// </summary>
        public void SendPropertyListToExternalApplication(
            List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> propValueChanges, object composedEmail)
        {
            OfficePropsView form =
                (OfficePropsView)FormManager.GetOpenFormByName("OfficePropsView");
            if (form == null) return;

            bool isMoveEmail = DesktopContextBase.UserProfile.UserProfileSettings.IsOfficeAddinsMoveDocuments;

            if (composedEmail != null) // Email NOT captured from Selection
            {
                FileComposedEmail(propValueChanges, composedEmail, form);
            }
            else
            {
                FileEmailSelection(propValueChanges, form, isMoveEmail);
            }
        }

        private void SaveOutMeltaRexOfficeItem(string directory, string fileName, OfficeDocInfo item)
        {
            // The subject is made safe for both XML and the file system before use. If nothing is
            // left, "No Subject" is used.
            fileName = FolderUtility.GetSafeFilename(Utility.DelimitIllegalXMLCharacters(fileName));
            if (!fileName.Any()) fileName = "No Subject";
            // The time uses hyphens, so 14:05:09 becomes "14-05-09" and the name stays free of the
            // colons and slashes that Windows file names cannot contain.
            fileName += DateTime.Now.ToString(" - HH-mm-ss dd-MM-yyyy");

            // The same short GUID is attached to both paths, so the data file and its XML carry
            // one shared identifier.
            string guid = ZendaRex.Helper.Guids.ShortGuid.NewGuid().ToString();

            string newFilePath = String.Empty;
            string newFilePathXml = String.Empty;

            if (item.OutlookItem is Outlook.Attachment)
            {
                // An attachment keeps its own name and extension, and Path.GetFileName drops any
                // directory part. Because fileName already holds the attachment name plus the time
                // stamp, GetFileNameWithoutExtension below cuts at the attachment's last dot. So
                // "scan.pdf" gives an XML base name of just "scan", while a name without a dot
                // keeps its time stamp.
                string attachmentFilename = Path.GetFileName(FolderUtility.GetSafeFilename(((Outlook.Attachment)item.OutlookItem).FileName ?? string.Empty));

                newFilePath = FolderUtility.Attach_ShortGuid_ToPath(directory + "\\" + attachmentFilename, guid);
                newFilePathXml = FolderUtility.Attach_ShortGuid_ToPath(directory + "\\" + Path.GetFileNameWithoutExtension(fileName) + ".xml", guid);

            }
            else // email
            {
                // Every item that is not an attachment, including appointments, contacts and
                // tasks, is given a ".msg" name.
                newFilePath = FolderUtility.Attach_ShortGuid_ToPath(directory + "\\" + fileName + ".msg", guid);

                newFilePathXml = FolderUtility.Attach_ShortGuid_ToPath(directory + "\\" + fileName + ".xml", guid);
            }

            OutlookUtility.SaveItemToDisk(newFilePath, newFilePathXml, item.OutlookItem);

            // The paths are stored only after the save call returns, so a save that throws leaves
            // the item's earlier paths unchanged.
            item.FilePath = newFilePath;
            item.XmlFilePath = newFilePathXml;
        }
        #endregion




        #region CopyToTakeUp

        /// <summary>
        /// Saves the selection into the take-up folder and always saves whole items. Unlike the
        /// direct commands, no login check or profile read takes place, and items stay in their
        /// Outlook folders.
        /// </summary>
        internal void CopyToTakeUp()
        {
            try
            {
                string folderPath = FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder;
                // A trailing separator is added here. The direct-folder paths are used without
                // one, and SaveOutMeltaRexOfficeItem adds its own "\\" either way.
                if (!folderPath.EndsWith(@"\")) folderPath += @"\";

                Outlook.Selection selection = OutlookUtility.GetOutlookItemSelection();
                if (selection == null) return;

                var itemList = OutlookMeltaRexUtility.ConvertSelectionToMeltaRexOfficeItems(selection);
                var savedOutDocuments = SaveEmailsOutToDisk(itemList, folderPath, false);

                foreach (OfficeDocInfo officeDocInfo in savedOutDocuments)
                {
                    OutlookMeltaRexUtility.AddCategoryFiledToMeltaRexToExplorerItem(officeDocInfo);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Resources.ErrorCopyingToPelsaRioTakeUp + ex.Message, Resources.AddinModuleManagerPelsaRioPlugginHeader);

                throw ex;
            }
            finally
            {
            }
        }

        #endregion



        #region Part 2: Move To Take Up

        /// <summary>
        /// Same as CopyToTakeUp, except that each saved item is also moved out of its Outlook
        /// folder, through MoveItemsToTakeUp.
        /// </summary>
        internal void MoveToTakeUp()
        {
            try
            {
                Outlook.Selection selection = OutlookUtility.GetOutlookItemSelection();
                if (selection == null) return;

                var itemList = OutlookMeltaRexUtility.ConvertSelectionToMeltaRexOfficeItems(selection);
                MoveItemsToTakeUp(itemList);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ErrorMovingToPelsaRioTakeUp + ex.Message, Resources.AddinModuleManagerPelsaRioPlugginHeader);

                throw ex;
            }
            finally
            {
            }
        }

        internal void MoveItemsToTakeUp(List<OfficeDocInfo> items)
        {
            string folderPath = FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder;
            // The same trailing-separator step as in CopyToTakeUp, repeated for callers that enter
            // here directly with a list.
            if (!folderPath.EndsWith(@"\")) folderPath += @"\";

            var savedOutDocuments = SaveEmailsOutToDisk(items, folderPath, false);

            foreach (OfficeDocInfo officeDocInfo in savedOutDocuments)
            {
                OutlookMeltaRexUtility.AddCategoryFiledToMeltaRexToExplorerItem(officeDocInfo);
                MoveItemsToArchiveFolder(officeDocInfo);
            }
        }

        #endregion




        #region cut



        /// <summary>
        /// Wraps the composed object as a Compose item, applies the form's property changes and
        /// files it into the form's node without moving it. The stop-or-continue result of
        /// SaveEmail is not acted on.
        /// </summary>
        private void FileComposedEmail
            (List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> propValueChanges,
            object composedEmail, OfficePropsView form)
        {
            var meltaRexOfficeItem = OutlookMeltaRexUtility.CreateMeltaRexOfficeItem(composedEmail, OutlookAddinModule.EmailType.Compose);
            meltaRexOfficeItem.ReplacePropValues(propValueChanges);

            if (SaveEmail(form.NodeIdToAddTo, false, meltaRexOfficeItem))
            {
            }
        }




        /// <summary>
        /// A missing required value only shows its message, so the form stays usable for a retry.
        /// Any other error is shown and then rethrown.
        /// </summary>
        private void FileEmailSelection(
            List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> propValueChanges, OfficePropsView form, bool isMoveEmail)
        {
            try
            {
                FileEmailsFromSelection(form.NodeIdToAddTo, isMoveEmail, true, propValueChanges);
            }
            catch (MeltaRex.Domain.AddFile.Exceptions.RequiredPropValuesMissingExc ex)
            {
                MessageManager.Show_Information(ex.Message);
            }
            catch (Exception ex)
            {
                MessageManager.Show_Information(ex.Message);

                throw ex;
            }
        }

        /// <summary>
        /// The target node comes from OfficePropsView.GetNodeToAddTo rather than from an open form,
        /// so this works during unattended workflow runs.
        /// </summary>
        public void WorkflowFileEmailDelegate(OfficeDocInfo item, Workflow workflow)
        {
            int nodeIdToAddTo = OfficePropsView.GetNodeToAddTo();
            bool isMoveEmailToDeleted = false;
            // Only the first File Email action and its copy-or-move option decide this. Any value
            // other than exactly "Move" copies and leaves the email in place.
            WorkflowAction action = workflow.WorkflowActionCollection.Find(val => val.ActionEnumId == (int)WorkflowActionEnumList.File_Email);
            if (action != null)
            {
                WorkflowActionOption option = action.WorkflowActionOptionCollection.Find(val => val.ActionOptionEnumId == (int)WorkflowActionOptionEnumList.Operation_Type_Copy_or_Move);
                if (option != null)
                {
                    isMoveEmailToDeleted = option.Value == "Move";
                }
            }

            try
            {
                // A missing required value is ignored without any message, so the workflow engine
                // carries on after this action.
                FileEmail(item, nodeIdToAddTo, isMoveEmailToDeleted);
            }
            catch (RequiredPropValuesMissingExc)
            {
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Moves the item into a folder found by name. If the lookup gives no ID, an inbox
        /// subfolder with that name is created and looked up again. A null item, a null name or a
        /// folder that cannot be resolved ends the call without a message.
        /// </summary>
        public void MoveEmailDelegate(OfficeDocInfo item, string folderName)
        {
            object outlookItem = item.OutlookItem;

            if (outlookItem == null) return;

            if (folderName == null) return;

            String entryID = OutlookUtility.GetFolderIdByName(folderName);
            if (String.IsNullOrWhiteSpace(entryID))
            {
                OutlookUtility.CreateInboxSubFolder(folderName);
                entryID = OutlookUtility.GetFolderIdByName(folderName);
            }

            Outlook.NameSpace objNS = OutlookAddinModule._app.GetNamespace("MAPI");
            Outlook.MAPIFolder folderToMoveTo = null;
            // Type.Missing leaves the store argument unset, so Outlook resolves the ID itself.
            folderToMoveTo = objNS.GetFolderFromID(entryID, Type.Missing);

            if (folderToMoveTo == null)
            {
                return;
            }

            OutlookUtility.MoveItemToFolder(outlookItem, folderToMoveTo);
        }

        /// <summary>
        /// Files a single item behind a progress message. The finally block closes the bar even
        /// when SaveEmail throws.
        /// </summary>
        public void FileEmail(OfficeDocInfo item, int nodeId, bool isMoveEmailToDeleted)
        {
            var progressBar = new UiProgressBar();
            progressBar.SetMessage("Saving email...");
            try
            {
                if (SaveEmail(nodeId, isMoveEmailToDeleted, item)) return;
            }
            finally
            {
                progressBar.Close();
            }
        }

        /// <summary>
        /// Files every selected item into nodeId, one item at a time, with a progress bar. A true
        /// result from SaveEmail, meaning a failed login or nothing saved, ends the whole run.
        /// Cancelling is checked after each item, so the current item always finishes first.
        /// </summary>
        public void FileEmailsFromSelection(int nodeId, bool isMoveEmailToDeleted, bool isAsynch, List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> propValueChanges)
        {
            var progressBar = new UiProgressBar();
            try
            {
                Outlook.Selection objSelection = OutlookUtility.GetOutlookItemSelection();

                if (objSelection == null)
                {
                    System.Windows.Forms.MessageBox.Show("No email selected");
                    return;
                }

                int count = objSelection.Count;
                if (count == 0) return;

                progressBar.ShowLoadingDialog(count, "Saving emails...");

                // The Outlook selection is indexed from 1, so the loop runs from 1 to Count
                // inclusive.
                for (int i = 1; i <= count; i++)
                {
                    OfficeDocInfo item = OutlookMeltaRexUtility.CreateMeltaRexOfficeItem(objSelection.Item(i), OutlookAddinModule.EmailType.Inbox);

                    progressBar.Step(i + " of " + objSelection.Count);

                    item.ReplacePropValues(propValueChanges);

                    if (SaveEmail(nodeId, isMoveEmailToDeleted, item)) return;

                    if (progressBar.IsCancelled) break;
                }
            }
            finally
            {
                progressBar.Close();
            }

        }

        /// <summary>
        /// Returns true to mean stop, after a failed login or when nothing was saved, and false to
        /// mean carry on. Files are written to the temp folder, which is created if needed. In
        /// attachments-only mode the one-item list can turn into several attachment items. Even
        /// then, the original item is what goes to the add-file manager.
        /// </summary>
        private bool SaveEmail(int nodeId, bool isMoveEmailToDeleted, OfficeDocInfo item)
        {
            if (!_outlookAddinModule.TryLoginToPelsaRio()) return true;

            string folderPath = FolderPathsConsts.StaticAppDataTempFolder;
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

            bool isAttachmentsOnly = DesktopContextBase.UserProfile.UserProfileSettings.IsOfficeAddinsSaveAttachmentOnly;
            ZendaRexList<OfficeDocInfo> docInfoList = new ZendaRexList<OfficeDocInfo>() { item };

            var savedOutDocuments = SaveEmailsOutToDisk(docInfoList, folderPath, isAttachmentsOnly);

            if (savedOutDocuments.Count == 0)
            {
                MessageManager.Show_Information("Cannot save emails");
                return true;
            }

            List<Doc> saveDocuments = OfficePropsView.GetDocsFromSavedOfficePaths(savedOutDocuments,
                Enum_Document_Sender.Outlook);

            AddDocumentsDirectFromOffice(saveDocuments, nodeId, item, isMoveEmailToDeleted);
            // The result of AddDocumentsDirectFromOffice is not used, so a rejected add still
            // returns false and the caller carries on.
            return false;
        }

        /// <summary>
        /// Packages the move flag, the item and the completion callback, and returns the manager's
        /// result. When the callback runs is decided by the manager.
        /// </summary>
        public bool AddDocumentsDirectFromOffice(List<Doc> documentList, int nodeId, OfficeDocInfo item, bool isMoveEmailToDeletedItems)
        {
            AddEmailsInfo addEmailsInfo = new AddEmailsInfo();
            addEmailsInfo.IsMoveEmailToDeletedItems = isMoveEmailToDeletedItems;
            addEmailsInfo.MeltaRexOfficeItem = item;
            addEmailsInfo.OnFilingEmailCompleted = OnFilingEmailCompletedDelegate;

            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            if (!addFileManager.AddDocumentsDirectFromOffice(documentList, nodeId, addEmailsInfo, false)) return false;

            return true;
        }

        public void OnFilingEmailCompletedDelegate(AddEmailsInfo addEmailsInfo)
        {
            // The Outlook object is re-fetched by entry ID before the category and move steps,
            // which both read OutlookItem, so this call must come first.
            PopulateEmptyOutlookItemsById(addEmailsInfo);

            OutlookMeltaRexUtility.AddCategoryFiledToMeltaRexToExplorerItem(addEmailsInfo.MeltaRexOfficeItem);

            if (addEmailsInfo.IsMoveEmailToDeletedItems) MoveItemsToArchiveFolder(addEmailsInfo.MeltaRexOfficeItem);
        }

        /// <summary>
        /// OutlookItem is overwritten with the lookup result even when it is null.
        /// MoveItemsToArchiveFolder then returns early for that item.
        /// </summary>
        private void PopulateEmptyOutlookItemsById(AddEmailsInfo addEmailsInfo)
        {
            var item = OutlookUtility.GetByOutlookItemByEntryId(addEmailsInfo.MeltaRexOfficeItem.SpecialOutlookItemEntryId);
            addEmailsInfo.MeltaRexOfficeItem.OutlookItem = item;
        }

        /// <summary>
        /// Incoming entry IDs are processed only when a received-email workflow exists; otherwise
        /// the call does nothing.
        /// </summary>
        internal void OnRecievedEmail(string entryIDCollection)
        {
            if (OfficeDesktopContext.HasOnRecievedEmailWorkFlow)
                ProcessEmailIdOnRecievedEmail(entryIDCollection);

        }

        private void ProcessEmailIdOnRecievedEmail(string entryIDCollection)
        {
            ProcessEmailsWithWorkflow(entryIDCollection, RunWorklflowTypeEnum.OnEmailRecieved, true);
        }


        /// <summary>
        /// entryIDCollection is a comma-separated list of entry IDs, and empty entries are dropped.
        /// Each ID that resolves to a mail item is converted and given XML metadata, a ".msg"
        /// extension and text contents. A workflow trigger then runs on every resulting item with
        /// WorkflowFileEmailDelegate and MoveEmailDelegate. For any other workflow value, items are
        /// only prepared.
        /// </summary>
        internal void ProcessEmailsWithWorkflow(string entryIDCollection, RunWorklflowTypeEnum workflow, bool isShowProgressBar)
        {
            List<OfficeDocInfo> officeDocInfos = new List<OfficeDocInfo>();

            // Without a login, the method returns before any namespace or progress bar is created.
            if (!AddinModuleUtility.IsUserLoggedIn()) return;
            Outlook._NameSpace nameSpace = null;

            UiProgressBar progressBar = null;
            // progressBar stays null when no bar is shown; every use below is guarded by
            // isShowProgressBar.
            if (isShowProgressBar) progressBar = new UiProgressBar();

            try
            {
                nameSpace = OutlookAddinModule._app.GetNamespace("MAPI");

                // Access the email
                string[] entryIDList = entryIDCollection.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (isShowProgressBar) progressBar.ShowLoadingDialog(entryIDList.Length, "Processing emails...");
                for (int i = 0; i < entryIDList.Length; i++)
                {
                    // Cancelling is checked before each entry is processed, so stopping takes
                    // effect before the next item starts.
                    if (isShowProgressBar && progressBar.IsCancelled) break;

                    if (isShowProgressBar) progressBar.Step((i + 1) + " of " + entryIDList.Length);

                    object objItem = null;
                    Outlook.MailItem emailItem = null;

                    try
                    {
                        objItem = nameSpace.GetItemFromID(entryIDList[i]);
                        // An ID that resolves to nothing is skipped, as are resolved items that
                        // are not mail.
                        if (objItem == null) continue;

                        if (objItem is Outlook.MailItem)
                        {
                            emailItem = objItem as Outlook.MailItem;

                            var items = OutlookMeltaRexUtility.ConvertSelectionToMeltaRexOfficeItems(objItem);
                            var attachmentChoices = OutlookUtility.GetXmlOptionsFromSavedFileOut(objItem, null);
                            // Only the first converted item receives the XML options, the
                            // extension and the text. The workflow loops below still run for every
                            // converted item.
                            items[0].FillEmailMetaDataFromXml(null, attachmentChoices, DesktopContextBase.CurrentDbConn.SqlDataCache);
                            items[0].File_Extension = ".msg";
                            items[0].ContentsAsText = OutlookUtility.GetContentsAsText(emailItem);

                            officeDocInfos.Add(items[0]);

                            if (workflow == RunWorklflowTypeEnum.OnEmailRecieved)
                            {
                                foreach (var item in items)
                                {
                                    // A new engine manager and a new trigger are built for each
                                    // item, so no engine state carries over between emails.
                                    WorkflowEngineManagerUiCore workflowEngineManager = new WorkflowEngineManagerUiCore();
                                    OnEmailRecieved onEmailRecieved =
                                        new OnEmailRecieved(item, WorkflowFileEmailDelegate, MoveEmailDelegate, DesktopContextBase.CurrentSession);
                                    workflowEngineManager.RunWorkflowByTrigger(onEmailRecieved);
                                }
                            }
                            else if (workflow == RunWorklflowTypeEnum.ProcessAllEmailsInOutlookFolderWithScheduler)
                            {
                                foreach (var item in items)
                                {
                                    WorkflowEngineManagerUiCore workflowEngineManager = new WorkflowEngineManagerUiCore();
                                    ProcessAllEmailsInOutlookFolderOnScheduler onEmailRecieved =
                                        new ProcessAllEmailsInOutlookFolderOnScheduler(item, WorkflowFileEmailDelegate, MoveEmailDelegate, DesktopContextBase.CurrentSession);
                                    workflowEngineManager.RunWorkflowByTrigger(onEmailRecieved);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (objItem != null)
                        {
                        }
                        if (emailItem != null)
                        {
                        }
                    }
                }
            }
            finally
            {
                if (nameSpace != null)
                {
                }
                if (isShowProgressBar) progressBar.Close();
            }
        }


        /// <summary>
        /// Runs the received-email workflow by hand over the current selection. It is still gated
        /// by HasOnRecievedEmailWorkFlow through OnRecievedEmail, and the error message includes
        /// the stack trace.
        /// </summary>
        internal void RunEmailRecievedWorkflow()
        {
            try
            {
                // login first if needed
                if (!_outlookAddinModule.TryLoginToPelsaRio()) return;

                string entryIDs = OutlookUtility.GetEntryIdListFromSelection();
                if (string.IsNullOrWhiteSpace(entryIDs)) return;

                OnRecievedEmail(entryIDs);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorCopyingToPelsaRioDirect + ex.Message + " " + ex.StackTrace, Resources.AddinModuleManagerPelsaRioPlugginHeader);

                throw ex;
            }
            finally
            {
            }
        }
        #endregion


        #region Check Directories


        internal bool CheckDirectories()
        {
            // The || chain stops at the first folder that cannot be created, so the folders after
            // it are not attempted. Any failure gives one shared message and false.
            if (!FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder)
                || !FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder)
                || !FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.StaticAppDataTempFolder)
                )

            {
                System.Windows.Forms.MessageBox.Show(Resources.AddinModuleManagerOutlookCheckDirectoriesCannotCreateTakeupDirectories, Resources.AddinModuleManagerPelsaRioPlugginHeader);

                return false;
            }

            return true;
        }
        #endregion



        #region  Direct And Index



        /// <summary>
        /// Opens the property form with no composed email. SendPropertyListToExternalApplication
        /// treats null as the selection path when it receives it.
        /// </summary>
        internal void DirectAndIndex()
        {
            try
            {
                SaveEmail(null, false);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorCopyingToPelsaRioDirect + ex.Message, Resources.AddinModuleManagerPelsaRioPlugginHeader);

                throw ex;
            }
            finally
            {
            }
        }

        #endregion


        /// <summary>
        /// The target folder is the item's ArchiveFolderId when one is set; otherwise it is the
        /// default Deleted Items folder. The folder is resolved before the item checks. A null item
        /// or a composed email is never moved.
        /// </summary>
        private void MoveItemsToArchiveFolder(OfficeDocInfo officeDoc)
        {

            Outlook.NameSpace objNS = OutlookAddinModule._app.GetNamespace("MAPI");

            Outlook.MAPIFolder archiveFolder = null;
            if (officeDoc.FoldersToProcess == null || String.IsNullOrWhiteSpace(officeDoc.FoldersToProcess.ArchiveFolderId))
            {
                archiveFolder = objNS.GetDefaultFolder(
                                Outlook.OlDefaultFolders.olFolderDeletedItems);
            }
            else
            {
                archiveFolder = objNS.GetFolderFromID(officeDoc.FoldersToProcess.ArchiveFolderId);
            }

            if (officeDoc.OutlookItem == null) return;
            object outlookItem = officeDoc.OutlookItem;
            if (officeDoc.OutlookEmailType == (int)OutlookAddinModule.EmailType.Compose) return; // cannot move

            OutlookUtility.MoveItemToFolder(outlookItem, archiveFolder);
        }

        /// <summary>
        /// Accepts an Items collection, read with GetFirst/GetNext, a single MailItem, a 1-based
        /// Selection, or a List&lt;object&gt; of composed emails, from which only MailItems are
        /// kept. Any other input gives an empty list. The wait cursor set here is left for the
        /// caller to reset.
        /// </summary>
        public static List<OfficeDocInfo> ConvertSelectionToMeltaRexOfficeItems(object objSelection)
        {
            List<OfficeDocInfo> officeDocInfos = new List<OfficeDocInfo>();

            Cursor.Current = Cursors.WaitCursor;

            int count = 0;

            // outlook selection objects
            if (objSelection is Outlook.Items)
            {
                Outlook.Items folderItems = objSelection as Outlook.Items;
                count = folderItems.Count;
                if (count == 0) return new List<OfficeDocInfo>();

                for (object objItem = folderItems.GetFirst(); objItem != null; objItem = folderItems.GetNext())
                {
                    officeDocInfos.Add(CreateMeltaRexOfficeItem(objItem, OutlookAddinModule.EmailType.Inbox));
                }
            }
            else if (objSelection is Outlook.MailItem)
            {
                officeDocInfos.Add(CreateMeltaRexOfficeItem(objSelection, OutlookAddinModule.EmailType.Inbox));
            }
            else if (objSelection is Outlook.Selection)
            {
                Outlook.Selection outlookItemSelection = objSelection as Outlook.Selection;
                count = outlookItemSelection.Count;
                if (count == 0) return new List<OfficeDocInfo>();

                for (int i = 1; i <= count; i++)
                    officeDocInfos.Add(CreateMeltaRexOfficeItem(outlookItemSelection.Item(i), OutlookAddinModule.EmailType.Inbox));
            }

            // composed emails
            else if (objSelection is List<object>)
            {
                var outlookItems = (List<object>)objSelection;
                foreach (var item in outlookItems)
                {
                    if (item is Outlook.MailItem)
                        officeDocInfos.Add(CreateMeltaRexOfficeItem(item, OutlookAddinModule.EmailType.Compose));
                }
            }

            return officeDocInfos;
        }

        /// <summary>
        /// The entry ID is captured when the item is created, so PopulateEmptyOutlookItemsById can
        /// re-find the Outlook object after filing completes.
        /// </summary>
        public static OfficeDocInfo CreateMeltaRexOfficeItem(object obj, OutlookAddinModule.EmailType emailType)
        {
            OfficeDocInfo item = new OfficeDocInfo(DesktopContextBase.CurrentSession);
            item.OutlookItem = obj;
            item.OutlookEmailType = (int)emailType;
            item.SpecialOutlookItemEntryId = OutlookUtility.GetOutlookEntryId(obj);
            return item;
        }

    }
}
