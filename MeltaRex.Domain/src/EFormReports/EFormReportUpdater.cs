/*
 * Adds a new version to an existing eForm report. Invoke regenerates the filled file from the
 * newest report template and reloads the eForm document. It builds an EFormReportDoc with the
 * template's file name and the eForm's title, summary and group node, stamps the link properties,
 * and stores it as a new version of the given report document. It then clears file metadata and
 * copies the eForm's property values onto the report, saving each category separately. No explicit
 * transaction is opened here.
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
using MeltaRex.Domain.Docs;

namespace MeltaRex.Domain.EFormReports
{
    public class EFormReportUpdater
    {
        private List<KeyValuePair<short, short>> _displayNameTypeList;
        private int _eFormDocId;
        /// <summary>
        /// Id of the existing report document that receives the new version; the saver supplies it
        /// from its search.
        /// </summary>
        private int _lastEFormReportDocId;
        private EFormReportDoc _newDocCreated;
        private int _reportMasterDocId;
        private string _reportName;
        private string _saveOutToUrl;
        private SessionBase _session;
        private short _userId;
        private string _userLoginName;

        public EFormReportUpdater(SessionBase session, string saveOutToUrl, string reportName, int eFormDocId, int reportMasterDocId, int lastEFormReportDocId, short userId, string userLoginName, List<KeyValuePair<short, short>> displayNameTypeList)
        {
            _displayNameTypeList = displayNameTypeList;
            _session = session;
            _userLoginName = userLoginName;
            _userId = userId;
            _lastEFormReportDocId = lastEFormReportDocId;
            _saveOutToUrl = saveOutToUrl;
            _reportMasterDocId = reportMasterDocId;
            _eFormDocId = eFormDocId;
            _reportName = reportName;
        }

        public EFormReportDoc GetNewDocCreated()
        {
            return _newDocCreated;
        }

        public void Invoke()
        {
            // Generation runs first so the temporary file exists before the version is stored.
            var generator = new EFormReportGenerator(_session, _eFormDocId, _reportMasterDocId, _reportName, _saveOutToUrl);
            generator.Execute();
            BLDocumentManager bld = new BLDocumentManager(_session);
            var eFormDoc = bld.Read_Document_Info_ByID(_eFormDocId);
            InsertNewVersionOfReport(generator, eFormDoc);
        }

        private void InsertNewVersionOfReport(EFormReportGenerator generator, Doc eFormDoc)
        {
            BLDocumentManager bld = new BLDocumentManager(_session);
            // The eForm's group node supplies the display name passed as group owner.
            var nodeInfo = bld.Read_Document_Group_Node_ByDocumentID(eFormDoc.Document_ID);
            Doc reportMasterDoc = bld.Read_Document_Info_ByID(_reportMasterDocId);
            EFormReportDoc newReport = new EFormReportDoc(_session, reportMasterDoc.Original_File_Name,
                generator.GetCreatedReportPath(), nodeInfo.Node_Display_Name, _userId,
                null, eFormDoc.Document_Title, eFormDoc.Document_Summary, _userLoginName);
            // Both properties are stamped before the update so the new version carries them; the
            // linked value keeps the report findable by the saver.
            newReport.SetLinkedPropValue(eFormDoc.Document_ID);
            newReport.SetGeneratedPropValue(eFormDoc.Document_ID);
            // The new file is read from the generator's output path; the list of pairs is passed
            // through unchanged.
            DocUpdater_ToNewVersion inserter = new DocUpdater_ToNewVersion(_session,_lastEFormReportDocId,
                newReport, generator.GetCreatedReportPath(), 0, true, true, _displayNameTypeList);
            inserter.Exectue();
            // Property saves follow the version update, so a failure in them throws after the new
            // version is stored.
            SaveProperties(eFormDoc, newReport);
        }

        /// <summary>
        /// Clears file-derived metadata on the in-memory document and persists the FileMetaData
        /// category, throwing if the save reports false.
        /// </summary>
        private static void RemoveFileMetdata(SessionBase session, EFormReportDoc doc)
        {
            BLDocumentManager bld = new BLDocumentManager(session);
            doc.RemoveFileMetaData();
            if (!bld.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.FileMetaData, null))
                throw new Exception("SavePropValuesToExistingDoc DocumentInfo");
        }

        private void SaveProperties(Doc eformDoc, EFormReportDoc eformReportDoc)
        {
            RemoveFileMetdata(_session, eformReportDoc);
            eformReportDoc.ReplacePropValues(eformDoc.PropValueAndTypes);
            BLDocumentManager bld = new BLDocumentManager(_session);

            if (!bld.SavePropValuesToDoc(eformReportDoc, PropType.EnumPropertyCategory.EForm, null))
                throw new Exception("SavePropValuesToExistingDoc EForm");

            if (!bld.SavePropValuesToDoc(eformReportDoc, PropType.EnumPropertyCategory.UserDefined, null))
                throw new Exception("SavePropValuesToExistingDoc UserDefined");
        }
    }


}
