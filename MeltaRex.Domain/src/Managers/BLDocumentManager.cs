/*
 * Provides domain operations for archived documents. It reads document group trees and version
 * relationships, edits, merges and clones property values, inserts document records with their
 * file content, thumbnail and security, and runs database version and script commands. Most calls
 * are forwarded to the _IO_Manager data-access object. That object comes either from the session's
 * connection settings or from a registered Transaction. The transactional methods create a
 * Transaction and register it, so later calls on this manager go through that transaction's
 * session and IO manager, and they call themselves again when SqlDeadLockHandler reports a
 * deadlock or timeout. A disk import first writes the document record, then writes the content to
 * the store chosen by the cached FileStream setting, then adds a thumbnail, and finally hands the
 * document to PropValuesAndSecurityInserter_WithTrans for properties and security.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using ZendaRex.Helper;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Guids;
using ZendaRex.Helper.Logger;
using ZendaRex.Helper.MappedDrive;
using MeltaRex.DataInterface;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Desktop.Resources;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.Exceptions;
using static MeltaRex.Domain.FileStream.FileStreamEnums;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using log4net;
using UserLogObjectTypeEnumList = MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumList;
using UserLogOperationTypeEnumList = MeltaRex.NetTiers.Entities.UserLogOperationTypeEnumList;
using DocGroupTreeEntity= MeltaRex.Domain.DocGroupTrees.DocGroupTreeEntity;
using DocNode = MeltaRex.Domain.DocNodes.DocNode;


namespace MeltaRex.Domain.Managers
{   
    using SecurityAccess = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess;

    /// <summary>
    /// Summary description for BLDocumentManager.
    /// </summary>
    public partial class BLDocumentManager
    {
        #region Fields

        /// <summary>
        /// Cached result of the FilestreamInstalled lookup. It stays null until the first read,
        /// then holds the value for the lifetime of this manager instance.
        /// </summary>
        EnumFileStreamInstalled? _filestreamInstalled;
		/// <summary>
		/// Set to true by RegisterTransaction once this manager has been bound to a transaction's
		/// session and IO manager.
		/// </summary>
		private bool _isTransaction = false;
		/// <summary>
		/// Data-access object that receives every database call. RegisterTransaction replaces it,
		/// so after a transactional method runs, this manager keeps using the IO manager of the
		/// last registered transaction.
		/// </summary>
		public IDAManager _IO_Manager;

        /// <summary>
        /// Session supplying connection settings, the SQL data cache and the context for the
        /// use-case objects created here. RegisterTransaction replaces it with the transaction's
        /// session.
        /// </summary>
        private SessionBase _session;

        #endregion

		#region Constructors

        [Obsolete(ConstsToRefactor.ConstructorObsoleteMessage)]
		public BLDocumentManager(Transaction transaction)
		{
			// Takes both the session and the IO manager from the transaction instead of building
			// them from connection settings.
			RegisterTransaction(transaction);
		}


        /// <summary>
        /// Builds a fresh IO manager from the session's connection factory and connection string.
        /// No transaction is registered until a transactional method runs.
        /// </summary>
        public BLDocumentManager(SessionBase session)
        {
            _session = session;
            _IO_Manager = session.DbConnSettings.Factory.Create_Instance_IDA_IO_Manager(session.DbConnSettings.GetConnectionString());
        }

        #endregion


        /// <summary>
        /// Reads the "IsFileStreamInstalled" system information row once per manager. A value of
        /// exactly "1" maps to FileStream, and any other value or a missing row maps to
        /// NoFileStream.
        /// </summary>
        private EnumFileStreamInstalled FilestreamInstalled
        {
            get
            {
                if (!_filestreamInstalled.HasValue)
                {
                    IDASystemInformation value = _IO_Manager.Select_System_Information_ByKey_FromDb("IsFileStreamInstalled");
                    // The comparison is an exact string match, so a value such as "true" or " 1"
                    // also yields NoFileStream.
                    if (value != null && value.Information_Value == "1")                    
                        _filestreamInstalled = EnumFileStreamInstalled.FileStream;                    
                    else                    
                        _filestreamInstalled = EnumFileStreamInstalled.NoFileStream;                    
                }
                return _filestreamInstalled.Value;
            }
        }

		/// <summary>
		/// Starts a new transaction, registers it on this manager and commits it. On a deadlock or
		/// timeout it calls itself, which builds and registers another new Transaction for each
		/// retry. Any other exception is rethrown unchanged.
		/// </summary>
		internal void DoSomething_WithTrans()
        {
            Transaction transactionData = new Transaction(_session);
			RegisterTransaction(transactionData);
            try
            {
                transactionData.Start_Transaction();

                transactionData.Commit_Transaction();
            }
            catch (Exception exc)
            {
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(exc))
                    DoSomething_WithTrans();
                else
                    throw;
            }           
        }

        /// <summary>
        /// Calling this method will cause a NetTiers generated error
        /// </summary>
        public void TestThrowingNetTiersError()
        {
            // Creates a NetTiers service directly, without using this manager's session or IO
            // manager.
            NetTiers.Services.DocumentNoteService s = new DocumentNoteService();
            s.TestThrowingNetTiersError();
        }


        

        /// <summary>
        /// Rebinds this manager to the transaction. Every later _IO_Manager call, including calls
        /// made by the other methods here, runs on the transaction's connection.
        /// </summary>
        internal void RegisterTransaction(Transaction transaction)
        {
            _session = transaction.GetSession();
            _IO_Manager = transaction.IO_Manager;
            _isTransaction = true;
        }


        public bool IsFullTextSearchInstalled()
        {
            return _IO_Manager.Is_FullTextSearch_Installed();
        }


        public bool IsFullTextSearchInstalledWithData()
        {
            return _IO_Manager.Is_FullTextSearch_InstalledWithData();
        }


        public bool has_SysAdmin_Access()
        {
            return _IO_Manager.has_SysAdmin_Access();
        }

        public string ReadDatabaseVersion()
        {
            return _IO_Manager.ReadDatabaseVersion();
        }


        /// <summary>
        /// Rejects identical IDs before calling the data layer's merge. ReplaceIndexValue calls
        /// this method and then deletes the value identified by valueMergedFromID.
        /// </summary>
        public void MergeDocumentPropertyValue(int valueMergedFromID, int valueMergedIntoID)
        {
            if (valueMergedFromID == valueMergedIntoID)
                throw new Exception("cannot merge same ids");

            _IO_Manager.Merge_Document_Property_Value(valueMergedFromID, valueMergedIntoID);
        }



        /// <summary>
        /// Returns null in three cases: the ID fails the Int32 validity check, no row exists, or
        /// the built entity fails IsValid_Read. Callers therefore cannot tell these cases apart.
        /// </summary>
        public DocGroupTreeEntity Read_Document_Group_Tree_ByID(int treeID)
        {
            if (!InvalidValueConsts.IsValid_ID_Int32(treeID))
                return null;

            IDADocumentGroupTree documentGroupTree_IDO = _IO_Manager.Select_Document_Group_Tree_ByID(treeID);
            if (documentGroupTree_IDO == null)
            {
                // could not find the given document in the database
                return null;
            }

            DocGroupTreeEntity BLDocGroupTreeResult = new DocGroupTreeEntity(documentGroupTree_IDO);

            if (!BLDocGroupTreeResult.IsValid_Read)
                return null;

            return BLDocGroupTreeResult;
        }


        public List<KeyValuePair<byte, string>> Select_Document_Property_Type_Category_List()
        {
            return _IO_Manager.Select_Document_Property_Type_Category_List();
        }

        /// <summary>
        /// The data layer reports failure as false, and this method turns that into an exception
        /// whose message is the method name.
        /// </summary>
        public void Insert_Document_Info_Legacy_Record (long documentID, long legacyID, int leagacyTypeID)
        {
            if (!_IO_Manager.Insert_Document_Info_Legacy_Record(documentID, legacyID, leagacyTypeID))
                throw new Exception("Insert_Document_Info_Legacy_Record");
        }


        /// <summary>
        /// Renames a property value to newValue. If another value of the same type already carries
        /// that name (or that date for DATETIME types), the two are merged and the old value is
        /// deleted. Otherwise the value is updated in place. It returns true or throws.
        /// </summary>
        public bool ReplaceIndexValue(PropType type, PropValue value, string newValue, DateTime? newDateTimeValue)
        {
            TxtFileLogger.Log(string.Format("ReplaceIndexValue: {0}, {1}, {2}, {3}", type.Type_ID, value.Value_Display_Name, value.Value_ID, newValue));

            PropValue property;

            //check to see if displayname exisits, if so use that, otherwise create new property            
            if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                property = Read_Document_Property_Value_ByDateTime(type.Type_ID, newDateTimeValue);
            else
                property = Read_Document_Property_Value_ByDisplayName(type.Type_ID, newValue, true);

            if (property == null)
            {
                //make new value
                if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    value.Value_DateTime = newDateTimeValue;
                    // The display name is the date formatted with the ISO 8601 pattern from
                    // DateTimeHelper, so the display text and the stored date agree.
                    value.Value_Display_Name = newDateTimeValue.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                }
                else
                {
                    value.Value_Display_Name = newValue;
                    string error = string.Empty;
                    // Converts newValue to the type's data type. For example, a non-numeric string
                    // for a numeric type makes this return false, and the error text is thrown as
                    // the exception message.
                    if (!value.TrySetDatatypeFromDisplayValue(type.Type_Data_Type, newValue, out error))
                        throw new Exception(error);
                }

                TxtFileLogger.Log(string.Format("Item not found"));

                // Stores the renamed value under its existing Value_ID.
                Domain.PropValues.UseCase.PropValueUpdater s = new PropValueUpdater(_session, value);
                s.Execute();
            }
            else
            {
                //found existing property as newValue, so merge them together
                if (value.Value_ID == property.Value_ID)
                    throw new Exception("Property found is the same as exists. Cannot replace.");


                TxtFileLogger.Log(string.Format("Item found: {0}", value.Value_ID));
                TxtFileLogger.Log(string.Format("Merge From To: {0} {1}", value.Value_ID, property.Value_ID));
                // Merges first and deletes second: references move to property.Value_ID before
                // value.Value_ID is removed. For example, replacing value 7 with existing value 12
                // merges 7 into 12 and then deletes 7.
                MergeDocumentPropertyValue(value.Value_ID, property.Value_ID);
                PropValueDeleter_WithTrans d = new PropValueDeleter_WithTrans(_session, value.Value_ID);
                d.Execute();
            }

            return true;
        }


        /// <summary>
        /// Reads the full document and keeps only the property entries whose category is
        /// SubProperty.
        /// </summary>
        public List<PropValueAndType> SelectSubPropertiesForDocumentId(int docId)
        {
            Doc docInfo = Read_Document_Info_ByID(docId, null);
            return docInfo.PropValueAndTypes.FindAll(val => val.Property_Type_Category == PropType.EnumPropertyCategory.SubProperty);
        }

        /// <summary>
        /// Rebuilds the sub-property entries of a document in memory. It removes the existing ones,
        /// then appends the sub-properties found for each user-defined property's value ID.
        /// Removing first keeps repeated calls from adding duplicates.
        /// </summary>
        public void PopulateSubPropertiesForDocument(Doc bLDocumentInfo)
        {
            foreach (PropValueAndType item in bLDocumentInfo.PropValueAndTypeSubProperty)
                bLDocumentInfo.PropValueAndTypes.Remove(item);

            foreach (PropValueAndType userProp in bLDocumentInfo.PropValueAndTypeUserDefined)
            {
                List<PropValueAndType> subProps = GetSubPropertiesFromParentValueId(userProp.Value_ID);
                if (subProps.Count > 0)
                    bLDocumentInfo.PropValueAndTypes.AddRange(subProps);
            }

        }

        /// <summary>
        /// Copies a value into another property type and links every document that held the
        /// original value to the copy. It returns false only when newValue cannot be converted to
        /// the new type's data type.
        /// </summary>
        public bool ClonePropValue(PropValue value, string newValue, PropType newPropertyType)
        {
            string error;
            // The return value is ignored. Success is judged only by whether an error text came
            // back.
            value.TrySetDatatypeFromDisplayValue(newPropertyType.Type_Data_Type, newValue, out error, true);
            if (!string.IsNullOrWhiteSpace(error))
                return false;

            // The original ID is saved now because value may be replaced by an existing value
            // further down, and the document lookup needs the original ID.
            int originalValueId = value.Value_ID;

            //reset the new property type in order for the valurCloner to store it in the right table, etc.
            value.Property_Type_ID = newPropertyType.Type_ID;

            PropValue clonedValue =null;

            //check to see if displayname exisits, if so use that, otherwise create new property            
            if (newPropertyType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                clonedValue = Read_Document_Property_Value_ByDateTime(newPropertyType.Type_ID, value.Value_DateTime);
            else
                clonedValue = Read_Document_Property_Value_ByDisplayName(newPropertyType.Type_ID, newValue, true);

            // No value with this name or date exists in the new type yet, so the modified value is
            // inserted as a new row.
            if (clonedValue == null)
            {
                PropValueInserter s = new PropValueInserter(_session,value ,newPropertyType.Type_Data_Type);
                s.Execute();
            }
            else
            {
                // An equal value already exists in the new type, so documents are linked to that
                // value instead of a new copy.
                value = clonedValue;
            }

            // Each document that referenced the original value gets an additional property record
            // for the new type's value.
            List<int> docs = Select_Document_Info_IDs_List_ByPropertyValueId(originalValueId);
            foreach (int docID in docs)            
                Insert_Document_Property_Record(docID, value.Value_ID, null, newPropertyType.Type_System_Name);
            
            return true;
        }


        /// <summary>
        /// Returns the existing value with this display name, or inserts one and returns the
        /// inserted value. Repeated calls with the same name therefore yield the same value.
        /// </summary>
        public PropValue InsertPropValue(PropType type, string displayName)
        {
            PropValue value = Read_Document_Property_Value_ByDisplayName(type.Type_ID, displayName, false);

            if (value == null)
            {
                PropValueInserter inserter = new PropValueInserter(_session,displayName ,type);
                inserter.Execute();
                value = inserter.GetPropValue();
            }

            return value;
        }


        /// <summary>
        /// Renames every user-list property value linked to userId to displayName, then points each
        /// link row at the value that ends up carrying that name.
        /// </summary>
        public void UpdateAllPropValueDisplayNames(short userId, string displayName)
        {
            DocumentPropertyValueXuserInfoService service = new NetTiers.Services.DocumentPropertyValueXuserInfoService();
            // Only USER_LIST property types are loaded, so the type lookup below searches just
            // these types.
            List<PropType> types = _session.DbConnSettings.SqlDataCache.GetTypesByDataType(PropType.PropertyDataTypeEnum.USER_LIST);

            TList<DocumentPropertyValueXuserInfo> xref = service.GetByUserId(userId);
            foreach (DocumentPropertyValueXuserInfo item in xref)
            {
                //get value
                PropValue value = Read_Document_Property_Value_ByID(item.ValueId);
                // Values that already carry the new name are left alone, which avoids the
                // exception ReplaceIndexValue raises when a value would be merged into itself.
                if (value.Value_Display_Name == displayName)
                    continue;


                PropType type = types.Find(val => val.Type_ID == value.Property_Type_ID);
                ReplaceIndexValue(type, value, displayName, null);
                // After a merge, value still holds the deleted id, so the link row takes the id of
                // the value that now holds the name.
                PropValue surviving = Read_Document_Property_Value_ByDisplayName(type.Type_ID, displayName, true);
                item.ValueId = surviving != null ? surviving.Value_ID : value.Value_ID;
                service.Update(item);
            }
        }


        public string SelectDbVersionLatest()
        {
            return _IO_Manager.Select_DB_Version_Latest();
        }

        /// <summary>
        /// Static variant that needs no session or transaction. It builds a separate IO manager
        /// from the given connection settings.
        /// </summary>
        public static string SelectDbVersionLatest_Direct(DbConn conn)
        {
            IDAManager _IO_Manager = conn.Factory.Create_Instance_IDA_IO_Manager(conn.GetConnectionString());
            return _IO_Manager.Select_DB_Version_Latest();
        }


        /// <summary>
        /// Returns true on success and throws otherwise, so callers never receive false.
        /// </summary>
        public bool InsertDbVersion(string versionName)
        {
            if (!_IO_Manager.Insert_DB_Version(versionName))
                throw new Exception("Insert_DB_Version");
            return true;
        }


        public void ExecuteSqlScript_withNoTrans(string script)
        {
            _IO_Manager.Execute_Sql_Script_WithNoTrans(script);
        }

        public void ExecuteSqlScript(string script)
        {
            _IO_Manager.Execute_Sql_Script(script);
        }

        /// <summary>
        /// Returns null for an invalid ID or when the data layer returns null. When the data layer
        /// returns an empty list, the result is an empty list.
        /// </summary>
        public List<DocVersion> SelectDocumentVersionRelationshipListByID(long documentID)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return null;

            List<IDADocumentVersionRelationship> documentVersions_IDOs = _IO_Manager.Select_Document_Version_Relationship_List_ByID(documentID);
            if (documentVersions_IDOs == null)
            {
                // could not find the given document in the database
                return null;
            }

            List<DocVersion> BLDocument_Version_Relationship_Result = new List<DocVersion>();
            foreach (var iDADocumentVersionRelationship in documentVersions_IDOs)
                BLDocument_Version_Relationship_Result.Add(new DocVersion(iDADocumentVersionRelationship));

            return BLDocument_Version_Relationship_Result;
        }


        public DocVersion ReadDocumentVersionRelationshipByID(long documentID)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return null;

            IDADocumentVersionRelationship documentVersion_IDO = _IO_Manager.Select_Document_Version_Relationship_ByID(documentID);
            if (documentVersion_IDO == null)
            {
                // could not find the given document in the database
                return null;
            }

            return new DocVersion(documentVersion_IDO);
        }

        /// <summary>
        /// Same validation and null rules as ReadDocumentVersionRelationshipByID, but it asks the
        /// data layer for the latest version relationship of the document.
        /// </summary>
        public DocVersion ReadLatestVersionByID(long documentID)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return null;

            IDADocumentVersionRelationship documentVersion_IDO = _IO_Manager.Select_Document_Version_Relationship_LatestVersion_ByID(documentID);
            if (documentVersion_IDO == null)
            {
                // could not find the given document in the database
                return null;
            }

            return new DocVersion(documentVersion_IDO);
        }


        /// <summary>
        /// Imports a document from disk through the transactional insert. It passes fixed
        /// arguments: isIo7Import, file metadata update and transaction use are set to true, and no
        /// old document ID, progress control or original file name is passed. Failures surface as
        /// exceptions from the inner call.
        /// </summary>
        public bool InsertDocumentFromDiskWithIndexesForIo7Import(Doc documentInfo, string path, int nodeId, int bufferSize, out string errorMessage, bool giveEveryoneAccess, EnumVersionToAdd enumVersionToAdd, long? oldDocId, IUserControlStatus progressBar, bool insertFileMetadata, bool prefixDocumentWithLegacyId, bool isEFormMaster, bool isEForm, List<KeyValuePair<short, short>> _display_Name_Type_List)
        {
            if (!InsertDocumentFromDiskWithTransaction(
                documentInfo,
                path,
                nodeId,
                bufferSize,
                true,
                out errorMessage,
                giveEveryoneAccess,
                enumVersionToAdd,
                null,
                null,
                true, prefixDocumentWithLegacyId, null, true, _display_Name_Type_List))
                return false;

         
            return true;
        }


        /// <summary>
        /// Inserts one document from a file. It fills file metadata (from a local copy when the
        /// path is on a network drive), sets the archive date for initial versions, may redirect
        /// eForm masters to a configured folder, and writes the record and content in one
        /// transaction. It then inserts property values and security through
        /// PropValuesAndSecurityInserter_WithTrans. errorMessage stays empty.
        /// </summary>
        internal bool InsertDocumentFromDiskWithTransaction(Doc doc, string path, int parentNodeID, int bufferSize,
            bool isIo7Import, out string errorMessage, bool giveEveryoneAccess, EnumVersionToAdd enumVersionToAdd,
            long? oldDocId, IUserControlStatus progressBar = null, bool updateFileMetadata = false, bool prefixWithLEgacyIdToFileName = false, string original_file_name = null,
            bool isUseTransaction = true, List<KeyValuePair<short, short>> DisplayNameTypeList = null)
        {
            errorMessage = string.Empty;

            bool isNetworkFile = false;
            try
            {
                //for some reason GetTrendDataProcessor does not like working with network paths (even though open file works fine throug .NET). To get around this we copy the file locally, even though we then have to remove it, after runnign this process (hence the try/catch
                //this fix was done to allow the PDF to TIFF conversion process to work in version 9.0 Final
                if (updateFileMetadata)
                {
                    // After this call path points at the temporary copy, and the finally block
                    // deletes that copy's folder.
                    if (IsNetworkFile(path))
                        path = CopyNetworkFileLocally(path, out isNetworkFile);
                    doc.PopulateFileMetaDataFromWindows(path, doc.Original_File_Name, null, isNetworkFile);
                }

                // Only an initial version gets a new archive date. Other version kinds keep the
                // Date_Archived the Doc already has.
                if (enumVersionToAdd == EnumVersionToAdd.Inital)
                    doc.Date_Archived = DateTime.Now;

                if (doc is EFormMasterDoc)
                {
                    // Convert.ToBoolean accepts "true" or "false" in any letter case. The default
                    // "false" applies when the key is missing. Any other stored text throws
                    // FormatException.
                    bool forceEFormsFolderId = System.Convert.ToBoolean(_session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsForceEFormFolderId, "false"));
                    // The parent node is overridden only for EFormMasterDoc instances, using the
                    // configured eForm folder ID or the public documents node ID when none is
                    // configured. Non-numeric text makes int.Parse throw.
                    if (forceEFormsFolderId)
                        parentNodeID = int.Parse(_session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.EFormMastersFolderId, ConstsToRefactor.PublicDocumentsNodeId.ToString()));
                }

                // The record, content and thumbnail are written here in their own transaction,
                // before any property or security rows exist.
                InsertDocumentInfoWithDataUsingTransaction(doc, path, bufferSize, progressBar);
               
                PropValuesAndSecurityInserter_WithTrans _process = new PropValuesAndSecurityInserter_WithTrans(
                    _session
                    , original_file_name
                    , parentNodeID
                    , isIo7Import
                    , prefixWithLEgacyIdToFileName
                    , giveEveryoneAccess
                    , enumVersionToAdd
                    , doc
                    , oldDocId
                    , isUseTransaction
                    , DisplayNameTypeList
                    );

                _process.Execute();
                
                return true;
            }
            finally
            {
                // Only a locally copied file is removed. isNetworkFile stays false unless
                // CopyNetworkFileLocally ran, so original files are never deleted here.
                if (isNetworkFile)
                {
                    try
                    {     //remove the network file temporary folder
                        FileInfo fileInfo = new FileInfo(path);
                        // Deletes the whole folder holding the copy. That folder is the GUID-named
                        // one created for this copy, so no other temp files are affected.
                        fileInfo.Directory.Delete(true);
                    }
                    catch (Exception)
                    {
                        //unable to delete temp network file
                    }
                }
            }
        }



        /// <summary>
        /// Applies security to a new document. It optionally adds a full-access EVERYONE entry,
        /// then either copies the parent node's access entries or saves the document's temporary
        /// permission list. A failed save does not stop the insert.
        /// </summary>
        internal void InsertSecurityForDoc(int parentNodeID, bool giveEveryoneAccess, Doc documentInfo, BLSecurityManager sManager)
        {
            if (giveEveryoneAccess)
            {
                InsertEveryoneSecurityForDoc(documentInfo.Document_ID, sManager);
            }

            //populate security permissions
            if (documentInfo.Special_Temp_Security_Permissions == null)
            {
                if (!sManager.Copy_Security_Access(
                    parentNodeID,
                    SecurityAccess.Object_Type_Enum.NODE,
                    documentInfo.Document_ID,
                    SecurityAccess.Object_Type_Enum.DOCUMENT,
                    false, documentInfo.User_ID_Creator))
                {
                    //could not add document security
                }
            }
            else
            {
                //use the temporary permissions (ie. use Final security permissions while during an import)
                foreach (SecurityAccess item in documentInfo.Special_Temp_Security_Permissions)
                {
                    // Each temporary entry is retargeted to this document before saving, whatever
                    // object it described before.
                    item.Object_ID = documentInfo.Document_ID;
                    item.Object_Type = SecurityAccess.Object_Type_Enum.DOCUMENT;
                    if (!sManager.Save_Security_Access(item))
                    {
                        //could not add document security
                    }
                }
            }
        }

        /// <summary>
        /// Grants the EVERYONE entity (entity ID -1) the maximum document bits in both the access
        /// mask and the is-set mask.
        /// </summary>
        internal void InsertEveryoneSecurityForDoc(int docId, BLSecurityManager sManager)
        {
            SecurityAccess security = new SecurityAccess(_session)
            {
                Bit_Access_Mask = SecurityAccess.Get_Max_Document_Bits(),
                Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Document_Bits(),
                Object_ID = docId,
                Object_Type = SecurityAccess.Object_Type_Enum.DOCUMENT,
                Entity_ID = -1,
                Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE
            };
            if (!sManager.Save_Security_Access(security))
            {
                //could not add document security
            }
        }

        /// <summary>
        /// Prefixes the file name with the legacy ID in both the output and original names. For
        /// example, Legacy_ID 42 and Original_File_Name "C:\in\a.pdf" give the name "ID42 - a.pdf".
        /// Each path keeps its own directory, but both get the name derived from the original file
        /// name.
        /// </summary>
        internal static void DoPrefixOnDocumentIdIfNeeded(bool prefixDocumentWithLegacyId, Doc documentInfo)
        {
            //if prefixing required add on document id as well
            if (prefixDocumentWithLegacyId)
            {
                string fileName = "ID" + documentInfo.Legacy_ID + " - " + Path.GetFileName(documentInfo.Original_File_Name);
                documentInfo.Output_File_Name = Path.GetDirectoryName(documentInfo.Output_File_Name) + "\\" + fileName;
                documentInfo.Original_File_Name = Path.GetDirectoryName(documentInfo.Original_File_Name) + "\\" + fileName;
            }
        }


        /// <summary>
        /// Creates a 256 by 256 thumbnail for extensions Doc accepts as thumbnailable, stores it as
        /// PNG through the data layer and writes a Thumbnail_Add user log entry. Other extensions
        /// get no preview and no log entry.
        /// </summary>
        private void InsertDocumentPreviewWithTransaction(Doc insertedInfo, string path, int bufferSize,
            string transactionPointName)
        {
            //make thumbnail
            if (Doc.Is_Ext_Thumbnailable(insertedInfo.File_Extension_Without_Dot))
            {
                System.Drawing.Image img = insertedInfo.Create_Thumbnail(path, 256, 256);
                if (img == null)
                {
                }

                //Save Image contents to stream
                if (img != null)
                {
                    MemoryStream memStream = new MemoryStream();
                    // The PNG bytes are written to memory so the data layer can read them as a
                    // stream with the given buffer size.
                    img.Save(memStream, ImageFormat.Png);

                    // save the document's information from the input stream.
                    long documentPreviewID = _IO_Manager.Insert_Document_Preview_FromStream(insertedInfo.Document_ID, memStream, bufferSize);

                    // add a log entry 
                    UserLogEntity userLogEntry = new UserLogEntity(_session);
                    userLogEntry.User_ID = insertedInfo.User_ID_Creator;
                    userLogEntry.Log_DateTime = insertedInfo.Date_Archived;
                    userLogEntry.Entity_ID = insertedInfo.Document_ID;
                    userLogEntry.Entity_Type = UserLogObjectTypeEnumList.Document;
                    userLogEntry.Operation_Type = UserLogOperationTypeEnumList.Thumbnail_Add;
                    userLogEntry.Value_From = null;
                    userLogEntry.Value_To = null;

                    //use parameters this time (in case 'all code cant be regenerated')
                    UserLogInserter ulog = new UserLogInserter(_session,
                        insertedInfo.Date_Archived,
                        insertedInfo.Document_ID,
                        UserLogObjectTypeEnumList.Document,
                        UserLogOperationTypeEnumList.Thumbnail_Add,
                        insertedInfo.User_ID_Creator,
                        null,
                        null);
                    ulog.Execute();
                }
            }
        }

        /// <summary>
        /// Writes the file content to the store named by the FileStream setting, then adds the
        /// thumbnail. It returns the value the storage call reports, or throws "Cancelled" when
        /// that value is still -1.
        /// </summary>
        private long InsertDocumentDataWithTransaction(Doc insertedInfo, string path,
            int bufferSize, IUserControlStatus progressBar)
        {
            // -1 marks that no content was stored. It stays -1 if no case below runs or if the
            // storage call itself returns -1.
            long documentDataID = -1;
            EnumFileStreamInstalled? filestreamInstalled = GetFileStreamSettingFromDatabase();

            // save the document's information from the input stream.
            if (filestreamInstalled.HasValue)
            {
                switch (filestreamInstalled.Value)
                {
                    case EnumFileStreamInstalled.FileStream:
                        {
                            //Native SQL Filestream
                            documentDataID = _IO_Manager.InsertToSqlFileStreamFromDisk(insertedInfo.Document_ID, path, bufferSize, progressBar);
                            break;
                        }

                    case EnumFileStreamInstalled.FileStreamNotOnDomain:
                        {
                            //The version below will transfer the contents to the domain\sqlservice window user (with write access to the windows path chosen during the DBInstaller admin app).
                            //This version would be used if the SQL Server version cant be on a domain (ie. SQL Server Express 2008) but the windows fileshare is on the domain.
                            //In this case we transfer the file contents manually to the windows folder (using the windows share folder), bypassing SQL Server.
                            //If SQL Express 2008 ever supports Windows username passthrought (then this version wont be needed and the SQL Native server version should be used [this is hardcoded now])
                            documentDataID = _IO_Manager.Insert_Document_Data_FromDiskNotOnDomain(insertedInfo.Document_ID, path, bufferSize);
                            break;
                        }

                    case EnumFileStreamInstalled.NoFileStream:
                        {
                            //By default use this version (Database)
                            documentDataID = _IO_Manager.Insert_Document_Data_FromDisk(insertedInfo.Document_ID, path, bufferSize);
                            break;
                        }
                    default:
                        break;
                }
            }

            // check 
            if (documentDataID == -1)
                throw new LogError("Cancelled");


         
            // The thumbnail is written only after the content succeeds, inside the same
            // transaction as the document record.
            InsertDocumentPreviewWithTransaction(insertedInfo, path, bufferSize, null);

            return documentDataID;
        }

        /// <summary>
        /// Begin a new db transaction, and start a save document.<br/>
        /// Method calls self if deadlock occurrs
        /// </summary>        
        internal void InsertDocumentInfo_UsingTrans(Doc documentInfo)
        {
            // Start_Transaction runs outside the try, so a failure to start the transaction
            // propagates without a retry.
            Transaction transactionData = new Transaction(_session);
            RegisterTransaction(transactionData);         
            transactionData.Start_Transaction(IsolationLevel.ReadCommitted);
            
            //try transaction
            try
            {
                InsertDocInfo(documentInfo);
                transactionData.Commit_Transaction();
            }
            catch (Exception exc)
            {
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(exc))
                    InsertDocumentInfo_UsingTrans(documentInfo); //call recursively
                else
                    throw;
            }
        }

        /// <summary>
        /// Inserts the document record and its content under one ReadCommitted transaction,
        /// committed only after both succeed. A deadlock or timeout re-runs the whole sequence on a
        /// new transaction with the same Doc object.
        /// </summary>
        private void InsertDocumentInfoWithDataUsingTransaction(Doc doc, string path, int bufferSize, IUserControlStatus progressBar)
        {
            Transaction transaction = new Transaction(_session);
            RegisterTransaction(transaction);
            transaction.Start_Transaction(IsolationLevel.ReadCommitted);

            try
            {
                InsertDocInfo(doc);
                // Document_Size_Bytes is filled from the number of bytes the data insert reports
                // as written.
                doc.Document_Size_Bytes = InsertDocumentDataWithTransaction(doc, path, bufferSize, progressBar);
                transaction.Commit_Transaction();
            }
            catch (Exception exc)
            {
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(exc))
                    InsertDocumentInfoWithDataUsingTransaction(doc, path, bufferSize, progressBar); //call recursively
                else
                    throw;
            }
        }



        /// <summary>
        /// Inserts the initial document only. NO version, document_property, etc.
        /// </summary>        
        internal void InsertDocInfo(Doc doc)
        {
            //make sure we pass validation checks
            if(!doc.IsValid_Insert)
            {
                throw new Exception("InsertDocInfo: IsValid_Insert");
            }

            // Every inserted document is marked active regardless of what the caller set.
            doc.Document_Active = true;

            //insert to db
            if (!_IO_Manager.Insert_Document_Info(doc.X_Document_Info))
            {
                throw new Exception("Insert_Document_Info");
            }

            //set docid property
            doc.SetDocIdPropValue(doc.Document_ID);
        }




        /// <summary>
        /// create inital version relationship
        /// </summary>        
        internal void InsertInitalVersion(int docId, string fileExtension)
        {
            // The initial version points to itself as both initial and parent document and starts
            // at ConstsToRefactor.Version_Start.
            DocVersion version = new DocVersion(_session);
            version.Document_ID = docId;
            version.Document_Type = fileExtension;
            version.Initial_Document_ID = docId;
            version.Parent_Document_ID = docId;
            version.Document_Version = ConstsToRefactor.Version_Start;
            DocVersionRelationshipInserter process = new DocVersionRelationshipInserter(_session,version);
            process.Execute();
        }


        /// <summary>
        /// Gets the filestream setting from database.
        /// </summary>
        /// <returns></returns>
        private EnumFileStreamInstalled? GetFileStreamSettingFromDatabase()
        {
            // Always returns a value, taken from the cached FilestreamInstalled lookup.
            return FilestreamInstalled;
        }


        /// <summary>
        /// Returns whatever MappedDriveResolverManager reports for the path. Mapped network drive
        /// letters count as network files as well.
        /// </summary>
        public bool IsNetworkFile(string path)
        {
            MappedDriveResolverManager manager = new MappedDriveResolverManager();
            if (manager.IsNetworkDrive(path))
                return true;
            return false;
        }

        /// <summary>
        /// Copies a file into a new GUID-named folder under the temp path, so the name stays the
        /// same and separate copies never collide. For example, "Z:\docs\a.pdf" becomes
        /// "&lt;temp&gt;\&lt;guid&gt;\a.pdf". isNetworkFile is set to true so the caller knows to
        /// delete that folder.
        /// </summary>
        public string CopyNetworkFileLocally(string path, out bool isNetworkFile)
        {
            var tempPath = Path.GetTempPath();
            var tempDirInfo = new DirectoryInfo(tempPath);
            tempDirInfo = tempDirInfo.CreateSubdirectory(ShortGuid.NewGuid().ToString());
            var restoredFile = tempDirInfo.FullName + "\\" + Path.GetFileName(path);

            // FileShare.ReadWrite lets the source be read even while another process has it open
            // for writing.
            using (var fileStream = new System.IO.FileStream(path,
                FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var stream = File.OpenWrite(restoredFile))
                {
                    fileStream.CopyTo(stream);
                }
            }

            isNetworkFile = true;
            return restoredFile;
        }

        /// <summary>
        /// Finds the node named "&lt;group owner&gt; Index Queue" for the node's owner. For
        /// example, owner "Sales" gives "Sales Index Queue". If no such node exists, it returns the
        /// given nodeId unchanged.
        /// </summary>
        public int GetIndexQueueNodeIdByNodeId(int nodeId)
        {
            string groupOwner = Read_Group_Owner_Name_From_NodeID(nodeId);

            DocNode node = Read_Document_Group_Node_BySystemName(groupOwner + " Index Queue");

            if (node != null)
                return node.Node_ID;

            return nodeId;
        }
    }
}
