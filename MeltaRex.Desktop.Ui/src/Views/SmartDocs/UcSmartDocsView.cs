/*
 * Hosts a document list control and fills it from one of two sources: the contents of a folder
 * node, or a list of search criteria. Each load runs on a background worker that pages through
 * BLDocumentManager results; its completion handler, back on the UI thread, hands them to
 * ucDocListView.LoadViewObjects and removes the status-bar entry. The shared state is
 * ucDocListView.DocViewMode, ucDocListView.CurrentViewNode and _criterias, which record the last
 * load. ReloadCache uses them to repeat that load for a new cache range. Column order and sorting
 * are read from the session's profile settings at construction and written back when the list
 * raises its save events, and the list's context menu is pruned and re-shown to fit the user and
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.DocList;
using static MeltaRex.Desktop.Ui.Controls.DocList.Enums;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using static MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess;

namespace MeltaRex.Desktop.Ui.Views.SmartDocs
{
    public partial class UcSmartDocsView : MeltaRexUserControl
    {
        internal bool PendingRefresh = false;
        #region Private Variables
        internal bool RequiresFullRefresh;
        /// <summary>
        /// Last criteria list passed to LoadDocumentViewBySearchCriteria, stored before that
        /// method's early returns; ReloadCache and the folder-refresh handler re-run it, and both
        /// completion handlers pass it to LoadViewObjects.
        /// </summary>
        internal List<SearchCriteria> _criterias;
        #endregion

        #region Constructors

        /// <summary>
        /// The presenter handed to the base constructor is the object GetSmartViewPresenter later
        /// casts back to SmartDocsPresenter.
        /// </summary>
        public UcSmartDocsView()
            : base(new SmartDocsPresenter())
        {
            InitializeComponent();

            // Column order and sort settings come from the current session's profile settings,
            // which the save-ordering and save-sorting handlers below write back to.
            string docViewColumnOrderStr = DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Columns_Ordering;
            // Convert.ToInt16 throws OverflowException if the stored column value lies outside the
            // Int16 range.
            var docViewSortingColId = Convert.ToInt16(DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Sort_Column);
            var sortOrder = (SortOrder) Convert.ToInt32(DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Sort_Direction);

            // A negative stored sort column, for example -1, is clamped to 0 so the list always
            // starts sorted on a real column index.
            if (docViewSortingColId < 0) docViewSortingColId = 0;
            ucDocListView.InitalizeControl(docViewColumnOrderStr, docViewSortingColId, sortOrder,
                                           GetSmartViewPresenter(), this);
            ThemeState.ThemeSettings.SetThemeForUc(this);

            // Subscribed after InitalizeControl, so the list can ask this view to reload its
            // cached page range once it is set up.
            ucDocListView.ReloadCacheEvent += ReloadCache;
        }
        #endregion

        /// <summary>
        /// Menu pruning reads the current session, so it runs only at run time and is skipped when
        /// the control is shown in the designer.
        /// </summary>
        private void UserControlDocView_Load(object sender, EventArgs e)
        {
            if (DesignMode == false)
            {
                ChangeNewMenuVisibility();
            }
        }

        /// <summary>
        /// Re-reads the same profile settings as the constructor and applies them to the existing
        /// list, without passing the presenter or owner again; the same clamping of a negative sort
        /// column applies.
        /// </summary>
        internal void ReinitalizeControl()
        {
            string docViewColumnOrderStr =
                DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Columns_Ordering.ToString();
            var docViewSortingColId =
                Convert.ToInt16(DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Sort_Column);
            var sortOrder = (SortOrder) Convert.ToInt32(DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Sort_Direction);

            if (docViewSortingColId < 0) docViewSortingColId = 0;
            ucDocListView.ReinitalizeControl(docViewColumnOrderStr, docViewSortingColId, sortOrder);
        }

        /// <summary>
        /// Items are removed from the menu collection rather than hidden, so they stay gone for
        /// this control instance even though the context-menu handler later resets and toggles
        /// Visible on the others. Non-super-admin users lose four admin actions; VERS-compliant
        /// sessions also lose the permanent-delete and empty-recycler items; other sessions lose
        /// the VERS item.
        /// </summary>
        private void ChangeNewMenuVisibility()
        {
            if (DesktopContextBase.CurrentSession.IsLoginUserSuperAdmin == false)
            {
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.permanentlyDeleteToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.emptyRecyclerToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.toDatabaseToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.changePropertyToolStripMenuItem);
            }

            if (DesktopContextBase.CurrentSession.IsVersCompliant)
            {
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.permanentlyDeleteToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.emptyRecyclerToolStripMenuItem);
            }
            else
            {
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.vERSToolStripMenuItem);
            }
        }

        internal void Change_Selection(bool isSelectAll)
        {
            ucDocListView.Change_Selection(isSelectAll);
        }

        /// <summary>
        /// Safe to cast because the constructor always passes a SmartDocsPresenter to the base
        /// class.
        /// </summary>
        internal SmartDocsPresenter GetSmartViewPresenter()
        {
            return (SmartDocsPresenter) _presenter;
        }

        internal ListView GetListView()
        {
            return ucDocListView.lvDoc;
        }

        /// <summary>
        /// Draws the sort arrow once the inner list has loaded, matching the sort column and
        /// direction it was initialised with.
        /// </summary>
        private void userControl_DocumentView1_Load(object sender, EventArgs e)
        {
            ucDocListView.SetSortIcon();
        }

        /// <summary>
        /// Forwards the refresh request to the presenter, passing the list's full-refresh flag
        /// through unchanged.
        /// </summary>
        private void userControl_DocumentView1_Refresh_Document_View_Items(object sender, UcDocListView.EventArgsSpecialRefresh e)
        {
            GetSmartViewPresenter().RefreshView(e._isFullRefresh);
        }

        /// <summary>
        /// Reloads from the folder tree's current selection. Each nested check stops silently if
        /// the presenter, the selected node or its Tag is missing. A DocNode tag reloads that
        /// folder's first page (rows 0 to 200) with a status entry; a PropValue tag re-runs the
        /// stored criteria and keeps the currently selected item ids.
        /// </summary>
        private void userControl_DocumentView1_Event_Refresh_Document_View(object sender, EventArgs e)
        {
            var presenter =
                (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);

            if (presenter != null)
                if (presenter.GetSelectedTreeNode != null)
                    if (presenter.GetSelectedTreeNode.Tag != null)
                        if (presenter.GetSelectedTreeNode.Tag is DocNode)
                        {
                            ucDocListView.CurrentViewNode = (DocNode)presenter.GetSelectedTreeNode.Tag;

                            LoadDocumentViewByChildrenNodesAndNode(true, presenter.GetSelectedChildNodes, ucDocListView.CurrentViewNode,
                                                    true, false, true, 0, 200);

                        }
                        else if (presenter.GetSelectedTreeNode.Tag is PropValue)
                        {
                            List<int> lviIds = ucDocListView.GetSelectedLviIds();

                            LoadDocumentViewBySearchCriteria(true, _criterias, false, lviIds, 0, 200, null);
                        }
        }


        private void userControl_DocumentView1_Event_listViewDocument_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The sender is the list control that raised the event, so its own ListView is used to
            // find the item under the pointer.
            ListView lv = ((UcDocListView)sender).lvDoc;

            ListViewItem lvi = lv.GetItemAt(e.X, e.Y);

            // Repaints only the clicked item's rectangle before acting on it; a click on empty
            // space does nothing further.
            if (lvi != null)
                lv.Invalidate(lvi.Bounds);

            if (lvi == null)
                return;

            // A folder row navigates into that folder and loads its children and documents,
            // without selecting them.
            if (lvi.Tag is DocNode)
            {
                ucDocListView.CurrentViewNode = (DocNode)lvi.Tag;
                Load_Document_View_Items_From_Node_Selected(lvi, false);

            }
            else if (lvi.Tag is Doc)
            {
                var doc = (Doc)lvi.Tag;
                var selectedDocs = new List<Doc>();
                selectedDocs.Add(doc);

                // Opens the latest version unless the list is showing the versions of one
                // document, in which case the clicked version itself is opened; e.g. in
                // DocumentVersionSingleDocumentView the flag is false.
                bool showLatestVersion = !(ucDocListView.DocViewMode == EnumDocumentViewMode.DocumentVersionSingleDocumentView);

                // Opens the single clicked document by its id; the other arguments are passed as
                // empty, null or fixed flags.
                CommonFunction.Open_Files(new List<int>() { doc.Document_ID }, null, null, false, false, showLatestVersion, new List<KeyValuePair<string, string>>(), true);
            }
        }

        /// <summary>
        /// Runs before the context menu shows. It resets every menu item, then hides the ones that
        /// do not fit the current folder and selection, and finally removes a trailing separator.
        /// </summary>
        private void userControl_DocumentView1_Event_Set_ContextView_Buttons(object sender, EventArgs e)
        {
            // In Details view, the cell under the mouse is resolved to its property value/type and
            // document info and stored on the list, so the menu actions can act on the clicked
            // cell.
            if (ucDocListView.lvDoc.View == View.Details)
            {
                ucDocListView._mousePointerPropValueAndType =
                   ucDocListView.GetPropValueAndTypeFromMousePosition(Control.MousePosition);

                ucDocListView._mousePointerDocInfo =
                  ucDocListView.GetDocInfoFromMousePosition(Control.MousePosition);

            }

            bool isMultiSelect = false;
            bool isDocNodeSelected = false;
            bool isDocSelected = false;
            bool isRecyclerDocNodeSelected = false;
            bool isUserHasDownloadPermisssion = false;
            bool isUserHasAddPermission = false;
            bool isUserHasDeletePermission = false;
            bool isUserHasDeleteForeverPermission = false;
            bool isUserHasWritePermission = false;
            bool isUserHasReadPermission = false;

            // Resetting first is required because the Visible changes below only ever hide items;
            // without the reset, items hidden for one selection would stay hidden for the next.
            ucDocListView.Reset_ContextView_Buttons();

            ucDocListView.toDatabaseToolStripMenuItem.Visible = false;


            if (ucDocListView.lvDoc.SelectedIndices.Count > 1)  isMultiSelect = true;

            if (ucDocListView.CurrentViewNode != null)
            {
                // A folder counts as a recycler when its system name ends with "Recycler". Inside
                // it, cut, copy, paste and update are hidden; in any other folder, restore and
                // empty-recycler are hidden.
                if (ucDocListView.CurrentViewNode.Node_System_Name.EndsWith("Recycler"))
                {                            
                    ucDocListView.cutToolStripMenuItem.Visible = false;
                    ucDocListView.copyToolStripMenuItem.Visible = false;
                    ucDocListView.pasteToolStripMenuItem.Visible = false;
                    ucDocListView.updateFileToolStripMenuItem.Visible = false;
                }
                else
                {
                    ucDocListView.restoreToolStripMenuItem.Visible = false;
                    ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                }
            }
            else
            {
                // No current folder means the list holds search results, so folder-only actions
                // are hidden.
                ucDocListView.restoreToolStripMenuItem.Visible = false;
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
            }

            isDocSelected = true;

            // With more than one item selected, actions that only make sense for a single item,
            // such as properties, history, versions and set-default, are hidden.
            if (isMultiSelect)
            {
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.propertiesToolStripMenuItem.Visible = false;
                ucDocListView.fileHistoryToolStripMenuItem.Visible = false;
                ucDocListView.fileVersionsToolStripMenuItem.Visible = false;
                ucDocListView.updateFileToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;


                ucDocListView.changePropertyToolStripMenuItem.Visible = false;
            }

            if (!isDocSelected && !isDocNodeSelected)
            {
                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;
                ucDocListView.highlightToolStripMenuItem.Visible = false;
                ucDocListView.propertiesToolStripMenuItem.Visible = false;
                ucDocListView.permissionsToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                ucDocListView.printToolStripMenuItem.Visible = false;
                ucDocListView.restoreToolStripMenuItem.Visible = false;
                ucDocListView.fileVersionsToolStripMenuItem.Visible = false;
                ucDocListView.updateFileToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutWithXMLToolStripMenuItem.Visible = false;
                ucDocListView.vERSToolStripMenuItem.Visible = false;
                ucDocListView.permanentlyDeleteToolStripMenuItem.Visible = false;
                ucDocListView.openToolStripMenuItem.Visible = false;


                ucDocListView.cutToolStripMenuItem.Visible= false;
                ucDocListView.copyToolStripMenuItem.Visible=false;

                ucDocListView.notesToolStripMenuItem.Visible = false;
                ucDocListView.deleteToolStripMenuItem.Visible = false;
                ucDocListView.sendToToolStripMenuItem.Visible = false;
                ucDocListView.fileHistoryToolStripMenuItem.Visible = false;
                ucDocListView.changePropertyToolStripMenuItem.Visible = false;

            }

            if (isDocSelected)
            {
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
            }
            else
            {
                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;
                ucDocListView.highlightToolStripMenuItem.Visible = false;
                ucDocListView.printToolStripMenuItem.Visible = false;
                ucDocListView.changePropertyToolStripMenuItem.Visible = false;
            }

            if (isDocNodeSelected)
            {
                if (isMultiSelect)                
                    ucDocListView.openToolStripMenuItem.Visible = false;

                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;
                ucDocListView.highlightToolStripMenuItem.Visible = false;
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.printToolStripMenuItem.Visible = false;
                ucDocListView.restoreToolStripMenuItem.Visible = false;
                ucDocListView.fileVersionsToolStripMenuItem.Visible = false;
                ucDocListView.updateFileToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutWithXMLToolStripMenuItem.Visible = false;
                ucDocListView.vERSToolStripMenuItem.Visible = false;
                ucDocListView.permanentlyDeleteToolStripMenuItem.Visible = false;
                ucDocListView.notesToolStripMenuItem.Visible = false;

                if (isUserHasDownloadPermisssion)
                {
                    ucDocListView.deleteToolStripMenuItem.Visible = false;
                    ucDocListView.cutToolStripMenuItem.Visible = false;

                    if (isUserHasAddPermission)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;

                    if (isUserHasDeletePermission)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;

                    if (isUserHasDeleteForeverPermission)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;

                    if (isUserHasWritePermission)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;

                    if (isUserHasReadPermission)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;

                    if (isRecyclerDocNodeSelected)
                    {
                        ucDocListView.emptyRecyclerToolStripMenuItem.Visible = true;
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                        ucDocListView.restoreToolStripMenuItem.Visible = false;
                    }
                }
            }

            // Hiding items can leave a separator as the last visible entry; this removes it.
            CommonFunction.RemoveMenuSeperatorIfLastMenuControl(ucDocListView.contextMenuStripDocumentView);
        }

        /// <summary>
        /// Starts an asynchronous criteria search for rows startCacheRange to endCacheRange. The
        /// criteria are stored first, so ReloadCache sees them even when the load is skipped. A new
        /// search is dropped, not queued, while another criteria worker is running, and an empty
        /// criteria list loads nothing.
        /// </summary>
        internal void LoadDocumentViewBySearchCriteria(bool isResetCache, List<SearchCriteria> criterias, bool selectAllAfterLoad, List<int> lviIdsToSelect, int startCacheRange = 0, int endCacheRange = 200, bool? isShowAllVersions = null)
        {
            _criterias = criterias;

            if (BackgroundWorkerManager.IsObjTypeRunning(typeof(GetDocumentsBySearchCriteriaBackgroundWorker))) return;

            if (criterias.Count == 0) return;

            UserControlStatus usStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Loading Documents", null);

            // The list's own filter criteria go first and the caller's criteria are appended, so
            // the worker searches with both; _criterias itself keeps only the caller's list.
            List<SearchCriteria> selectCriterias = ucDocListView.GetFiltersSearchCriteria(null);

            selectCriterias.AddRange(_criterias);

            // Set before the column check, so ReloadCache treats the list as a criteria view from
            // this point on.
            ucDocListView.DocViewMode = EnumDocumentViewMode.PropValue;

            //check incase form is closing
            if (ucDocListView.lvDoc.Columns.Count == 0) return;

            // The sort column's property type id is sent to the query so the server returns the
            // page already sorted.
            int sortedPropTypeId = Convert.ToInt32(ucDocListView.GetSortedColumnPropTypeId());

            // The worker carries every input and later the results; it is passed to RunWorkerAsync
            // as its own argument, so DoWork receives it through e.Argument.
            var bgWorker = new GetDocumentsBySearchCriteriaBackgroundWorker();
            bgWorker.UserControlStatus = usStatus;
            bgWorker.SortedColumnPropTypeId = sortedPropTypeId;
            bgWorker.List = new List<int>();
            bgWorker.Criterias = selectCriterias;

            // A null isShowAllVersions means only the default versions are searched.
            bgWorker.IsShowAllVersions = isShowAllVersions ?? false;

            bgWorker.LviIdsToSelect = lviIdsToSelect;
            bgWorker.SelectAllAfterLoad = selectAllAfterLoad;
            bgWorker.WorkerReportsProgress = true;
            bgWorker.RowNumberStart = startCacheRange;
            bgWorker.RowNumberEnd = endCacheRange;
            bgWorker.IsResetCache = isResetCache;

            bgWorker.DoWork += loadNodeDocumentsBackgroundWorker_DoWork;
            bgWorker.RunWorkerCompleted += loadNodeDocumentsBackgroundWorker_RunWorkerCompleted;

            ucDocListView.UpdateStatusStripInfo_Searching();
            bgWorker.RunWorkerAsync(bgWorker);
        }

        /// <summary>
        /// Raised on the UI thread once the worker finishes. On error the message is shown and the
        /// list is left unchanged; in both cases the finally block removes the status entry added
        /// when the search started.
        /// </summary>
        private void loadNodeDocumentsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var bgWorker = ((GetDocumentsBySearchCriteriaBackgroundWorker)sender);

            try
            {
                if (e.Error != null)
                {
                    MessageManager.Show_Error(e.Error.ToString());
                    return;
                }

                // Passes no child nodes, so the list shows only documents; the stored _criterias
                // are passed, not the merged list the worker searched with.
                ucDocListView.LoadViewObjects(_criterias, bgWorker.IsResetCache, null, bgWorker.Documents, bgWorker.TotalNoOfDocuments, bgWorker.RowNumberStart, bgWorker.RowNumberEnd, true);

                if (bgWorker.SelectAllAfterLoad)
                    ucDocListView.Select_All_Items();
            }
            finally
            {
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(bgWorker.UserControlStatus);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It queries one page of documents for the merged criteria,
        /// sorted by the chosen column and direction, and limited to the columns the list shows.
        /// The total count and that page are stored on the worker for the completion handler.
        /// </summary>
        private void loadNodeDocumentsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GetDocumentsBySearchCriteriaBackgroundWorker _bgWorker = (GetDocumentsBySearchCriteriaBackgroundWorker)e.Argument;
            e.Result = _bgWorker;

            var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PagedDocGroup pagedDocGroup = docMan.SelectPagedDocumentGroupBySearchCriterias(
                _bgWorker.Criterias,
                _bgWorker.IsShowAllVersions,
                _bgWorker.SortedColumnPropTypeId,
                (int)ucDocListView.GetSortOrder(),
                _bgWorker.CaseSensitiveSearch,
                true,
                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                ucDocListView.GetColumnPropTypeIds(),
                _bgWorker.RowNumberStart,
                _bgWorker.RowNumberEnd, true);

            _bgWorker.TotalNoOfDocuments = pagedDocGroup.TotalNoOfDocuments;
            _bgWorker.Documents = pagedDocGroup.Documents;

            e.Result = _bgWorker;

        }

        /// <summary>
        /// Starts an asynchronous load of one folder: its child folders come from lstChildrenNodes,
        /// and its documents are fetched page by page by the worker. A request is dropped while
        /// another folder worker is running.
        /// </summary>
        public void LoadDocumentViewByChildrenNodesAndNode(bool isResetCache, List<DocNode> lstChildrenNodes, DocNode node,
                                                 bool isAsynch, bool selectAllAfterLoad, bool useStatusBar, int startCacheRange = 0, int endCacheRange = 200)
        {
            if (BackgroundWorkerManager.IsObjTypeRunning(typeof(GetDocumentsByNodeBackgroundWorker))) return;

            ucDocListView.DocViewMode = EnumDocumentViewMode.Node;

            //check incase form is closing
            if (ucDocListView.lvDoc.Columns.Count == 0) return;

            // Stored before the worker starts because the DoWork handler reads the folder id from
            // CurrentViewNode rather than from the worker.
            ucDocListView.CurrentViewNode = node;
            UserControlStatus usStatus = null;

            // The status entry is optional; the completion handler checks for null before removing
            // it.
            if (useStatusBar)
            {
                usStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Loading Documents", null);
            }

            var bgWorker = new GetDocumentsByNodeBackgroundWorker();
            bgWorker.UserControlStatus = usStatus;
            bgWorker.List = new List<int>();
            bgWorker.Nodes = lstChildrenNodes;
            bgWorker.Node = node;
            bgWorker.IsAsynch = isAsynch;
            bgWorker.SelectAllAfterLoad = selectAllAfterLoad;
            bgWorker.RowNumberStart = startCacheRange;
            bgWorker.RowNumberEnd = endCacheRange;
            bgWorker.IsResetCache = isResetCache;

            bgWorker.WorkerReportsProgress = true;
            // Recycler folders are queried for inactive documents and every other folder for
            // active ones, using the same name-suffix rule as the context menu.
            bgWorker.IsActiveDocs = !node.Node_System_Name.EndsWith("Recycler");

            bgWorker.DoWork += loadDocumentViewByNodeBackgroundWorker_DoWork;
            bgWorker.RunWorkerCompleted += loadDocumentViewByNodeBackgroundWorker_RunWorkerCompleted;

            ucDocListView.UpdateStatusStripInfo_Searching();
            bgWorker.RunWorkerAsync(bgWorker);
        }

        /// <summary>
        /// Like the search completion handler, but after showing an error it throws, so the error
        /// also propagates; the finally block still removes the status entry first, when there is
        /// one.
        /// </summary>
        private void loadDocumentViewByNodeBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var _bgWorker = (GetDocumentsByNodeBackgroundWorker)sender;

            try
            {
                if (e.Error != null)
                {
                    MessageManager.Show_Error(e.Error.ToString());
                    throw new Exception(e.Error.ToString());
                }

                // Passes the child folders along with the documents, so the list shows subfolders
                // as well as the page of files; the total comes from TotalRows.
                ucDocListView.LoadViewObjects(_criterias, _bgWorker.IsResetCache, _bgWorker.Nodes, _bgWorker.Documents, _bgWorker.TotalRows, _bgWorker.RowNumberStart, _bgWorker.RowNumberEnd, true);

                if (_bgWorker.SelectAllAfterLoad)
                    ucDocListView.Select_All_Items();
            }
            finally
            {

                if (_bgWorker.UserControlStatus != null)
                    FormManager.RemoveUserControlStatusFromFormDockControlStatus(_bgWorker.UserControlStatus);
            }
        }

        /// <summary>
        /// Runs on the worker thread and fetches one page of documents for the folder in
        /// CurrentViewNode, sorted and limited to the shown columns. The sort column id is
        /// converted to Int16 here, which throws OverflowException for ids outside that range.
        /// </summary>
        private void loadDocumentViewByNodeBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GetDocumentsByNodeBackgroundWorker _bgWorker = (GetDocumentsByNodeBackgroundWorker)e.Argument;
            e.Result = _bgWorker;
            
            var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PagedDocGroup pagedDocGroup = docMan.SelectPagedDocumentGroupByFolderId((long)ucDocListView.CurrentViewNode.Node_ID,
                                                                                Convert.ToInt16(ucDocListView.GetSortedColumnPropTypeId()),
                                                                                (int)ucDocListView.GetSortOrder(),
                                                                                _bgWorker.CaseSensitiveSearch,
                                                                                false,
                                                                                DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                                                                                ucDocListView.GetColumnPropTypeIds(), _bgWorker.RowNumberStart,
                                                                                _bgWorker.RowNumberEnd, _bgWorker.IsActiveDocs);

            _bgWorker.TotalRows = pagedDocGroup.TotalNoOfDocuments;
            _bgWorker.Documents = pagedDocGroup.Documents;
            e.Result = _bgWorker;
        }

        /// <summary>
        /// The item's Tag must be a DocNode; the double-click handler calls this only after
        /// checking that.
        /// </summary>
        internal void Load_Document_View_Items_From_Node_Selected(ListViewItem selectedItem, bool selectAllAfterLoad)
        {
            ucDocListView.CurrentViewNode = (DocNode)selectedItem.Tag;

            Load_Document_View_ByNode(ucDocListView.CurrentViewNode, selectAllAfterLoad);
        }

        /// <summary>
        /// Reloads the folder that is selected in the folder tree, with its child folders, starting
        /// again from rows 0 to 200.
        /// </summary>
        internal void Refresh_View_ByDocumentFolders()
        {
            var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);

            if (presenter != null)
                if (presenter.GetSelectedTreeNode != null)
                {
                    ucDocListView.CurrentViewNode = (DocNode)presenter.GetSelectedTreeNode.Tag;

                    LoadDocumentViewByChildrenNodesAndNode(true, presenter.GetSelectedChildNodes, ucDocListView.CurrentViewNode, true, false, true, 0, 200);
                }
        }

        /// <summary>
        /// update docviewcache using exisitng search criteria
        /// intend to use this reset cache without creating new list
        /// </summary>
        internal void ReloadCache(object sender, EventArgs eventArgs)
        {
            // Default range is rows 0 to 200; either kind of cache event args replaces it with the
            // range the list asked for.
            int startCacheRange = 0;
            int endCacheRange = 200;

            if (eventArgs is CacheItemsEventArgs)
            {
                var newEventArgs = (CacheItemsEventArgs)eventArgs;
                startCacheRange = newEventArgs.StartCacheRange;
                endCacheRange = newEventArgs.EndCacheRange;
            }
            else if (eventArgs is ResetCacheAndPopulateRangeEventArgs)
            {
                var newEventArgs = (ResetCacheAndPopulateRangeEventArgs)eventArgs;
                startCacheRange = newEventArgs.StartCacheRange;
                endCacheRange = newEventArgs.EndCacheRange;
            }

            // Passed as false to both the folder-list query and the loader, so the child folders
            // are read on the calling thread before the document worker starts.
            bool isAsynch = false;
            var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);


            // Folder mode re-reads the child folders the user may view and reloads the current
            // folder; it does nothing when no folder is current.
            if (ucDocListView.DocViewMode == EnumDocumentViewMode.Node)
            {
                if (ucDocListView.CurrentViewNode == null) return;
                List<DocNode> childNodes = docMan.Select_Folder_List_Check(ucDocListView.CurrentViewNode.Tree_ID, ucDocListView.CurrentViewNode.Node_ID,  EnumBitAccessMaskNode.View, isAsynch);

                LoadDocumentViewByChildrenNodesAndNode(true, childNodes, ucDocListView.CurrentViewNode, isAsynch, false, true, startCacheRange, endCacheRange);
            }
            else if (ucDocListView.DocViewMode == EnumDocumentViewMode.PropValue)
            {
                // Criteria mode re-runs the stored criteria and keeps the current selection by
                // item id; it does nothing when no search has been stored yet.
                if (_criterias != null)
                {
                    List<int> lviIds = ucDocListView.GetSelectedLviIds();
                    LoadDocumentViewBySearchCriteria(true, _criterias, false, lviIds, startCacheRange, endCacheRange, null);
                }
            }
            else if (ucDocListView.DocViewMode == EnumDocumentViewMode.DocumentVersionSingleDocumentView)
            {
                // In single-document version mode, the first cached row identifies the document,
                // and the whole view is reloaded from its id.
                var cacheItem = ucDocListView.lvDoc.GetCacheItemByIndex(0, true);

                if (cacheItem != null && cacheItem.CacheItemType == CacheItemStructEnum.Doc)
                    LoadByDocId(((Doc)cacheItem.Tag).Document_ID);
            }
        }

        /// <summary>
        /// Builds one criterion matching the property type with id 1 against the given document id,
        /// then searches with all versions included.
        /// </summary>
        internal void LoadByDocId(int docId)
        {
            var docIdProp = DesktopContextBase.CurrentSession.SqlDataCache.GetPropTypeById(1);
            var criteria = new SearchCriteria(DesktopContextBase.CurrentSession, docIdProp, ValueSearchByTypeEnum.ByValue, docId.ToString());

            bool isResetCache = true;
            List<SearchCriteria> criterias = new ZendaRexList<SearchCriteria>();
            criterias.Add(criteria);

            // The search sets DocViewMode to PropValue, so the mode is set afterwards to keep the
            // version view; the worker runs asynchronously, so the mode is already set when its
            // results arrive.
            LoadDocumentViewBySearchCriteria(isResetCache, criterias, false, null, 0, 0, true);
            // The list now holds the one version chosen in the Versions window, so it is reloaded
            // and opened as that version, not as the latest.
            ucDocListView.DocViewMode = EnumDocumentViewMode.DocumentVersionSingleDocumentView;
        }

        internal List<int> GetSelectedLviIds()
        {
            return ucDocListView.GetSelectedDocIds();
        }

        private void ReSelectItems(List<CacheObject> items)
        {
            foreach (CacheObject cacheObject in items)
            {
                // Objects whose ListViewItem index falls outside the list's current item range are
                // skipped, for example -1 for an item that is no longer in a list.
                if (cacheObject.Lvi.Index < 0 || cacheObject.Lvi.Index >= ucDocListView.lvDoc.Items.Count) continue;

                ListViewItem lvi = cacheObject.Lvi;
                if (lvi.Tag is Doc)
                {
                    if (lvi.Tag is Doc)
                        if (((Doc)lvi.Tag).Document_ID == ((Doc)lvi.Tag).Document_ID)
                            lvi.Selected = true;
                }
                else if (lvi.Tag is DocNode)
                {
                    if (lvi.Tag is DocNode)
                        if (((DocNode)lvi.Tag).Node_ID == ((DocNode)lvi.Tag).Node_ID)
                            lvi.Selected = true;
                }
            }
        }

        private void ReSelectItems()
        {
            foreach (int lvitemIndex in ucDocListView.lvDoc.SelectedIndices)
            {
                ListViewItem lvi = ucDocListView.lvDoc.Items[lvitemIndex];
                if (lvi.Tag is Doc)
                {
                    if (lvi.Tag is Doc)
                        if (((Doc)lvi.Tag).Document_ID == ((Doc)lvi.Tag).Document_ID)
                            lvi.Selected = true;
                }
                else if (lvi.Tag is DocNode)
                {
                    if (lvi.Tag is DocNode)
                        if (((DocNode)lvi.Tag).Node_ID == ((DocNode)lvi.Tag).Node_ID)
                            lvi.Selected = true;
                }
            }
        }

        /// <summary>
        /// The child folders are read first, with the user's node sort mode and View access, into
        /// node.Child_Document_Group_Node_List. The documents are loaded only when that read
        /// returns true, starting at rows 0 to 200.
        /// </summary>
        private void Load_Document_View_ByNode(DocNode node, bool selectAllFilesAfterLoad)
        {
            var nodeSortMode = (DocNode.NodeSortModeEnum)Convert.ToInt32((DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Node_Sort_Mode_ID));

            var apiMethod = new DocGroupNodeApiCall(DesktopContextBase.CurrentSession);
            if (apiMethod.Read_Child_Node_List(node, (int)DesktopContextBase.CurrentSession.Current_User_ID, EnumBitAccessMaskNode.View, nodeSortMode, true))
                LoadDocumentViewByChildrenNodesAndNode(true, node.Child_Document_Group_Node_List, node, true, selectAllFilesAfterLoad, true, 0, 200);
        }

        private void userControl_DocumentView1_Event_Save_Column_Ordering(object sender, UcDocListView.EventArgsSaveColumnOrdering e)
        {
            // Stores the list's column layout in the session settings, which the constructor and
            // ReinitalizeControl read back.
            DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Columns_Ordering = e.ColumnsAndOrderingXml;
        }

        private void userControl_DocumentView1_Event_Save_Column_Sorting(object sender, UcDocListView.EventArgsSaveColumnSorting e)
        {

            // Direction and column are stored as ints; the constructor converts them back to a
            // SortOrder and an Int16 column id.
            DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Sort_Direction = (int)e.SortOrder;
            DesktopContextBase.CurrentSession.UserProfileSettings.DocView_Sort_Column = (int)e.SortOrderColumnId;
        }

        private void userControl_DocumentView1_Event_Full_Refresh_Document_View_Items(object sender, UcDocListView.EventArgsSpecialRefresh e)
        {
            // Null event args fall back to a synchronous full refresh.
            bool isAsynch = false;
            if (e != null)
                isAsynch = e.IsAsynch;

            GetSmartViewPresenter().FullRefreshView(isAsynch);
        }

        /// <summary>
        /// Loads the user's default folder. Nothing happens when the setting is not an integer,
        /// equals the invalid-value constant, or names a folder that cannot be read.
        /// </summary>
        internal void SelectDefaultFolder()
        {
            string defaultFldId = DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Default_Node.ToString();

            int fldId;
            if (Int32.TryParse(defaultFldId, out fldId))
                if (fldId != InvalidValueConsts.InvalidValueInt64)
                {
                    var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);
                    DocNode node = docMan.Read_Document_Group_Node_ByID(fldId);

                    if (node != null) Load_Document_View_ByNode(node, false);
                }
        }
    }
}
