/*
 * Shows a property editor and a toolbar for filing Office documents and emails into a MeltaRex
 * folder node. The constructor restores the toolbar toggle states from the user profile and picks
 * the target node from session and profile settings. The fill methods build a property type
 * manager that fills the grid, and the save, clear and reuse buttons go through that stored
 * manager, so one of the fill methods must run before those buttons are used. Each toggle's state
 * is held only as its button's back color, and every toggle change writes its profile flag and
 * saves the profile. GetDocsFromSavedOfficePaths turns saved file paths into Doc records with
 * size, names, creator, group owner and metadata.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserProfile;
using Enum_Document_Sender = MeltaRex.Domain.ComFileIn.ComDocumentIn.Enum_Document_Sender;
using System.IO;
using System.Resources;

namespace MeltaRex.Desktop.Ui.Views.OfficeProps
{
    public partial class OfficePropsView : MeltaRexDockableView
    {
        #region ctor

        public OfficePropsView()
        {
            // Must run first because every later step touches controls the designer code creates.
            InitializeComponent();

            Closing += FormDocumentPropertyOffice_Closing;

            ThemeState.ThemeSettings.SetIconForForm(this);

            toolTip1.SetToolTip(btnToolBarDeleteIndexes, "Delete properties");            
            toolTip1.SetToolTip(btnToolBarSave, "Save");          
            toolTip1.SetToolTip(btnToolBarSelectFolderToSaveTo, "Select folder to save to");
            toolTip1.SetToolTip(btnToolbarCopy, "Copy emails to MeltaRex");
            toolTip1.SetToolTip(btnToolbarMove, "Move emails to MeltaRex");
            toolTip1.SetToolTip(btnToolbarReuseIndexes, "Reuse properties");
            toolTip1.SetToolTip(btnToolbarSaveAttachmentOnly, "Save attachment(s) only");

            userControlDocumentPropertyOffice1.Visible = true;

            // A Set method writes the same flag back and saves the profile, so building this form
            // saves the profile once for the copy/move pair and once for the attachment toggle.
            if (Convert.ToBoolean(DesktopContextBase.
                CurrentSession.User_Profile.UserProfileSettings.IsOfficeAddinsMoveDocuments))
            {
                SetBtnToolbarMoveAsSelected();
            }
            else
            {
                SetBtnToolbarCopyAsSelected();
            }

            if (Convert.ToBoolean(DesktopContextBase.
                CurrentSession.User_Profile.UserProfileSettings.IsOfficeAddinsSaveAttachmentOnly))
            {
                SetBtnSaveAttachmentOnlyAsSelected();
            }
            else
            {
                SetBtnSaveAttachmentOnlyAsNotSelected();
            }

            // GetNodeToAddTo and the visibility method check the same three settings in the same
            // order, so the folder button is visible only when the node came from the
            // last-location branch.
            NodeIdToAddTo = GetNodeToAddTo();

            SetBtnToolBarSelectFolderToSaveToVisibilty();
        }

        private void FormDocumentPropertyOffice_Closing(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Assumes the user control's first child is a SplitContainer whose Panel2 holds another
        /// SplitContainer as its first child; other layouts make the casts throw. A null argument
        /// leaves that splitter unchanged, and a distance is applied only when it is below the
        /// container's height, e.g. with height 396 a value of 400 is ignored.
        /// </summary>
        public void setPanelSplitters(int? Splitter1 = null, int? Splitter2 = null)
        {
            if (Splitter1 != null)
            {

                if (((SplitContainer)userControlDocumentPropertyOffice1.Controls[0]).Height > Splitter1)
                    ((SplitContainer)userControlDocumentPropertyOffice1.Controls[0]).SplitterDistance = (int)Splitter1;

            }
            if (Splitter2 != null)
            {

                if (((SplitContainer)((SplitContainer)userControlDocumentPropertyOffice1.Controls[0]).Panel2.Controls[0]).Height > Splitter2)
                    ((SplitContainer)((SplitContainer)userControlDocumentPropertyOffice1.Controls[0]).Panel2.Controls[0]).SplitterDistance = (int)Splitter2;

            }

        }
        /// <summary>
        /// These read the same two containers that setPanelSplitters writes, so saved values can be
        /// passed straight back to it.
        /// </summary>
        public int getSplitter1Height() { return ((SplitContainer)userControlDocumentPropertyOffice1.Controls[0]).SplitterDistance; }
        public int getSplitter2Height() { return ((SplitContainer)((SplitContainer)userControlDocumentPropertyOffice1.Controls[0]).Panel2.Controls[0]).SplitterDistance; }

        #endregion        

        #region Properties

        #region Fields

        /// <summary>
        /// Virtual-key codes passed to keybd_event.
        /// </summary>
        public const byte VK_F8 = 0x77; //F8
        public const byte VK_ESCAPE = 0x1B; //ESCAPE

        private IntPtr _focusedControl;

        private int _nodeIdToAddTo = 0;
        /// <summary>
        /// Target folder node for saving; set by the constructor and by the folder selector, and
        /// read by the save button and the folder selector.
        /// </summary>
        public int NodeIdToAddTo
        {
            get { return _nodeIdToAddTo; }
            set { _nodeIdToAddTo = value; }

        }

        /// <summary>
        /// No field holds this choice: it is true when the move button's back color equals the
        /// theme's selected color. ThemeSettings must be a ThemeSettingsV001 or the cast throws.
        /// </summary>
        public bool IsOfficeAddinsMoveDocuments
        {
            get
            {
                return btnToolbarMove.BackColor == 
                    ((ThemeSettingsV001)ThemeState.ThemeSettings).GetToolbarButtonSelectedColor();                
            }
        }

        /// <summary>
        /// Same back-color test as IsOfficeAddinsMoveDocuments, on the attachment-only button.
        /// </summary>
        public bool IsOfficeAddinsSaveAttachmentsOnlySelected
        {
            get
            {
                return btnToolbarSaveAttachmentOnly.BackColor ==
                    ((ThemeSettingsV001)ThemeState.ThemeSettings).GetToolbarButtonSelectedColor();
            }
        }

        private PropertyTypeManagerBase _propertyTypeManagerData;
        /// <summary>
        /// Used by the folder selector to reapply the group owner and refill the grid; while it is
        /// null, choosing a folder does not refill.
        /// </summary>
        public List<OfficeDocInfo> DocumentList;
        #endregion

        #region Size and Location

        public Rectangle? Panel1Bounds;
        public Rectangle? Panel2Bounds;
        public Rectangle? Panel3Bounds;

        #endregion

        #endregion

        #region Methods

        #region FocusedControl

        [DllImport("user32.dll", CharSet = CharSet.Auto,
    CallingConvention = CallingConvention.Winapi)]
        internal static extern IntPtr GetFocus();

        [DllImport("User32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);


        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr SetFocus(HandleRef hWnd);

        /// <summary>
        /// GetFocus returns the handle of the focused window attached to the calling thread's
        /// message queue, or zero when there is none.
        /// </summary>
        private IntPtr GetFocusedControl()
        {
            return GetFocus();
        }
        #endregion        

        #region BtnSelectFolderToSaveToVisibilty

        /// <summary>
        /// The select folder to save to button is not visible if 'Force All Docs To's Be Filed In Selected Folder' is enabled.
        /// The select folder to save to button is not visible if 'Add files to default folder' is enabled.
        /// The select folder to save to button is not visible if 'Add files to custom folder' is enabled.
        /// The user decides the folder if select folder to save to button is visible.
        /// </summary>
        private void SetBtnToolBarSelectFolderToSaveToVisibilty()
        {
            // Any of the three folder settings hides the button; the user picks a folder only when
            // none of them is set.
            if (DesktopContextBase.CurrentSession.IsForceAllDocsToBeFiledInSelectedFolder)
            {
                btnToolBarSelectFolderToSaveTo.Visible = false;
            }
            else if (Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IsAddFilesToDefaultFolder))
            {
                btnToolBarSelectFolderToSaveTo.Visible = false;
            }
            else if (Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IsAddFilesToCustomFolder))
            {
                btnToolBarSelectFolderToSaveTo.Visible = false;
            }
            else //user decides where folder
            {
                btnToolBarSelectFolderToSaveTo.Visible = true;
            }            
        }
        #endregion

        #region GetNodeToAddTo
        public static int GetNodeToAddTo()
        {
            // Priority is forced folder, then default folder, then custom folder, then the last
            // location. The default-folder branch reads ForceAllDocsToBeFiledInSelectedFolderId,
            // the same session value as the first branch.
            if (DesktopContextBase.CurrentSession.IsForceAllDocsToBeFiledInSelectedFolder)
                return DesktopContextBase.CurrentSession.
                  ForceAllDocsToBeFiledInSelectedFolderId;
            else if (Convert.ToBoolean(DesktopContextBase.CurrentSession.
              User_Profile.UserProfileSettings.IsAddFilesToDefaultFolder))
            {
                return DesktopContextBase.CurrentSession.
                    ForceAllDocsToBeFiledInSelectedFolderId;                
            }
            else if (Convert.ToBoolean(DesktopContextBase.CurrentSession.
              User_Profile.UserProfileSettings.IsAddFilesToCustomFolder))
            {
                return Convert.ToInt32(DesktopContextBase.CurrentSession.
                  User_Profile.UserProfileSettings.AddFilesToCustomFolderId);                
            }

            else //last location
            {
                // This profile value is the one btnSelectFolderToSaveTo_Click writes after the
                // user picks a folder.
                return Convert.ToInt32(DesktopContextBase.CurrentSession.
                 UserProfileSettings.OfficeAddinNodeIdToAddDocumentsTo);                
            }
        }
        #endregion        

        public void PressEscape()
        {
            // Synthesizes an Escape key event with flags 0, a key press, into whichever window has
            // the keyboard focus.
            keybd_event(VK_ESCAPE, 69, 0, 0);
        }

        #region PopulateReadyForAddingItem
        /// <summary>
        /// Builds one blank Doc owned by the current user and fills the grid for it, passing a
        /// count of 1. The callback and composed email go to the Outlook explorer manager, which is
        /// stored in _propertyTypeManagerData so later toolbar clicks go through it.
        /// </summary>
        public void PopulateReadyForAddingItem(bool reuseIndexes, Action<List<PropValueAndType>, object> 
          sendPropertyListToExternalApplication, object composedEmail)
        {
            Doc doc = new Doc(DesktopContextBase.CurrentSession, "", "", "", DesktopContextBase.CurrentSession.Current_User_ID, null, "", "",
                DesktopContextBase.CurrentSession.Current_User_Login_Name);

            DocPropsPresenter docPropsPresenter = (DocPropsPresenter)
                userControlDocumentPropertyOffice1._docPropsView.GetPresenter();

            UserDefinedPropsPresenter udfPropViewPresenter = (UserDefinedPropsPresenter)
                userControlDocumentPropertyOffice1._userDefinedPropsView.GetPresenter();

            WorkflowPropsPresenter workFlowPropsPresenter = (WorkflowPropsPresenter)
                userControlDocumentPropertyOffice1._workflowPropsView.GetPresenter();
            _propertyTypeManagerData = new OutlookExplorerPropertyPropertyTypeManager
                (docPropsPresenter, udfPropViewPresenter, workFlowPropsPresenter, sendPropertyListToExternalApplication, composedEmail);
            _propertyTypeManagerData.FillPropertyGridByDocInfoList(new List<Doc>() { doc }, reuseIndexes,
                userControlDocumentPropertyOffice1.GetPresenter(), false, 1);


        }
        #endregion

        #region Fill_Property_Grid_ByDocumentInfo
        public void Fill_Property_Grid_ByDocumentInfo(List<OfficeDocInfo> list, bool reuseIndexes, MeltaRexAbstractPresenter formSender)
        {
            // Cast<Doc> is a reference conversion, so the grid gets the same OfficeDocInfo
            // instances as the caller's list, not copies.
            List<Doc> listDocs = list.Cast<Doc>().ToList();
            Fill_Property_Grid_ByDocumentInfo(listDocs, reuseIndexes, formSender);

        }

        public void Fill_Property_Grid_ByDocumentInfo(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter formSender)
        {

            DocPropsPresenter docPropsPresenter = (DocPropsPresenter)
                userControlDocumentPropertyOffice1._docPropsView.GetPresenter();

            UserDefinedPropsPresenter udfPropViewPresenter = (UserDefinedPropsPresenter)
                userControlDocumentPropertyOffice1._userDefinedPropsView.GetPresenter();

            WorkflowPropsPresenter workFlowPropsPresenter = (WorkflowPropsPresenter)
                userControlDocumentPropertyOffice1._workflowPropsView.GetPresenter();

            // Chooses the manager by the presenter's runtime type. Any other presenter type leaves
            // the previous manager in place and fills nothing.
            if (formSender is OfficePropsPresenter)
            {
                _propertyTypeManagerData = new AddDocumentPropertyPropertyTypeManager
                    (docPropsPresenter, udfPropViewPresenter, workFlowPropsPresenter);
                _propertyTypeManagerData.FillPropertyGridByDocInfoList(docs, reuseIndexes, formSender, false, docs.Count);
            }
            else if (formSender is SmartDocsPresenter)
            {
                _propertyTypeManagerData = new SmartDocsPropertyTypeManager
                    (docPropsPresenter, udfPropViewPresenter, workFlowPropsPresenter);
                _propertyTypeManagerData.FillPropertyGridByDocInfoList(docs, reuseIndexes, formSender, false, docs.Count);
            }
        }
        #endregion

        #region Clear_View
        /// <summary>
        /// Needs a manager from an earlier fill call, or the call fails on null.
        /// </summary>
        public void Clear_View()
        {
            _propertyTypeManagerData.HidePropViews();
        }
        #endregion

        #region btnSave_Click

        /// <summary>
        /// Order matters: the folder check runs before the manager check, so a missing, recycler or
        /// denied folder is reported even when the grid was never filled. Any exception is shown to
        /// the user and then rethrown, and finally restores the cursor on return, success or throw.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                //required
                if (!HasAccessToNode(NodeIdToAddTo))
                    return;



                if (_propertyTypeManagerData == null) return;

                _propertyTypeManagerData.BtnSaveClick(false, NodeIdToAddTo);
                // Modal is true only when the form was shown as a dialog; setting OK tells the
                // caller the save ran, and a non-modal form stays open.
                if (Modal)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }

            }
            catch (Exception ex)
            {
                MessageManager.Show_Error(ex.Message);
                throw;
            }            
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Three checks in order, each showing a warning and returning false: the node must exist,
        /// its system name must not end in "Recycler", and with security enabled the user needs
        /// Add_Items access to it.
        /// </summary>
        private bool HasAccessToNode(long nodeId)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            DocNode docNode = blDocumentManager.Read_Document_Group_Node_ByID(nodeId);

            if (docNode == null)
            {
                MessageManager.Show_Warning("The folder you are tying to add to no longer exists. Please check if 'Use last location' is enabled and the folder exists.");
                return false;
            }

            if (docNode.Node_System_Name.EndsWith("Recycler"))
            {
                MessageManager.Show_Warning(MessageStrings.Message_Cannot_Add_Document_To_Recycler);
                return false;
            }


            BLSecurityManager securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
            if (DesktopContextBase.CurrentSession.IsSecurityEnabled
                && !securityManager.User_Has_Access_To_Node(
                (int)DesktopContextBase.CurrentSession.Current_User_ID, 
                docNode.Node_ID, 
                SecurityAccess.EnumBitAccessMaskNode.Add_Items))
            {
                MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Add_To_Node, docNode.Node_Display_Name));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills each OfficeDocInfo in place and returns those same objects as Docs; an empty input
        /// gives an empty list. The node id and group owner are read once per document from the
        /// profile and the document manager.
        /// </summary>
        public static List<Doc> GetDocsFromSavedOfficePaths(List<OfficeDocInfo> officeDocs,
          Enum_Document_Sender officeSender)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<Doc> docs = new List<Doc>();
            foreach (OfficeDocInfo officeDocInfo in officeDocs)
            {
                // The short GUID is removed only for the names shown and stored; FilePath keeps it
                // because the file on disk is read through it.
                string fileName = FolderUtility.Remove_ShortGuid_FromPath(officeDocInfo.FilePath);

                long nodeId = Convert.ToInt64(DesktopContextBase.CurrentSession.UserProfileSettings.OfficeAddinNodeIdToAddDocumentsTo);
                string group = blDocumentManager.Read_Group_Owner_Name_From_NodeID(nodeId);

                // FileInfo.Length throws FileNotFoundException if the file is missing, which stops
                // the whole loop.
                FileInfo fileInfo = new FileInfo(officeDocInfo.FilePath);
                ComDocumentIn comDocumentIn = new ComDocumentIn();
                comDocumentIn.EnumDocumentSender = officeSender;
                comDocumentIn.Path = officeDocInfo.FilePath;
                comDocumentIn.SendingTypeEnum = ComDocumentIn.Sending_Type_Enum.Direct;
                // The status is SeenOnDisk while the record is being filled and becomes Inserted
                // only after all metadata steps succeed.
                comDocumentIn.StatusEnum = ComDocumentIn.Status_Enum.SeenOnDisk;

                officeDocInfo.Document_Size_Bytes = fileInfo.Length;
                officeDocInfo.File_Extension = Doc.Get_File_Extension_With_Dot(fileName);
                officeDocInfo.InsertFromPath = officeDocInfo.FilePath;
                officeDocInfo.Original_File_Name = fileName;
                officeDocInfo.Output_File_Name = fileName;
                officeDocInfo.User_ID_Creator = DesktopContextBase.CurrentSession.Current_User_ID;
                officeDocInfo.User_Login_Name_Creator = DesktopContextBase.CurrentSession.Current_User_Login_Name;
                officeDocInfo.Special_Group_Owner = group;
                officeDocInfo.ComDocumentInfo = comDocumentIn;

                // ToUpper makes the check case-insensitive, so an extension of ".msg" or ".Msg"
                // also reads the Outlook message storage.
                if (officeDocInfo.File_Extension.ToUpper() == ".MSG")
                {
                    officeDocInfo.Fill_Outlook_MetaData_From_OutlookStorage(officeDocInfo.FilePath, null);
                }

                // Sort the list.
                officeDocInfo.PropValueAndTypes.Sort(Doc.CompareBySpecialTypeId);

                if (string.IsNullOrWhiteSpace(officeDocInfo.Document_Title))
                {
                    // Falls back to the file name without directories, e.g. "folder\Report.docx"
                    // becomes "Report.docx".
                    officeDocInfo.Document_Title = Path.GetFileName(fileName);
                }

                // Splits on each character of SessionBase.Delimiter, so a multi-character
                // delimiter splits on any one of its characters.
                List<string> ignoreList = new List<string>(DesktopContextBase.CurrentSession.UserProfileSettings.Email_Metadata_Ignore_List.ToString().Split(SessionBase.Delimiter.ToCharArray()));

                // The XML email metadata is read only when Outlook is the sender.
                if (officeSender == Enum_Document_Sender.Outlook)
                    officeDocInfo.FillEmailMetaDataFromXml(officeDocInfo.XmlFilePath, ignoreList, DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache);

                comDocumentIn.StatusEnum = ComDocumentIn.Status_Enum.Inserted;
                docs.Add(officeDocInfo);
            }

            return docs;
        }

        #endregion

        #region btnClear_Click

        /// <summary>
        /// Needs a manager from an earlier fill call, like the other toolbar actions.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            _propertyTypeManagerData.BtnClearClick();
        }
        #endregion

        #region btnSelectFolderToSaveTo_Click
        /// <summary>
        /// The current node is preselected in the selector. On OK the new node becomes the target,
        /// is saved to the profile as the last-location value, and its group owner is applied to
        /// every document in DocumentList before the grid is refilled with reuseIndexes false.
        /// </summary>
        private void btnSelectFolderToSaveTo_Click(object sender, EventArgs e)
        {
            try
            {
                BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                DocNode docNode = blDocumentManager.Read_Document_Group_Node_ByID(NodeIdToAddTo);

                FolderSelectorArgs args = new FolderSelectorArgs()
                {
                    SelectedTreeObject = docNode,
                    UseStatus = false
                };

                FolderSelectorView folderSelectorForm = new FolderSelectorView(args)
                {
                    Text = "Save in:"
                };

                if (FormManager.OpenFormDialogInCenterOfMainForm(folderSelectorForm) == DialogResult.OK)
                {
                    NodeIdToAddTo = folderSelectorForm.GetSelectedFolder().Node_ID;

                    DesktopContextBase.CurrentSession.UserProfileSettings.
                        OfficeAddinNodeIdToAddDocumentsTo = NodeIdToAddTo;

                    UserProfile.SaveSpecificUserProfile(DesktopContextBase.CurrentSession,
                      DesktopContextBase.CurrentSession.User_Profile);

                    string group = blDocumentManager.Read_Group_Owner_Name_From_NodeID(NodeIdToAddTo);

                    if (DocumentList != null)
                    {
                        foreach (OfficeDocInfo doc in DocumentList)
                            doc.Special_Group_Owner = group;

                        // Refilling goes through the overload that picks a manager by the type of
                        // the user control's presenter.
                        this.Fill_Property_Grid_ByDocumentInfo(DocumentList.Cast<Doc>().ToList(),
                            false, userControlDocumentPropertyOffice1.GetPresenter());
                    }


                }
            }
            catch (Exception ex)
            {
                MessageManager.Show_Error(ex.Message);
                throw;
            }


        }

        #endregion

        /// <summary>
        /// Same value as the NodeIdToAddTo property.
        /// </summary>
        internal int GetNodeIdToAddTo()
        {
            return NodeIdToAddTo;
        }

        private void btnToolbarMove_Click(object sender, EventArgs e)
        {            
            SetBtnToolbarMoveAsSelected();
        }

        private void btnToolbarCopy_Click(object sender, EventArgs e)
        {
            SetBtnToolbarCopyAsSelected();
        }

        /// <summary>
        /// Move and copy are mutually exclusive: selecting one sets the other's back color to
        /// Transparent, then the profile flag is written and saved.
        /// </summary>
        private void SetBtnToolbarMoveAsSelected()
        {
            btnToolbarMove.BackColor =
                ((ThemeSettingsV001)ThemeState.ThemeSettings).GetToolbarButtonSelectedColor();
            btnToolbarCopy.BackColor = Color.Transparent;

            DesktopContextBase.CurrentSession
              .User_Profile.UserProfileSettings.IsOfficeAddinsMoveDocuments = true;
            DesktopContextBase.CurrentSession.SaveUserProfile();
        }

        private void SetBtnToolbarCopyAsSelected()
        {
            btnToolbarCopy.BackColor =
                ((ThemeSettingsV001)ThemeState.ThemeSettings).GetToolbarButtonSelectedColor();
            btnToolbarMove.BackColor = Color.Transparent;

            DesktopContextBase.CurrentSession
              .User_Profile.UserProfileSettings.IsOfficeAddinsMoveDocuments = false;
            DesktopContextBase.CurrentSession.SaveUserProfile();
        }

        /// <summary>
        /// Attachment-only is independent of the move/copy pair and is saved at once on every
        /// change.
        /// </summary>
        public void SetBtnSaveAttachmentOnlyAsSelected()
        {
            btnToolbarSaveAttachmentOnly.BackColor =
                ((ThemeSettingsV001)ThemeState.ThemeSettings).GetToolbarButtonSelectedColor();

            DesktopContextBase.CurrentSession
              .User_Profile.UserProfileSettings.IsOfficeAddinsSaveAttachmentOnly = true;
            DesktopContextBase.CurrentSession.SaveUserProfile();
        }

        public void SetBtnSaveAttachmentOnlyAsNotSelected()
        {
            btnToolbarSaveAttachmentOnly.BackColor = Color.Transparent;

            DesktopContextBase.CurrentSession
              .User_Profile.UserProfileSettings.IsOfficeAddinsSaveAttachmentOnly = false;
            DesktopContextBase.CurrentSession.SaveUserProfile();
        }

        /// <summary>
        /// Reads the current state from the button's back color and flips it.
        /// </summary>
        private void btnToolbarSaveAttachmentOnly_Click(object sender, EventArgs e)
        {
            if (IsOfficeAddinsSaveAttachmentsOnlySelected)
                SetBtnSaveAttachmentOnlyAsNotSelected();
            else
                SetBtnSaveAttachmentOnlyAsSelected();
        }

        /// <summary>
        /// Uses the stored manager, so a fill call must come first.
        /// </summary>
        private void btnToolbarReuseIndexes_Click(object sender, EventArgs e)
        {
            _propertyTypeManagerData.BtnReuseClick();
        }

        /// <summary>
        /// Select and then Focus move keyboard focus to the save button.
        /// </summary>
        internal void SetFocusOnBtnSave()
        {
            btnToolBarSave.Select();
            btnToolBarSave.Focus();
        }

        internal Controls.IndexTools.UcIndexTool GetUcUserDefinedProperties()
        {
            return userControlDocumentPropertyOffice1.GetUcUserDefinedProperties();
        }

        #endregion

    }
}
