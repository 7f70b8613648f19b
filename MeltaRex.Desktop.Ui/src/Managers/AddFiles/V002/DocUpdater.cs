/*
 * Replaces the stored file of an existing document, either by overwriting its current version or
 * by adding a new version, after checking the user's rights. Update_Document reads the Doc and its
 * folder node, runs the chosen branch through DocDataUpdater_WithTrans or DocUpdater_ToNewVersion,
 * then refreshes view access for the document. It works through the static
 * DesktopContextBase.CurrentSession and reports refusals with message boxes.
 */
using System;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain;
using MeltaRex.Domain.DocData.UseCases;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.SecurityAccess.UseCases;
using ZendaRex.Helper.Folder;
using System.IO;
using ZendaRex.Helper.Files;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    internal class DocUpdater
    {
        private DesktopSession currentSession;
        

        public DocUpdater(DesktopSession currentSession)
        {
            this.currentSession = currentSession;
        }
      
        /// <summary>
        /// Returns false when the document is not found, a rights check fails, or the user declines
        /// a master-template overwrite; otherwise true. When both flags are true the same-version
        /// branch wins; when both are false nothing is written and the result is still true.
        /// </summary>
        public bool Update_Document(bool isSaveFileAsSameVersion,bool isSaveFileAsNewVersion, int documentIdToUpdate, string filePath, UcAddDocView.AddDocumentsCompletedDelegate updateDocumentSaveAsNewFileCompleted)
        {
            var securityManagerBl = new BLSecurityManager(DesktopContextBase.CurrentSession);
            var docManagerBl = new BLDocumentManager(DesktopContextBase.CurrentSession);

            Doc docInfo = docManagerBl.Read_Document_Info_ByID(documentIdToUpdate,null);
            if (docInfo == null)
                return false;

            // The node is needed only for the Add_Items check in the new-version branch.
            var docNode = docManagerBl.Read_Document_Group_Node_ByDocumentID(docInfo.Document_ID);
            
            if (isSaveFileAsSameVersion || isSaveFileAsNewVersion)
            {
                if (isSaveFileAsSameVersion)
                {
                    // Overwriting needs Edit on the document; with security disabled no check is
                    // made.
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled)
                    {
                        if (
                            securityManagerBl.User_Has_Access_To_Document((int)DesktopContextBase.CurrentSession.Current_User_ID,
                                                                         docInfo.Document_ID,
                                                                         SecurityAccess.EnumBitAccessMaskDocument.Edit) ==
                            false)
                        {
                            MessageManager.Show_Warning(string.Format(
                                                        MessageStrings.Message_Access_Denied_Cannot_Edit_Document,
                                                        docInfo.Document_ID));
                            return false;
                        }
                    }

                    // The stored names take the full filePath as given, and the size comes from
                    // the file on disk; FileInfo.Length throws if the file is missing.
                    docInfo.File_Extension = Doc.Get_File_Extension_With_Dot(filePath);
                    docInfo.Original_File_Name = filePath;
                    docInfo.Output_File_Name = filePath;
                    docInfo.Document_Size_Bytes = new FileInfo(filePath).Length;
                    docInfo.Document_Active = true;

                    // The else belongs to the inner if: for an EForm master, answering No returns
                    // false before anything is written, and Yes marks the Doc as approved for
                    // overwrite.
                    if (docInfo is EFormMasterDoc)
                        if (MessageManager.Show_Question_YesNoWithExclamation("Are you sure you want to update a master template? This will change the format of all existing forms which use the master template.") == DialogResult.Yes)
                            docInfo.IsMasterTemplateApprovedForOverwrite = true;
                        else return false;

                    // Writes the new file content into the existing version, stamped with
                    // DateTime.Now and read with the default buffer size.
                    var updater = new DocDataUpdater_WithTrans(DesktopContextBase.CurrentSession, DateTime.Now, docInfo, filePath, ConstsToRefactor.Default_Buffer_Size, true, true);
                    updater.Execute();
                }
                else if (isSaveFileAsNewVersion)
                {
                    // A new version needs both Edit on the document and Add_Items on its node;
                    // both are checked only with security enabled.
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled)
                    {
                        if (securityManagerBl.User_Has_Access_To_Document((int)DesktopContextBase.CurrentSession.Current_User_ID,
                                                                         docInfo.Document_ID,
                                                                         SecurityAccess.EnumBitAccessMaskDocument.Edit) ==
                            false)
                        {
                            MessageManager.Show_Warning(string.Format(
                                                        MessageStrings.Message_Access_Denied_Cannot_Edit_Document,
                                                        docInfo.Document_ID));
                            return false;
                        }

                        // the user does not have the acl to insert and hence not add new version.
                        if (
                            DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                            securityManagerBl.User_Has_Access_To_Node((int)DesktopContextBase.CurrentSession.Current_User_ID,
                                                         docNode.Node_ID,
                                                         SecurityAccess.EnumBitAccessMaskNode.Add_Items) == false)
                        {
                            MessageManager.Show_Warning(string.Format(
                                   MessageStrings.Message_Access_Denied_Cannot_Add_To_Node,
                                   docNode.Node_Display_Name));

                            return false;
                        }

                    }

                    // The new version starts as a fresh Doc built from the file, then takes the
                    // legacy ID, special group owner and user-defined property values of the
                    // current one, so user indexes carry over while the rest comes from CreateDoc.
                    Doc newDocInfo = Doc.CreateDoc(DesktopContextBase.CurrentSession, filePath, filePath, docInfo.Special_Group_Owner, DesktopContextBase.CurrentSession.Current_User_ID, null, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name);
                    newDocInfo.Legacy_ID = docInfo.Legacy_ID;
                    newDocInfo.Special_Group_Owner = docInfo.Special_Group_Owner;
                    newDocInfo.PropValueAndTypes.AddRange(docInfo.PropValueAndTypeUserDefined);

                    if (docInfo is EFormMasterDoc)
                        if (MessageManager.Show_Question_YesNoWithExclamation("Are you sure you want to update a master template? This will change the format of all existing forms which use the master template.") == DialogResult.Yes)
                            newDocInfo.IsMasterTemplateApprovedForOverwrite = true;
                        else return false;

                    string[] ignoreList = CommonFunction.Get_File_Index_Type_Ignore_List();

                    bool aclAccessFromParent = false;

                    // Adds newDocInfo as a new version under the existing Document_ID; the latest
                    // version is then read back so its number can be shown to the user.
                    var updater = new DocUpdater_ToNewVersion(DesktopContextBase.CurrentSession, docInfo.Document_ID, newDocInfo, filePath, ConstsToRefactor.Default_Buffer_Size, true, aclAccessFromParent, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                    updater.Exectue();

                    DocVersion docVersion = docManagerBl.ReadLatestVersionByID(docInfo.Document_ID);

                    MessageManager.Show_Information(string.Format(
                                            MessageStrings.Message_UpdateDocument_UpdateToFollowingVersion,
                                            docVersion.Document_Version));
                }

                // Runs after either branch so the user's view access reflects the updated
                // document.
                securityManagerBl.Update_User_View_Access_To_Document_Info_ByDocumentID(docInfo.Document_ID);
                
                return true;
            }
            return true;
        }

        


    }
}
