/*
 * Copies data from a legacy SQL Server database into the current session's store in a fixed order:
 * users, then folders, then documents with their file contents, then index values, and finally the
 * RePopulateHeaderTable.sql script run through SqlScriptRunner. Each stage reads a legacy table
 * into a DataTable through FormImportIO7DataHelper. Later stages rely on the "New_ID" column that
 * earlier stages write into those tables, so folders must be imported before documents and
 * documents before indexes. The resume path re-links users and folders through the helper's Resume
 * methods and skips documents up to a given legacy Rec_ID. Progress dialogs wrap each stage, and
 * an ImportStats object logs timings and conversion errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using ZendaRex.Helper.Folder;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocGroupTrees;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Data;
using MeltaRex.DataInterface.Helpers;
using UserInfo = MeltaRex.Domain.UserInfo.UserInfo;
using UserGroup = MeltaRex.Domain.UserGroup.Entities.UserGroup;

namespace MeltaRex.Desktop.Ui.Views.ImportIO7Data
{
	internal class FormImportIO7DataManager
	{
		internal TimeSpan EstimatedTimeRemaing { get; set; }
		/// <summary>
		/// Parent node for top-level folders owned by the user whose login is OFFICE. FixFolderIds
		/// reads its Node_ID directly, so it must be set before a fresh import reaches that step.
		/// </summary>
		internal DocNode NodeToAddImportTo { get; set; }

		public bool Loading;
                     
		/// <summary>
		/// Builds a connection string from either a connection file or the typed server fields,
		/// then asks an IDA IO manager created for that string to test it. When testFileStream is
		/// true, the flag is passed through to Test_Connection. Success and failure are both
		/// reported through MessageManager rather than returned.
		/// </summary>
		internal void TestConnection(bool useConnectionFile, object connectionFileItem, EnumDatabaseType dbType,
																	string serverName, string databaseName,
																	bool useWindowsAuthentication, string userName, string password
																	, bool testFileStream)
		{
			string message;


			// The out message is only needed when the returned string is empty; it then explains
			// why no test can run.
			string connectionString = GetConnectionString(useConnectionFile, connectionFileItem, dbType, serverName, databaseName, useWindowsAuthentication, userName, password, out message);

			// The factory is built from the session's Damssql path with the MSSQL type, whatever
			// dbType was passed in.
			BLFactory factory = new BLFactory(DesktopContextBase.CurrentSession.DamssqlPath, EnumDatabaseType.MSSQL);

			// The test runs on the connection string built above, not on the current session.
			var bl_db = factory.Create_Instance_IDA_IO_Manager(connectionString);


			// An empty string means GetConnectionString could not build one, so its message is
			// shown instead of attempting a test.
			if (connectionString != string.Empty)
			{


				try
				{
					bl_db.Test_Connection(testFileStream);
					MessageManager.Show_Information(MessageStrings.Message_TestConnection_Success);
				}
				catch (Exception ex2)
				{
					// The inner exception's message is shown when there is one, otherwise the outer one.
					MessageManager.Show_Warning(string.Format(MessageStrings.Message_TestConnection_Failed, (ex2.InnerException ?? ex2).Message));
				}

			}
			else
			{
				MessageManager.Show_Warning(message);
			}
		}

		/// <summary>
		/// Returns a connection string, or string.Empty when a connection file is requested but
		/// none is selected. Every path assigns message, so callers can always show it when the
		/// string comes back empty.
		/// </summary>
		internal string GetConnectionString(bool useConnectionFile, object selectedConnectionFileItem, EnumDatabaseType dbType,
																					string serverName, string databaseName,
																					bool useWindowsAuthentication, string userName, string password
																					, out string message)
		{
			string connectionString;
			if (useConnectionFile)
			{
				if (selectedConnectionFileItem != null)
				{
					// The selected item must be a KeyValuePair<string, string>; any other type
					// throws InvalidCastException here. Only its Key is passed on.
					KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)selectedConnectionFileItem;
					

					EnumDatabaseType connectionType;
				 // The connection type detected from the file is received but not used by this
				 // method.
				 connectionString = BLSystemInformationManager.Get_Connection_String_From_File(dbType, kvp.Key, out connectionType, out message);
				}
				else
				{
					connectionString = string.Empty;
					message = MessageStrings.Message_TestConnection_ConnectionFileNotSelected;
					
				}
			}
			else
			{			
				// Formatting may itself report a problem through message, which TestConnection
				// shows when the result is empty.
				connectionString = BLSystemInformationManager.Format_ConnectionString(dbType, serverName, databaseName, useWindowsAuthentication, userName, password, out message);
			}
			return connectionString;
		}

		/// <summary>
		/// Runs the fresh import on the calling thread by calling DoImportThread directly.
		/// </summary>
		internal void DoImport(string connIO7, ListBox listBoxError, bool isGiveAllFoldersAndDocumentsEveryonePermission, bool mergeFoldersIfExist )
		{
			DoImportThread(connIO7, listBoxError, isGiveAllFoldersAndDocumentsEveryonePermission, mergeFoldersIfExist);
		}

		/// <summary>
		/// Continues a partly finished import. Users and folders are re-linked through the helper's
		/// Resume methods instead of being created again, and documents whose legacy Rec_ID is at
		/// or below recId are skipped using stored legacy records. indexRecId is forwarded to the
		/// index query. Unlike DoImportThread, no try/finally wraps these steps, so a failure
		/// leaves the stats file and dialogs as they were at that point.
		/// </summary>
		internal void ResumeThreadAtDocumentRecId( string connIO7, int recId, int ? indexRecId, ListBox listBoxError, bool isGiveAllFoldersAndDocumentsEveryonePermission)
		{
			ImportStats importStats = new ImportStats();
			// The connection is not opened here; ReadVarBinaryToDisk opens it and closes it again
			// for each document blob.
			var connFrom = new SqlConnection(connIO7);

			var loading = new UiProgressBar();

			loading.ShowLoadingDialog(null, "Setting up import...");
				
			importStats.StartTime = DateTime.Now;

			importStats.OpenAndWriteHeader();

			var bl_db = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

			loading.Close();
			
			loading = new UiProgressBar();
			loading.ShowLoadingDialog(null, "Linking users...");
	
			DataTable tblUsers = FormImportIO7DataHelper.GetUsersFromIO7(connFrom);
			List<UserGroup> listGroups = FormImportIO7DataHelper.GetGroups();

			FormImportIO7DataHelper.ResumeImportUsers(tblUsers, listGroups);

			loading.Close();

			loading = new UiProgressBar();
			loading.ShowLoadingDialog(null, "Linking folders...");



			DataTable tblFolders = FormImportIO7DataHelper.GetFoldersFromIO7(connFrom);

			BLUserManager  buManager = new BLUserManager(DesktopContextBase.CurrentSession);

			// The "office" user is the fallback creator for documents whose legacy user cannot be
			// matched.
			UserInfo userOffice = buManager.Read_User_Info_ByLogin_FromDb("office");
			FormImportIO7DataHelper.UpdateUserRecords(tblFolders, tblUsers, userOffice);

			FormImportIO7DataHelper.ResumeGetFoldersIds(tblFolders, listGroups);


			// Users are read after the resume linking so that the list includes every user known
			// to the database.
			List<UserInfo> listUsers = buManager.Select_User_Info_List(UserInfo.IsActive_Enum.ALL);
					  
			FormImportIO7DataHelper.ResumeFixFolderIds( tblFolders,  listUsers);

			loading.Close();


			loading = new UiProgressBar();
			loading.ShowLoadingDialog(null, "Selecting documents...");

			DataTable tblDocs = FormImportIO7DataHelper.GetDocumentsFromIO7(connFrom);

			// lastRecId stays InvalidValueInt64 unless recId is found among the legacy document
			// rows.
			long lastRecId = InvalidValueConsts.InvalidValueInt64;
            var iCount = 0;

            // iCount counts rows up to and including the match. For example, with 10 rows and the
            // match in the 4th, iCount is 4 and iRemaining is 6.
            foreach (DataRow row in tblDocs.Rows)
            {
                iCount++;
                if (Convert.ToInt64(row["Rec_ID"]) == recId)
                {
                    lastRecId = Convert.ToInt64(row["Rec_ID"]);
                    break;
                }
			}

			var iRemaining = tblDocs.Rows.Count - iCount;

			// A recId that is not in the legacy documents stops the resume before any document is
			// touched.
			if (lastRecId == InvalidValueConsts.InvalidValueInt64)
			{
				var err = "No docs to import";
				MessageManager.Show_Error(err);
				throw new Exception();
			}

			loading.Close();
		 
			// Passing lastRecId makes ImportDocuments skip rows with a Rec_ID up to that value and
			// restore their New_ID from the legacy records, so index mapping still covers them.
			ImportDocuments(tblDocs, tblUsers, userOffice, listUsers, tblFolders, connFrom, 1, importStats, lastRecId, listBoxError, isGiveAllFoldersAndDocumentsEveryonePermission);

			// Folder and user tables are no longer needed after documents. tblDocs is kept because
			// ImportIndexes maps legacy document IDs through its New_ID column.
			tblFolders.Dispose();
			tblUsers.Dispose();
			GC.Collect();

			loading = new UiProgressBar();
			loading.ShowLoadingDialog(null, "Importing indexes...");
				        
			DataTable tblIndexes = FormImportIO7DataHelper.GetIndexesFromIO7(connFrom, indexRecId);
			ImportIndexes(tblIndexes, tblDocs, importStats, listBoxError, connFrom);

			// The SQL script runs only after indexes are imported, so it sees every document and
			// property value written by this run.
			UiProgressBar local = new UiProgressBar();
			SqlScriptRunner sqlScriptRunner = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
			sqlScriptRunner.Execute(new SqlScriptRunnerRequest(DesktopContextBase.CurrentSession, "RePopulateHeaderTable.sql", null, DesktopContextBase.CurrentSession.UiController));

    
			loading.Close();

			importStats.EndTime = DateTime.Now;

			importStats.WriteFinalStatsAndCloseFile();

			importStats.CloseFile();

			FormManager.ReloadTreeView();
			MessageManager.Show_Information("Import stats written to log file: " + FolderPathsConsts.MeltaRexLogsFolder + "\\ImportStats.txt");
		}

		/// <summary>
		/// Performs a fresh import of users, folders, documents and indexes. The try/finally closes
		/// the stats file and reloads the tree even if a stage throws, for example on cancellation
		/// or an index type mismatch. The closing messages after the finally block are reached only
		/// when no exception escapes.
		/// </summary>
		internal void DoImportThread( string connIO7, ListBox listBoxError, bool isGiveAllFoldersAndDocumentsEveryonePermission, bool mergeFoldersIfExist )
		{

			
			var importStats = new ImportStats();
			// The connection is opened and closed per blob read by ReadVarBinaryToDisk; the helper
			// queries receive it unopened.
			var connFrom = new SqlConnection(connIO7);

			try
			{ 
				UiProgressBar loading = new UiProgressBar();

				

				loading.ShowLoadingDialog(null, "Setting up import...");
					
				importStats.StartTime = DateTime.Now;

				importStats.OpenAndWriteHeader();

				var bl_db = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

				int defaultVersionStart = 1;

				BLUserManager uManager = new BLUserManager(DesktopContextBase.CurrentSession);

				loading.Close();
				
				loading = new UiProgressBar();
				loading.ShowLoadingDialog(null, "Importing users...");
		


				DataTable tblUsers = FormImportIO7DataHelper.GetUsersFromIO7(connFrom);
				List<UserGroup> listGroups = FormImportIO7DataHelper.GetGroups();

				// Users must be imported before folders, because folder and document creators are
				// resolved to the new user IDs.
				FormImportIO7DataHelper.ImportUsers(tblUsers, listGroups);

				loading.Close();

				loading = new UiProgressBar();
				loading.ShowLoadingDialog(null, "Importing folders...");


				DataTable tblFolders = FormImportIO7DataHelper.GetFoldersFromIO7(connFrom);

				UserInfo userOffice = uManager.Read_User_Info_ByLogin_FromDb("office");
				// Rewrites folder rows using the imported users, with the office user as the
				// fallback.
				FormImportIO7DataHelper.UpdateUserRecords(tblFolders, tblUsers, userOffice);

				// Creates one unparented node per folder row and records its ID in New_ID.
				// FixFolderIds needs every New_ID in place before it can map legacy parent IDs, so
				// the two calls must stay in this order.
				ImportFolders(tblFolders, listGroups, isGiveAllFoldersAndDocumentsEveryonePermission);


				// Reread after ImportUsers so the list includes the users that were just created.
				List<UserInfo> listUsers = uManager.Select_User_Info_List(UserInfo.IsActive_Enum.ALL);
						  
				FixFolderIds( tblFolders,  listUsers, mergeFoldersIfExist);

				loading.Close();


				loading = new UiProgressBar();
				loading.ShowLoadingDialog(null, "Selecting documents...");

				DataTable tblDocs = FormImportIO7DataHelper.GetDocumentsFromIO7(connFrom);

				var firstFileName = tblDocs.Rows.Count > 0 ? tblDocs.Rows[0]["File_Name"].ToString() :  null;

				loading.Close();

				// A null lastRecId means no document is skipped.
				ImportDocuments(tblDocs, tblUsers, userOffice, listUsers, tblFolders, connFrom, 1, importStats, null, listBoxError, isGiveAllFoldersAndDocumentsEveryonePermission);
         
				
				loading = new UiProgressBar();
				loading.ShowLoadingDialog(null, "Importing indexes...");

				DataTable tblIndexes = FormImportIO7DataHelper.GetIndexesFromIO7(connFrom, null);
				// Index import needs tblDocs after ImportDocuments has filled New_ID on every row.
				ImportIndexes(tblIndexes, tblDocs, importStats, listBoxError, connFrom);

				UiProgressBar local = new UiProgressBar();
				SqlScriptRunner sqlScriptRunner = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
				sqlScriptRunner.Execute(new SqlScriptRunnerRequest(DesktopContextBase.CurrentSession, "RePopulateHeaderTable.sql", null, DesktopContextBase.CurrentSession.UiController));



				loading.Close();

				importStats.EndTime = DateTime.Now;

				importStats.WriteFinalStatsAndCloseFile();

			}
			
			finally
			{	
				importStats.CloseFile();
				FormManager.ReloadTreeView();
			}
			MessageManager.Show_Information("Import stats written to log file: " + FolderPathsConsts.MeltaRexLogsFolder + "\\ImportStats.txt");
			MessageManager.Show_Information("Please check log file: " + importStats._errorFilename + " for issues with the conversion that may need manual interaction.");
			MessageManager.SendFileToRestServer(new Exception(importStats._errorFilename));

		}

		/// <summary>
		/// Attaches legacy index values to the imported documents as user-defined property values.
		/// The method first loads the existing document/value pairs and property types, caches
		/// existing values per type, and maps legacy index types to property types. It then writes
		/// document-to-value records in bulk batches, first for the legacy index rows and then for
		/// each document's period start and end dates.
		/// </summary>
		internal void ImportIndexes(DataTable tblIndexes, DataTable tblDocs, ImportStats importStats, ListBox listBoxError, SqlConnection connFrom)
		{

			var dManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
			var existingPropertyRecordList = dManager.Select_Document_Property_Record_List(PropType.EnumPropertyCategory.UserDefined);
			// Keys are "documentId valueId", so document 42 with value 7 becomes "42 7". Pairs
			// already stored before the import are never inserted again.
			HashSet<string> hs = new HashSet<string>();
			foreach (KeyValuePair<long, long> kvp in existingPropertyRecordList)
				hs.Add(kvp.Key + " " + kvp.Value);


			var types = new List<KeyValuePair<long, long>>();   //Link_Type

			var listType = dManager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
			// Types are sorted by Type_Ordering so Last() yields the highest ordering, and new
			// types are numbered after it. Last() throws InvalidOperationException if there is no
			// user-defined type at all.
			listType.Sort(delegate(PropType first, PropType second)
			{
				return first.Type_Ordering.CompareTo(second.Type_Ordering);
			});
			var ordering = listType.Last().Type_Ordering;

			var dictionaryStringCache = new Dictionary<int, Dictionary<string, PropValue>>();

			var dictionaryDateTimeCache = new Dictionary<int, Dictionary<DateTime, PropValue>>();

			// Preloading every existing user-defined value lets matching legacy values reuse
			// existing rows instead of inserting duplicates.
			var listDocumentPropertyValueCache = dManager.Select_Document_Property_Value_List_ByCategoryID((int)PropType.EnumPropertyCategory.UserDefined);
          
			PopulateCachesWithPropertyValuesInDB(dictionaryStringCache, dictionaryDateTimeCache, listDocumentPropertyValueCache, listType);

			// The returned ordering includes any types created here, so the date period types are
			// numbered after them.
			ordering = CreatePropertyTypesOrUseExisttingInDB(dManager, listType, dictionaryStringCache, dictionaryDateTimeCache, tblIndexes, ordering, types, connFrom);
				

			// Staging table for BulkInsert_Document_Property_Record. Both insert methods share it
			// and flush it in batches.
			var dataTablePropertyRecordBulkInsert = new DataTable();
			dataTablePropertyRecordBulkInsert.Columns.Add("Document_ID", typeof(Int32));
			dataTablePropertyRecordBulkInsert.Columns.Add("Property_Value_ID", typeof(Int32));

			// Maps a legacy document Rec_ID to its new Document_ID. Every row must already carry a
			// New_ID, otherwise Convert.ToInt64 fails on DBNull. A duplicate rec_id throws
			// ArgumentException.
			var docIdDictionary = new Dictionary<long, long>();	

			foreach (DataRow d in tblDocs.Rows)
			{
				docIdDictionary.Add(Convert.ToInt64(d["rec_id"]), Convert.ToInt64(d["New_ID"]));
			}

			int totalRows;
			TimeSpan ts;

			int numOfItemProcessed = InsertIndexValues(dManager, listType, dictionaryStringCache, dictionaryDateTimeCache, tblIndexes, types, dataTablePropertyRecordBulkInsert, out totalRows, out ts, docIdDictionary, listBoxError, importStats, hs);

			InsertIndexValuesForDatePeriodStartAndEnd(dManager, dictionaryStringCache, dictionaryDateTimeCache, ordering, dataTablePropertyRecordBulkInsert, numOfItemProcessed, totalRows, ts, tblDocs, listBoxError, importStats, hs);


		}

		/// <summary>
		/// Turns each legacy index row into a property value and a document link. The row's
		/// Link_Type and File_Rec_ID are rewritten in place to the new type and document IDs. Rows
		/// missing required fields, rows with an unmapped type or document, and values that cannot
		/// be converted are skipped, the last being logged. Returns a count of every row visited,
		/// skipped ones included.
		/// </summary>
		private int InsertIndexValues(BLDocumentManager dManager, List<PropType> listType, Dictionary<int, Dictionary<string, PropValue>> dictionaryStringCache, Dictionary<int, Dictionary<DateTime, PropValue>> dictionaryDateTimeCache, DataTable tblIndexes, List<KeyValuePair<long, long>> types, DataTable dataTablePropertyRecordBulkInsert, out int totalRows, out TimeSpan totalIndexImportTime, Dictionary<long, long> docIdDictionary, ListBox listBoxError, ImportStats importStats, HashSet<string> existingPropertyRecordList)
		{

             totalRows = tblIndexes.Rows.Count;
            var numOfItemProcessed = 0;

            totalIndexImportTime = new TimeSpan();

			

            foreach (DataRow index in tblIndexes.Rows)
            {


				numOfItemProcessed += 1;

				// Rows with a File_Rec_ID of -1 are the type definitions that
				// CreatePropertyTypesOrUseExisttingInDB consumes, not values, so they are skipped
				// here.
				if ( index["File_Rec_ID"] == System.DBNull.Value)
				{
					continue;
				}

				if (index["Rec_ID"] == System.DBNull.Value)
				{
					continue;
				}

				if (index["Link_Type"] == System.DBNull.Value)
				{
					continue;
				}
					
				if  (Convert.ToInt64(index["File_Rec_ID"]) == -1)
				{
					continue;
				}

				bool successFoundType = false;
				
				// Linear search over the legacy-to-new type pairs. If two pairs share a legacy
				// Link_Type, the first one wins.
				foreach (var key in types)
				{
					if (Convert.ToInt64(index["Link_Type"]) == key.Key)
					{
						index["Link_Type"] = key.Value;
						
						successFoundType = true;
						break;
					}
				}

				if (!successFoundType)
				{
					continue;
				}


				var successFoundFileRecId = false;
				long fileRecId = Convert.ToInt64(index["File_Rec_ID"]);
				if (docIdDictionary.ContainsKey(fileRecId))
				{
					index["File_Rec_ID"] = docIdDictionary[fileRecId];
					successFoundFileRecId = true;
				}

				if (!successFoundFileRecId)
				{
					continue;
				}
	
				//get type
				var type = listType.Find(val => val.Type_ID == Convert.ToInt32(index["Link_Type"]));
				// The display name is trimmed so it matches the trimmed keys in the string cache.
				var aIndex = new PropValue(DesktopContextBase.CurrentSession)
				             	{
				             		Value_Display_Name = index["Link_Name"].ToString().Trim(),
				             		Property_Type_ID = type.Type_ID
				             	};

				string message;
				// A value that cannot be parsed into the type's datatype is logged to the error
				// file with the new document ID, and the row is dropped.
				if (!aIndex.TrySetDatatypeFromDisplayValue(type.Type_Data_Type, aIndex.Value_Display_Name, out message, true))
				{
					var errorMessage = "DocumentID: " + index["File_Rec_ID"] + " cannot convert value: " + aIndex.Value_Display_Name + " to indextype: " + type.Type_Display_Name + " with datatype: " + type.Type_Data_Type + ". Manually fix in IO8.";
					importStats.WriteToErrorFile(errorMessage);
					continue;
				}

				// DATETIME values are cached by their parsed date, and every other type by trimmed
				// display name. The per-type dictionary always exists, because the type creation
				// step adds an empty one for each mapped type.
				PropValue foundValue = null;
				if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
				{
					if (dictionaryDateTimeCache[type.Type_ID].ContainsKey((DateTime)aIndex.Value_DateTime))
						foundValue = dictionaryDateTimeCache[type.Type_ID][(DateTime)aIndex.Value_DateTime];
				}
				else
				{
					if (dictionaryStringCache[type.Type_ID].ContainsKey(aIndex.Value_Display_Name.Trim()))
						foundValue = dictionaryStringCache[type.Type_ID][aIndex.Value_Display_Name.Trim()];
				}

				// A value not seen before is inserted, and that same object is cached so later
				// rows with the same value reuse it.
				if (foundValue == null)
				{
					var avInserter = new PropValueInserter(DesktopContextBase.CurrentSession, aIndex, type.Type_Data_Type);
					avInserter.Execute();
					foundValue = aIndex;

                    if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                    {
                        dictionaryDateTimeCache[foundValue.Property_Type_ID].Add((DateTime)aIndex.Value_DateTime, foundValue);
                    }
                    else
                    {
                        if (!dictionaryStringCache[foundValue.Property_Type_ID].ContainsKey(aIndex.Value_Display_Name.Trim()))
                            dictionaryStringCache[foundValue.Property_Type_ID].Add(aIndex.Value_Display_Name.Trim(), foundValue);
                    }
				}
                



				bool addDocPropertyRecord = true;
				var docId = Convert.ToInt64(index["File_Rec_ID"]);

				// For dates, pending rows are flushed first so the database check below sees every
				// link added so far in this run. The document's link is then skipped if it already
				// holds that value.
				if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
				{
					if (dataTablePropertyRecordBulkInsert.Rows.Count > 0)
					{
						
						dManager.BulkInsert_Document_Property_Record(dataTablePropertyRecordBulkInsert);
						dataTablePropertyRecordBulkInsert.Rows.Clear();
					}


					var listDoc = dManager.Select_Document_Property_Value_List_ByDocumentID(docId, PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);

					if (listDoc.Exists(val => val.Value_ID == foundValue.Value_ID))
					{
						addDocPropertyRecord = false;
					}
				}

				if (addDocPropertyRecord)
				{
					// The set only holds pairs present before the import started. Duplicates
					// created during this run are caught only within the current batch by
					// AddRowToTable, or for dates by the flush-and-check above.
					if (!existingPropertyRecordList.Contains(docId + " " + foundValue.Value_ID))
					{
						var rowInsert = dataTablePropertyRecordBulkInsert.NewRow();
						rowInsert["Document_ID"] = docId;
						rowInsert["Property_Value_ID"] = foundValue.Value_ID;

						AddRowToTable(dataTablePropertyRecordBulkInsert, rowInsert);
					}
				}


				// The batch is flushed once it passes 1000 rows, that is, at 1001.
				if (dataTablePropertyRecordBulkInsert.Rows.Count > 1000)
				{
					
					dManager.BulkInsert_Document_Property_Record(dataTablePropertyRecordBulkInsert);
					dataTablePropertyRecordBulkInsert.Rows.Clear();
				}
               
            }

			if (dataTablePropertyRecordBulkInsert.Rows.Count > 0)
			{
				
				
				dManager.BulkInsert_Document_Property_Record(dataTablePropertyRecordBulkInsert);
				dataTablePropertyRecordBulkInsert.Rows.Clear();
			}

			return numOfItemProcessed;
		}
		

		/// <summary>
		/// Adds the row only if the staging table has no row with the same Document_ID and
		/// Property_Value_ID. Select performs a scan of the current batch, which the 1000-row flush
		/// keeps short.
		/// </summary>
		private void AddRowToTable(DataTable dataTablePropertyRecordBulkInsert, DataRow rowInsert)
		{
			if (!dataTablePropertyRecordBulkInsert.Select("Document_ID=" + rowInsert["Document_ID"] + " AND " + "Property_Value_ID=" + rowInsert["Property_Value_ID"]).Any())
			{
				dataTablePropertyRecordBulkInsert.Rows.Add(rowInsert);
			}
		}

		/// <summary>
		/// Adds two DATETIME property types, "Date Period Start" and "Date Period End", creating
		/// each if it does not exist. It then links every document to the values of its
		/// Period_Start and Period_End columns, using the same caches, duplicate set and batching
		/// as InsertIndexValues.
		/// </summary>
		private void InsertIndexValuesForDatePeriodStartAndEnd(BLDocumentManager dManager,
															   Dictionary<int, Dictionary<string, PropValue>> dictionaryStringCache,
															   Dictionary<int, Dictionary<DateTime, PropValue>> dictionaryDateTimeCache,
																int ordering,
															   DataTable dataTablePropertyRecordBulkInsert,
															   int numOfItemProcessed,
															   int totalRows,
															   TimeSpan totalIndexImportTime,
															   DataTable tblDocs, ListBox listBoxError, ImportStats importStats, HashSet<string> existingPropertyRecordList)
		{
				  
			var startIndexTime = DateTime.Now;

			string[] arrayIndexToKeep = { "Date Period Start", "Date Period End" };

			foreach (var indexToKeep in arrayIndexToKeep)
			{

				var type = new PropType(DesktopContextBase.CurrentSession);
				type.Type_Data_Type = PropType.PropertyDataTypeEnum.DATETIME;
				type.Type_Description = indexToKeep;
				type.Type_Display_Name = indexToKeep;
				type.Type_Static = false;
				type.Type_System_Name = indexToKeep;
				// ordering is raised even when the type already exists. With a starting ordering
				// of 12, newly created types get 13 and 14.
				ordering++;
				type.Type_Ordering = ordering;
                type.Type_Category = PropType.EnumPropertyCategory.UserDefined;

				type.IsLogAction = false;

				// An existing type with this system name replaces the one just built, so its ID
				// and datatype are the ones used below.
				var exists = dManager.Read_Document_Property_Type_BySystemName_FromCache(indexToKeep,PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);

				//if type does not exist create it
				if (exists == null)
				{
					var typeInserter = new PropTypeInserter(DesktopContextBase.CurrentSession, type);
					typeInserter.Execute();
					
				}
				else
				{
					type = exists;
				}

				// A date cache is created for a type that had no stored values, so the lookups
				// below do not throw KeyNotFoundException.
				if (!dictionaryDateTimeCache.ContainsKey(type.Type_ID))
				{
					var dictionaryDateTime = new Dictionary<DateTime, PropValue>();
					dictionaryDateTimeCache.Add(type.Type_ID, dictionaryDateTime);
				}

				// Each document contributes at most one link per date type; empty columns are
				// skipped.
				foreach (DataRow index in tblDocs.Rows)
				{

					numOfItemProcessed += 1;


					var itemToImport = string.Empty;

                    if (indexToKeep == "Date Period Start")
                    {

                        itemToImport = "Period_Start";
                    }
                    else if (indexToKeep == "Date Period End")
                    {
                        itemToImport = "Period_End";
                    }

                    if (string.IsNullOrEmpty(index[itemToImport].ToString()))
                    {
                        continue; //next value
                    }

                    var aIndex = new PropValue(DesktopContextBase.CurrentSession)
					{
					Value_Display_Name = index[itemToImport].ToString(),
                        Property_Type_ID = type.Type_ID
					};

					string message;
                    if (!aIndex.TrySetDatatypeFromDisplayValue( PropType.PropertyDataTypeEnum.DATETIME, aIndex.Value_Display_Name, out message, true))
					{
						var errorMessage = "DocumentID: " + index["File_Rec_ID"] + " cannot convert value: " + aIndex.Value_Display_Name + " to indextype: " + type.Type_Display_Name + " with datatype: " + type.Type_Data_Type + ". Manually fix in IO8.";
						importStats.WriteToErrorFile(errorMessage);
                        
						continue;
					}

					PropValue foundValue = null;
					if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
					{
						if (dictionaryDateTimeCache[type.Type_ID].ContainsKey((DateTime)aIndex.Value_DateTime))
							foundValue = dictionaryDateTimeCache[type.Type_ID][(DateTime)aIndex.Value_DateTime];
					}
					else
					{
						if (dictionaryStringCache[type.Type_ID].ContainsKey(aIndex.Value_Display_Name.Trim()))
							foundValue = dictionaryStringCache[type.Type_ID][aIndex.Value_Display_Name.Trim()];
					}

					if (foundValue == null)
					{
						var avInserter = new PropValueInserter(DesktopContextBase.CurrentSession, aIndex, type.Type_Data_Type);
						avInserter.Execute();
						foundValue = aIndex;

						if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
						{
							dictionaryDateTimeCache[foundValue.Property_Type_ID].Add((DateTime)aIndex.Value_DateTime, foundValue);
						}
						else
						{
                            if (!dictionaryStringCache[foundValue.Property_Type_ID].ContainsKey(aIndex.Value_Display_Name.Trim()))
                                dictionaryStringCache[foundValue.Property_Type_ID].Add(aIndex.Value_Display_Name.Trim(), foundValue);
						}
                      
					}

                    // The new document ID comes from the New_ID that ImportDocuments wrote into
                    // the row.
                    if (!existingPropertyRecordList.Contains(Convert.ToInt64(index["New_ID"]) + " " + foundValue.Value_ID))
                    {
                        var rowInsert = dataTablePropertyRecordBulkInsert.NewRow();
                        rowInsert["Document_ID"] = Convert.ToInt64(index["New_ID"]);
                        rowInsert["Property_Value_ID"] = foundValue.Value_ID;

                        AddRowToTable(dataTablePropertyRecordBulkInsert, rowInsert);
                    }

                    if (dataTablePropertyRecordBulkInsert.Rows.Count > 1000)
					{
						
						dManager.BulkInsert_Document_Property_Record(dataTablePropertyRecordBulkInsert);
						dataTablePropertyRecordBulkInsert.Rows.Clear();
					}
				}
			}

			// The final partial batch is written here, after both date types have been processed.
			if (dataTablePropertyRecordBulkInsert.Rows.Count > 0)
				dManager.BulkInsert_Document_Property_Record(dataTablePropertyRecordBulkInsert);
							
	
		}

		/// <summary>
		/// Reads the legacy index type rows and maps each to a user-defined property type, creating
		/// missing types with the next ordering. It fills types with (legacy Link_Type, new
		/// Type_ID) pairs and ensures an empty value cache exists for each type. Returns the
		/// updated ordering.
		/// </summary>
		private int CreatePropertyTypesOrUseExisttingInDB(BLDocumentManager dManager, List<PropType> listType,
															Dictionary<int, Dictionary<string, PropValue>> dictionaryStringCache, Dictionary<int, Dictionary<DateTime, PropValue>> dictionaryDateTimeCache,
															 DataTable tblIndexes, int ordering, List<KeyValuePair<long, long>> types, SqlConnection connFrom)
		{

			

			DataTable tblIndexTypes = FormImportIO7DataHelper.GetIndexTypesFromIO7(connFrom);



			foreach (DataRow index in tblIndexTypes.Rows)
			{


				if (index["File_Rec_ID"] == System.DBNull.Value)
				{
					continue;
				}
					
				if (index["Rec_ID"] == System.DBNull.Value)
				{
					continue;
				}
				

				if (index["Link_Type"] == System.DBNull.Value)
				{
					continue;
				}

				if (string.IsNullOrEmpty(index["Link_Name"].ToString()))
				{
					continue;
				}

				string indexTypeSystemName = index["Link_Name"].ToString().Trim();
				// Characters not allowed in a type name are replaced with "^" before the name is
				// used for lookup or creation.
				indexTypeSystemName = PropType.ReplacellegalPropTypeNameCharacters(indexTypeSystemName, "^");
			
				// Only rows with a File_Rec_ID of -1 define types; every other row is a value and
				// is left for InsertIndexValues.
				if (Convert.ToInt64(index["File_Rec_ID"]) != -1)
				{
					continue;
				}
        
				// Since only -1 rows reach this point, every "Free Form" row is skipped, and its
				// values then find no type mapping later.
				if (indexTypeSystemName ==  "Free Form")
				{
					if (Convert.ToInt64(index["File_Rec_ID"]) == -1)
					{
						//short cut to prevent wrong value types - i.e free form could have string, decimal, datetime etc.
						continue;
					}
        			
				}

				var type = dManager.Read_Document_Property_Type_BySystemName_FromCache(indexTypeSystemName, PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
				
				//if type does not exist create it
        
				if (type == null)
				{
					type = new PropType(DesktopContextBase.CurrentSession);

					// A legacy Link_Type of 10 creates a DATETIME type; any other value creates a
					// DECIMAL type.
					if (Convert.ToInt64(index["Link_Type"]) == 10)
						type.Type_Data_Type = PropType.PropertyDataTypeEnum.DATETIME;
					else
						type.Type_Data_Type = PropType.PropertyDataTypeEnum.DECIMAL;

					type.Type_Description = indexTypeSystemName;
					type.Type_Display_Name = indexTypeSystemName;
					type.Type_Static = false;
					type.Type_System_Name = indexTypeSystemName;
					type.IsLogAction = false;

					ordering++;
					type.Type_Ordering = ordering;
					type.Type_Category = PropType.EnumPropertyCategory.UserDefined;

					var typeInserter = new PropTypeInserter(DesktopContextBase.CurrentSession, type);
					typeInserter.Execute();
          
					// New types are added to listType so InsertIndexValues can find them by
					// Type_ID.
					listType.Add(type);
				}
				else
				{
					// The existing type must also be in listType, which holds only types the user
					// can view; otherwise Find returns null and the next line throws.
					var typeInList = listType.Find(val => val.Type_System_Name == type.Type_System_Name);
					typeInList.Type_ID = type.Type_ID;

					// A name match with a different datatype aborts the whole import, because
					// values of one datatype cannot be stored under the other.
					if (typeInList.Type_Data_Type != type.Type_Data_Type)
					{
						MessageManager.Show_Warning("Trying to import into existing index type: " + typeInList.Type_System_Name +". But the importing index type is a different datatype. Import will now stop. Please restore backup fix the issue and try again.");
                        throw new Exception("Import cannot complete due to index type mismatch. Aborting import...");
					}
				}

				// New_ID records the mapped type ID on the legacy type row.
				index["New_ID"] = type.Type_ID;
				
				types.Add(new KeyValuePair<long, long>(Convert.ToInt64(index["Link_Type"]), type.Type_ID));
				
				if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
				{
					if (!dictionaryDateTimeCache.ContainsKey(type.Type_ID))
					{
						var dictionaryDateTime = new Dictionary<DateTime, PropValue>();
						dictionaryDateTimeCache.Add(type.Type_ID, dictionaryDateTime);
					}
				}
				else
				{
					if (!dictionaryStringCache.ContainsKey(type.Type_ID))
					{
						var dictionaryString = new Dictionary<string, PropValue>();
						dictionaryStringCache.Add(type.Type_ID, dictionaryString);
					}
				}
			}

			
			return ordering;
		}

		/// <summary>
		/// Files each existing user-defined value under its type: by parsed date for DATETIME
		/// types, by trimmed display name for the others. Each value's type must be in listType,
		/// otherwise the datatype check throws. Two stored values with the same date under one type
		/// make Add throw ArgumentException. For strings, the first value with a given trimmed name
		/// is kept.
		/// </summary>
		private void PopulateCachesWithPropertyValuesInDB(Dictionary<int, Dictionary<string, PropValue>> dictionaryStringCache,
			Dictionary<int, Dictionary<DateTime, PropValue>> dictionaryDateTimeCache, List<PropValue> listDocumentPropertyValueCache, List<PropType> listType)
		{

			//going to cache all the indexes in the database
			foreach (var propertyValue in listDocumentPropertyValueCache)
			{
				var type = listType.Find(val => val.Type_ID == propertyValue.Property_Type_ID);

				if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
				{
					if (!dictionaryDateTimeCache.ContainsKey(propertyValue.Property_Type_ID))
					{
						var dictionaryDateTime = new Dictionary<DateTime, PropValue>();
						dictionaryDateTimeCache.Add(propertyValue.Property_Type_ID, dictionaryDateTime);
					}
					dictionaryDateTimeCache[propertyValue.Property_Type_ID].Add((DateTime)propertyValue.Value_DateTime, propertyValue);
				}
				else
				{
					if (!dictionaryStringCache.ContainsKey(propertyValue.Property_Type_ID))
					{
						var dictionaryString = new Dictionary<string, PropValue>();
						dictionaryStringCache.Add(propertyValue.Property_Type_ID, dictionaryString);
					}
					if (!dictionaryStringCache[propertyValue.Property_Type_ID].ContainsKey(propertyValue.Value_Display_Name.Trim()))
						dictionaryStringCache[propertyValue.Property_Type_ID].Add(propertyValue.Value_Display_Name.Trim(), propertyValue);
				}
			}
		}


		/// <summary>
		/// Imports each legacy document row. For each row it builds a Doc from the row, extracts
		/// the blob to a temporary file, inserts it into the target folder, deletes the file, and
		/// records version, properties and a legacy ID record. Progress is shown per row, and
		/// cancelling throws. When lastRecId is set, rows with a Rec_ID up to it are skipped and
		/// their New_ID is restored from the stored legacy records.
		/// </summary>
		internal void ImportDocuments(DataTable tblDocs, DataTable tblUsers, UserInfo userOffice, List<UserInfo> listUsers, DataTable tblFolders,
			SqlConnection connFrom, int defaultVersionStart, ImportStats importStats, long? lastRecId, ListBox listBoxError, bool isGiveAllDocumentsAndFoldersEveryonePermission)
		{
			UiProgressBar loading = new UiProgressBar();

			loading.ShowLoadingDialog(tblDocs.Rows.Count, "Importing documents");

			try
            {
				long totalTotalSize = tblDocs.Rows.Count;

				importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***GETTING LIST LEGACY RECORDS AND CREATING DICTIONARY***");

				var legacyIDDictionary = new Dictionary<long, long>();	

				// Legacy records are loaded only on resume. A duplicate LegacyId throws
				// ArgumentException.
				if(lastRecId != null)
				{
					var t = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction();
					t.BeginTransaction();
					TList<DocumentInfoLegacyRecord> legacyIdList = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentInfoLegacyRecordProvider.GetAll(t);
					t.Commit();

					foreach(var l in legacyIdList)
					{
						
						legacyIDDictionary.Add(l.LegacyId, l.DocumentId);
					}
				}

				importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***SETTING TBLUSERS PRIMARY KEY***");


				// The primary key lets Rows.Find look users up by legacy Rec_ID. Duplicate Rec_ID
				// values would throw here.
				tblUsers.PrimaryKey = new DataColumn[] { tblUsers.Columns["Rec_ID"] };



				TimeSpan totalImportTime = new TimeSpan();
				long totalSize = 0;

				importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***GETTING TOTAL BYTES***");

				long totalBytes = 0;

				// Total bytes drives the time estimate. Rows whose File_TotalBytes does not parse,
				// including DBNull, add nothing.
				foreach(DataRow dr in tblDocs.Rows)
				{
				    long current = 0;

                    if (!long.TryParse(dr["File_TotalBytes"].ToString(), out current))
                    {
                        continue;
                    }

                    totalBytes += current;


                    
			    }


				importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***BEGINING FILE IMPORTS***");

				int i = 0;

				foreach (DataRow row in tblDocs.Rows)
				{
					loading.Step(row["Rec_ID"].ToString());

					if (loading.Cancelled)
						throw new Exception("Import has been cancelled.");

					i++;


					int legacyDocumentId;


					if (lastRecId != null)
					{
						legacyDocumentId = Convert.ToInt32(row["Rec_ID"]);
						
						// A skipped row keeps its mapping for ImportIndexes and is removed from
						// the byte total, so the estimate covers only the remaining documents. A
						// Rec_ID without a legacy record throws KeyNotFoundException.
						if ((long)legacyDocumentId <= (long)lastRecId)
						{
							row["New_ID"] = legacyIDDictionary[legacyDocumentId];
							var sizeResume = (long)0;
							if (long.TryParse(row["File_TotalBytes"].ToString(), out sizeResume))
								totalBytes -= sizeResume;

							continue;    //don't import - carry on with new loop
						}
					}
                    

					// The dictionary is released at the first imported row, so every row with a
					// Rec_ID up to lastRecId must come before it in tblDocs.
					legacyIDDictionary = null;

                    importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***STARTING TO IMPORT***");
                    DateTime hardStartTime = DateTime.Now;

                    
					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***START TRANS***");

                    // password holds the ID of the folder node that receives the document.
                    int password = InvalidValueConsts.InvalidValueInt32;

					
					var doc =	Doc.CreateDoc( DesktopContextBase.CurrentSession, null, null, null, DesktopContextBase.CurrentSession.Current_User_ID,null, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name );	

					doc.Original_File_Name = row["File_Name"].ToString().Trim();
                    doc.Output_File_Name = row["File_Name"].ToString().Trim();

					// The part before "==" becomes the title, and the part after it, if any,
					// becomes the summary. "Invoice==March" gives the title "Invoice" and the
					// summary "March".
					var descriptionArray = row["File_Description"].ToString().Trim().Split(new string[] { "==" }, StringSplitOptions.None);

					if (descriptionArray.Length > 1)
					doc.Document_Summary = descriptionArray[1];

					doc.Document_Size_Bytes = row["File_TotalBytes"] != System.DBNull.Value ? Convert.ToInt64(row["File_TotalBytes"]) : 0;


					doc.Date_Archived = row["File_DateUploaded"] != System.DBNull.Value ? Convert.ToDateTime(row["File_DateUploaded"]) : DateTime.MinValue;

					if(row["File_DateDownloaded"] != System.DBNull.Value)
					doc.Date_Last_Downloaded = Convert.ToDateTime(row["File_DateDownloaded"]);
					else
					doc.Date_Last_Downloaded = null;

					doc.Document_Title = descriptionArray[0];

						doc.Legacy_ID =  Convert.ToInt64(row["Rec_ID"]);

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***GET USER REC ID***");

					int intUserID = -1;

					// The creator is the imported user matched by legacy User_Rec_ID.
					// Convert.ToInt16 throws OverflowException for IDs above 32767. Unparsable or
					// unmatched IDs fall back to the office user.
					if (Int32.TryParse(row["User_Rec_ID"].ToString(), out intUserID))
					{
						DataRow foundRow = tblUsers.Rows.Find(intUserID);
						if (foundRow != null)
						{
							doc.User_ID_Creator = Convert.ToInt16(foundRow["New_ID"]);


							if (foundRow["User_ID"] != null)
								doc.User_Login_Name_Creator = foundRow["User_ID"].ToString();

						}
						else
						{
							doc.User_ID_Creator = userOffice.User_ID;
							doc.User_Login_Name_Creator = userOffice.User_Login_Name;
						}
					}
					else
					{
						doc.User_ID_Creator = userOffice.User_ID;
						doc.User_Login_Name_Creator = userOffice.User_Login_Name;
					}

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***GET USER DOWN***");

					// The last downloader is matched by login name, ignoring case. With no match,
					// the field is left null.
					var downloadedUser = listUsers.Find(u => u.User_Login_Name.ToUpper() == row["File_UserDownLoaded"].ToString().ToUpper());
                                                
					if (downloadedUser == null)
					{
						doc.User_ID_Last_Downloaded = null;
					}
					else
					{
						doc.User_ID_Last_Downloaded = downloadedUser.User_ID;
					}

					doc.Document_Active = true;

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***FIND CATEGORY REC ID***");

					// Rows.Find needs a primary key on tblFolders, or it throws
					// MissingPrimaryKeyException. The category's New_ID, set by the folder import,
					// becomes the target node.
					DataRow foundCategoryRow = tblFolders.Rows.Find(Convert.ToInt64(row["Category_Rec_ID"]));

					if (foundCategoryRow != null)
						if (!Int32.TryParse(foundCategoryRow["New_ID"].ToString(), out password))
							password = InvalidValueConsts.InvalidValueInt64;
					
					// The fallback prefers the profile's Default_Node, parsed from its string
					// form, and otherwise uses the session's User_Documents_Node.
					if(password == InvalidValueConsts.InvalidValueInt64)
					{
						//Import the documents into the default folder
						if (DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Default_Node != null)
						{
							password = Convert.ToInt32(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Default_Node.ToString());		
						}
						else
						{
							password = DesktopContextBase.CurrentSession.User_Documents_Node.Node_ID;
						}
						
					}

                    string newExtractDir =
                    Path.Combine(FolderPathsConsts.MeltaRexIO7ImportFolder, ZendaRex.Helper.Folder.FolderUtility.GetSafeFilename(doc.Original_File_Name));

                    // The temporary path, after Attach_ShortGuid_ToPath, replaces
                    // Original_File_Name so the insert below reads the extracted copy.
                    newExtractDir =ZendaRex.Helper.Folder.FolderUtility.Attach_ShortGuid_ToPath(newExtractDir);
                    		
                        
                    doc.Original_File_Name = newExtractDir;

					// The blob is read through a parameterized query keyed by the legacy Rec_ID.
					var readLegacyFileCommand = new SqlCommand("SELECT File_Data FROM [WS_File] WHERE Rec_ID = @RecId", connFrom);
					readLegacyFileCommand.Parameters.AddWithValue("@RecId", row["Rec_ID"]);

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***READ BINARY TO DISK***");
					
					ReadVarBinaryToDisk(readLegacyFileCommand, "File_Data", newExtractDir, ConstsToRefactor.Default_Buffer_Size);

					string[] arrayEmailIndexIgnoreList = CommonFunction.Get_File_Index_Type_Ignore_List();

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***FILL METADATA***");

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***FILL EMAIL METADATA***");

					// Attributes of the XML's top-level nodes become email metadata. A parse
					// failure is logged to the list box and the error file, and the document is
					// still imported.
					if (!string.IsNullOrEmpty(row["File_IOMetadata"].ToString()))
					{
						var metadataXml = row["File_IOMetadata"].ToString();
						// With XmlResolver set to null, the document does not fetch external
						// resources while loading.
						var xmlDocument = new XmlDocument { XmlResolver = null };

						try
						{
							xmlDocument.Load(new StringReader(metadataXml));
						}
						catch (Exception)
						{
							var metadataError = "Could not add email xml data for ws_file rec_id = " + row["rec_id"];
							// Invoke marshals the list box update to the control's UI thread.
							listBoxError.Invoke(new MethodInvoker(() => listBoxError.Items.Add(metadataError)));
							importStats.WriteToErrorFile(metadataError);
						}

						var emailAttributes = new List<KeyValuePair<string, string>>();

						foreach (XmlNode node in xmlDocument.ChildNodes)
						{
							if (node.Attributes == null)
								continue;
							foreach (XmlAttribute attribute in node.Attributes)
							{
								emailAttributes.Add(new KeyValuePair<string, string>(attribute.Name, attribute.Value));
							}
						}

						var emailIgnoreList = new List<string>(DesktopContextBase.CurrentSession.UserProfileSettings.Email_Metadata_Ignore_List.ToString().Split(SessionBase.Delimiter.ToCharArray()));
						doc.FillEmailMetaDataFromXml(emailAttributes, emailIgnoreList, DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache);
					}

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***INSERT TO DISK***");

					string message = string.Empty;


					BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

					// Outlook metadata is read from the extracted file for .MSG names. Any failure
					// is swallowed so the document is still inserted.
					try
					{

						//Import Outlook msg meta data into doc
						if (Path.GetExtension(doc.Original_File_Name.ToUpper()) == ".MSG")
							doc.Fill_Outlook_MetaData_From_OutlookStorage(newExtractDir, arrayEmailIndexIgnoreList);

					}
					catch (Exception)
					{
					}

					bool b = docManager.InsertDocumentFromDiskWithIndexesForIo7Import(doc, doc.Original_File_Name,
																password, MeltaRex.Domain.ConstsToRefactor.Default_Buffer_Size,
																 out message, isGiveAllDocumentsAndFoldersEveryonePermission,
																 BLDocumentManager.EnumVersionToAdd.Next, null, null, true, false, false, false,
																 DesktopContextBase.CurrentSession.File_Description_PropTypes);

					// A failed insert throws and ends the whole document import. A non-empty
					// message only logs a warning.
					if (!b)
						throw new Exception("Insert_Document_FromDisk failed.");

					if (message != string.Empty)
					{
						var importError = "ws_file rec_id = " + row["rec_id"] + ", " + message;
						importStats.WriteToErrorFile(importError);
					}


                    importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***DELETE DOC***");

					// The temporary copy is deleted once inserted, and the names are reset to the
					// legacy file name for the saves that follow.
					File.Delete(doc.Original_File_Name);
                    

					doc.Original_File_Name = row["File_Name"].ToString();
                    doc.Output_File_Name = row["File_Name"].ToString();

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***READ GROUP OWNER***");

					//Assign the special groups
					var ownerGroupName = docManager.Read_Group_Owner_Name_From_NodeID(password);
                    doc.Special_Group_Owner = ownerGroupName;

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***UPDATE DOC WIOTH IDEXES***");
					
					var updateIfFound = false;
					//update meta data for first time with indexes
					var docPropsAndInfoSaver = new DocPropsAndInfoSaver(DesktopContextBase.CurrentSession, doc, false, updateIfFound, DesktopContextBase.CurrentSession.File_Description_PropTypes);
					docPropsAndInfoSaver.Execute();


					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***VERISON***");

					// New_ID is set before the version lookup so later versions of this document
					// and ImportIndexes can map to it.
					row["New_ID"] = doc.Document_ID;

					var documentVersionString = defaultVersionStart.ToString();


					var intInitialDocumentID = doc.Document_ID;
					var intParentDocumentID = doc.Document_ID;


					if (!string.IsNullOrEmpty(row["File_Version"].ToString()))
						documentVersionString = row["File_Version"].ToString();

					// Works out the version chain. The initial document is the row named by
					// Original_Rec_ID. The parent is the row with version v-1 and the same
					// Original_Rec_ID, or the original row itself when v is 2. For example,
					// version 3 with an Original_Rec_ID of 100 takes as parent the version 2 row
					// whose Original_Rec_ID is 100. Earlier versions must come earlier in tblDocs
					// so their New_ID is already set.
					if (!string.IsNullOrEmpty(row["Original_Rec_ID"].ToString()))
					{
						tblDocs.PrimaryKey = new DataColumn[] { tblDocs.Columns["Rec_ID"] };

						DataRow foundRow = tblDocs.Rows.Find(row["Original_Rec_ID"]);

						if (foundRow != null)
						{
							intInitialDocumentID = Convert.ToInt32(foundRow["New_ID"].ToString());

							//Convert documentVersionString to int version
							int intVersion = Convert.ToInt32(documentVersionString);

							if (intVersion > 1)
							{
								intVersion--;

								foreach (DataRow rowLoop in tblDocs.Rows)
								{
									if (intVersion == 1)
									{
										if (rowLoop["Rec_ID"].ToString() == row["Original_Rec_ID"].ToString())
										{
											intParentDocumentID = Convert.ToInt32(rowLoop["New_ID"].ToString());


											break;
										}
									}
									else
									{
										if (string.IsNullOrEmpty(rowLoop["File_Version"].ToString()))
										{
											continue;
										}

										if (Convert.ToInt32(rowLoop["File_Version"].ToString()) == intVersion)
										{
											if (rowLoop["Original_Rec_ID"].ToString() == row["Original_Rec_ID"].ToString())
											{
												intParentDocumentID = Convert.ToInt32(rowLoop["New_ID"].ToString());

												break;
											}
										}
									}
								}
							}
						}
					}

					// Without Original_Rec_ID, the document is its own initial and parent
					// document, with the version from File_Version or defaultVersionStart.
					DocVersion dv = new DocVersion(DesktopContextBase.CurrentSession);
					dv.Document_ID = doc.Document_ID;
					dv.Document_Type = doc.File_Extension;
					dv.Initial_Document_ID = intInitialDocumentID;
					dv.Parent_Document_ID = intParentDocumentID;
					dv.Document_Version =  Convert.ToInt16(documentVersionString);


					var dvInserter = new DocVersionRelationshipInserter(DesktopContextBase.CurrentSession, dv);
					dvInserter.Execute();

					// The version number is stored on the document before DocumentInfo properties
					// are saved, so it is saved with them.
					doc.Special_Document_Version =dv.Document_Version.ToString();

					
                    docManager.SavePropValuesToDoc(doc, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, null);

					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***HISTORY***");

					var history = row["File_Audit"].ToString();
					var split = history.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
			
					importStats.WriteToFile(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "- ***LEGACY***");

                    // This legacy record is what a later resume reads to map skipped Rec_IDs to
                    // Document_IDs.
                    docManager.Insert_Document_Info_Legacy_Record(doc.Document_ID, Convert.ToInt64(row["Rec_ID"]), leagacyTypeID: 0);

					var hardEndTime = DateTime.Now.Subtract(hardStartTime);

					totalImportTime = totalImportTime.Add(hardEndTime);
					totalSize += doc.Document_Size_Bytes; //bytes

					// The estimate is ticks per byte times remaining bytes. For example,
					// 100,000,000 ticks for 1,000,000 bytes gives 100 ticks per byte, so 5,000,000
					// remaining bytes give 500,000,000 ticks, or 50 seconds. Integer division
					// truncates the rate.
					long totalTicks = 0;
					if (totalSize > 0)
						totalTicks = totalImportTime.Ticks / totalSize;

					long totalDocsRemainingInTicks = (totalBytes - totalSize) * totalTicks;

					TimeSpan time = new TimeSpan(totalDocsRemainingInTicks);

					// Per-document log line: legacy Rec_ID, elapsed time, size, new Document_ID
					// and file name, separated by tabs.
					importStats.WriteToFile(row["Rec_ID"].ToString() + "\t" + DateTime.Now.Subtract(hardStartTime) + "\t" + doc.Document_Size_Bytes + "\t" +
					doc.Document_ID + "\t" + doc.Original_File_Name);

					string expectedNextFile = string.Empty;

					// i is the 1-based count of the current row, so Rows[i] is the next row.
					if (i < totalTotalSize)
						expectedNextFile = tblDocs.Rows[i]["File_Name"].ToString();
				}
			}
            finally
            {
                loading.Close();
			}
		}

		/// <summary>
		/// Streams one varbinary column of the first result row to a file in chunks of bufferSize,
		/// and returns the number of bytes written. A null command returns 0. With no row, no file
		/// is created. CommandTimeout 0 disables the timeout for large blobs. The connection is
		/// opened if needed and closed in the finally block, whatever state it was in before.
		/// </summary>
		public static long ReadVarBinaryToDisk(SqlCommand command, string columnName, string path, int bufferSize)
		{
			if (command == null)
				return 0;

			if (!Directory.Exists(Path.GetDirectoryName(path)))
				Directory.CreateDirectory(Path.GetDirectoryName(path));

			long retval = 0;
			command.CommandTimeout = 0;

			if (command.Connection.State != ConnectionState.Open)
				command.Connection.Open();

			try
			{
				// SequentialAccess streams the column instead of loading the whole blob into
				// memory, so it must be read in order through GetBytes.
				SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess);

				if (reader != null)
				{
					if (reader.Read())
					{
						using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
						{
							using (BinaryWriter writer = new BinaryWriter(stream))
							{
								byte[] buffer = new byte[bufferSize];
								retval = 0;
								int bytesRead = 0;


								int Ordinal = reader.GetOrdinal(columnName);

								// For a NULL blob, BinaryWriter.Write(0) writes a 4-byte integer
								// zero, and the method still returns 0.
								if (reader.IsDBNull(Ordinal))
								{
									writer.Write(0);
									writer.Flush();
								}
								else
								{

									// retval doubles as the read offset, and GetBytes returns 0
									// once the column is exhausted.
									while ((bytesRead = (int)reader.GetBytes(Ordinal, retval, buffer, 0, bufferSize)) > 0)
									{
										writer.Write(buffer, 0, bytesRead);
										writer.Flush();

										retval += bytesRead;
									}
								}
								writer.Close();
								stream.Close();
								buffer = null;
							}
						}
					}

					reader.Close();
				}

				return retval;
			}
			finally
			{
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}
		}

		/// <summary>
		/// Places the folders made by ImportFolders under their parents. Each row's legacy parent
		/// Category_Rec_ID is replaced by the parent's New_ID. Top-level rows (0) go under
		/// NodeToAddImportTo for the OFFICE user, or otherwise under that user's "&lt;login&gt;
		/// Documents" node. With merging on, a folder whose parent already has a child of the same
		/// display name is deleted, and New_ID points to the existing one.
		/// </summary>
		internal void FixFolderIds(DataTable tblFolders, List<UserInfo> listUsers, bool mergeFoldersIfExist)
		{
			BLDocumentManager bl_dm = new BLDocumentManager(DesktopContextBase.CurrentSession);

			foreach (DataRow d in tblFolders.Rows)
			{
				// Nested scan of all rows, so the work grows with the square of the folder count.
				// Only the first matching parent is used.
				foreach (DataRow s in tblFolders.Rows)
				{
					if (Convert.ToInt32(d["Category_Rec_ID"]) == Convert.ToInt32(s["Rec_ID"]))
					{
						d["Category_Rec_ID"] = Convert.ToInt32(s["New_ID"]);
						break;
					}
				}


				if (Convert.ToInt32(d["Category_Rec_ID"]) == 0)
				{
					var userID = Convert.ToInt32(d["User_Rec_ID"]);
					// The owner must be in listUsers, and a non-OFFICE owner must have a "<login>
					// Documents" node; otherwise the next lines throw.
					UserInfo foundUser = listUsers.Find(u => u.User_ID == userID);

					DocNode foundFolder = null;

					if (foundUser.User_Login_Name.ToUpper() == "OFFICE")
						foundFolder = NodeToAddImportTo;
					else
						foundFolder = bl_dm.Read_Document_Group_Node_BySystemName(foundUser.User_Login_Name + " " + "Documents");
					
					d["Category_Rec_ID"] = foundFolder.Node_ID;
				}
				// password holds the parent node ID chosen above.
				var password = Convert.ToInt32(d["Category_Rec_ID"]);

				
				var currentId = Convert.ToInt32(d["New_ID"]);



				// A parent must come before its children in tblFolders when merging. A child maps
				// to its parent's New_ID when the child is processed, and a later merge would
				// change that ID.
				if (mergeFoldersIfExist)
				{
					using (TransactionManager ts = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
					{

						ts.BeginTransaction();
						// Single quotes in the folder name are doubled before it is placed in the
						// Find filter.
						TList<DocumentGroupNode> listFolder = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentGroupNodeProvider.Find(ts, "Parent_Node_ID = " + password +" AND "+ "Node_Display_Name =  '" + d["Category_Name"].ToString().Replace("'", "''")+"'");

						if (listFolder.Count > 0)
						{
							
							// The node created by ImportFolders is removed and documents will go
							// to the existing folder through the updated New_ID.
							DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentGroupNodeProvider.Delete(ts, currentId);
							
							d["New_ID"] = listFolder[0].NodeId;
						}
						else
							
						{
							DocNode docNode = bl_dm.Read_Document_Group_Node_ByID(currentId);

							docNode.Parent_Node_ID = password;
							string message = string.Empty;
							bl_dm.Update_Document_Group_Node(docNode, false, out message);
						}

						ts.Commit();

					}
				}
				else
				{
					DocNode docNode = bl_dm.Read_Document_Group_Node_ByID(currentId);

					docNode.Parent_Node_ID = password;
					string message = string.Empty;
					bl_dm.Update_Document_Group_Node(docNode, false, out message);
				}

				
			}
		}

		/// <summary>
		/// Creates one active, non-static "Custom Folder" node per legacy folder row in the "Folder
		/// Structure" tree and stores its ID in New_ID. No parent is set here; FixFolderIds assigns
		/// parents once every row has a New_ID. Each node gets full node rights for the
		/// administrators group and for its creator, and optionally for Everyone. Any failed save
		/// throws.
		/// </summary>
		internal void ImportFolders(DataTable tblFolders, List<UserGroup> listGroups, bool isGiveAllDocumentsAndFoldersEveryonePermission)
		{
			BLDocumentManager bl_dm = new BLDocumentManager(DesktopContextBase.CurrentSession);
			BLSecurityManager bl_sec = new BLSecurityManager(DesktopContextBase.CurrentSession);

			DocGroupTreeEntity tree = bl_dm.Read_Document_Group_Tree_BySystemName("Folder Structure");

			foreach (DataRow d in tblFolders.Rows)
			{
				DocNode docNode = new DocNode(DesktopContextBase.CurrentSession);

				docNode.Node_System_Name = "Custom Folder";
				docNode.Node_Display_Name = d["Category_Name"].ToString();
				// Convert.ToInt16 throws OverflowException for user IDs above 32767.
				docNode.User_ID_Creator = Convert.ToInt16(d["User_Rec_ID"]);

				docNode.Node_Static = false;
				docNode.Tree_ID = tree.Tree_ID;
				docNode.Node_Active = true;


				bl_dm.Insert_Document_Group_Node(docNode);
				
				// Category_Type values 9 to 15 select a coloured folder icon resource. Other
				// values leave resourceName empty, and no icon is saved.
				if (!string.IsNullOrEmpty(d["Category_Type"].ToString()))
				{
					string resourceName = "";
				switch(d["Category_Type"].ToString())
					{
						case "9":
						resourceName = "Folder-red";
						break;
					case "10":
						resourceName = "Folder-pink";
						break;
					case "11":
						resourceName = "Folder-green";
						break;
					case "12":
						resourceName = "Folder-gray";
						break;
					case "13":
						resourceName = "Folder-blue";
						break;
					case "14":
						resourceName = "Folder-black";
						break;
					case "15":
						resourceName = "Folder-lightblue";
						break;

					}

					if (resourceName != string.Empty)
					bl_dm.Save_Document_Group_Node_Icon_FromStream(docNode.Node_ID, null, resourceName, ConstsToRefactor.Default_Buffer_Size);
				}

				//Give "Everyone" access to the folder
				if (isGiveAllDocumentsAndFoldersEveryonePermission)
				{
					// Entity_ID -1 with the EVERYONE entity type grants the maximum node bits to
					// all users.
					SecurityAccess secAccess = new SecurityAccess(DesktopContextBase.CurrentSession)
					                           	{
					                           		Bit_Access_Mask =
					                           			SecurityAccess.Get_Max_Node_Bits(),
					                           		Bit_Is_Set_Access_Mask =
					                           			SecurityAccess.Get_Max_Node_Bits(),
					                           		Object_ID = docNode.Node_ID,
					                           		Object_Type =
					                           			SecurityAccess.Object_Type_Enum.
					                           			NODE,
					                           		Entity_ID =
					                           			-1,
					                           		Entity_Type =
					                           			SecurityAccess.Entity_Type_Enum.
					                           			EVERYONE
					                           	};
                    if (!bl_sec.Save_Security_Access(secAccess))
						throw new Exception("Save_Security_Access failed.");
				}

				// listGroups must contain the administrators group; otherwise adminGroup is null
				// and building the access entry throws.
				var adminGroup = listGroups.Find(g => g.Group_System_Name == Domain.ConstsToRefactor.String_Group_Administrators);

				SecurityAccess secAccessAdmin = new SecurityAccess(DesktopContextBase.CurrentSession)
				{
					Bit_Access_Mask =
						SecurityAccess.Get_Max_Node_Bits(),
					Bit_Is_Set_Access_Mask =
						SecurityAccess.Get_Max_Node_Bits(),
					Object_ID = docNode.Node_ID,
					Object_Type =
						SecurityAccess.Object_Type_Enum.
						NODE,
					Entity_ID =
						adminGroup.Group_ID,
					Entity_Type =
						SecurityAccess.Entity_Type_Enum.
						GROUP
				};
				if (!bl_sec.Save_Security_Access(secAccessAdmin))
					throw new Exception("Save_Security_Access failed.");

				SecurityAccess secAccessCreator = new SecurityAccess(DesktopContextBase.CurrentSession)
				{
					Bit_Access_Mask =
						SecurityAccess.Get_Max_Node_Bits(),
					Bit_Is_Set_Access_Mask =
						SecurityAccess.Get_Max_Node_Bits(),
					Object_ID = docNode.Node_ID,
					Object_Type =
						SecurityAccess.Object_Type_Enum.
						NODE,
					Entity_ID =
						docNode.User_ID_Creator,
					Entity_Type =
						SecurityAccess.Entity_Type_Enum.
						USER
				};
				if (!bl_sec.Save_Security_Access(secAccessCreator))
					throw new Exception("Save_Security_Access failed.");

				// New_ID is what FixFolderIds uses to map parents and what ImportDocuments uses to
				// place documents.
				d["New_ID"] = docNode.Node_ID;
			}
		}
	}
}
