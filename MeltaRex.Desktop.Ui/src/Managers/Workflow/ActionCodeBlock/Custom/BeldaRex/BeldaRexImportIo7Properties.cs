/*
 * Imports property values from a separate IO7 SQL Server database onto documents in the current
 * system, under a loading dialog. RunCodeBlock collects the ids of documents matching one Entity
 * Name search criterion, reads the IO7 property rows, then pairs each document id with its legacy
 * record id. It hands both tables, with a new IO7 connection, to
 * FormImportIO7DataManager.ImportIndexes. Each IO7 read or import builds its own SqlConnection
 * from the two fields. The trigger is not inspected, so any trigger type runs the import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Views.ImportIO7Data;
using MeltaRex.Domain;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.BeldaRex
{
    class BeldaRexImportIo7Properties: ActionClass
    {
        /// <summary>
        /// Database and server names that GetIo7Connection combines into the IO7 connection string.
        /// </summary>
        private string _io7dbname = "io7";
        private string _io7servername = "io7host.example";

        internal BeldaRexImportIo7Properties()
        {
            this.WorkflowActionEnumData = WorkflowActionEnumList.Renbedor_Import_Properties_For_IO7;
            Name = "BeldaRexImportIo7Properties";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            var loader = new UiProgressBar();
            loader.ShowLoadingDialog(0, "Importing properties");

            // The finally block closes the dialog even when the search, the IO7 read or the import
            // throws; the exception still reaches the caller.
            try
            {
                var docIds = GetIdsOfDocumentsWithNoEntityName();
                var io7Properites = GetIo7PropertiesForPopulatingDocuments();
                ImportPropertiesForDocumentIds(docIds, io7Properites);
            }
            finally
            {
                loader.Close();
            }

            return null;
        }

        /// <summary>
        /// Builds the old-to-new id mapping and runs the import on its own IO7 connection, separate
        /// from the one used to read the properties; null goes in the manager's two middle
        /// arguments.
        /// </summary>
        private void ImportPropertiesForDocumentIds(List<int> ids, DataTable io7Properties)
        {
            var correspondanceOfDocumentIds = ConvertDocumentIdsToDataTable(ids);

            var manager = new FormImportIO7DataManager();

            var io7Connection = GetIo7Connection();
            manager.ImportIndexes(io7Properties, correspondanceOfDocumentIds, null, null, io7Connection);
        }

        /// <summary>
        /// Builds the table ImportIndexes uses to match IO7 records to current documents: Rec_ID
        /// holds the legacy id, New_ID the current document id, and Period_Start and Period_End are
        /// left unset, so they stay DBNull. Example: ids [10, 11], where 10 has legacy id 500 and
        /// 11 has no legacy record, give one row with Rec_ID 500 and New_ID 10.
        /// </summary>
        private DataTable ConvertDocumentIdsToDataTable(List<int> ids)
        {
            #region FILL TEMPDATATABLE TO MATCH MELTAREX 7 AND CURRENT MELTAREX DOC ID'S
            var filteredDocsByLegacyRecordService = new DocumentInfoLegacyRecordService();
            var correspondanceOfDocumentIds = new DataTable();
            correspondanceOfDocumentIds.Columns.Add("Rec_ID", typeof(int));
            correspondanceOfDocumentIds.Columns.Add("New_ID", typeof(int));
            correspondanceOfDocumentIds.Columns.Add("Period_Start", typeof(DateTime));
            correspondanceOfDocumentIds.Columns.Add("Period_End", typeof(DateTime));
            foreach (int id in ids)
            {
                DocumentInfoLegacyRecord docLegacyRecord = filteredDocsByLegacyRecordService.GetByDocumentId(id);
                // A document with no legacy record gets no row, so the import never touches it.
                if (docLegacyRecord == null)
                {
                    continue;
                }
                var row = correspondanceOfDocumentIds.NewRow();
                row["Rec_ID"] = docLegacyRecord.LegacyId;
                row["New_ID"] = id;
                correspondanceOfDocumentIds.Rows.Add(row);
            }
            #endregion

            return correspondanceOfDocumentIds;
        }

        private DataTable GetIo7PropertiesForPopulatingDocuments()
        {
            var io7Connection = GetIo7Connection();
            return FormImportIO7DataHelper.GetIndexesFromIO7(io7Connection, null);
        }

        private SqlConnection GetIo7Connection()
        {
            var message = string.Empty;
            // The out message is discarded and only the formatted string is used; each call
            // returns a new SqlConnection that is not opened here.
            var connection = BLSystemInformationManager.Format_ConnectionString(DataInterface.Helpers.EnumDatabaseType.MSSQL, _io7servername, _io7dbname, true, null, null, out message);
            return new SqlConnection(connection);
        }

        /// <summary>
        /// Removes in place every id whose document has no legacy record, the same test
        /// ConvertDocumentIdsToDataTable uses to skip rows, so the caller's list changes.
        /// </summary>
        private void FilterIdsToOnlyTheOnesImportedFromIo7(List<int> ids)
        {
            var service = new DocumentInfoLegacyRecordService();
            ids.RemoveAll(val => service.GetByDocumentId(val) == null);
        }

        private List<int> GetIdsOfDocumentsWithNoEntityName()
        {
            var criterias = GetSearchCriteria();
            return GetDocumentIdsThatMeetCriteria(criterias);
        }

        private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
        {
            // A direct cast, so any other trigger type throws InvalidCastException;
            // CheckTriggerIsCorrectClass tests for the same type.
            var buttonclicktrigger = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
            return buttonclicktrigger.DocumentInfoAdded;
        }

        private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
        {           
            // False for null and for any type that is not AfterSavingADocumentIntoPelsaRioTrigger
            // or a subclass of it.
            if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger))
            {
                return false;
            }
            return true;
        }





        #region PLACING IN THE SEARCH CRITERIA

        /// <summary>
        /// Builds a one-item list: the Entity Name property type, looked up by system name in the
        /// cache across all static types and categories, searched by value with the text "EXACT".
        /// If that type is absent, a WorkflowException ends the action before any IO7 access.
        /// </summary>
        public static List<SearchCriteria> GetSearchCriteria()
        {
            var criterias = new List<SearchCriteria>();
            var dManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var entityName = dManager.Read_Document_Property_Type_BySystemName_FromCache("Entity Name",
                PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.ALL);
            if (entityName == null)
                throw new WorkflowException("Type Entity Name does not exist");

            var criteria = new SearchCriteria(DesktopContextBase.CurrentSession, entityName, ValueSearchByTypeEnum.ByValue, "EXACT");
            criterias.Add(criteria);
            return criterias;
        }

        #endregion

        private List<int> GetDocumentIdsThatMeetCriteria(List<SearchCriteria> criterias)
        {
            var dManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The literal flags pass unchanged to the document manager, which returns the ids of
            // the matching documents.
            return dManager.SelectDocumentInfoIdListBySearchCriteria(criterias, true, 1, 1, false, true, true);
        }

       
    }
}
