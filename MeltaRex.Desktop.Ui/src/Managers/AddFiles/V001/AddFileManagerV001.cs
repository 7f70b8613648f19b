using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZendaRex.Helper.Files;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.List;
using MeltaRex.DataInterface;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.FormStorm;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Managers.SmartSoft;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocData.UseCases;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Office;
using MeltaRex.Domain.Managers.Office.OutlookStorage;
using OutlookStorage = MeltaRex.Domain.Managers.Office.OutlookStorage;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using log4net;
using MeltaRex.Domain.AddFile.Exceptions;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.AddEmailInfo;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V001
{
    /// <summary>
    /// This class files documents into a folder node. Files are first turned into Doc objects on
    /// one background worker, then inserted on a second one, which can run asynchronously or
    /// synchronously.
    /// </summary>
    public class AddFileManagerV001 : IAddFileManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Managers.AddFiles.V002.AddDocsToNodeGetter _addDocsToNodeGetter;

        public AddFileManagerV001()
        {
            _addDocsToNodeGetter = new Managers.AddFiles.V002.AddDocsToNodeGetter(DesktopContextBase.CurrentSession, DesktopContext.DesktopUiController);
        }

        private bool COMADDIN_TAKEUP_ASYNC
        {
            get
            {
                return bool.Parse(DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(
                    EnumSystemInformationKey.COMADDIN_TAKEUP_ASYNC, false.ToString()));
            }
        }

        public Managers.AddFiles.V002.AddDocsToNodeGetter AddDocsToNodeGetter
        {
            get { return _addDocsToNodeGetter; }
        }

        /// <summary>
        /// This builds a Doc for a file that will be added to nodeId, with the node's group owner
        /// as its owner. Outlook, FormStorm and SmartSoft files each have a companion XML file. The
        /// code waits for that file to appear and then fills index values from it.
        /// </summary>
        private Doc GetDocInfoFromPath(string path, int nodeId, ComDocumentIn.Enum_Document_Sender enumDocumentSender, List<PropValueAndType> valueListToAdd)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            string nodeOwner = blDocumentManager.Read_Group_Owner_Name_From_NodeID(nodeId);


            string[] parameters = CommonFunction.Get_File_Index_Type_Ignore_List();

            Doc doc = Doc.CreateDoc(DesktopContextBase.CurrentSession, path, path, nodeOwner, DesktopContextBase.CurrentSession.Current_User_ID, parameters, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name);

            if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.Outlook)
            {
                List<string> ignoreMetadataList = new List<string>(DesktopContextBase.CurrentSession.UserProfileSettings.Email_Metadata_Ignore_List.ToString().Split(SessionBase.Delimiter.ToCharArray()));

                // The companion XML has the same folder and base name as the message, with a .xml
                // extension. For example, C:\t\mail_x.msg pairs with C:\t\mail_x.xml.
                string fileName = Path.GetDirectoryName(path) + "\\" + Path.GetFileNameWithoutExtension(path) + ".xml";
                FilesUtility.WaitTillFileIsCreated(fileName);
                if (File.Exists(fileName))
                {
                    doc.FillEmailMetaDataFromXml(fileName, ignoreMetadataList, DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache);
                    doc.Document_Title = FolderUtility.Remove_ShortGuid_FromPath(path);
                }
                else
                {
                    MessageManager.Show_Information("cannot find xml for outlook message");
                }
            }
            else if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.FormStorm)
            {
                FormStormManager formStormManager = new FormStormManager();
                string xmlPath = formStormManager.GetXmlInfoFilePath(path);
                FilesUtility.WaitTillFileIsCreated(xmlPath);

                formStormManager.PopulateDocumentInfoIndexes(path, doc, xmlPath);
                doc.Document_Title = path;
            }
            else if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.SmartSoft)
            {
                var smartSoftManager = new SmartSoftManager();
                var xmlPath = smartSoftManager.GetXmlPath(path);
                FilesUtility.WaitTillFileIsCreated(xmlPath);
                smartSoftManager.PopulateDocInfoIndexes(doc, xmlPath, path);
                doc.Document_Title = path;
            }

            if (valueListToAdd != null && valueListToAdd.Count > 0)
            {
                foreach (PropValueAndType value in valueListToAdd)
                {
                    // Extra values are only added when no value with the same Value_ID is already
                    // on the doc, so the same value is not added twice.
                    if (!doc.PropValueAndTypes.Exists(val => val.Value_ID == value.Value_ID))
                        doc.PropValueAndTypes.Add(value);
                }
            }

            return doc;
        }

        /// <summary>
        /// If neither flag is set, the method returns true without doing anything. If the document
        /// id is not found, it returns false. A same-version save needs Edit rights on the
        /// document. A new-version save also needs Insert_Document rights on the document's node.
        /// </summary>
        public bool Update_Document(bool isSaveFileAsSameVersion, bool isSaveFileAsNewVersion, int documentIdToUpdate, string filePath, UcAddDocView.AddDocumentsCompletedDelegate updateDocumentSaveAsNewFileCompleted)
        {
            BLSecurityManager blSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            Doc documentInfoValues = blDocumentManager.Read_Document_Info_ByID(documentIdToUpdate, null);

            if (documentInfoValues == null) return false;

            DocNode node = blDocumentManager.Read_Document_Group_Node_ByDocumentID(documentInfoValues.Document_ID);

            if (isSaveFileAsSameVersion || isSaveFileAsNewVersion)
            {
                if (isSaveFileAsSameVersion)
                {
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && !blSecurityManager.User_Has_Access_To_Document((int)DesktopContextBase.CurrentSession.Current_User_ID, documentInfoValues.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Edit))
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document, documentInfoValues.Document_ID));
                        return false;
                    }

                    documentInfoValues.File_Extension = Doc.Get_File_Extension_With_Dot(filePath);
                    documentInfoValues.Original_File_Name = filePath;
                    documentInfoValues.Output_File_Name = filePath;
                    documentInfoValues.Document_Size_Bytes = new FileInfo(filePath).Length;
                    documentInfoValues.Document_Active = true;

                    // A master template is only overwritten after the user answers Yes. Answering
                    // No cancels the update and returns false.
                    if (documentInfoValues is EFormMasterDoc)
                        if (MessageManager.Show_Question_YesNoWithExclamation("Are you sure you want to update a master template? This will change the format of all existing forms which use the master template.") == DialogResult.Yes)
                            documentInfoValues.IsMasterTemplateApprovedForOverwrite = true;
                        else
                            return false;

                    var documentUpdater_WithTrans = new DocDataUpdater_WithTrans(DesktopContextBase.CurrentSession, DateTime.Now, documentInfoValues,
                        filePath, ConstsToRefactor.Default_Buffer_Size, true, true);
                    documentUpdater_WithTrans.Execute();
                }
                else if (isSaveFileAsNewVersion)
                {
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && !blSecurityManager.User_Has_Access_To_Document((int)DesktopContextBase.CurrentSession.Current_User_ID, documentInfoValues.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Edit))
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document, documentInfoValues.Document_ID));
                        return false;
                    }
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && !blSecurityManager.User_Has_Access_To_Node((int)DesktopContextBase.CurrentSession.Current_User_ID, node.Node_ID, SecurityAccess.EnumBitAccessMaskNode.Add_Items))
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Add_To_Node, node.Node_Display_Name));
                        return false;
                    }

                    Doc newVersionDocValues = Doc.CreateDoc(DesktopContextBase.CurrentSession, filePath, filePath, documentInfoValues.Special_Group_Owner, DesktopContextBase.CurrentSession.Current_User_ID, null, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name);

                    newVersionDocValues.Legacy_ID = documentInfoValues.Legacy_ID;
                    newVersionDocValues.Special_Group_Owner = documentInfoValues.Special_Group_Owner;

                    newVersionDocValues.PropValueAndTypes.AddRange(documentInfoValues.PropValueAndTypeUserDefined);
                    // The approval flag is set on newVersionDocValues, the document passed to the
                    // updater.
                    if (documentInfoValues is EFormMasterDoc)
                        if (MessageManager.Show_Question_YesNoWithExclamation("Are you sure you want to update a master template? This will change the format of all existing forms which use the master template.") == DialogResult.Yes)
                            newVersionDocValues.IsMasterTemplateApprovedForOverwrite = true;
                        else
                            return false;

                    string[] parameters = CommonFunction.Get_File_Index_Type_Ignore_List();
                    bool moveToInboxOnWrongOwner = false;
                    var docUpdater_ToNewVersion = new DocUpdater_ToNewVersion(DesktopContextBase.CurrentSession, documentInfoValues.Document_ID,
                        newVersionDocValues, filePath, ConstsToRefactor.Default_Buffer_Size, true, moveToInboxOnWrongOwner,
                        DesktopContextBase.CurrentSession.File_Description_PropTypes);
                    docUpdater_ToNewVersion.Exectue();

                    // The newest version is read back after the update, so the message shows the
                    // version number that was actually stored.
                    DocVersion docVersion = blDocumentManager.ReadLatestVersionByID(documentInfoValues.Document_ID);
                    MessageManager.Show_Information(string.Format(MessageStrings.Message_UpdateDocument_UpdateToFollowingVersion,
                        docVersion.Document_Version));
                }

                blSecurityManager.Update_User_View_Access_To_Document_Info_ByDocumentID(documentInfoValues.Document_ID);

            }

            return true;
        }

        /// <summary>
        /// This collects attachment documents for a message and, recursively, for every embedded
        /// message inside it.
        /// </summary>
        private List<Doc> GetAttachments(PropType attachmentNoType, OutlookStorage.Message message, Doc documentAttachedTo, int nodeID)
        {
            Log.Debug("");
            List<Doc> retLst = new List<Doc>();

            retLst.AddRange(GetListAttachmentDocInfoToAdd(attachmentNoType, message, documentAttachedTo, nodeID));
            // Each embedded message is recursed into with its own DocumentInfo as the parent. That
            // value was set by the Message overload of GetAttachmentDocumentInfo while
            // GetListAttachmentDocInfoToAdd ran on line 221, so line 221 must run first.
            foreach (OutlookStorage.Message messageEmail in message.Messages)
            {
                // Not sure if we need to be this recursive, Should not be more than one level of embedding.
                retLst.AddRange(GetAttachments(attachmentNoType, messageEmail, messageEmail.DocumentInfo, nodeID));
            }

            Log.Debug("");
            return retLst;
        }

        private List<Doc> GetListAttachmentDocInfoToAdd(PropType attachmentNoType, OutlookStorage.Message message, Doc documentAttachedTo, int nodeID)
        {
            Log.Debug("");

            List<Doc> docs = new List<Doc>();
            // Any failure is reported and whatever was collected up to that point is returned, so
            // a bad attachment does not stop the email itself from being filed.
            try
            {
                Attachment[] attachments = new Attachment[message.Attachments.Count];
                message.Attachments.CopyTo(attachments);
                List<Attachment> attachmentList = new List<Attachment>(attachments);

                string bodyHTML = OfficeHelper.HtmlFromRtf(message.BodyRTF);

                // The loop walks message.Attachments but removes from attachmentList, a separate
                // copy. This is why removing items during the loop does not break the enumeration.
                foreach (Attachment attachment in message.Attachments)
                {
                    // This loop checks the markers for positions 1 to Count-1 only. Any attachment
                    // whose ContentId appears in the converted body as an inline marker is dropped
                    // from the list, so only attachments that are not shown inline in the body
                    // become separate documents.
                    for (int i = 1; i < message.Attachments.Count; i++)
                        if (attachment.ContentId != null && bodyHTML.Contains("\\\\tmlbase ATT-"+i+"-" + attachment.ContentId.Split('@')[0]))
                        {
                            attachmentList.Remove(attachment);

                        }
                    // && binds tighter than ||, so each ContentId test guards its own Contains
                    // call. The filename test runs even when ContentId is null.
                    if (attachment.ContentId != null && bodyHTML.Contains("\\\\tmlbase " + attachment.ContentId.Split('@')[0]) || attachment.ContentId != null && bodyHTML.Contains("cid:" + attachment.ContentId) ||
                        attachment.Filename == "\"AVG certification\".txt")
                        attachmentList.Remove(attachment);
                }

                // Attachment numbers come from the filtered list, so they run 1 to N with no gaps.
                // For example, with 3 attachments and 1 inline, the saved ones are labelled "1 of
                // 2" and "2 of 2". Embedded messages are numbered separately, starting again at 1.
                for (var index = 0; index < attachmentList.Count; index++)
                {
                    var attachment = attachmentList[index];
                    Doc docInfo = GetAttachmentDocumentInfo(attachmentNoType.Type_ID, documentAttachedTo, attachment, nodeID, index + 1, attachmentList.Count);
                    if (docInfo != null)
                        docs.Add(docInfo);
                }



                for (int i = 0; i < message.Messages.Count; i++)
                {
                    Doc docInfo = GetAttachmentDocumentInfo(attachmentNoType.Type_ID, documentAttachedTo, message.Messages[i], nodeID, i + 1, message.Messages.Count);
                    if (docInfo != null)
                        docs.Add(docInfo);
                }
            }
            catch (Exception e)
            {
                MessageManager.Process_Exception(e);
            }
            return docs;
        }

        private Doc GetAttachmentDocumentInfo(short attachmentNoTypeID, Doc documentAttachedTo, Attachment attachment, int nodeIdToAddTo, int attachmentNo, int totalAttachments)
        {
            string path = String.Empty;
            SettingsManager.GetTempPreviewFileFolder(out path);

            // A short GUID is added to the temporary file path, so attachments with the same name
            // do not overwrite each other. Original_File_Name keeps the plain name for the stored
            // document.
            string newOutlookAttachmentFile = FolderUtility.Attach_ShortGuid_ToPath(path + "\\" + FolderUtility.GetSafeFilename(attachment.Filename));

            // If the write fails, null is returned and the caller skips this attachment.
            try
            {
                System.IO.File.WriteAllBytes(newOutlookAttachmentFile, attachment.Data);
            }
            catch (Exception e)
            {
                MessageManager.Process_Exception(e);
                return null;

            }

            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            string[] parameters = CommonFunction.Get_File_Index_Type_Ignore_List();

            string nodeOwner = blDocumentManager.Read_Group_Owner_Name_From_NodeID(nodeIdToAddTo);

            Doc doc = Doc.CreateDoc(DesktopContextBase.CurrentSession, newOutlookAttachmentFile, newOutlookAttachmentFile, nodeOwner, DesktopContextBase.CurrentSession.Current_User_ID, parameters, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name);

            doc.Special_Is_Attachment = true;
            doc.Special_Attached_To = documentAttachedTo;

            // The attachment takes its parent's user-defined index values, title and summary, so
            // it passes the same required-index rules as the email.
            doc.PropValueAndTypes.AddRange(documentAttachedTo.PropValueAndTypeUserDefined);

            doc.Document_Summary = documentAttachedTo.Document_Summary;
            doc.Document_Title = documentAttachedTo.Document_Title;

            doc.Original_File_Name = path + "\\" + FolderUtility.GetSafeFilename(attachment.Filename);
            doc.Output_File_Name = path + "\\" + FolderUtility.GetSafeFilename(attachment.Filename);

            PropValueAndType propValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession);
            propValueAndType.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
            propValueAndType.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            propValueAndType.Property_Type_System_Name = "Attachment_No";
            propValueAndType.Property_Type_ID = attachmentNoTypeID;
            propValueAndType.Value_Display_Name = attachmentNo + " of " + totalAttachments;
            propValueAndType.Property_Type_Static = true;

            doc.PropValueAndTypes.Add(propValueAndType);

            return doc;
        }

        private Doc GetAttachmentDocumentInfo(short  attachmentNoTypeID, Doc documentAttachedTo, OutlookStorage.Message message, int nodeIdToAddTo, int attachmentNo, int totalAttachments)
        {
            string path = String.Empty;
            SettingsManager.GetTempPreviewFileFolder(out path);

            string newOutlookAttachmentFile = FolderUtility.Attach_ShortGuid_ToPath(path + "\\" + Path.GetFileName(FolderUtility.GetSafeFilename(message.Subject) + ".msg"));

            message.Save(newOutlookAttachmentFile);

            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            string[] parameters = CommonFunction.Get_File_Index_Type_Ignore_List();

            string nodeOwner = blDocumentManager.Read_Group_Owner_Name_From_NodeID(nodeIdToAddTo);

            Doc doc = Doc.CreateDoc(DesktopContextBase.CurrentSession, newOutlookAttachmentFile, newOutlookAttachmentFile, nodeOwner, DesktopContextBase.CurrentSession.Current_User_ID, parameters, documentAttachedTo.Document_Title, documentAttachedTo.Document_Summary, null, DesktopContextBase.CurrentSession.Current_User_Login_Name);

            doc.Special_Is_Attachment = true;
            doc.Special_Attached_To = documentAttachedTo;

            doc.PropValueAndTypes.AddRange(documentAttachedTo.PropValueAndTypeUserDefined);

            doc.Original_File_Name = path + "\\" + Path.GetFileName(FolderUtility.GetSafeFilename(message.Subject) + ".msg");
            doc.Output_File_Name = path + "\\" + Path.GetFileName(FolderUtility.GetSafeFilename(message.Subject) + ".msg");

            PropValueAndType propValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession);
            propValueAndType.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
            propValueAndType.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            propValueAndType.Property_Type_System_Name = "Attachment_No";
            propValueAndType.Property_Type_ID = attachmentNoTypeID;
            propValueAndType.Value_Display_Name = attachmentNo + " of " + totalAttachments;
            propValueAndType.Property_Type_Static = true;

            doc.PropValueAndTypes.Add(propValueAndType);

            // The embedded message keeps the Doc created for it, so that GetAttachments can use it
            // as the parent of that message's own attachments.
            message.DocumentInfo = doc;
            return doc;
        }

        public bool AddDocumentsDirectFromOffice(List<Doc> list, int nodeIdToAddTo, AddEmailsInfo addEmailInfo, bool isAsync)
        {
            var isUseTransaction = false;
            FormManager.ClearFormToolWindowDocumentPropertyForAddingFiles();
            FormManager.Form_DockContent_AddDocument_DisableAll();

            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            int errorPositionRequired = -1;

            Log.Debug("");

            // The required indexes are checked before anything is saved. On failure, the UI that
            // was disabled above is turned back on before the exception is thrown.
            if (!Doc.Is_Required_Indexes_Filled(DesktopContextBase.CurrentSession, list, out errorPositionRequired))
            {
                FormManager.Form_DockContent_AddDocument_EnableAll();
                throw new RequiredPropValuesMissingExc(String.Format(MessageStrings.Message_Required_Indexes_Not_Filled_Out));
            }

            Log.Debug("");

            FormManager.Form_ToolWindow_DocumentProperty_Save_Properties(); 

            var addFileManager = new AddFileManagerV001();


            Log.Debug("");
            // These calls go through a new manager instance, but the callbacks passed are bound to
            // this instance.
            if (isAsync) addFileManager.InsertDocsToNode_WithAsync(list, nodeIdToAddTo, false, "Saving Files", AddDocumentsCompletedDelegate, AddDocumentsUpdateUIChangedDelegate, addEmailInfo, null, true, isUseTransaction);
            else addFileManager.InsertDocsToNode(list, nodeIdToAddTo, false, "Saving Files", AddDocumentsCompletedDelegate, AddDocumentsUpdateUIChangedDelegate, addEmailInfo, null, true, isUseTransaction);

            return true;
        }

        private void EnableUiControlsOnErrorDelegate(UserControlStatus ucStatus)
        {
            FormManager.Form_DockContent_AddDocument_EnableAll();
            if (ucStatus != null)
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(ucStatus);
        }

        /// <summary>
        /// Once filing finishes, the take-up file and its companion XML are deleted. Delete errors
        /// are ignored on purpose, so a file that is missing or locked does not stop the
        /// email-filed notification.
        /// </summary>
        private void AddDocumentsCompletedDelegate(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
            foreach (Doc doc in addDocumentBackgroundWorker.List)
            {
                try
                {
                    if (doc.ComDocumentInfo != null && !string.IsNullOrWhiteSpace(doc.ComDocumentInfo.Path))
                    {
                        File.Delete(doc.ComDocumentInfo.Path);
                        File.Delete(Path.GetDirectoryName(doc.ComDocumentInfo.Path)+"\\"+ Path.GetFileNameWithoutExtension(doc.ComDocumentInfo.Path)+".xml");
                    }
                }
                catch (Exception)
                {
                }
                
            }

            if (addDocumentBackgroundWorker.AddEmailInfo != null)
                addDocumentBackgroundWorker.AddEmailInfo.OnFilingEmailCompleted(addDocumentBackgroundWorker.AddEmailInfo);
        }

        public void AddComAddinListToNode(List<ComDocumentIn> comDocuments, int nodeId)
        {
            Log.Debug("");
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Loading TakeUp Files", comDocuments.Count);
            LoadComFilesBackgroundWorker backGroundWorker = new LoadComFilesBackgroundWorker();
            backGroundWorker.ComDocuments = comDocuments;
            backGroundWorker.DocumentsAdded = new List<Doc>();
            backGroundWorker.NodeId = nodeId;
            backGroundWorker.DocumentLoaded = null;
            backGroundWorker.UserControlStatus = userControlStatus;
            backGroundWorker.WorkerReportsProgress = true;
            backGroundWorker.ProgressChanged += loadComFileBackGroundWorker_ProgressChanged;
            backGroundWorker.DoWork += loadComFileBackGroundWorker_DoWork;
            backGroundWorker.RunWorkerCompleted += loadComFileBackGroundWorker_RunWorkerCompleted_1;
            backGroundWorker.RunWorkerAsync(backGroundWorker);
        }

        private  void loadComFileBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadComFilesBackgroundWorker backGroundWorker = (LoadComFilesBackgroundWorker)e.Argument;
            e.Result = backGroundWorker;

            // An empty input list returns right away, after setting e.Result so that the completed
            // handler can still remove the status bar.
            if (backGroundWorker.ComDocuments.Count == 0)
                return;

            foreach (ComDocumentIn comDocument in backGroundWorker.ComDocuments)
            {
                Doc doc = GetDocInfoFromPath(comDocument.Path, backGroundWorker.NodeId, comDocument.EnumDocumentSender, null);
                doc.ComDocumentInfo = comDocument;
                backGroundWorker.DocumentsAdded.Add(doc);
                // Progress is reported after each document so the status bar moves one step per
                // file. The UserState is the worker itself, which the progress handler casts back.
                backGroundWorker.ReportProgress(0, backGroundWorker);

                comDocument.StatusEnum = ComDocumentIn.Status_Enum.InAddQueue;

                // Cancelling stops the loading. Documents already loaded still go on to be saved
                // in the completed handler.
                if (backGroundWorker.UserControlStatus != null &&
                    backGroundWorker.UserControlStatus.Cancelled) {
                    break;
                }
            }
        }

        private void loadComFileBackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            LoadComFilesBackgroundWorker backGroundWorker = (LoadComFilesBackgroundWorker)e.UserState;
            if (backGroundWorker.UserControlStatus != null)
                backGroundWorker.UserControlStatus.Step(null, -1);
        }

        private void AddDocumentsUpdateUIChangedDelegate(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
            Log.Debug("");
            if (addDocumentBackgroundWorker != null &&
                addDocumentBackgroundWorker.DocumentAdded != null)
            {
                if (addDocumentBackgroundWorker.DocumentAdded.ComDocumentInfo != null)
                {
                    addDocumentBackgroundWorker.DocumentAdded.ComDocumentInfo.StatusEnum =
                        ComDocumentIn.Status_Enum.Completed;
                }
            }
            Log.Debug("");
        }

        private void loadComFileAddDocumentsCompleted(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
        }

        private  void loadComFileBackGroundWorker_RunWorkerCompleted_1(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isUseTransaction = false;

            var result = (LoadComFilesBackgroundWorker)sender;

            bool sendToSelectedNode = true;

            FormManager.RemoveUserControlStatusFromFormDockControlStatus(result.UserControlStatus);

            if (e.Error != null)
            {
                MessageManager.Process_Exception(e.Error);
                return;
            }

            // This setting is read from the system-information cache every time it is accessed. If
            // the value is missing, it defaults to false, which means a synchronous save.
            if (COMADDIN_TAKEUP_ASYNC)
            {
                InsertDocsToNode_WithAsync(result.DocumentsAdded, result.NodeId,
                false, "Saving TakeUp Files", loadComFileAddDocumentsCompleted, AddDocumentsUpdateUIChangedDelegate, null, null, true, isUseTransaction);
            }
            else
            {
                InsertDocsToNode(result.DocumentsAdded, result.NodeId,
                false, "Saving TakeUp Files", loadComFileAddDocumentsCompleted, AddDocumentsUpdateUIChangedDelegate, null, null, true, isUseTransaction);
            }
        }

        public void AddPathToNode(FileInfo[] fileInfo, int nodeId, ComDocumentIn.Enum_Document_Sender enumDocumentSender, UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate, UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate, bool useProgressBar, List<PropValueAndType> valueList)
        {
            Log.Debug("");

            UserControlStatus userControlStatus = null;
            if (useProgressBar)
                userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Loading " + enumDocumentSender + " Files", fileInfo.Length);

            var backGroundWorker = new AddFilePathsToNodeBackgroundWorker();
            backGroundWorker.List = fileInfo;
            backGroundWorker.ListOut = new List<Doc>();
            backGroundWorker.NodeId = nodeId;
            backGroundWorker.EnumDocumentSender = enumDocumentSender;
            backGroundWorker.ValueListToAdd = valueList;
            backGroundWorker.AddDocumentsCompletedDelegate = addDocumentsCompletedDelegate;
            backGroundWorker.AddDocumentsUpdateUiDelegate = addDocumentsUpdateUiDelegate;
            backGroundWorker.UserControlStatus = userControlStatus;
            backGroundWorker.WorkerReportsProgress = true;
            backGroundWorker.ProgressChanged += addFilePathsToNodeBackgroundWorker_ProgressChanged;

            //DoWork is done in a background thread, We cannot access UI Controls on - DoWork - all other controle are ok
            backGroundWorker.DoWork += addFilePathsToNodeBackgroundWorker_DoWork;
            backGroundWorker.RunWorkerCompleted += addFilePathsToNodeBackgroundWorker_RunWorkerCompleted;
            backGroundWorker.RunWorkerAsync(backGroundWorker);
        }

        private void addFilePathsToNodeBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Log.Debug("");
            var backGroundWorker = (AddFilePathsToNodeBackgroundWorker)e.UserState;
            if (backGroundWorker.UserControlStatus != null)
                backGroundWorker.UserControlStatus.Step(null, -1);
            Log.Debug("");
        }

        /// <summary>
        /// Loaded file paths are always saved with the async path, and never to the index queue.
        /// </summary>
        private void addFilePathsToNodeBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool useTransaction = false;
            const bool sendToSelectedNodeIndexQueue = false;

            Log.Debug("");
            var result = (AddFilePathsToNodeBackgroundWorker)sender;
            FormManager.RemoveUserControlStatusFromFormDockControlStatus(result.UserControlStatus);
            if (e.Error != null)
                MessageManager.Process_Exception(e.Error);

            InsertDocsToNode_WithAsync(result.ListOut, result.NodeId,
                sendToSelectedNodeIndexQueue,
                "Saving " + result.EnumDocumentSender + " Files",
                result.AddDocumentsCompletedDelegate,
                result.AddDocumentsUpdateUiDelegate, null, null, true, useTransaction);

            Log.Debug("");
        }

        private void addFilePathsToNodeBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var backGroundWorker = (AddFilePathsToNodeBackgroundWorker)e.Argument;
            e.Result = backGroundWorker;

            // A cancel keeps the documents loaded so far, and the completed handler still saves
            // them.
            foreach (FileInfo fileInfoItem in backGroundWorker.List)
            {
                Doc doc = GetDocInfoFromPath(fileInfoItem.FullName, backGroundWorker.NodeId, backGroundWorker.EnumDocumentSender, backGroundWorker.ValueListToAdd);

                backGroundWorker.ListOut.Add(doc);
                backGroundWorker.ReportProgress(0, backGroundWorker);

                if (backGroundWorker.UserControlStatus != null && backGroundWorker.UserControlStatus.Cancelled)
                {
                    return;
                }
            }
        }



        /// <summary>
        /// This starts a background worker that inserts the list into nodeId and returns the worker
        /// to the caller. Errors from DoWork re-enable the add-document UI through
        /// EnableUiControlsOnErrorDelegate.
        /// </summary>
        public AddDocumentBackgroundWorker InsertDocsToNode_WithAsync(
            List<Doc> list,
            int nodeId,
            bool sendToSelectedNodeIndexQueue,
            string progressBarCaption,
            UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate,
            UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate,
            AddEmailsInfo addEmailInfo,
            List<int> selectedListBoxIndexes,
            bool runTriggers, bool isUseTransaction)
        {
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus(progressBarCaption, list);

            var backGroundWorker = new AddDocumentBackgroundWorker(EnableUiControlsOnErrorDelegate);
            backGroundWorker.UserControlStatus = userControlStatus;
            backGroundWorker.WorkerReportsProgress = true;
            backGroundWorker.List = list;
            backGroundWorker.NodeId = nodeId;
            backGroundWorker.Error = String.Empty;
            backGroundWorker.WarningList = new List<string>();
            backGroundWorker.SendToSelectedNodeIndexQueue = sendToSelectedNodeIndexQueue;
            backGroundWorker.Errors = new List<Doc>();
            backGroundWorker.documentsSuccessfullyAdded = new List<Doc>();
            backGroundWorker.ListRemoveFromAddFileList = new List<Doc>();
            // The selected indexes are copied, so later changes the caller makes to its list do
            // not affect the worker.
            backGroundWorker.SelectedListBoxIndexes = selectedListBoxIndexes== null ? null:new List<int>(selectedListBoxIndexes);
            backGroundWorker.AddEmailInfo = addEmailInfo;
            backGroundWorker.IsUseTransaction = isUseTransaction;
            // If no completion callback is given, the worker keeps its own default.
            if (addDocumentsCompletedDelegate != null) backGroundWorker.AddDocumentsCompletedDelegate = addDocumentsCompletedDelegate;
            backGroundWorker.AddDocumentsUpdateUiDelegate = addDocumentsUpdateUiDelegate;
            backGroundWorker.RunWorkerCompleted += addDocumentBackgroundWorker_RunWorkerCompleted;
            backGroundWorker.ProgressChanged += addDocumentBackgroundWorker_ProgressChanged;

            //DoWork is done in a background thread, We cannot access UI Controls on - DoWork - all other controle are ok
            backGroundWorker.DoWork += insertDocsBackgroundWorker_DoWork;

            backGroundWorker.RunWorkflowTriggers = runTriggers;

            backGroundWorker.RunWorkerAsync(backGroundWorker);

            return backGroundWorker;
        }

        public void InsertDocsToNode(
            List<Doc> list,
            int nodeId,
            bool sendToSelectedNodeIndexQueue,
            string progressBarCaption,
            UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate,
            UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate,
            AddEmailsInfo addEmailInfo,
            List<int> selectedListBoxIndexes,
            bool runTriggers, bool isUseTransaction)
        {
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus(progressBarCaption, list);

            var backGroundWorker = new AddDocumentBackgroundWorker(EnableUiControlsOnErrorDelegate);
            backGroundWorker.UserControlStatus = userControlStatus;
            backGroundWorker.WorkerReportsProgress = true;
            backGroundWorker.List = list;
            backGroundWorker.NodeId = nodeId;
            backGroundWorker.Error = String.Empty;
            backGroundWorker.WarningList = new List<string>();
            backGroundWorker.SendToSelectedNodeIndexQueue = sendToSelectedNodeIndexQueue;
            backGroundWorker.Errors = new List<Doc>();
            backGroundWorker.documentsSuccessfullyAdded = new List<Doc>();
            backGroundWorker.ListRemoveFromAddFileList = new List<Doc>();
            backGroundWorker.SelectedListBoxIndexes = selectedListBoxIndexes == null ? null : new List<int>(selectedListBoxIndexes);
            backGroundWorker.AddEmailInfo = addEmailInfo;
            backGroundWorker.IsUseTransaction = isUseTransaction;
            if (addDocumentsCompletedDelegate != null) backGroundWorker.AddDocumentsCompletedDelegate = addDocumentsCompletedDelegate;
            backGroundWorker.AddDocumentsUpdateUiDelegate = addDocumentsUpdateUiDelegate;
            backGroundWorker.RunWorkerCompleted += addDocumentBackgroundWorker_RunWorkerCompleted;
            backGroundWorker.ProgressChanged += addDocumentBackgroundWorker_ProgressChanged;

            //DoWork is done in a background thread, We cannot access UI Controls on - DoWork - all other controle are ok
            backGroundWorker.DoWork += insertDocsBackgroundWorker_DoWork;

            backGroundWorker.RunWorkflowTriggers = runTriggers;

            // This is the synchronous path. It calls the DoWork and completed handlers directly on
            // the calling thread and never starts the worker, so the progress handler and
            // UI-thread marshalling do not apply. Unlike the async path, an exception from DoWork
            // reaches the caller.
            insertDocsBackgroundWorker_DoWork(backGroundWorker, new DoWorkEventArgs(backGroundWorker));
            // The completed handler reads e.Result, so the worker is passed as the result here.
            // This matches the e.Result that DoWork sets.
            addDocumentBackgroundWorker_RunWorkerCompleted(backGroundWorker, new RunWorkerCompletedEventArgs(backGroundWorker,null,false));
        }
   
        private void insertDocsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool isAutoTakeup = false;
            var backGroundWorker = (AddDocumentBackgroundWorker)e.Argument;
            try
            {
                e.Result = backGroundWorker;

                BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                // An empty list returns before any node lookup. The completed handler still runs
                // with the worker as its result.
                if (backGroundWorker.List.Count == 0) { return; }

                // Any document that already has an id above zero stops the whole batch, so no
                // document in it is inserted. This catches a list that is submitted twice.
                if (backGroundWorker.List.Exists(val=>val.Document_ID>0))
                {
                    backGroundWorker.Error = "Document has already been added. Informing MeltaRex.";
                    return;
                }

                DocNode node = blDocumentManager.Read_Document_Group_Node_ByID(backGroundWorker.NodeId);

                if (node == null)
                {
                    backGroundWorker.Error = "The folder you are tying to add to no longer exists. Please check if 'Use last location' is enabled and the folder exists.";
                    return;
                }

                // A folder whose system name ends with "Recycler" refuses new documents, whatever
                // the user's rights are.
                if (node.Node_System_Name.EndsWith("Recycler"))
                {
                    backGroundWorker.Error = string.Format(MessageStrings.Message_Cannot_Add_Document_To_Recycler);
                    return;
                }

                BLSecurityManager blSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
                Log.Debug("");
                if (DesktopContextBase.CurrentSession.IsSecurityEnabled && !blSecurityManager.User_Has_Access_To_Node((int)DesktopContextBase.CurrentSession.Current_User_ID, node.Node_ID, SecurityAccess.EnumBitAccessMaskNode.Add_Items))
                {
                    backGroundWorker.Error = string.Format(MessageStrings.Message_Access_Denied_Cannot_Add_To_Node, node.Node_Display_Name);
                    return;
                }
                Log.Debug("");

                bool isPrefixDocId = Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Prefix_Added_Files_By_DocumentID);
                bool separateOutlookAttachments = Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Save_Outlook_Attachments_As_Seperate_Files);

                if (separateOutlookAttachments)
                {
                    // This must run before the insert loop, because it adds attachment documents
                    // into the same list that the loop then walks. It also depends on the loop
                    // filing each parent email before its attachments, so the parent's Legacy_ID
                    // is set when the attachment copies it.
                    SaveOutlookAttachmentsAsSeparateFiles(
                        backGroundWorker.List, 
                        backGroundWorker.NodeId
                        );
                }

                foreach (Doc doc in backGroundWorker.List)
                {
                    isAutoTakeup = doc.IsAutoTakeup();

                    // A missing, locked or unreadable file is not treated as an error. It gets a
                    // warning, is removed from the take-up queue, and is listed for removal from
                    // the add-file list, and the batch goes on with the next file.
                    if (!File.Exists(doc.InsertFromPath))
                    {
                        backGroundWorker.WarningList.Add("File: " + doc.InsertFromPath + " no longer exists. Removing from add file list.");
                        if (doc.ComDocumentInfo != null)
                            DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Remove(doc.ComDocumentInfo);
                        backGroundWorker.ListRemoveFromAddFileList.Add(doc);
                    }
                    else if (!CommonFunction.Have_Read_File_Access(doc.InsertFromPath))
                    {
                        backGroundWorker.WarningList.Add("File: " + doc.InsertFromPath + " is locked by another process. Removing from add file list.");
                        if (doc.ComDocumentInfo != null)
                            DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Remove(doc.ComDocumentInfo);
                        backGroundWorker.ListRemoveFromAddFileList.Add(doc);
                    }
                    else if (!CommonFunction.Have_Security_Access(doc.InsertFromPath))
                    {
                        backGroundWorker.WarningList.Add("You do not have enough permissions on the file: " + doc.InsertFromPath + ". Please ask your system administrator to change this. Removing file from add file list.");
                        if (doc.ComDocumentInfo != null)
                            DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Remove(doc.ComDocumentInfo);
                        backGroundWorker.ListRemoveFromAddFileList.Add(doc);
                    }
                    else
                    {
                        // A document that has exactly one property value throws an error. Per the
                        // message, that single value is taken to be the legacy id only.
                        if (doc.PropValueAndTypes.Count == 1)
                            throw new Exception("Error when adding, legacy id only set.");

                        if (doc.PropValueAndTypes.Exists(val => val.Property_Type_System_Name == "Group_Owner" && val.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined && string.IsNullOrEmpty(val.Value_Display_Name)))
                            throw new Exception("Error no group owner set.");

                        if (doc.PropValueAndTypes.Exists(val => val.Property_Type_System_Name == "Root_Folder_Name" && val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo && string.IsNullOrEmpty(val.Value_Display_Name)))
                            throw new Exception("Error no group owner set.");

                        int nodeIdToAddTo = node.Node_ID;

                        // When this is set, each document goes into the index-queue node that
                        // belongs to the selected node instead of the selected node itself. The
                        // security check above was made against the selected node.
                        if (backGroundWorker.SendToSelectedNodeIndexQueue)
                            nodeIdToAddTo = blDocumentManager.GetIndexQueueNodeIdByNodeId(nodeIdToAddTo);
                        Log.Debug("inserting document");

                        bool moveToInboxOnWrongOwner = false;
                        var documentInserter_InitalVersion = new DocInserter_InitalVersion(DesktopContextBase.CurrentSession, doc.InsertFromPath, doc, nodeIdToAddTo,
                            ConstsToRefactor.Default_Buffer_Size, doc.Original_File_Name, backGroundWorker.UserControlStatus, true, isPrefixDocId,
                            moveToInboxOnWrongOwner, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                        documentInserter_InitalVersion.Execute();
                        DesktopContext.DesktopUiController.Log("Document added by: " + DesktopContextBase.CurrentSession.Current_User_Login_Name, Domain.ConsoleDisplay.ConsoleTypeEnum.Default);

                        if (backGroundWorker.UserControlStatus != null &&
                            backGroundWorker.UserControlStatus.Cancelled)
                        {
                            // A cancel is only checked after the current document has already been
                            // inserted. The document is then given the marker id -10000, and the
                            // documents after it are skipped.
                            doc.Document_ID = -10000;
                            doc.Legacy_ID = -10000;
                            break;
                        }

                        if (doc.ComDocumentInfo != null)
                        {
                            if (doc.ComDocumentInfo.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.FormStorm
                                || doc.ComDocumentInfo.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.SmartSoft)
                            {
                                var formStormManager = new FormStormManager();
                                formStormManager.AddAdditionalXmlForDocumentToDb(doc);
                            }
                        }

                        if (backGroundWorker.RunWorkflowTriggers)
                            DoWorkflow(doc);

                        // The attachment needs its parent's email metadata and
                        // Attached_To_Legacy_ID saved after its own insert. That only works
                        // because SaveOutlookAttachmentsAsSeparateFiles placed every attachment
                        // after its parent, so the parent has already been inserted.
                        if (separateOutlookAttachments)
                        {
                            var list = new ZendaRexList<Doc>();
                            list.Add(doc);
                            CopyEmailMetadataFromParentEmailToAttachment(list);
                        }

                        backGroundWorker.documentsSuccessfullyAdded.Add(doc);
                        backGroundWorker.DocumentAdded = doc;

                        if (backGroundWorker.AddDocumentsUpdateUiDelegate != null)
                            backGroundWorker.AddDocumentsUpdateUiDelegate(backGroundWorker);
                    }


                    // This also runs for skipped files. A manual FormStorm document is marked as
                    // added and take-up files are deleted even if that file was removed from the
                    // list.
                    if (doc?.ComDocumentInfo != null)
                        if (doc.ComDocumentInfo.SendingTypeEnum == ComDocumentIn.Sending_Type_Enum.Direct &&
                            doc.ComDocumentInfo.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender
                            .FormStorm)
                        {
                            doc.ComDocumentInfo.StatusEnum = ComDocumentIn.Status_Enum.Completed;
                            DesktopContextBase.CurrentSession.TakeUpManager.DeleteFiles();
                        }
                }

            }
            catch (Exception exception)
            {
                Log.Error(exception.Message, exception);

                if (backGroundWorker.UserControlStatus != null)
                    FormManager.RemoveUserControlStatusFromFormDockControlStatus(backGroundWorker.UserControlStatus);

                // isAutoTakeup holds the value for the last document reached in the loop. If that
                // document came from auto take-up, the timers are stopped before the exception is
                // thrown again.
                if (isAutoTakeup)
                {
                    MessageManager.Show_Information("Stopping autotakeup");
                    DesktopContextBase.CurrentSession.TakeUpManager.StopTimers();
                    DesktopContextBase.CurrentSession.TakeUpManager.DeleteFiles();
                }

                // Writing `throw exception` resets the stack trace to this line. The original
                // trace is only in the log entry above.
                throw exception;
            }
        }
        /// <summary>
        /// The after-save workflow runs for every document. Auto take-up documents also run a
        /// second, take-up-specific trigger after it.
        /// </summary>
        private static void DoWorkflow(Doc item)
        {
            var workflowEngineManager = new WorkflowEngineManagerUiCore();
            var trigger = new AfterSavingADocumentIntoPelsaRioTrigger(item, DesktopContextBase.CurrentSession);
            workflowEngineManager.RunWorkflowByTrigger(trigger);

            //#AUTO TAKEUP FUNCTIONALITY HERE
            if (item.IsAutoTakeup())
            {
                var workflowEngineManager2 = new WorkflowEngineManagerUiCore();
                var trigger2 = new AfterAutoTakeupDocumentIntoPelsaRioTriggerClass(DesktopContextBase.CurrentSession, item);
                workflowEngineManager2.RunWorkflowByTrigger(trigger2);
            }
        }


        /// <summary>
        /// This copies the parent email's Email_Metadata values onto each attachment and adds
        /// Attached_To_Legacy_ID. Only the Email_Metadata category is saved back. Docs that are not
        /// attachments are skipped.
        /// </summary>
        private void CopyEmailMetadataFromParentEmailToAttachment(List<Doc> documentsAddedSuccessfully)
        {

            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            PropType attachedToLegacyIdPropType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Attached_To_Legacy_ID",
                PropType.Static_Type_Enum.STATIC, PropType.EnumPropertyCategory.EmailMetaData);

            foreach (Doc doc in documentsAddedSuccessfully)
            {
                if (doc.Special_Is_Attachment)
                {

                    Doc docParent = doc.Special_Attached_To;

                    doc.AddProperties(
                        docParent.PropValueAndTypes.FindAll(
                            val => val.Property_Type_Category == PropType.EnumPropertyCategory.EmailMetaData), false);

                    PropValueAndType propValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession);
                    propValueAndType.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
                    propValueAndType.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.BIGINT;
                    propValueAndType.Property_Type_System_Name = "Attached_To_Legacy_ID";
                    propValueAndType.Value_Display_Name = docParent.Legacy_ID.ToString();
                    propValueAndType.Value_BigInt = docParent.Legacy_ID;
                    propValueAndType.Property_Type_ID = attachedToLegacyIdPropType.Type_ID;
                    propValueAndType.Property_Type_Static = true;

                    doc.AddProperty(propValueAndType, false);

                    blDocumentManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.EmailMetaData, null);
                }
            }
        }

        private void SaveOutlookAttachmentsAsSeparateFiles(List<Doc> documents, int nodeIdToAddTo)
        {
            Log.Debug("");

            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            PropType propTypeAttachNo = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("Attachment_No",
                PropType.Static_Type_Enum.STATIC, PropType.EnumPropertyCategory.EmailMetaData);
            List<Doc> attachmentInfo = new List<Doc>();
            Log.Debug("");

            foreach (Doc doc in documents)
            {
                Log.Debug("");

                // Only .msg files are opened and split up. The extension check ignores case.
                if (doc.File_Extension.ToUpper() == ".MSG")
                {
                    Log.Debug("");

                    // FileShare.ReadWrite lets the message be read while another process, such as
                    // the mail client, still has it open.
                    Stream inputStream = File.Open(doc.InsertFromPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    var message = new OutlookStorage.Message(inputStream);

                    attachmentInfo.AddRange(GetAttachments(propTypeAttachNo, message, doc, nodeIdToAddTo));

                    message.Dispose();
                    inputStream.Close();
                    inputStream.Dispose();
                }

                Log.Debug("");

            }

            foreach (Doc doc in attachmentInfo)
            {
                Log.Debug("");
                int index = 0;
                foreach (Doc item in documents)
                {
                    Log.Debug("");
                    index += 1;
                    if (doc.Special_Attached_To == item)
                    {
                        break;
                    }
                    Log.Debug("");
                }

                // Each attachment is inserted right after its parent email, so attachments are
                // filed after the email they belong to. The index counts items up to and including
                // the parent, which is one past its position. Example: with documents [A.msg,
                // B.pdf] and one attachment of A, the index is 1 and the list becomes [A.msg,
                // attach, B.pdf]. If no parent matches, the index equals the list length and the
                // attachment is appended.
                documents.Insert(index, doc);
                Log.Debug("");
            }
        }

        private void addDocumentBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void addDocumentBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Log.Debug("");
            var lastAddFileBackgroundWorker = (AddDocumentBackgroundWorker)e.Result;
            if (lastAddFileBackgroundWorker.UserControlStatus != null)
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(lastAddFileBackgroundWorker.UserControlStatus);

            /*add document to ui*/
            if (lastAddFileBackgroundWorker.AddDocumentsCompletedDelegate != null)
                lastAddFileBackgroundWorker.AddDocumentsCompletedDelegate(lastAddFileBackgroundWorker);

            bool refreshViewsAfterAdd = Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.RefreshViewsAfterAddDocuments);

            if (refreshViewsAfterAdd)
            {
                FormManager.Refresh_Form_ToolWindow_FileVersionHistory();
                FormManager.Full_Refresh_Form_DockContent_DocumentView(true, true);
                FormManager.RefreshSmartFolders();
                FormManager.Full_Refresh_All_Form_DockContent_Search();
            }
        }

        /// <summary>
        /// This gives the node the documents actually went to, using the same index-queue mapping
        /// as the insert loop.
        /// </summary>
        private int GetNodeDocsWereAddedTo(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
            int nodeIdWereDocsWereAddedTo  = addDocumentBackgroundWorker.NodeId;

            if (addDocumentBackgroundWorker.SendToSelectedNodeIndexQueue)
            {
                BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                nodeIdWereDocsWereAddedTo  = blDocumentManager.GetIndexQueueNodeIdByNodeId(addDocumentBackgroundWorker.NodeId);
            }

            return nodeIdWereDocsWereAddedTo;
        }
    }
}
