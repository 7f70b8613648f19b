/*
 * Presents the smart-folder tree to the rest of the desktop UI. Nearly every member casts View to
 * UcSmartFoldersView and forwards the call to its folder-tree control (userControlFolderTree1) or
 * to its SmartFolderTreeView. Selection is read from that control on every call, so references and
 * cache items reflect the tree node selected at that moment, and the lists come back empty when
 * nothing is selected. The folder add and edit commands find the selected node through the
 * presenter registered with the UI controller, check edit access when security is on, and then
 * hand off to FormManager. DocNodeClick saves the current property type id to the user profile and
 * loads the document list either by node or by search criteria.
 */
using System.ServiceModel;
using ZendaRex.Helper;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Domain;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SelectedReference;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews;
using MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders
{
    /// <summary>
    /// Implements the selection interfaces so other views can ask which folder is selected, and the
    /// settings interface so the chosen property type id can be saved.
    /// </summary>
    public class SmartFoldersPresenter : MeltaRexAbstractPresenter, ISettingsSaveable, INodeSelectable, IDocOrNodeSelectable
    {

        public DocNode SelectedDocNode
        {
            // Nothing is cached: every read asks the tree control again, so methods that read this
            // several times query the control each time.
            get { return GetSmartFoldersView().userControlFolderTree1.GetSelectedDocumentGroupNodeWithThreadSafety(); }
        }

        public TreeNode GetSelectedTreeNode
        {
            get { return GetSmartFoldersView().userControlFolderTree1.Selected_Tree_Node; }
        }

        public List<DocNode> GetSelectedChildNodes
        {
            get { return GetSmartFoldersView().userControlFolderTree1.Get_Selected_Child_Nodes(); }
        }

        public List<SelectedReferenceBase> GetSelectedNodeReferences()
        {
            var list = new List<SelectedReferenceBase>();

            // Returns an empty list instead of null when nothing is selected, so callers can
            // iterate without a null check.
            if (SelectedDocNode == null) return list;

            // The reference holds only the current session and the node id, not the DocNode
            // itself.
            var reference = new SelectedReferenceNode(DesktopContextBase.CurrentSession, SelectedDocNode.Node_ID);
            list.Add(reference);

            return list;
        }

        public List<CacheObject> GetSelectedNodeItems()
        {
            var list = new List<CacheObject>();

            if (SelectedDocNode == null) return list;

            // Unlike the reference above, the cache item keeps the DocNode object in Tag,
            // alongside its id and the IsNode kind.
            var cacheObject = new CacheObject
            {
                Tag = SelectedDocNode,
                CacheItemType = CacheItemStructEnum.IsNode,
                Id = SelectedDocNode.Node_ID
            };

            list.Add(cacheObject);

            return list;
        }

        /// <summary>
        /// Only folder nodes can be selected here, so the general document-or-node request falls
        /// back to the node-only list.
        /// </summary>
        public List<SelectedReferenceBase> GetSelectedReferences()
        {
            return GetSelectedNodeReferences();
        }

        public List<CacheObject> GetSelectedItems()
        {
            return GetSelectedNodeItems();
        }

        public bool Is_Node_Selected_Recycler()
        {
            // Looks up the presenter registered for SmartFoldersView instead of using this
            // instance; the cast throws if that registration holds a presenter of another type.
            var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);

            if (presenter != null)
                if (presenter.GetSelectedTreeNode != null && presenter.GetSelectedTreeNode.Tag != null)
                    if (presenter.GetSelectedTreeNode.Tag is DocNode)
                    {
                        var doc_Node = (DocNode)presenter.GetSelectedTreeNode.Tag;
                        // A recycler is recognised only by the " Recycler" suffix on the system
                        // name, with the leading space and case-sensitive matching, so "Main
                        // Recycler" matches and "MainRecycler" does not.
                        if (doc_Node.Node_System_Name.EndsWith(" Recycler"))
                            return true;
                    }

            return false;
        }


        public void Open_Edit_Folder(object sender)
        {
            DocNode docNode = null;

            var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(
                DesktopViewsEnum.SmartFoldersView);

            if (presenter != null && presenter.GetSelectedTreeNode != null)
            {
                // Property-value nodes are checked first and open the edit form for that value,
                // then return; only DocNode tags reach the folder form below.
                if (presenter.GetSelectedTreeNode.Tag is PropValue)
                {
                    var propValue = (PropValue)presenter.GetSelectedTreeNode.Tag;
                    FormManager.Open_Edit_Folder_Form(propValue);
                    return;
                }

                if (presenter.GetSelectedTreeNode.Tag is DocNode) docNode = (DocNode)presenter.GetSelectedTreeNode.Tag;
            }

            // docNode stays null when no tree node is selected or its Tag is neither a PropValue
            // nor a DocNode, and that null is passed on as is.
            FormManager.Open_Edit_Folder_Form(docNode);
        }


        public void Open_Add_Folder(object sender)
        {
            // Stops silently only when the add-document form is open but not enabled; if that form
            // is not open at all, adding a folder goes ahead.
            if (FormManager.GetOpenFormByName(DesktopViewsEnum.AddDocView.ToString()) != null)
                if (!FormManager.IsForm_DockContent_AddDocument_Enabled())
                    return;

            DocNode docNode = null;

            var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            if (presenter != null && presenter.GetSelectedTreeNode != null)
                if (presenter.GetSelectedTreeNode.Tag is DocNode) docNode = (DocNode)presenter.GetSelectedTreeNode.Tag;


            // The access check runs only when a DocNode is selected; with no selection the add
            // form opens with a null parent and no check.
            if (docNode != null)
            {
                var securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

                // With security disabled the Edit access bit is never tested; with it enabled,
                // missing Edit access on the parent blocks adding a child folder.
                if (DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                    !securityManager.User_Has_Access_To_Node(DesktopContextBase.CurrentSession.Current_User_ID, docNode.Node_ID, SecurityAccess.EnumBitAccessMaskNode.Edit))
                {
                    MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Node, docNode.Node_Display_Name));
                    return;
                }
            }

            FormManager.Open_Add_Folder_Form(docNode);
        }

        public DocNode GetSelectedDocNode()
        {
            return SelectedDocNode;
        }

        public List<KeyValuePair<string, string>> GetSettings()
        {
            var settings = new List<KeyValuePair<string, string>>();
            // The property type id is stored as text under the "PropTypeId" key.
            settings.Add(new KeyValuePair<string, string>("PropTypeId", GetSmartFoldersView().userControlFolderTree1.CurrentPropertyTypeId.ToString()));
            return settings;
        }

        public void LoadSettings(List<KeyValuePair<string, string>> settings)
        {
            var proptTypeIdStr = settings.Find(val => val.Key == "PropTypeId").Value;
        }

        public UcSmartFoldersView GetSmartFoldersView()
        {
            return (UcSmartFoldersView)View;
        }

        public override void InitalizeControl()
        {
            // Default folder selection runs after the tree is loaded, so it picks from the freshly
            // loaded nodes.
            GetSmartFoldersView().userControlFolderTree1.LoadControl(false, false);
            GetSmartFoldersView().SelectDefaultFolder();
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
            // Reinitialising repeats the full load and default selection.
            InitalizeControl();
        }

        internal void RefreshControlAll()
        {
            // A full refresh is the same as a full initialisation.
            InitalizeControl();
        }

        internal void RefreshTree(bool refreshFolderImages)
        {
            GetSmartFoldersView().userControlFolderTree1.Refresh_Tree_View(refreshFolderImages);
        }

        internal void RefreshSmartFolders()
        {
            GetSmartFoldersView().userControlFolderTree1.RefreshSmartFolders();
        }

        internal int GetSelectedPropertyTypeId()
        {
            return GetSmartFoldersView().userControlFolderTree1.CurrentPropertyTypeId;
        }

        public void SelectCategory(KeyValuePair<byte, string> item)
        {
            // The byte key is cast straight to EnumPropertyCategory, so it must be one of that
            // enum's values; the type combo is then refilled for that category.
            GetSmartFoldersView().userControlFolderTree1.FillTypeCombo((PropType.EnumPropertyCategory)item.Key);
        }

        internal void SelectPropType(PropType selectedPropType)
        {
            GetSmartFoldersView().userControlFolderTree1.SelectPropType(selectedPropType);
        }

        internal void SelectDefaultFolder()
        {
            GetSmartFoldersView().SelectDefaultFolder();
        }

        internal TreeNodeCollection GetNodes()
        {
            return GetSmartFoldersView().SmartFolderTreeView.GetNodes();
        }

        internal void SelectFirstPropValue()
        {
            // Does nothing unless the property-values tree is the active one; the cast below
            // throws if the bridge is any other view type.
            if (!GetSmartFoldersView().SmartFolderTreeView._treeViewManager._isPropValuesSelected) return;

            ITreeViewBridge mTreePropValues = GetSmartFoldersView().SmartFolderTreeView._treeViewManager.GetTreePropValues();
            ((UcSmartFoldersPropValuesView)mTreePropValues).SelectFirstPropValue();
        }

        internal void NewFolder()
        {
        }

        internal void UpdateFormDockContentSearchFilterControl()
        {
            // The Filter menu check mirrors the profile setting, converted with Convert.ToBoolean.
            GetSmartFoldersView().userControlFolderTree1.toolStripMenuItemFilter.Checked = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Filter_Values_On_Search_Results);
        }

        public void Move_Tree_Node_ByParentGroupNode(int id, int nodeId)
        {
            GetSmartFoldersView().userControlFolderTree1.Move_Tree_Node_ByParentGroupNode(id, nodeId);
        }

        public bool IsIndexViewSelected()
        {
            // Index view counts as selected when its radio button is checked.
            return GetSmartFoldersView().SmartFolderTreeView.radIndexView.Checked;
        }

        /// <summary>
        /// The selected tree node, a cache object or a property value (in the next two overloads)
        /// all go to the same control method, overloaded on argument type.
        /// </summary>
        internal List<PropValueAndType> GetIndexesToAddFromIndexView()
        {
            return GetSmartFoldersView().userControlFolderTree1.GetIndexListToAddFromIndexView(GetSelectedTreeNode);
        }

        internal List<PropValueAndType> GetIndexesToAddFromIndexView_ByCacheObject(CacheObject obj)
        {
            return GetSmartFoldersView().userControlFolderTree1.GetIndexListToAddFromIndexView(obj);
        }

        internal List<PropValueAndType> GetIndexesToAddFromIndexView_ByPropValue(PropValueAndType selectedPropValue)
        {
            return GetSmartFoldersView().userControlFolderTree1.GetIndexListToAddFromIndexView(selectedPropValue);
        }

        public List<SearchCriteria> GetSearchCriteria(TreeNode selectedTreeNode)
        {
            return GetSmartFoldersView().SmartFolderTreeView.GetSearchCriteria(selectedTreeNode);
        }

        public void ChangeFolderIcon()
        {
            GetSmartFoldersView().ChangeFolderIcon();
        }

        public List<PropValue> GetPropertyIdList(TreeNode selectedTreeNode)
        {
            return GetSmartFoldersView().userControlFolderTree1.GetPropertyIdList(selectedTreeNode);
        }

        public void ExportFileAndRecordVeo()
        {
            GetSmartFoldersView().ExportFileAndRecordVeo();
        }

        public void ExportFileVeo()
        {
            GetSmartFoldersView().ExportFileVeo();
        }

        public void DocNodeClick(bool selectAllAfterLoad)
        {
            // The selected group node is captured before the profile is updated, for the by-node
            // load below.
            var selectedDocGroupNode = GetSmartFoldersView().userControlFolderTree1.GetSelectedDocumentGroupNodeWithThreadSafety();

            var suggestedPropTypeId = GetSmartFoldersView().userControlFolderTree1.CurrentPropertyTypeId;
            // The current property type id is written to the profile on every click, whichever
            // branch runs next.
            DesktopContextBase.CurrentSession.UserProfileSettings.UserControl_FolderTree_Display_Tree_Index = suggestedPropTypeId;

            // When the current type id equals the folder-view id, documents load by the selected
            // node; any other id builds search criteria from the first selected node instead.
            if (suggestedPropTypeId == ConstsToRefactor.IsFolderViewSelectedId)
            {
                FormManager.Load_Document_View_ByNode(selectedDocGroupNode, selectAllAfterLoad);
            }
            else
            {
                var firstSelectedNode = GetSmartFoldersView().GetFirstSelectedNode();
                var searchCriteria = GetSmartFoldersView().userControlFolderTree1.GetSearchCriteria(firstSelectedNode);
                FormManager.LoadDocumentViewBySearchCriteria(searchCriteria, selectAllAfterLoad);
                // The property detail window follows the same first selected node used for the
                // search criteria.
                GetSmartFoldersView().UpdatePropertyDetailWindow(firstSelectedNode);
            }

            // On both paths the add-document form is updated with the selected properties and
            // focus goes back to the folder tree.
            GetSmartFoldersView().UpdateAddDocumentWithSelectedProperties();

            GetSmartFoldersView().FocusUserControlFolderTree1WithThreadSafety();
        }
    }
}
