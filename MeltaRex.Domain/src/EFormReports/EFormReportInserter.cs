/*
 * Creates the first stored report for an eForm. Invoke runs EFormReportGenerator to produce the
 * filled file and reloads the eForm document. Inside one transaction it then builds an
 * EFormReportDoc that takes its file name from the report template document and its title, summary
 * and group node from the eForm, stamps the link properties and inserts it as an initial version.
 * After the commit it strips file metadata and copies the eForm's property values onto the report
 * in separate saves.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.EFormReports.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Transactions;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.EFormReports
{
    public class EFormReportInserter
    {
        /// <summary>
        /// Passed unchanged to DocInserter_InitalVersion.
        /// </summary>
        private List<KeyValuePair<short, short>> _displayNameTypeList;
        private int _eFormDocId;
        private EFormReportDoc _newDocCreated;
        private int _reportDocId;
        private string _reportName;
        private string _saveOutToUrl;
        private SessionBase _session;
        private short _userId;
        private string _userLoginName;

        public EFormReportInserter(SessionBase session, string saveOutToUrl, string reportName, int eFormDocId, int reportDocId,
            short userId, string userLoginName, List<KeyValuePair<short, short>> displayNameTypeList)
        {
            _displayNameTypeList = displayNameTypeList;
            _session = session;
            _userId = userId;
            _saveOutToUrl = saveOutToUrl;
            _reportDocId = reportDocId;
            _eFormDocId = eFormDocId;
            _reportName = reportName;
            _userLoginName = userLoginName;
        }

        public EFormReportDoc GetNewDocCreated()
        {
            return _newDocCreated;
        }

        public void Invoke()
        {
            // The report name picks the generator's fill routine, and the save url serves as its
            // temporary folder.
            var generator = new EFormReportGenerator(_session, _eFormDocId, _reportDocId, _reportName, _saveOutToUrl);
            generator.Execute();
            BLDocumentManager bld = new BLDocumentManager(_session);
            Doc eFormDoc = bld.Read_Document_Info_ByID(_eFormDocId);
            InsertNewReport(generator, eFormDoc);
        }

        private void InsertNewReport(EFormReportGenerator generator, Doc eFormDoc)
        {
            var transaction = new Transaction(_session);
            BLDocumentManager bld = new BLDocumentManager(transaction);
            transaction.Start_Transaction();

            // The report goes into the same group node as the eForm, and the node's display name
            // is passed as the group owner.
            var nodeInfo = bld.Read_Document_Group_Node_ByDocumentID(eFormDoc.Document_ID);
            Doc reportMasterDoc = bld.Read_Document_Info_ByID(_reportDocId);
            EFormReportDoc newReport = new EFormReportDoc(_session, reportMasterDoc.Original_File_Name,
                generator.GetCreatedReportPath(), nodeInfo.Node_Display_Name, _userId,
                null, eFormDoc.Document_Title, eFormDoc.Document_Summary, _userLoginName);
            // Linked stores the initial id of the eForm's version chain; generated stores this
            // exact eForm version id.
            newReport.SetLinkedPropValue(eFormDoc.Document_ID);
            newReport.SetGeneratedPropValue(eFormDoc.Document_ID);
            DocInserter_InitalVersion inserter = new DocInserter_InitalVersion(_session,
                generator.GetCreatedReportPath(), newReport, nodeInfo.Node_ID, 0, reportMasterDoc.Original_File_Name,
                null, true, false, true, _displayNameTypeList);
            inserter.Execute();
            // Committed before SaveProperties runs, so an exception thrown there leaves the
            // inserted report in place.
            transaction.Commit_Transaction();
            SaveProperties(eFormDoc, newReport);
        }

        private void SaveProperties(Doc eformDoc, EFormReportDoc eformReportDoc)
        {
            // File metadata is cleared and saved first, then the eForm's values replace the
            // report's and are saved per category; each save that returns false throws with the
            // category in its message.
            RemoveFileMetdata(_session, eformReportDoc);
            eformReportDoc.ReplacePropValues(eformDoc.PropValueAndTypes);
            BLDocumentManager bld = new BLDocumentManager(_session);

            if (!bld.SavePropValuesToDoc(eformReportDoc, PropType.EnumPropertyCategory.EForm, null))
                throw new Exception("SavePropValuesToExistingDoc EForm");

            if (!bld.SavePropValuesToDoc(eformReportDoc, PropType.EnumPropertyCategory.UserDefined, null))
                throw new Exception("SavePropValuesToExistingDoc UserDefined");
        }

        private static void RemoveFileMetdata(SessionBase session, EFormReportDoc doc)
        {
            BLDocumentManager bld = new BLDocumentManager(session);
            doc.RemoveFileMetaData();
            if (!bld.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.FileMetaData, null))
                throw new Exception("SavePropValuesToExistingDoc DocumentInfo");
        }
    }
}
