/*
 * Presenter behind the smart documents view: it turns menu, toolbar and selection requests into
 * calls on the view's document list control (ucDocListView), on the properties gateway
 * (DesktopContext.PropsUiGateway) or on FormManager. Every forwarding call first reaches the view
 * through GetSmartViewView, so the presenter only works once its View holds a UcSmartDocsView. The
 * list control's DocViewMode decides which branch RefreshView and FullRefreshView take. The folder
 * methods find the selected node by asking the UI controller for the presenter registered under
 * SmartDocsView, not by using this instance.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using static MeltaRex.Desktop.Ui.Controls.DocList.Enums;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SearchCriteria;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SelectedReference;

namespace MeltaRex.Desktop.Ui.Views.SmartDocs
{
    /// <summary>
    /// Takes part in menus, toolbars and document or node selection through the four interfaces it
    /// implements. Nearly every member passes the request to the list control, the properties
    /// gateway or FormManager, so the rules it keeps sit in the folder, refresh and send methods.
    /// </summary>
    internal class SmartDocsPresenter :
        MeltaRexAbstractPresenter,
        IMenuAndToolbarConnectable,
        IDocSelectable,
        INodeSelectable,
        IDocOrNodeSelectable
    {

       
        /// <summary>
        /// Takes the same path as Security, which opens the list control's security dialog;
        /// Open_File_Permission reaches the same list call.
        /// </summary>
        public void OpenSecurity()
        {
            Security();
        }

        public void PasswordProtect()
        {
            GetSmartViewView().ucDocListView.PasswordProtect();
        }

        public void OpenNotesForm()
        {
            GetSmartViewView().ucDocListView.OpenNotesForm();
        }


        public List<SelectedReferenceBase> GetSelectedReferences()
        {
            return GetSmartViewView().ucDocListView.GetSelectedReferences();
        }

        public List<CacheObject> GetSelectedItems()
        {
            return GetSmartViewView().ucDocListView.GetSelectedItems();
        }

        public List<SelectedReferenceBase> GetSelectedDocReferences()
        {
            return GetSmartViewView().ucDocListView.GetSelectedDocReferences();
        }

        public List<SelectedReferenceBase> GetSelectedNodeReferences()
        {
            return GetSmartViewView().ucDocListView.GetSelectedNodeReferences();
        }

        public List<CacheObject> GetSelectedDocItems()
        {
            return GetSmartViewView().ucDocListView.GetSelectedDocCacheItems();
        }

        public List<CacheObject> GetSelectedNodeItems()
        {
            return GetSmartViewView().ucDocListView.GetSelectedNodeCacheItems();

        }

        /// <summary>
        /// Returns true only when a node is selected and its system name ends with " Recycler",
        /// leading space included; "Finance Recycler" matches, while a node named just "Recycler"
        /// does not.
        /// </summary>
        public bool Is_Node_Selected_Recycler()
        {
            var selectedNode = Get_Selected_Node();
            if (selectedNode != null)
            {
                if (selectedNode.Node_System_Name.EndsWith(" Recycler"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A null node is still passed on to the edit form when no SmartDocsView presenter is
        /// registered or nothing is selected.
        /// </summary>
        public void Open_Edit_Folder(object sender)
        {

            DocNode selectedNode = null;
            // The hard cast throws InvalidCastException if the presenter registered for
            // SmartDocsView is of another type.
            SmartDocsPresenter drp = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (drp != null)
            {
                selectedNode = drp.Get_Selected_Node();
            }


            FormManager.Open_Edit_Folder_Form(selectedNode);
        }

        /// <summary>
        /// Opens the add-folder form for the selected node, but first may stop silently or with an
        /// access warning.
        /// </summary>
        public void Open_Add_Folder(object sender)
        {

            DocNode selectedNode = null;


            // Returns with no message only when an AddDocView form is open and its dock content is
            // not enabled; if that form is not open, the check is skipped.
            if (FormManager.GetOpenFormByName(DesktopViewsEnum.AddDocView.ToString()) != null)
                if (!FormManager.IsForm_DockContent_AddDocument_Enabled()) return;


            SmartDocsPresenter drp = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (drp != null)
            {
                selectedNode = drp.Get_Selected_Node();
            }

            if (selectedNode != null)
            {
                // Security is checked only when a node is selected; with nothing selected the form
                // opens with a null parent.
                var secMgr = new BLSecurityManager(DesktopContextBase.CurrentSession);
                // The && short-circuits, so the node Edit-access lookup runs only while session
                // security is enabled.
                if (
                    DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                    !secMgr.User_Has_Access_To_Node(
                        (int)DesktopContextBase.CurrentSession.Current_User_ID,
                        selectedNode.Node_ID,
                        SecurityAccess.EnumBitAccessMaskNode.Edit
                        )
                    )
                {
                    MessageManager.Show_Warning(
                        string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Node, selectedNode.Node_Display_Name)
                        );
                    return;
                }
            }

            // Reached when access is granted, security is off, or no node is selected.
            FormManager.Open_Add_Folder_Form(selectedNode);
        }



        /// <summary>
        /// Gives the target node for adding documents: null when nothing is selected, and an
        /// exception when the node is a recycler, using the same " Recycler" suffix test as
        /// Is_Node_Selected_Recycler.
        /// </summary>
        public DocNode GetSelectedDocNode()
        {
            DocNode selectedNode = null;
            SmartDocsPresenter drp = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (drp != null)
            {
                selectedNode = drp.Get_Selected_Node();
            }

            if (selectedNode == null)
                return null;
            else
            {
                // Check Recycler
                if (selectedNode.Node_System_Name.EndsWith(" Recycler"))
                    throw new Exception(string.Format(MessageStrings.Message_Cannot_Add_Document_To_Recycler, new object[0]));

                return selectedNode;
            }
        }

        /// <summary>
        /// Casts View on each call; every forwarding member depends on this cast succeeding.
        /// </summary>
        public UcSmartDocsView GetSmartViewView()
        {
            return (UcSmartDocsView)this.View;
        }

        /// <summary>
        /// Neither this override nor RefreshControl does any work; ReInitalizeControl is the
        /// lifecycle call that reaches the view.
        /// </summary>
        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
        }

        /// <summary>
        /// Does the same as LoadNewSessionStateForSmartDocView.
        /// </summary>
        public override void ReInitalizeControl()
        {
            this.GetSmartViewView().ReinitalizeControl();
        }

        /// <summary>
        /// Light refresh: it only recaches the list's selected items and does not query the data
        /// layer. Node mode needs a current node and PropValue mode needs stored criteria,
        /// otherwise nothing happens; modes other than the three tested are ignored.
        /// </summary>
        internal void RefreshView(bool isSpecialRefresh)
        {

            if (GetSmartViewView().ucDocListView.DocViewMode == EnumDocumentViewMode.Node)
            {
                if (GetSmartViewView().ucDocListView.CurrentViewNode == null)
                    return;
                //Cache all items
                GetSmartViewView().ucDocListView.RecacheSelectedItems();
                // A special refresh reapplies selection afterwards, driven by the list's
                // IsSelectAll flag.
                if (isSpecialRefresh)
                    this.GetSmartViewView().ucDocListView.Change_Selection(GetSmartViewView().ucDocListView.IsSelectAll);
            }
            else if (GetSmartViewView().ucDocListView.DocViewMode == EnumDocumentViewMode.PropValue)
            {
                if (GetSmartViewView()._criterias != null)
                {
                    GetSmartViewView().ucDocListView.RecacheSelectedItems();
                }
            }
            else if (GetSmartViewView().ucDocListView.DocViewMode == EnumDocumentViewMode.DocumentVersionSingleDocumentView)
            {
                GetSmartViewView().ucDocListView.RecacheSelectedItems();
            }

        }

        /// <summary>
        /// Full refresh: it reloads the list's contents from the data layer according to
        /// DocViewMode, while RefreshView only recaches.
        /// </summary>
        internal void FullRefreshView(bool isAsynch)
        {

            // Created for every mode, though only the Node branch queries it.
            BLDocumentManager dm = new BLDocumentManager(DesktopContextBase.CurrentSession);

            if (GetSmartViewView().ucDocListView.DocViewMode == EnumDocumentViewMode.Node)
            {
                if (GetSmartViewView().ucDocListView.CurrentViewNode == null)
                    return;
                // Fetches the child folders of the current node that the user may View; isAsynch
                // is passed both to this query and to the reload below.
                List<DocNode> list = dm.Select_Folder_List_Check(
                    (int)GetSmartViewView().ucDocListView.CurrentViewNode.Tree_ID,
                    GetSmartViewView().ucDocListView.CurrentViewNode.Node_ID,
                    SecurityAccess.EnumBitAccessMaskNode.View,
                    isAsynch);
                // By the argument order of LoadDocumentViewByChildrenNodesAndNode below, this
                // reload does not select everything afterwards and does use the status bar.
                GetSmartViewView().LoadDocumentViewByChildrenNodesAndNode(
                    true,
                    list,
                    GetSmartViewView().ucDocListView.CurrentViewNode,
                    isAsynch,
                    false,
                    true
                    );
            }
            else if (GetSmartViewView().ucDocListView.DocViewMode == EnumDocumentViewMode.PropValue)
            {
                if (GetSmartViewView()._criterias != null)
                {
                    // The view's own GetSelectedLviIds result is discarded; the ids passed to the
                    // reload come from the list control on the next line.
                    GetSmartViewView().GetSelectedLviIds();
                    List<int> lviIds = GetSmartViewView().ucDocListView.GetSelectedLviIds();
                    // The current selection ids go into the criteria reload, unlike
                    // LoadDocumentViewBySearchCriteria here, which passes null.
                    GetSmartViewView().LoadDocumentViewBySearchCriteria(true, GetSmartViewView()._criterias, false, lviIds);
                }
            }
            else if (GetSmartViewView().ucDocListView.DocViewMode == EnumDocumentViewMode.DocumentVersionSingleDocumentView)
            {
                // Relies on the list holding at least one item whose Tag is a Doc; an empty list
                // makes Items[0] throw. The view is then reloaded by that document's id.
                Doc document = (Doc)GetSmartViewView().ucDocListView.lvDoc.Items[0].Tag;
                GetSmartViewView().LoadByDocId(document.Document_ID);
            }

        }

        /// <summary>
        /// Leaves the list in PropValue mode with no cached items and no current node, so a later
        /// RefreshView or FullRefreshView does something only if the view still holds criteria.
        /// </summary>
        internal void ClearView()
        {
            GetSmartViewView().ucDocListView.DocViewMode = EnumDocumentViewMode.PropValue;
            GetSmartViewView().ucDocListView.ClearAllCacheItems_WithThreadSafety();
            GetSmartViewView().ucDocListView.CurrentViewNode = null;
        }

        /// <summary>
        /// Always refreshes, and passes null for the ids, so no earlier selection is restored.
        /// </summary>
        internal void LoadDocumentViewBySearchCriteria(List<SearchCriteria> criterias, bool selectAllAfterLoad)
        {
            GetSmartViewView().LoadDocumentViewBySearchCriteria(
                true,
                criterias,
                selectAllAfterLoad,
                null);
        }

        /// <summary>
        /// Adds the leading true that the view's overload takes; the other arguments keep their
        /// order.
        /// </summary>
        public void LoadDocumentViewByChildrenNodesAndNode(
                List<DocNode> list,
                DocNode selectedDocumentGroupNode,
                bool isAsync, bool selectAllAfterLoad, bool useStatusBar)
        {
            GetSmartViewView().LoadDocumentViewByChildrenNodesAndNode(
                true,
                list,
                selectedDocumentGroupNode,
                isAsync,
                selectAllAfterLoad,
                useStatusBar);
        }


        /// <summary>
        /// These four handlers pass the small icon, large icon, list and details view choices
        /// straight to the list control.
        /// </summary>
        internal void _smallIconToolStripMenuItem_Click()
        {
            GetSmartViewView().ucDocListView._smallIconToolStripMenuItem_Click();
        }

        internal void _largeIconToolStripMenuItem_Click()
        {
            GetSmartViewView().ucDocListView._largeIconToolStripMenuItem_Click();
        }

        internal void _listToolStripMenuItem_Click()
        {
            GetSmartViewView().ucDocListView._listToolStripMenuItem_Click();
        }

        internal void _detailsToolStripMenuItem_Click()
        {
            GetSmartViewView().ucDocListView._detailsToolStripMenuItem_Click();
        }

        internal void RefreshPropertyView()
        {
            this.GetSmartViewView().ucDocListView.RefreshPropView();
        }

        internal void Refresh_View_ByDocumentID(int documentID)
        {
            this.GetSmartViewView().LoadByDocId(documentID);
        }

        internal void Open_File_Permission()
        {
            this.GetSmartViewView().ucDocListView.OpenSecurity();
        }

        /// <summary>
        /// Other members usually reach this through the presenter registered for SmartDocsView, not
        /// through this instance.
        /// </summary>
        internal DocNode Get_Selected_Node()
        {
            return this.GetSmartViewView().ucDocListView.GetSelectedNode();
        }

        public void LoadNewSessionStateForSmartDocView()
        {
            GetSmartViewView().ReinitalizeControl();
        }


        public void SaveDocuments()
        {
        }

        /// <summary>
        /// Document properties may be opened from any mode except the single-document version view;
        /// the list control's result is returned unchanged.
        /// </summary>
        public bool OpenObjects()
        {
            var is_Can_Open_Document_Properties = GetSmartViewView().ucDocListView.DocViewMode != EnumDocumentViewMode.DocumentVersionSingleDocumentView;
            return GetSmartViewView().ucDocListView.OpenObjects(is_Can_Open_Document_Properties);
        }

        public void DeleteObject()
        {
            GetSmartViewView().ucDocListView.Delete_Selection();
        }

        public void SelectAllObjects()
        {
            GetSmartViewView().ucDocListView.Select_All_Items();
        }

        public void RecoverFiles()
        {
            GetSmartViewView().ucDocListView.RecoverFiles();
        }

        /// <summary>
        /// This and the clear, history and reuse actions act through the properties gateway, not
        /// the list control.
        /// </summary>
        public void CheckInOut()
        {
            DesktopContext.PropsUiGateway.BtnCheckInCheckOutClick();
        }

        public void ClearProperties()
        {
            DesktopContext.PropsUiGateway.BtnClearClick();
        }

        public void CopyDocumentLegacyId()
        {
            GetSmartViewView().ucDocListView.CopyLegacyIrlLink();
        }

        public void CopyObjectId()
        {
            GetSmartViewView().ucDocListView.CopyDocumentIrlLink();
        }

        public void CopyObjectText()
        {
            GetSmartViewView().ucDocListView.CopyObjectText();
        }

        public void PreviousObject()
        {
            GetSmartViewView().ucDocListView.MoveToPreviousItem();
        }

        public void NextObject()
        {
            GetSmartViewView().ucDocListView.MoveToNextItem();
        }

        public void History()
        {
            DesktopContext.PropsUiGateway.BtnHistoryClick();
        }

        public void DocumentVersions()
        {
            GetSmartViewView().ucDocListView.OpenFileVersions();
        }

        public void Security()
        {
            GetSmartViewView().ucDocListView.OpenSecurity();
        }

        public void PrintDocument()
        {
            GetSmartViewView().ucDocListView.PrintDocument();
        }

        /// <summary>
        /// Sends the selected items to the given send-to target. A blank name or an empty selection
        /// returns silently; above the settings limit the user is asked first, e.g. with a limit of
        /// 10, selecting 11 prompts while 10 does not.
        /// </summary>
        public void SendDocumentTo(string sendToFilename)
        {
            if (string.IsNullOrWhiteSpace(sendToFilename)) return;
            // The count used for the prompt comes from the ListView's selected indices, while the
            // items sent come from GetSelectedItems.
            int totalSelected = GetSmartViewView().ucDocListView.lvDoc.SelectedIndices.Count;
            if (totalSelected == 0) return;
            if (totalSelected > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
                if (MessageManager.Show_Question_YesNo(
                        "Do you wish to send " + totalSelected + " documents?")
                    == DialogResult.No)
                    return;

            var items = GetSmartViewView().ucDocListView.GetSelectedItems();
            CommonFunction.SendTo_Process_Objects(sendToFilename, items);
        }

        public void EmailDocument()
        {
            GetSmartViewView().ucDocListView.EmailDocument();
        }

        public void SaveDocumentOutWithXml()
        {
            GetSmartViewView().ucDocListView.SaveDocumentOutWithXml();
        }

        public List<Int32> GetSeletedDocIds()
        {
            return GetSmartViewView().ucDocListView.GetSeletedDocIds();

        }

        public void SaveDocumentOut()
        {
            GetSmartViewView().ucDocListView.SaveDocumentOut();
        }


        /// <summary>
        /// Opens the document, workflow and user-defined property views in that order, then
        /// refreshes the list's property view.
        /// </summary>
        public void Properties()
        {
            FormManager.OpenFrmDocumentProperties();
            FormManager.OpenWorkflowPropertiesView();
            FormManager.OpenFrmUserDefinedProperties();
            this.RefreshPropertyView();
        }


        public void ReuseProperties()
        {
            DesktopContext.PropsUiGateway.BtnReuseClick();
        }

        public void DocumentIconView(string iconViewType)
        {
            GetSmartViewView().ucDocListView.ChangeDocumentIconView(iconViewType);
        }

        public void ExportRecordVeo()
        {
            GetSmartViewView().ucDocListView.ExportRecordVeo();
        }


        /// <summary>
        /// Clears this list's selection when another common form starts selecting items, so the
        /// selection does not remain in two forms at once.
        /// </summary>
        public void OtherCommonFormIsSelectingItems()
        {
            GetSmartViewView().ucDocListView.DeSelectAllItems(false);
        }

        /// <summary>
        /// Only templateId reaches the list control's bulk email call.
        /// </summary>
        public void BulkEmail(Int16 templateId, int templateCount)
        {
            GetSmartViewView().ucDocListView.BulkEmail(templateId);
        }
    }
}
