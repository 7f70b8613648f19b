/*
 * Decides whether an eForm's report must be created or given a new version. Invoke resolves the
 * eForm's initial document id and searches for documents whose eForm_Inital_Doc_ID property equals
 * it. When none is found it delegates to EFormReportInserter; otherwise it delegates to
 * EFormReportUpdater for the first hit, passing the same settings through.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.EFormReports.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Domain.EFormReports
{
    public class EFormReportSaver
    {
        /// <param name="reportMasterDocId">this is the document that holds the template adobe document - stored in the document fields</param>
        public EFormReportSaver(SessionBase session, string saveOutToUrl, string reportName,
        int eFormDocId, int reportMasterDocId, short userId, string userLoginName, List<KeyValuePair<short, short>> displayNameTypeList)
        {
            _displayNameTypeList = displayNameTypeList;
            _session = session;
            _userId = userId;
            _userLoginName = userLoginName;
            _saveOutToUrl = saveOutToUrl;
            _reportMasterDocId = reportMasterDocId;
            _eFormDocId = eFormDocId;
            _reportName = reportName;
        }

        private EFormReportDoc _newDocCreated;
        private int _eFormDocId;
        private int _reportMasterDocId;
        private MeltaRex.Domain.Context.SessionBase _session;
        private string _reportName;
        private string _saveOutToUrl;
        private short _userId;
        private string _userLoginName;
        private List<KeyValuePair<short, short>> _displayNameTypeList;

        public EFormReportDoc GetNewDocCreated()
        {
            return _newDocCreated;
        }

        public void Invoke()
        {
            BLDocumentManager bld = new BLDocumentManager(_session);
            // Using the initial id rather than the given id lets a report made from an earlier
            // eForm version be found after the eForm is revised.
            var version = bld.ReadDocumentVersionRelationshipByID(_eFormDocId);
            int masterInitalDocId = version.Initial_Document_ID;
            PagedDocGroup.PagedDocGroup pdg = SearchForReportsWithEFormInitalId(masterInitalDocId);

            //  If there is no actual doc, then there are no documents to update
            if (pdg.TotalNoOfDocuments == 0)
            {
                var inserter = new EFormReportInserter(_session, _saveOutToUrl,
                    _reportName, _eFormDocId, _reportMasterDocId, _userId, _userLoginName, _displayNameTypeList);
                inserter.Invoke();
            }
            else
            {
                // assume one report at the moment 
                Doc reportDoc = pdg.Documents[0];
                // The found report's id becomes the document the updater adds a new version to;
                // any further matches are ignored.
                var updater = new EFormReportUpdater(_session, _saveOutToUrl,
                    _reportName, _eFormDocId, _reportMasterDocId, reportDoc.Document_ID, _userId, _userLoginName, _displayNameTypeList);
                updater.Invoke();
            }
        }

        private PagedDocGroup.PagedDocGroup SearchForReportsWithEFormInitalId(int docId)
        {
            // Looked up from the session's cached property types; the string matches
            // EFormReportDoc.LINKED_TO_SYSTEM_NAME, which the inserter and updater write.
            PropType propType =
                _session.DbConnSettings.SqlDataCache.GetPropTypeBySystemNameAndCategory(
                    PropType.EnumPropertyCategory.EForm,
                    "eForm_Inital_Doc_ID");

            // Without that property type no search is run, and a new PagedDocGroup is returned,
            // which Invoke judges by its TotalNoOfDocuments.
            if (propType == null)
                return new PagedDocGroup.PagedDocGroup();

            // Matches the stored value as text with operator "="; for example, docId 12 searches
            // for "12".
            SearchCriteria.SearchCriteria initalDocIDCriteria = new SearchCriteria.SearchCriteria(_session,
                propType, ValueSearchByTypeEnum.ByValue, docId.ToString());
            initalDocIDCriteria.Operator = "=";

            BLDocumentManager bld = new BLDocumentManager(_session);
            PagedDocGroup.PagedDocGroup foundPagedDocGroup = bld.SelectPagedDocumentGroupBySearchCriteria(initalDocIDCriteria, true);

            return foundPagedDocGroup;
        }
    }
}
