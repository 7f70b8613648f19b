/*
 * Files documents handed over by an Office add-in into the document store, and splits Outlook .msg
 * files into separate documents for their attachments and embedded messages.
 * SaveOutlookAttachmentsAsSeparateFiles parses each .msg and walks it recursively through
 * GetAttachments. Each attachment is written to the temporary preview folder, becomes a Doc linked
 * to its parent through Special_Attached_To with an "n of m" Attachment_No property, and is placed
 * in the list after its parent. AddDocumentsDirectFromOffice checks required indexes and passes
 * the list to the interactor's DocInsertable; its completion delegate deletes the source files and
 * notifies the email info. AddComAddinListToNode loads ComDocumentIn entries on a BackgroundWorker
 * and inserts them when the worker completes.
 */
using System.Collections.Generic;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain;
using MeltaRex.Domain.AddEmailInfo;
using MeltaRex.Domain.AddFile.Exceptions;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Office;
using OutlookStorage = MeltaRex.Domain.Managers.Office.OutlookStorage;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.ComFileIn;
using System.IO;
using System.ComponentModel;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    //#########################################    C L A S S    ##################################################################
    // Add files to Meltarex database


    //################################   F I E L D S   M E T H O D S   B E G I N   ##################################################
    internal class ComAddinFiler : IDocFilerXComAddin
    {
        /// <summary>
        /// Supplies DocInsertable, which every insert and every path-to-Doc conversion in this
        /// class goes through.
        /// </summary>
        internal ComAddinFilerInteractor _interactor;
        private const bool COMADDIN_TAKEUP_ASYNC = false;

        // constructor
        public ComAddinFiler(ComAddinFilerInteractor interactor)
        {
            _interactor = interactor;
        }

        /// <summary>
        /// Walks depth-first: first the message's own file attachments and embedded messages, then
        /// each embedded message recursively, so parents always come before their children in the
        /// result.
        /// </summary>
        private List<Doc> GetAttachments(PropType attachmentNoType, OutlookStorage.Message message, Doc documentAttachedTo, int nodeID)
        {
            var listDocInfo = new List<Doc>();

            // Must run before the loop below, because building an embedded message's Doc sets
            // msg.DocumentInfo, and the recursion uses that as the parent.
            listDocInfo.AddRange(GetListAttachmentDocInfoToAdd(attachmentNoType, message, documentAttachedTo, nodeID));

            foreach (OutlookStorage.Message msg in message.Messages)
            {
                listDocInfo.AddRange(GetAttachments(attachmentNoType, msg, msg.DocumentInfo, nodeID));
            }

            return listDocInfo;

        }

        /// <summary>
        /// Builds Docs for one message level only: file attachments not referenced inline from the
        /// body, plus every embedded message; nested content is left to GetAttachments.
        /// </summary>
        private List<Doc> GetListAttachmentDocInfoToAdd(PropType attachmentNoType, OutlookStorage.Message message, Doc documentAttachedTo, int nodeID)
        {
            var res = new List<Doc>();

            // Any exception stops this level and returns whatever Docs were built so far, so a
            // broken attachment yields a shorter list instead of an error to the caller.
            try
            {
                // Works on a copy so attachments can be removed from l while the loop at 70 still
                // iterates the original collection.
                var list = new OutlookStorage.Attachment[message.Attachments.Count];
                message.Attachments.CopyTo(list);

                var l = new List<OutlookStorage.Attachment>(list);

                // The RTF body is turned into HTML only so it can be searched for references to
                // attachment ContentIds.
                string html = OfficeHelper.HtmlFromRtf(message.BodyRTF);

                foreach (var a in message.Attachments)
                {
                    // Checks indexed markers of the form "ATT-i-<ContentId part before '@'>" for i
                    // from 1 up to one less than the attachment count.
                    for (int i = 1; i < message.Attachments.Count; i++)
                    {
                        if (a.ContentId != null &&
                            html.Contains("\\\\tmlbase ATT-" + i + "-" + a.ContentId.Split('@')[0]))
                            l.Remove(a);
                    }

                    // Also drops an attachment whose ContentId prefix follows the base marker, or
                    // whose full ContentId appears as a cid: reference, plus any attachment with
                    // that exact filename.
                    if ((a.ContentId != null && html.Contains("\\\\tmlbase " + a.ContentId.Split('@')[0])) ||
                        (a.ContentId != null && html.Contains("cid:" + a.ContentId)) || a.Filename == "\"AVG certification\".txt")
                        l.Remove(a);
                }

                // Numbering counts only the remaining attachments: with two kept out of three,
                // they get "1 of 2" and "2 of 2".
                for (var i = 0; i < l.Count; i++)
                {
                    var aDoc = GetAttachmentDocumentInfo(attachmentNoType.Type_ID, documentAttachedTo, l[i], nodeID, i + 1, l.Count);

                    // A null means the attachment could not be written to disk; it is skipped and
                    // the numbering of the others is not changed.
                    if (aDoc != null)
                        res.Add(aDoc);
                }

                // Embedded messages are numbered on their own. With two file attachments and one
                // embedded message, the message gets "1 of 1".
                for (var i = 0; i < message.Messages.Count; i++)
                {
                    var aDoc = GetAttachmentDocumentInfo(attachmentNoType.Type_ID, documentAttachedTo, message.Messages[i], nodeID, i + 1, message.Messages.Count);

                    if (aDoc != null)
                        res.Add(aDoc);
                }
            }
            catch (System.Exception ex)
            {
                MessageManager.Process_Exception(ex);
            }

            return res;

        }

        /// <summary>
        /// Writes one file attachment to the temp folder and builds a Doc for it that inherits the
        /// parent's user-defined properties, title and summary.
        /// </summary>
        private Doc GetAttachmentDocumentInfo(short attachmentNoTypeID, Doc documentAttachedTo, OutlookStorage.Attachment attachment, int nodeIdToAddTo, int attachmentNo, int totalAttachments)
        {
            string tmpFolder = string.Empty;
            SettingsManager.GetTempPreviewFileFolder(out tmpFolder);
            // The file is written to the path returned by Attach_ShortGuid_ToPath. The Original
            // and Output names set further down are built from the same folder and safe filename
            // without that call, so they can differ from this path.
            string path = FolderUtility.Attach_ShortGuid_ToPath(tmpFolder + @"\" + FolderUtility.GetSafeFilename(attachment.Filename));

            try
            {
                // If the write fails, the error is reported and null is returned, so the caller
                // leaves this attachment out.
                File.WriteAllBytes(path, attachment.Data);
            }
            catch (System.Exception ex)
            {
                MessageManager.Process_Exception(ex);
                return null;
            }

            var blManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var ignoreList = CommonFunction.Get_File_Index_Type_Ignore_List();
            // The group owner is taken from the target node, so attachments get the same owner as
            // other documents filed there.
            var groupOwnerName = blManager.Read_Group_Owner_Name_From_NodeID(nodeIdToAddTo);

            // Title and summary are passed as null here and copied from the parent below; the
            // embedded-message overload passes them to CreateDoc instead.
            var document = Doc.CreateDoc(DesktopContextBase.CurrentSession,
                                                path,
                                                path,
                                                groupOwnerName,
                                                DesktopContextBase.CurrentSession.Current_User_ID,
                                                ignoreList,
                                                null,
                                                null,
                                                null,
                                                DesktopContextBase.CurrentSession.Current_User_Login_Name);

            document.Special_Is_Attachment = true;
            document.Special_Attached_To = documentAttachedTo;
            // Only user-defined values are copied now. Email metadata is copied later by
            // CopyEmailMetadataFromParentEmailToAttachment.
            document.PropValueAndTypes.AddRange(documentAttachedTo.PropValueAndTypeUserDefined);

            document.Document_Summary = documentAttachedTo.Document_Summary;
            document.Document_Title = documentAttachedTo.Document_Title;

            //save correct filenames
            document.Original_File_Name = tmpFolder + @"\" + FolderUtility.GetSafeFilename(attachment.Filename);
            document.Output_File_Name = tmpFolder + @"\" + FolderUtility.GetSafeFilename(attachment.Filename);

            var propAttachNo = new PropValueAndType(DesktopContextBase.CurrentSession);
            propAttachNo.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
            propAttachNo.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            propAttachNo.Property_Type_System_Name = "Attachment_No";
            propAttachNo.Property_Type_ID = attachmentNoTypeID;
            // Stored as display text, for example "2 of 3", built from the 1-based position and
            // the total passed in by the caller.
            propAttachNo.Value_Display_Name = attachmentNo + " of " + totalAttachments;
            propAttachNo.Property_Type_Static = true;
            document.PropValueAndTypes.Add(propAttachNo);

            return document;
        }

        /// <summary>
        /// Saves an embedded message as a .msg file named after its subject and builds a Doc for it
        /// in the same way as for file attachments.
        /// </summary>
        private Doc GetAttachmentDocumentInfo(short attachmentNoTypeID, Doc documentAttachedTo, OutlookStorage.Message message, int nodeIdToAddTo, int attachmentNo, int totalAttachments)
        {
            string tmpFolder = string.Empty;
            SettingsManager.GetTempPreviewFileFolder(out tmpFolder);

            string path = FolderUtility.Attach_ShortGuid_ToPath(tmpFolder + @"\" + Path.GetFileName(FolderUtility.GetSafeFilename(message.Subject) + ".msg"));

            // Unlike the attachment overload, a failed save is not caught here and reaches the
            // catch in GetListAttachmentDocInfoToAdd.
            message.Save(path);

            var blManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var ignoreList = CommonFunction.Get_File_Index_Type_Ignore_List();
            var groupOwnerName = blManager.Read_Group_Owner_Name_From_NodeID(nodeIdToAddTo);

            var document = Doc.CreateDoc(DesktopContextBase.CurrentSession,
                                                path,
                                                path,
                                                groupOwnerName,
                                                DesktopContextBase.CurrentSession.Current_User_ID,
                                                ignoreList,
                                                documentAttachedTo.Document_Title,
                                                documentAttachedTo.Document_Summary,
                                                null,
                                                DesktopContextBase.CurrentSession.Current_User_Login_Name);

            document.Special_Is_Attachment = true;
            document.Special_Attached_To = documentAttachedTo;
            document.PropValueAndTypes.AddRange(documentAttachedTo.PropValueAndTypeUserDefined);

            document.Original_File_Name = tmpFolder + @"\" + Path.GetFileName(FolderUtility.GetSafeFilename(message.Subject) + ".msg");
            document.Output_File_Name = tmpFolder + @"\" + Path.GetFileName(FolderUtility.GetSafeFilename(message.Subject) + ".msg");

            var propAttachNo = new PropValueAndType(DesktopContextBase.CurrentSession);
            propAttachNo.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
            propAttachNo.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            propAttachNo.Property_Type_System_Name = "Attachment_No";
            propAttachNo.Property_Type_ID = attachmentNoTypeID;
            propAttachNo.Value_Display_Name = attachmentNo + " of " + totalAttachments;
            propAttachNo.Property_Type_Static = true;
            document.PropValueAndTypes.Add(propAttachNo);

            // GetAttachments reads this back as the parent Doc when it recurses into this
            // message's own attachments.
            message.DocumentInfo = document;
            return document;
        }

        /// <summary>
        /// Validates the list, saves the property window's values, and then inserts all Docs into
        /// the node, either in the background or directly depending on isAsync. It returns true
        /// whenever it does not throw.
        /// </summary>
        public bool AddDocumentsDirectFromOffice(List<Doc> list, int nodeIdToAddTo, AddEmailsInfo addEmailInfo, bool isAsync)
        {
            bool isUseTransaction = false;

            FormManager.ClearFormToolWindowDocumentPropertyForAddingFiles();
            // The add-document form stays disabled while filing. Only the validation failure path
            // below re-enables it.
            FormManager.Form_DockContent_AddDocument_DisableAll();
            var blmanager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            int docIndexWith_RequiredIndexValueMissing = -1;

            // The check covers the whole list, so one document with a missing required value
            // blocks filing of all of them.
            if (!Doc.Is_Required_Indexes_Filled(DesktopContextBase.CurrentSession, list, out docIndexWith_RequiredIndexValueMissing))
            {
                // The form is re-enabled before throwing, so the user can fill in the missing
                // values and try again.
                FormManager.Form_DockContent_AddDocument_EnableAll();
                throw new RequiredPropValuesMissingExc(string.Format(MessageStrings.Message_Required_Indexes_Not_Filled_Out));
            }

            //#####################################################################################################################
            // Save properties in DocumentProperty form
            //#####################################################################################################################

            FormManager.Form_ToolWindow_DocumentProperty_Save_Properties();

            // Both branches pass the same delegates and email info, so completion cleanup and the
            // Inserted status update behave the same either way.
            if (isAsync)
            {
                _interactor.DocInsertable.InsertDocsToNode_WithAsync(list,
                                                                     nodeIdToAddTo,
                                                                     false,
                                                                     "Saving Files",
                                                                     AddDocumentsCompletedDelegate, 
                                                                     AddDocumentsUpdateUIChangedDelegate, 
                                                                     addEmailInfo,
                                                                     null, 
                                                                     runTriggers: true,
                                                                     isUseTransaction: isUseTransaction);
            }
            else
            {
                _interactor.DocInsertable.InsertDocsToNode(list,
                                                           nodeIdToAddTo,
                                                           false,
                                                           "Saving Files",
                                                           AddDocumentsCompletedDelegate,
                                                           AddDocumentsUpdateUIChangedDelegate,
                                                           addEmailInfo, 
                                                           null, 
                                                           runTriggers: true,
                                                           isUseTransaction: isUseTransaction);
            }

            return true;
        }

        /// <summary>
        /// For every document that came from the add-in, deletes its source file and a sibling .xml
        /// with the same base name, for example C:\t\a.msg and C:\t\a.xml. It then raises the
        /// email-filed notification.
        /// </summary>
        private void AddDocumentsCompletedDelegate(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
            foreach (var doc in addDocumentBackgroundWorker.List)
            {
                // Errors are swallowed per document, so one locked or missing file does not stop
                // cleanup of the rest or the notification.
                try
                {
                    if (doc.ComDocumentInfo != null && !string.IsNullOrWhiteSpace(doc.ComDocumentInfo.Path))
                    {
                        File.Delete(doc.ComDocumentInfo.Path);
                        File.Delete(Path.GetDirectoryName(doc.ComDocumentInfo.Path) + @"\" + Path.GetFileNameWithoutExtension(doc.ComDocumentInfo.Path) + ".xml");
                    }
                }
                catch (System.Exception )
                {
                }
            }

            // Email info is optional. The take-up path inserts with null and uses another
            // completion callback.
            if (addDocumentBackgroundWorker.AddEmailInfo != null)
               addDocumentBackgroundWorker.AddEmailInfo.OnFilingEmailCompleted(addDocumentBackgroundWorker.AddEmailInfo);
        }

        /// <summary>
        /// Shows a status control sized to the number of entries, then builds each Doc on a worker
        /// thread. The Docs are inserted only after the worker finishes.
        /// </summary>
        public void AddComAddinListToNode(List<ComDocumentIn> comDocuments, int nodeId)
        {
            var list = new List<Doc>();

            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Loading TakeUp Files",
                                                                                                           comDocuments.Count);

            // DocumentsAdded is filled by DoWork and read by the completion handler, so both
            // handlers share this list through the worker object.
            var loadComFileBackGroundWorker = new LoadComFilesBackgroundWorker
            {
                ComDocuments = comDocuments,
                DocumentsAdded = list,
                NodeId = nodeId,
                DocumentLoaded = null,
                UserControlStatus = userControlStatus,
                WorkerReportsProgress = true
            };

            loadComFileBackGroundWorker.ProgressChanged += loadComFileBackGroundWorker_ProgressChanged;
            loadComFileBackGroundWorker.DoWork += loadComFileBackGroundWorker_DoWork;
            loadComFileBackGroundWorker.RunWorkerCompleted += loadComFileBackGroundWorker_RunWorkerCompleted_1;
            // The worker passes itself as the argument, so DoWork and the completion handler can
            // read its fields through e.Argument and sender.
            loadComFileBackGroundWorker.RunWorkerAsync(loadComFileBackGroundWorker);
        }

        /// <summary>
        /// Runs on the worker thread and converts each ComDocumentIn path into a Doc for the target
        /// node.
        /// </summary>
        private void loadComFileBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var loadComFileEventArgs = ((LoadComFilesBackgroundWorker)e.Argument);
            // Result is set before the empty check, so it is also set when there is nothing to
            // load.
            e.Result = loadComFileEventArgs;

            if (loadComFileEventArgs.ComDocuments.Count == 0)
                return;

            foreach (var comDocument in loadComFileEventArgs.ComDocuments)
            {
                var doc = _interactor.DocInsertable.GetDocInfoFromPath(comDocument.Path,
                                                              loadComFileEventArgs.NodeId,
                                                              comDocument.EnumDocumentSender,
                                                              null);
                // This link lets the completion and UI delegates find the originating entry later,
                // to delete its files or mark it Inserted.
                doc.ComDocumentInfo = comDocument;
                loadComFileEventArgs.DocumentsAdded.Add(doc);

                // The percentage is always 0; the progress handler just advances the status
                // control by one step per document.
                loadComFileEventArgs.ReportProgress(0, loadComFileEventArgs);

                comDocument.StatusEnum = ComDocumentIn.Status_Enum.InAddQueue;

                // Cancellation is checked after the current document is added, so a cancelled run
                // still inserts the documents loaded up to that point.
                if (loadComFileEventArgs.UserControlStatus != null && loadComFileEventArgs.UserControlStatus.Cancelled)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Raised for each ReportProgress call in DoWork and advances the status control, when one
        /// exists.
        /// </summary>
        private void loadComFileBackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var loadComFileEventArgs = ((LoadComFilesBackgroundWorker)e.UserState);

            if (loadComFileEventArgs.UserControlStatus != null)
                loadComFileEventArgs.UserControlStatus.Step(null, -1);
        }

        /// <summary>
        /// Called for each inserted Doc. Only Docs that came from the add-in carry ComDocumentInfo,
        /// so other documents are left alone.
        /// </summary>
        private void AddDocumentsUpdateUIChangedDelegate(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
            if (addDocumentBackgroundWorker != null &&
                addDocumentBackgroundWorker.DocumentAdded != null &&
                addDocumentBackgroundWorker.DocumentAdded.ComDocumentInfo != null)
                addDocumentBackgroundWorker.DocumentAdded.ComDocumentInfo.StatusEnum = ComDocumentIn.Status_Enum.Inserted;
        }

        /// <summary>
        /// Completion callback for take-up inserts. With its empty body, that path does not delete
        /// source files and sends no email notification.
        /// </summary>
        private void loadComFileAddDocumentsCompleted(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
        }

        /// <summary>
        /// The sender is the worker itself, so its NodeId and DocumentsAdded are read straight from
        /// it.
        /// </summary>
        private void loadComFileBackGroundWorker_RunWorkerCompleted_1(object sender, RunWorkerCompletedEventArgs e)
        {

            bool isUseTransaction = false;

            var loadComFileEventArgs = (LoadComFilesBackgroundWorker)sender;

            // Removed before the error check, so the status control goes away whether loading
            // succeeded or failed.
            FormManager.RemoveUserControlStatusFromFormDockControlStatus(loadComFileEventArgs.UserControlStatus);

            // On a loading error nothing is inserted, including Docs loaded before the failure.
            if (e.Error != null)
            {
                MessageManager.Process_Exception(e.Error);
                return;
            }

            // Uses InsertDocsToNode rather than the _WithAsync variant, with no email info.
            _interactor.DocInsertable.InsertDocsToNode(loadComFileEventArgs.DocumentsAdded,
                                                       loadComFileEventArgs.NodeId,
                                                       false,
                                                       "Saving TakeUp Files",
                                                       loadComFileAddDocumentsCompleted,
                                                       AddDocumentsUpdateUIChangedDelegate,
                                                       null,
                                                       null,
                                                       runTriggers: true,
                                                       isUseTransaction: isUseTransaction);
        }

        /// <summary>
        /// For each attachment Doc, copies the parent's email metadata and records the parent's
        /// Legacy_ID as the current value of Attached_To_Legacy_ID, then saves the email-metadata
        /// properties. Non-attachment Docs are skipped.
        /// </summary>
        public void CopyEmailMetadataFromParentEmailToAttachment(List<Doc> documentsAddedSuccessfully)
        {
            var blManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Read once before the loop, because its Type_ID is the same for every attachment.
            var propType = blManager.Read_Document_Property_Type_BySystemName_FromCache("Attached_To_Legacy_ID",
                                                                                                PropType.Static_Type_Enum.STATIC,
                                                                                                PropType.EnumPropertyCategory.EmailMetaData);

            foreach (var docAdded in documentsAddedSuccessfully)
            {
                //set attach nos and legacy Doc ids
                if (docAdded.Special_Is_Attachment)
                {
                    var doc = docAdded.Special_Attached_To;
                    // The parent is found through the object reference set when the attachment Doc
                    // was built, not by a lookup.
                    docAdded.AddProperties(doc.PropValueAndTypes.FindAll(x => x.Property_Type_Category == PropType.EnumPropertyCategory.EmailMetaData), false);

                    var attachedToPropValue = new PropValueAndType(DesktopContextBase.CurrentSession);
                    attachedToPropValue.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
                    attachedToPropValue.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.BIGINT;
                    attachedToPropValue.Property_Type_System_Name = "Attached_To_Legacy_ID";
                    attachedToPropValue.Value_BigInt = doc.Legacy_ID;
                    attachedToPropValue.Value_Display_Name = doc.Legacy_ID.ToString();
                    attachedToPropValue.Property_Type_ID = propType.Type_ID;
                    attachedToPropValue.Property_Type_Static = true;
                    docAdded.AddProperty(attachedToPropValue, false);
                    blManager.SavePropValuesToDoc(docAdded, PropType.EnumPropertyCategory.EmailMetaData, null);
                }
            }
        }

        /// <summary>
        /// Grows documents in place: for each .msg file, its attachment Docs are inserted after the
        /// Doc they belong to.
        /// </summary>
        public void SaveOutlookAttachmentsAsSeparateFiles(List<Doc> documents, int nodeIdToAddTo)
        {
            var blManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var propType = blManager.Read_Document_Property_Type_BySystemName_FromCache("Attachment_No",
                                                                                        PropType.Static_Type_Enum.STATIC, 
                                                                                        PropType.EnumPropertyCategory.EmailMetaData);
            // get attachments to save
            var attachments = new List<Doc>();

            foreach (Doc doc in documents)
            {
                // ToUpper makes the extension check ignore case, so ".msg" and ".Msg" both match.
                if (doc.File_Extension.ToUpper() == ".MSG")
                {
                    // Opened read-only with FileShare.ReadWrite, so the file can still be read
                    // while another process has it open for writing.
                    Stream msgStream = System.IO.File.Open(doc.InsertFromPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    var message = new OutlookStorage.Message(msgStream);

                    attachments.AddRange(GetAttachments(propType, message, doc, nodeIdToAddTo));

                    message.Dispose();
                    msgStream.Close();

                    msgStream.Dispose();
                }                
            }

            //move attachments next to documents they were attached to
            foreach (Doc attachmentDoc in attachments)
            {
                // i ends one past the parent's index. If no parent matches, i equals
                // documents.Count and the attachment goes at the end.
                int i = 0;
                foreach (Doc doc in documents)
                {
                    i++;
                    // Matched by reference. Nested attachments find their parent because
                    // GetAttachments puts parents first, and each parent is inserted into
                    // documents before its children.
                    if (ReferenceEquals(attachmentDoc.Special_Attached_To, doc))
                        break;
                }

                // Attachments with the same parent are each inserted at the same index, so for
                // documents [A, B] with attachments a1 then a2 of A, the result is [A, a2, a1, B].
                documents.Insert(i, attachmentDoc); //insert after doc as iterator has advanced to next item
            }
        }
    }
}
