/*
 * Drives the search screen. It turns the rows of criteria controls in the view's criteria panel
 * into search criteria, runs either a criteria search or a free-text "anywhere" search through
 * BLDocumentManager, and loads the paged results into the view's document list. Most other members
 * pass a menu or toolbar command on to that list control or to the properties gateway. Both search
 * kinds check the session license, return early if a worker of their type is already running, and
 * add a status entry to the form dock. They then put the list's column filters ahead of the new
 * criteria and run a DoWork handler and then a RunWorkerCompleted handler, either on a background
 * worker or directly on the calling thread. The view's _criterias, _lastSearchType and
 * _lastSearchAnywhereText fields are shared state that the build, refresh, save and completion
 * methods read or replace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.List;
using ZendaRex.Helper.Sql;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views.Search.SearchCriteria;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain;
using MeltaRex.Domain.AdvSearch;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropCategory;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SelectedReference;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.EForms.Helper;
using MeltaRex.Domain.EFormMasters.Helpers;

namespace MeltaRex.Desktop.Ui.Views.Search
{
    /// <summary>
    /// Presenter bound to a UcSearchView. Through its three interfaces, menu, toolbar and selection
    /// code can reach the view's document list without knowing the view type.
    /// </summary>
    class SearchPresenter : MeltaRexAbstractPresenter
        , IMenuAndToolbarConnectable
        , IDocSelectable
        , IDocOrNodeSelectable
    {
        public SearchPresenter()
        {
        }

        public List<SelectedReferenceBase> GetSelectedReferences()
        {
            // The selection and cache queries below all answer from the document list control's
            // current state, not from a new query.
            return GetSearchView().ucDocListView.GetSelectedReferences();
        }

        public List<CacheObject> GetSelectedItems()
        {
            return GetSearchView().ucDocListView.GetSelectedItems();
        }

        public List<SelectedReferenceBase> GetSelectedDocReferences()
        {
            return GetSearchView().ucDocListView.GetSelectedDocReferences();
        }

        public List<CacheObject> GetCacheItems()
        {
            return GetSearchView().ucDocListView.GetCacheItems();
        }

        public List<CacheObject> GetSelectedDocItems()
        {
            return GetSearchView().ucDocListView.GetSelectedDocCacheItems();
        }

        internal UcSearchView GetSearchView()
        {
            // A direct cast, so it throws InvalidCastException if the presenter was attached to
            // any other kind of view.
            return (UcSearchView) View;
        }

        /// <summary>
        /// No setup is done here; reinitialising goes through ReInitalizeControl and the view's own
        /// ReinitalizeControl.
        /// </summary>
        public override void InitalizeControl()
        {

        }

        public override void RefreshControl()
        {

        }

        public override void ReInitalizeControl()
        {
            GetSearchView().ReinitalizeControl();
        }


        internal void RefreshSearch(bool isSpecialRefresh)
        {
            // Light refresh: for either known search type the query is not re-run, only the
            // selected items in the list are recached. Any other last search type leaves the list
            // untouched.
            switch (GetSearchView()._lastSearchType)
            {
                case UcSearchView.Search_Type_Enum.Advanced:
                    GetSearchView().ucDocListView.RecacheSelectedItems();
                    break;
                case UcSearchView.Search_Type_Enum.Anywhere:
                    GetSearchView().ucDocListView.RecacheSelectedItems();
                    break;
            }
        }

        internal void Full_Refresh_Search()
        {
            // Full refresh re-runs the last search type through the view's own search methods.
            // Invoke marshals the call to the view's UI thread, so this may be called from a
            // non-UI thread, but the view's handle must already exist.
            switch (GetSearchView()._lastSearchType)
            {
                case UcSearchView.Search_Type_Enum.Advanced:
                    GetSearchView().Invoke(new Action(GetSearchView().SearchAdvanced));
                    break;
                case UcSearchView.Search_Type_Enum.Anywhere:
                    GetSearchView().Invoke(new Action(GetSearchView().SearchAnywhere));
                    break;
            }
        }

        public void LoadNewSessionStateForSearch()
        {
            // Does the same work as ReInitalizeControl: the view reinitialises its own controls
            // for the new session state.
            GetSearchView().ReinitalizeControl();
        }


        public AdvSearchMaker GetAdvSearch()
        {
            // Rebuilds _criterias from the panel first, so the packaged search matches what the
            // user currently sees rather than a previous build.
            BuildSearchCriteria(null);
            UcSearchView control = GetSearchView();

            bool isAllVersions = GetSearchView().IsAllVersions();

            bool isCaseSensitiveSearch = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Case_Sensitive_On_Search);

            // The sort settings and column headers come from the list's current column state, so
            // the packaged search keeps the user's ordering.
            int sortByPropTypeId = Convert.ToInt32(GetSearchView().ucDocListView.GetSortedColumnPropTypeId());

            AdvSearchMaker advSearchMaker = new AdvSearchMaker(GetSearchView()._criterias, isAllVersions, isCaseSensitiveSearch, sortByPropTypeId, (int)GetSearchView().ucDocListView.GetSortOrder(), GetSearchView().ucDocListView.GetColumnHeaders());
 
            return advSearchMaker;
        }

        public List<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetSearchCriterias(List<UcInfiniteLookUpView> controlsToIgnore, UcSearchCriteria currentControl)
        {
            // Starts as an empty list, so any join operation other than the two handled below
            // returns no criteria.
            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> returnCriterias = new ZendaRexList<MeltaRex.Domain.SearchCriteria.SearchCriteria>();

            // Rebuilds the view's criteria while leaving out rows whose value lookup is in
            // controlsToIgnore.
            BuildSearchCriteria(controlsToIgnore);

            if (currentControl.JoinOperation == MeltaRex.Domain.SearchCriteria.SearchCriteria.EnumJoinOperation.AND
                || currentControl.JoinOperation == MeltaRex.Domain.SearchCriteria.SearchCriteria.EnumJoinOperation.AND)
            {
                // Returns the view's own _criterias list, not a copy, so a caller that changes the
                // returned list also changes the view's state.
                returnCriterias = GetSearchView()._criterias;
            }
            else if (currentControl.JoinOperation == MeltaRex.Domain.SearchCriteria.SearchCriteria.EnumJoinOperation.NOT)
            {
                // A NOT row gets an empty list instead of the other rows' criteria.
                returnCriterias = new ZendaRexList<MeltaRex.Domain.SearchCriteria.SearchCriteria>();
            }



            return returnCriterias;
        }



        public bool BuildSearchCriteria(List<UcInfiniteLookUpView> cmbValueToIgnore)
        {
            // Replaces _criterias with a fresh list on every call, so criteria from an earlier
            // build never linger. It always returns true.
            GetSearchView()._criterias = new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();
            // Walks the panel's controls from index Count-1 down to 0, so criteria are added in
            // reverse of control order. For example, with three rows where the middle one has no
            // category, Controls[2] then Controls[0] each give a criterion. Every control in the
            // panel must be a UcSearchCriteria or the cast throws.
            int last = GetSearchView().pnlSearchCriteria.Controls.Count;
            while (last > 0)
            {
                UcSearchCriteria ucsearchCriteria = (UcSearchCriteria)GetSearchView().pnlSearchCriteria.Controls[last - 1];
                // Rows with no category, or with an enabled property type box that has no
                // selection, are incomplete and add nothing.
                if (ucsearchCriteria.cmbPropertyCategory.SelectedItem == null)
                {
                }
                else if (((ucsearchCriteria.cmbPropertyType.SelectedItem == null) && (ucsearchCriteria.cmbPropertyType.Enabled)))
                {
                }
                else
                {

                    if ((cmbValueToIgnore != null) && (cmbValueToIgnore.Contains(ucsearchCriteria.cmbValue)))
                    {
                        // The counter has to drop before continue because the shared decrement at
                        // the bottom of the loop is skipped; without it the loop would never end.
                        last--;
                        continue;
                    }

                    if (ucsearchCriteria.cmbCondition.Text == "SIMILAR")
                    {
                        //a similar search accepts a single word only, so keep the first one
                        string[] words = ucsearchCriteria.cmbValue.Text.Split(" ".ToCharArray());
                        if (words.Count() > 1)
                        {
                            ucsearchCriteria.cmbValue.Text = words[0];
                            MessageManager.Show_Information("You can only use one word in a 'SIMILAR' search.");
                        }
                    }

                    MeltaRex.Domain.SearchCriteria.SearchCriteria searchCriteria1;


                    // The selected category must be a KeyValuePair<byte, string> or the cast
                    // throws. GetSearchCriteria may return null, in which case the row adds
                    // nothing.
                    searchCriteria1 = GetSearchView().GetSearchCriteria((KeyValuePair<byte, string>)ucsearchCriteria.cmbPropertyCategory.SelectedItem,
                                                                           ucsearchCriteria.cmbCondition.Text,
                                                                           ucsearchCriteria.cmbPropertyType.SelectedItem,
                                                                           ucsearchCriteria.JoinOperation,
                                                                           ucsearchCriteria.cmbValue.Text,
                                                                           ucsearchCriteria.dtpDate,
                                                                           ucsearchCriteria.dtpBetweenEnd,
                                                                           ucsearchCriteria.userControlSelectExpiry1,
                                                                           ucsearchCriteria.userControlSelectExpiryWithDate1);
  

                    if (searchCriteria1 != null)
                        GetSearchView()._criterias.Add(searchCriteria1);

                    if (ucsearchCriteria.IsSubPropertyPanelVisible())
                    {
                        // Each row can add a second criterion when its sub-property panel is
                        // shown. It uses the fixed SubProperty category, the row's join operation
                        // and the detail date, with no between-end date or expiry controls.
                        searchCriteria1 = GetSearchView().GetSearchCriteria(new KeyValuePair<byte, string>((byte)PropCategoryEnums.EnumSearchPropertyCategory.SubProperty, "Sub-Properties"),
                                                                               ucsearchCriteria.cmbSubPropertyCondition.Text,
                                                                               (PropType)ucsearchCriteria.cmbSubPropertyType.SelectedItem,
                                                                               ucsearchCriteria.JoinOperation,
                                                                               ucsearchCriteria.cmbSubPropertyValue.Text,
                                                                               ucsearchCriteria.dtpDetailsDate,
                                                                               null,
                                                                               null,
                                                                               null);
                        if (searchCriteria1 != null)
                            GetSearchView()._criterias.Add(searchCriteria1);
                    }

                }
                // Shared decrement for every row that was not skipped by the ignore list.
                last--;
            }

            return true;
        }

        internal void AddNewSavedSearch()
        {
            if (!BuildSearchCriteria(null))
                return;

            // Nothing is saved when no row produced a criterion.
            if (GetSearchView()._criterias == null || GetSearchView()._criterias.Count == 0)
                return;


            // The search is stored for the current user with the criteria serialised to XML, plus
            // the list's column and ordering XML, sorted column id and sort order (as a byte).
            // FormManager then receives the created entity.
            MeltaRex.NetTiers.Entities.Search SearchEntity = SearchServiceBase.CreateSearch(DesktopContextBase.CurrentSession.Current_User_ID,
                                                                 string.Empty,
                                                                 string.Empty,
                                                                 MeltaRex.Domain.Search.Search.GenerateXmlFromSearchCriteria(GetSearchView()._criterias),
                                                                 GetSearchView().ucDocListView.ColsAndOrderingXml,
                                                                 GetSearchView().ucDocListView.GetSortedColId(),
                                                                 Convert.ToByte(GetSearchView().ucDocListView.GetSortOrder()),
                                                                 false,
                                                                 false,
                                                                 false,
                                                                 0,
                                                                 DateTime.Today);


            FormManager.AddNewSavedSearch(SearchEntity);
        }

        internal void OpenSavedSearch(short savedSearchId)
        {
            SearchService ss = new SearchService();

            // Loads the saved search by id and lets the view apply it. The view's _criterias is
            // read after LoadSearch to decide whether to enable searching.
            MeltaRex.NetTiers.Entities.Search searchEntity = ss.GetSearchBySearchId(savedSearchId);

            GetSearchView().LoadSearch(searchEntity);
            
            // Cached list items are cleared before the new search, so earlier results are not
            // mixed into the reloaded search.
            GetSearchView().ucDocListView.ClearAllCacheItems_WithThreadSafety();


            if (GetSearchView()._criterias.Count > 0)
            {
                GetSearchView().btnToolStripSearch.Enabled = true;
                GetSearchView().toolStripBtnSearch.Enabled = true;
            }

            bool caseSensitiveSearch = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Case_Sensitive_On_Search);
            // The profile value read just above is overwritten, so a reopened saved search always
            // runs case-insensitive.
            caseSensitiveSearch = false;
            // Runs asynchronously as a fresh search with a reset cache, over rows 0 to 200 of
            // active documents, without opening a single result.
            SearchWithCriteria(true,
                               GetSearchView()._criterias,
                               caseSensitiveSearch,
                               false,
                               0,
                               200,
                               true,
                               true,
                               false);
        }
        internal void DeleteSelection()
        {
            GetSearchView().ucDocListView.Delete_Selection();
        }
        public bool OpenObjects()
        {


            UcSearchView control = GetSearchView();

            // The list's OpenObjects receives the opposite of the view's all-versions flag. The
            // method always reports true.
            bool isAllVersions = !GetSearchView().IsAllVersions();

            GetSearchView().ucDocListView.OpenObjects(isAllVersions);

            return true;
        }

        public void DeleteObject()
        {
            GetSearchView().ucDocListView.Delete_Selection();
        }

        public void SelectAllObjects()
        {
            GetSearchView().ucDocListView.Select_All_Items();
        }

        public void RecoverFiles()
        {
            GetSearchView().ucDocListView.RecoverFiles();
        }

        public void CheckInOut()
        {
            // Check in/out, clear, history and reuse go through the properties gateway rather than
            // the document list.
            DesktopContext.PropsUiGateway.BtnCheckInCheckOutClick();
        }
        public void ClearProperties()
        {
            DesktopContext.PropsUiGateway.BtnClearClick();
        }
        public void CopyDocumentLegacyId()
        {
            GetSearchView().ucDocListView.CopyLegacyIrlLink();
        }
        public void CopyObjectId()
        {
            GetSearchView().ucDocListView.CopyDocumentIrlLink();
        }

        public void CopyObjectText()
        {
            GetSearchView().ucDocListView.CopyObjectText();
        }

        public void PreviousObject()
        {
            GetSearchView().ucDocListView.MoveToPreviousItem();
        }

        public void NextObject()
        {
            GetSearchView().ucDocListView.MoveToNextItem();
        }
        public void History()
        {
            DesktopContext.PropsUiGateway.BtnHistoryClick();
        }
        public void DocumentVersions()
        {
            GetSearchView().ucDocListView.OpenFileVersions();
        }
        public void PasswordProtect()
        {
            GetSearchView().ucDocListView.PasswordProtect();
        }
        public void OpenSecurity()
        {
            GetSearchView().ucDocListView.OpenSecurity();
        }
        public void PrintDocument()
        {
            GetSearchView().ucDocListView.PrintDocument();
        }
        public void SendDocumentTo(string sendToFilename)
        {
            // Does nothing when no target is given or no rows are selected in the list.
            if (string.IsNullOrWhiteSpace(sendToFilename))
                return;

            int docCount = GetSearchView().ucDocListView.lvDoc.SelectedIndices.Count;

            if (docCount == 0)
                return;

            // Asks before sending when more rows are selected than the configured limit. For
            // example, with a limit of 10 and 12 rows selected the user is asked, and answering No
            // sends nothing.
            if (docCount > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
                if (MessageManager.Show_Question_YesNo("Do you wish to send " + (docCount) + " documents?") == DialogResult.No)
                    return;



            List<CacheObject> selectedDocCacheItems = GetSearchView().ucDocListView.GetSelectedDocCacheItems();
            CommonFunction.SendTo_Process_Objects(sendToFilename, selectedDocCacheItems);
        }

        public void EmailDocument()
        {
            GetSearchView().ucDocListView.EmailDocument();
        }
        public void SaveDocumentOutWithXml()
        {
            GetSearchView().ucDocListView.SaveDocumentOutWithXml();
        }
        public List<int> GetSeletedDocIds()
        {
            return GetSearchView().ucDocListView.GetSeletedDocIds();
        }
        public void SaveDocumentOut()
        {
            GetSearchView().ucDocListView.SaveDocumentOut();
        }

        public void Properties()
        {
            // The property view is refreshed after the properties form returns, so edits made
            // there show in the list.
            FormManager.OpenFrmDocumentProperties();
            GetSearchView().ucDocListView.RefreshPropView();
        }
        
        public void ReuseProperties()
        {
            DesktopContext.PropsUiGateway.BtnReuseClick();
        }

        public void DocumentIconView(string iconViewType)
        {
                GetSearchView().ucDocListView.ChangeDocumentIconView(iconViewType);
        }



        public void ExportRecordVeo()
        {
            GetSearchView().ucDocListView.ExportRecordVeo();
        }


        public void OtherCommonFormIsSelectingItems()
        {
            // Clears this list's selection when another common form starts selecting, so only one
            // form holds a selection.
            GetSearchView().ucDocListView.DeSelectAllItems(false);
        }

        public void BulkEmail(short templateId, int templateCount)
        {
            // Only the template id is passed on to the list's bulk email.
            GetSearchView().ucDocListView.BulkEmail(templateId);
        }

        public void OpenNotesForm()
        {
            GetSearchView().ucDocListView.OpenNotesForm();
        }

        internal void SearchForEForms()
        {
            // Searches for e-form documents using the single criterion built by EFormHelper for
            // the current session.
            MeltaRex.Domain.SearchCriteria.SearchCriteria eformCriteria = EFormHelper.GetEFormDocSearchCriteria((SessionBase) DesktopContextBase.CurrentSession);
            bool isResetCache = true;
            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> searchCriteria = new ZendaRexList<MeltaRex.Domain.SearchCriteria.SearchCriteria>();


            searchCriteria.Add(eformCriteria);

            // Same paging and flags as a saved-search run: reset cache, rows 0 to 200,
            // case-insensitive, asynchronous, active documents only.
            SearchWithCriteria(isResetCache,
                               searchCriteria,
                               false,
                               false,
                               0,
                               200,
                               true,
                               true,
                               false);

        }


        internal void SearchForEFormMasters()
        {
            MeltaRex.Domain.SearchCriteria.SearchCriteria eformCriteria = EFormMasterHelper.GetEFormMasterDocSearchCriteria((SessionBase) DesktopContextBase.CurrentSession);
            // When EFormMasterHelper gives no criterion, no search is started and the current list
            // stays as it is.
            if (eformCriteria == null)
            {
                return;
            }
                


            bool isResetCache = true;
            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> searchCriteria = new ZendaRexList<MeltaRex.Domain.SearchCriteria.SearchCriteria>();


            searchCriteria.Add(eformCriteria);




            SearchWithCriteria(isResetCache,
                               searchCriteria,
                               false,
                               false,
                               0,
                               200,
                               true,
                               true,
                               false);

        }
 
        /// <summary>
        /// Runs a criteria search. isAsynch picks between a background worker and a direct call of
        /// the same two handlers.
        /// </summary>
        internal void SearchWithCriteria(bool isResetCache,
                                            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> criterias,
                                            bool isCaseSensitive,
                                            bool openIfSingleResult,
                                            int rowNumberStart,
                                            int rowNumberEnd,
                                            bool isAsynch,
                                            bool isActiveDocs,
                                            bool isAllVersions)
        {

            // A lost session license shows a message and logs the user off before any search state
            // is touched.
            if (!DesktopContextBase.CurrentSession.DomainGateway.Licensor.CheckUserStillHasSessionLicense())
            {
                DesktopContextBase.CurrentSession.UiController.Show_Information("Another user with the same username has logged in and taken your license");
                DesktopContext.LogOffMeltaRex();
                return;
            }

            // The view's _criterias is set before the running-worker check, so a call that returns
            // early because another criteria search is running still leaves the view holding these
            // criteria.
            GetSearchView()._criterias = criterias;

            if (BackgroundWorkerManager.IsObjTypeRunning(typeof(SearchCriteriaBackgroundWorker)))
                return;


            // The status entry added here is removed in the completed handler's finally block.
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Search Criteria", 0);

            // The list's column filters come first and the given criteria are appended. The worker
            // queries with the combined list, while _criterias holds only the given criteria, and
            // that list is what LoadViewObjects receives later.
            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> criterias2 = GetSearchView().ucDocListView.GetFiltersSearchCriteria(null);
            criterias2.AddRange(criterias);

            // The search type is recorded as Advanced before the query runs, so refreshes re-run a
            // criteria search even if it fails or finds nothing.
            GetSearchView()._lastSearchType = UcSearchView.Search_Type_Enum.Advanced;

            SearchCriteriaBackgroundWorker backgroundWorker = new SearchCriteriaBackgroundWorker();
            backgroundWorker.UserControlStatus = userControlStatus;
            backgroundWorker.IsResetCache = isResetCache;
            backgroundWorker.Criterias = criterias2;
            backgroundWorker.CaseSensitiveSearch = isCaseSensitive;
            backgroundWorker.OpenIfSingleResult = openIfSingleResult;
            backgroundWorker.IsActiveDocs = isActiveDocs;
            backgroundWorker.IsAllVersions = isAllVersions;

            backgroundWorker.RowNumberStart = rowNumberStart;
            backgroundWorker.RowNumberEnd = rowNumberEnd;
            backgroundWorker.WorkerReportsProgress = true;

            GetSearchView().ucDocListView.UpdateStatusStripInfo_Searching();

            if (isAsynch)
            {
                backgroundWorker.DoWork += SearchCriteriaBackgroundWorker_DoWork;
                backgroundWorker.RunWorkerCompleted += SearchCriteriaBackgroundWorker_RunWorkerCompleted;
                backgroundWorker.RunWorkerAsync(backgroundWorker);
            }
            else
            {
                // The synchronous path calls both handlers directly. It passes the worker as the
                // argument and as the result, so the completed handler finds it in e.Result the
                // same way it would after an asynchronous run.
                SearchCriteriaBackgroundWorker_DoWork(this, new DoWorkEventArgs(backgroundWorker));
                SearchCriteriaBackgroundWorker_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(backgroundWorker, null, false));
            }
        }

        private void SearchCriteriaBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When DoWork threw, reading e.Result would itself throw, because
            // RunWorkerCompletedEventArgs rethrows the error on Result access. The worker is
            // therefore taken from sender, which is the worker that raised the event.
            SearchCriteriaBackgroundWorker backgroundWorker = e.Error != null ? (SearchCriteriaBackgroundWorker) sender : (SearchCriteriaBackgroundWorker) e.Result;
            try
            {
                // An error shows the "no documents" status and the error message in place of
                // results.
                if (e.Error != null)
                {
                    GetSearchView().ucDocListView.UpdateStatusStripInfo_NoDocsFound();
                    MessageManager.Show_Information(e.Error.Message);
                    return;
                }

                if (backgroundWorker.TotalNoOfDocuments == 0)
                {
                    GetSearchView().ucDocListView.UpdateStatusStripInfo_NoDocsFound();
                    return;
                }

                // Loads the fetched page into the list with the view's criteria and the worker's
                // row range. With a reset cache, earlier cached rows are not kept.
                GetSearchView().ucDocListView.LoadViewObjects(GetSearchView()._criterias,
                                                  backgroundWorker.IsResetCache,
                                                  null,
                                                  backgroundWorker.Documents,
                                                  backgroundWorker.TotalNoOfDocuments,
                                                  backgroundWorker.RowNumberStart,
                                                  backgroundWorker.RowNumberEnd,
                                                  true);


                // With OpenIfSingleResult set and exactly one document found, that document is
                // selected. With two or more nothing is selected.
                if (backgroundWorker.OpenIfSingleResult)
                    if (backgroundWorker.TotalNoOfDocuments == 1)
                        GetSearchView().SelectAllItems(true);

            }
            finally
            {
                 // Runs on every path, including the error and no-results returns, so the status
                 // entry never stays in the dock.
                 FormManager.RemoveUserControlStatusFromFormDockControlStatus(backgroundWorker.UserControlStatus);     
            }
        }

        private void SearchCriteriaBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SearchCriteriaBackgroundWorker backgroundWorker = (SearchCriteriaBackgroundWorker)e.Argument;

            // The worker is stored as the result before the query as well as after it.
            e.Result = backgroundWorker;

            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            bool isAllVersions = backgroundWorker.IsAllVersions;

            bool isActiveDocs = backgroundWorker.IsActiveDocs;

            // Sort column and order are read from the list when the query runs, not when the
            // search was started.
            int sortByPropTypeId = Convert.ToInt32(GetSearchView().ucDocListView.GetSortedColumnPropTypeId());
            int sortOrder = (int)GetSearchView().ucDocListView.GetSortOrder();

            // Returns one page, from RowNumberStart to RowNumberEnd, plus the total match count.
            // The full-text setting comes straight from the connection settings here.
            PagedDocGroup pdg = docManager.SelectPagedDocumentGroupBySearchCriterias(backgroundWorker.Criterias,
                                                                                     isAllVersions,
                                                                                     sortByPropTypeId,
                                                                                     sortOrder,
                                                                                     backgroundWorker.CaseSensitiveSearch,
                                                                                     isAllVersions,
                                                                                     DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                                                                                     GetSearchView().ucDocListView.GetColumnPropTypeIds(),
                                                                                     backgroundWorker.RowNumberStart,
                                                                                     backgroundWorker.RowNumberEnd,
                                                                                     isActiveDocs);


            // The worker carries the total and the page's documents to the completed handler.
            backgroundWorker.TotalNoOfDocuments = pdg.TotalNoOfDocuments;
            backgroundWorker.Documents = pdg.Documents;
            e.Result = backgroundWorker;
        }

        internal void SearchAnywhere()
        {
            // Default anywhere search: empty text, reset cache, rows 0 to 200, case-insensitive,
            // asynchronous, active documents only, not all versions.
            SearchAnywhere(true,
                           "",
                           false,
                           false,
                           0,
                           200,
                           true,
                           true,
                           false);

        }

        /// <summary>
        /// Runs a free-text search across every property. Unlike SearchWithCriteria, it checks for
        /// a running worker before checking the license, and it does not change _criterias.
        /// </summary>
        internal void SearchAnywhere(bool isResetCache,
                                            string searchValue,
                                            bool isCaseSensitive,
                                            bool openIfSingleResult,
                                            int rowNumberStart,
                                            int rowNumberEnd,
                                            bool isAsync,
                                            bool isActiveDocs,
                                            bool isAllversions)
        {


            if (BackgroundWorkerManager.IsObjTypeRunning(typeof(SearchAnywhereBackgroundWorker)))
                return;

            if (!DesktopContextBase.CurrentSession.DomainGateway.Licensor.CheckUserStillHasSessionLicense())
            {
                DesktopContextBase.CurrentSession.UiController.Show_Information("Another user with the same username has logged in and taken your license");
                DesktopContext.LogOffMeltaRex();
                return;
            }

            BLDocumentManager docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);

           int sortByPropTypeId =  Convert.ToInt32(GetSearchView().ucDocListView.GetSortedColumnPropTypeId());
           // The currently sorted column's property type gives the anywhere criterion its type
           // name and id.
           PropType currentPropType = docMan.Read_Document_Property_Type_ByID(sortByPropTypeId);

            MeltaRex.Domain.SearchCriteria.SearchCriteria criteria = new MeltaRex.Domain.SearchCriteria.SearchCriteria(DesktopContextBase.CurrentSession);
            // A single LIKE criterion on text, in the Everywhere category, matches searchValue by
            // value with no end operator or end value.
            criteria.Property_Type_Category = PropCategoryEnums.EnumSearchPropertyCategory.Everywhere;
            criteria.Property_Type_System_Name = currentPropType.Type_System_Name;
            criteria.Property_Type_ID = currentPropType.Type_ID;
            criteria.JoinOperation = MeltaRex.Domain.SearchCriteria.SearchCriteria.EnumJoinOperation.AND;
            criteria.Operator = "LIKE";
            criteria.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            criteria.Value = searchValue;
            criteria.ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            criteria.TextDateSearchEndOperator = string.Empty;
            criteria.TextDateSearchEndValue = string.Empty;
            criteria.Enabled = true;

            // The list's column filters come first and the anywhere criterion is appended to them.
            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> criterias = GetSearchView().ucDocListView.GetFiltersSearchCriteria(null);
            criterias.Add((criteria));

            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Search Anywhere", 0);

            SearchAnywhereBackgroundWorker backgroundWorker = new SearchAnywhereBackgroundWorker();
            backgroundWorker.UserControlStatus = userControlStatus;
            backgroundWorker.SearchValue = searchValue;
            backgroundWorker.Criterias = criterias;
            backgroundWorker.CaseSensitiveSearch = false; // do not make case sensitive
            backgroundWorker.OpenIfSingleResult = openIfSingleResult;
            backgroundWorker.RowNumberStart = rowNumberStart;
            backgroundWorker.RowNumberEnd = rowNumberEnd;
            backgroundWorker.IsResetCache = isResetCache;
            // The sort column id is fixed now. The sort order is read again in DoWork.
            backgroundWorker.SortByPropTypeId = sortByPropTypeId;
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.IsActiveDocs = isActiveDocs;
            backgroundWorker.IsAllversions = isAllversions;

            GetSearchView().ucDocListView.UpdateStatusStripInfo_Searching();

            if (isAsync)
            {
                backgroundWorker.DoWork += SearchBackGroundWorker_DoWork;
                backgroundWorker.RunWorkerCompleted += SearchBackGroundWorker_RunWorkerCompleted;
                backgroundWorker.RunWorkerAsync(backgroundWorker);
            }
            else
            {
                // The synchronous path mirrors the asynchronous one, passing the worker as both
                // argument and result.
                SearchBackGroundWorker_DoWork(this, new DoWorkEventArgs(backgroundWorker));
                SearchBackGroundWorker_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(backgroundWorker, null, false));
            }
        }


        private void SearchBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unlike the criteria handler there is no error branch, so the worker is always read
            // from e.Result.
            SearchAnywhereBackgroundWorker backgroundWorker = (SearchAnywhereBackgroundWorker)e.Result;

            // The status entry is removed before the result is checked, so it is cleared on both
            // the no-results path and the results path.
            FormManager.RemoveUserControlStatusFromFormDockControlStatus(backgroundWorker.UserControlStatus);

            if (backgroundWorker.TotalNoOfDocuments == 0)
            {
                GetSearchView().ucDocListView.UpdateStatusStripInfo_NoDocsFound();
                return;
            }

            // Loads the page using the view's _criterias, which this search does not replace.
            GetSearchView().ucDocListView.LoadViewObjects(GetSearchView()._criterias,
                                               backgroundWorker.IsResetCache,
                                               null,
                                               backgroundWorker.Documents,
                                               backgroundWorker.TotalNoOfDocuments,
                                               backgroundWorker.RowNumberStart,
                                               backgroundWorker.RowNumberEnd, 
                                               true);
            // The last search type and text are recorded only when documents were found. A search
            // with no hits leaves the previous last search, and so refresh still repeats that one.
            GetSearchView()._lastSearchType = UcSearchView.Search_Type_Enum.Anywhere;
            GetSearchView()._lastSearchAnywhereText = backgroundWorker.SearchValue;

            // A single hit is selected only when OpenIfSingleResult is set.
            if (backgroundWorker.OpenIfSingleResult)
                if (backgroundWorker.TotalNoOfDocuments == 1)
                    GetSearchView().SelectAllItems(true);
        }

        private void SearchBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SearchAnywhereBackgroundWorker backgroundWorker = (SearchAnywhereBackgroundWorker)e.Argument;

            ZendaRex.Helper.Sql.SqlEnums.EnumSqlInstalled SqlInstalled = DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled;

            // Full-text searching is turned off for this query, by passing UnInitialised, when the
            // user's profile disables it, even if the server has it installed.
            if (!DesktopContextBase.UserProfile.UserProfileSettings.Use_Full_Text_Searching)
                SqlInstalled = ZendaRex.Helper.Sql.SqlEnums.EnumSqlInstalled.UnInitialised;


            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // Uses the sort column captured when the search started and the sort order as the list
            // has it now, and asks for one page within the worker's row range.
            PagedDocGroup pdg = docManager.SelectPagedDocumentGroupBySearchCriterias(backgroundWorker.Criterias,
                                                                                        backgroundWorker.IsAllversions,
                                                                                        backgroundWorker.SortByPropTypeId,
                                                                                        (int)GetSearchView().ucDocListView.GetSortOrder(),
                                                                                         backgroundWorker.CaseSensitiveSearch,
                                                                                                     false,
                                                                                                     SqlInstalled,
                                                                                                     GetSearchView().ucDocListView.GetColumnPropTypeIds(),
                                                                                                     backgroundWorker.RowNumberStart,
                                                                                                     backgroundWorker.RowNumberEnd,
                                                                                                     backgroundWorker.IsActiveDocs);
            backgroundWorker.TotalNoOfDocuments = pdg.TotalNoOfDocuments;
            backgroundWorker.Documents = pdg.Documents;

           // Returns the worker so the completed handler can read the totals and documents.
           e.Result = backgroundWorker;
        }



    }
}
