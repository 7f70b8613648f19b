/*
 * Declares the data-access contract for the document store: document records and their binary
 * content, property types and values, folder trees and nodes, locks, users and groups, security
 * access, saved searches, icons, views, schema versions and transactions. Callers use only method
 * calls that take plain IDs, flags and the IDA* object interfaces. No connection or transaction
 * handle is passed between calls, so that state has to live inside the implementing object. Binary
 * content moves through file paths, MemoryStream and Stream arguments, each with an explicit
 * buffer size. System.Data supplies DataTable, IsolationLevel, IDataReader and DataSet, and
 * ZendaRex.Helper.Sql supplies SqlEnums.EnumSqlInstalled for the search methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using MeltaRex.DataInterface.Objects;

using ZendaRex.Helper.Sql;

namespace MeltaRex.DataInterface.Managers
{
    /// <summary>
    /// Interface for the DAManager class.
    /// </summary>
    public interface IDAManager
    {
        string Get_String(string input);

        /// <summary>
        /// Returns nothing, so a failed connection test can reach the caller only as an exception
        /// or through state on the implementer; the same holds for TestFileStreamPermission below.
        /// </summary>
        void Test_Connection(bool testFileStream);

        void TestFileStreamPermission();

        /// <summary>
        /// Returns only a bool, so the signature hands back no newly assigned ID.
        /// IDADocumentInfo.Document_ID is int, while the rest of this interface takes document IDs
        /// as long.
        /// </summary>
        bool Insert_Document_Info(IDADocumentInfo documentInfo);

        /// <summary>
        /// The extra bool, named updateDocumentActive, is the only way this call distinguishes an
        /// update that touches Document_Active from one that does not.
        /// </summary>
        bool Update_Document_Info(IDADocumentInfo documentInfo, bool updateDocumentActive);

        string ReadDatabaseVersion();

        bool has_SysAdmin_Access();

        bool Is_FullTextSearch_InstalledWithData();

        bool Is_FullTextSearch_Installed();

        IDADocumentInfo Read_Document_Info_ByID(long documentID, string propTypeFilter);

        /// <summary>
        /// The disk transfer methods take a file path plus an int bufferSize. The type does not
        /// rule out zero or negative sizes, so callers choose a positive chunk size.
        /// </summary>
        long Insert_Document_Data_FromDisk(long documentID, string path, int bufferSize);

        long Insert_Document_Data_FromDiskNotOnDomain(long documentID, string path, int bufferSize);

        long Update_Document_Data_FromDisk(long documentID, string path, int bufferSize);

        string Read_Document_Data_ByID_ToDisk(long documentID, string path, int bufferSize);

        /// <summary>
        /// Returns a MemoryStream instead of writing to a path like Read_Document_Data_ByID_ToDisk.
        /// MemoryStream is IDisposable, so the caller ends up holding it.
        /// </summary>
        MemoryStream Read_Preview_Data_ByID_ToStream(long documentID, int bufferSize);

        /// <summary>
        /// userControlProgressBar is typed object, so any reporter object or null compiles.
        /// UpdateToSqlFileStreamFromDisk below has no progress argument at all.
        /// </summary>
        long InsertToSqlFileStreamFromDisk(long documentID, string path, int buffer, object userControlProgressBar);

        long UpdateToSqlFileStreamFromDisk(long documentID, string path, int buffer);

        long UpdateToSqlFileStreamFromMemoryStream(long documentID, MemoryStream stream, int buffer);

        /// <summary>
        /// Like InsertToSqlFileStreamFromDisk, this takes the progress target as a bare object with
        /// no type constraint.
        /// </summary>
        string WriteSqlFileStreamToDisk(long documentID, string path, int bufferSize, object userControlProgressBar);

        long Insert_Document_Preview_FromStream(long documentID, MemoryStream stream, int bufferSize);

        /// <summary>
        /// The icon writers take a systemName string alongside the numeric ID, unlike the preview
        /// writers, which take only the document ID and stream.
        /// </summary>
        long Save_Document_Group_Node_Icon_FromStream(long nodeID, MemoryStream stream, string systemName, int bufferSize);

        long Save_Document_Property_Value_Icon_FromStream(long valueId, MemoryStream stream, string systemName, int bufferSize);

        long Update_Document_Preview_FromStream(long documentID, MemoryStream stream, int bufferSize);

        bool Insert_User_Log(IDAUserLog userLog);

        IDADocumentPropertyType Read_Document_Property_Type_ByID(int typeID);

        IDADocumentPropertyType Read_Document_Property_Type_ByID_WithoutParent(int typeID);

        /// <summary>
        /// staticType and categoryID are plain ints here. The category list from
        /// Select_Document_Property_Type_Category_List is keyed by byte, which widens to int
        /// implicitly.
        /// </summary>
        IDADocumentPropertyType Read_Document_Property_Type_BySystemName(string typeSystemName, int staticType, int categoryID);

        IDADocumentPropertyType Read_Document_Property_Type_BySystemName_UsingLegacyDataTypes(string typeSystemName, int staticType, int categoryID);

        /// <summary>
        /// Four of the filters are nullable, so null is a legal argument for checkBit, staticType,
        /// category and parentTypeIdToFilterBy. The last one is a short, matching the short? parent
        /// ID taken by Insert_Document_Property_Type.
        /// </summary>
        List<IDADocumentPropertyType> Select_Document_Property_Type_List(int userID, long? checkBit, int? staticType, int? category, bool inculdePropertyDetailTypes, short? parentTypeIdToFilterBy);

        List<IDADocumentPropertyType> Select_Document_Property_Detail_Parent_Type_List(int userID, long? checkBit);

        /// <summary>
        /// Returns raw long pairs rather than object interfaces; the int? argument accepts null.
        /// </summary>
        List<KeyValuePair<long, long>> Select_Document_Property_Record_List(int? filterByPropertyCategory);

        /// <summary>
        /// Overloaded with and without a category argument, and the And_Type list below is
        /// overloaded the same way. Passing three ints selects the category form.
        /// </summary>
        List<IDADocumentPropertyValue> Select_Document_Property_Value_List_ByDocumentID(long documentID, int staticType, int category);

        List<IDADocumentPropertyValue> Select_Document_Property_Value_List_ByDocumentID(long documentID, int staticType);

        List<IDADocumentPropertyValueAndType> Select_Document_Property_Value_And_Type_List_ByDocumentID(long documentID, int staticType, int category);

        List<IDADocumentPropertyValueAndType> Select_Document_Property_Value_And_Type_List_ByDocumentID(long documentID, int staticType);

        List<IDADocumentPropertyValue> Select_Document_Property_Value_List_ByTypeID(int typeID);

        List<IDADocumentPropertyValue> Select_Document_Property_Value_List_ByCategoryID(int categoryID);

        List<IDADocumentPropertyValueAndType> Select_Document_Property_Value_And_Type_List_ByTypeID(int typeID);

        bool Insert_Document_Property_Type(IDADocumentPropertyType propertyType, short? parentPropertyTypeId);

        bool Update_Document_Property_Type(IDADocumentPropertyType propertyType);

        bool Delete_Document_Property_Type_ByID(int typeID);

        /// <summary>
        /// Takes the value ID as long, while Read_Document_Property_Value_And_Type_ById takes an
        /// int, so a long ID must be cast explicitly for that call.
        /// </summary>
        IDADocumentPropertyValue Read_Document_Property_Value_ByID(long valueID);

        IDADocumentPropertyValue Read_Document_Property_Value_ByDisplayName(int typeID, string valueDisplayName, bool isCaseSensitive);

        /// <summary>
        /// DateTime? lets callers pass null; the And_Type variant below takes the same nullable
        /// argument.
        /// </summary>
        IDADocumentPropertyValue Read_Document_Property_Value_ByDateTime(int typeID, DateTime? dateTime);

        IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ByDisplayName(int typeID, string valueDisplayName);

        IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ById(int valueId);

        /// <summary>
        /// The flag senses differ: this overload takes ignoreCase, while
        /// Read_Document_Property_Value_ByDisplayName takes isCaseSensitive. Passing true asks for
        /// opposite matching in the two calls.
        /// </summary>
        IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ByDisplayName(int typeID, string valueDisplayName, bool ignoreCase);

        IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ByDateTime(int typeID, DateTime? dateTime);

        /// <summary>
        /// Returns an int rather than the bool returned by the other inserts. The user ID is a
        /// short, the same width as IDADocumentInfo.User_ID_Owner.
        /// </summary>
        int Insert_Document_Property_Value(IDADocumentPropertyValue propertyValue, bool isIndexValueLoggingOn, short currentUserId);

        bool Update_Document_Property_Value(IDADocumentPropertyValue propertyValue);

        bool Delete_Document_Property_Value(long valueID);

        bool Insert_Document_Property_Record(long documentID, long valueID);

        /// <summary>
        /// Returns nothing, unlike the bool-returning single-row Insert_Document_Property_Record,
        /// so a failed bulk load can surface only as an exception. The DataTable's column layout is
        /// not fixed by this signature.
        /// </summary>
        void BulkInsert_Document_Property_Record(DataTable dataTablePropertyRecord);

        bool Save_Document_Property_Record(long documentID, long valueID);

        bool Delete_Document_Property_Record(long documentID, long valueID);

        IDADocumentVersionRelationship Select_Document_Version_Relationship_ByID(long documentID);
        IDADocumentVersionRelationship Select_Document_Version_Relationship_LatestVersion_ByID(long documentID);

        List<IDADocumentVersionRelationship> Select_Document_Version_Relationship_List_ByID(long documentID);

        bool Insert_Document_Version_Relationship(IDADocumentVersionRelationship versionRelation);

        IDADocumentGroupTree Select_Document_Group_Tree_ByID(int treeID);
        IDADocumentGroupNode Select_Document_Group_Node_ByID(long nodeID);
        /// <summary>
        /// All three filters are nullable, and treeID is an int here even though
        /// IDADocumentGroupTree.Tree_ID is a byte; the byte widens implicitly.
        /// </summary>
        List<IDADocumentGroupNode> Select_Document_Group_Node_List(int? treeID, int? nodeLevel, long? parentNodeID);

        /// <summary>
        /// These three node queries share one argument shape: node ID, user ID, a long bit value,
        /// an optional tree ID and an active flag.
        /// </summary>
        List<IDADocumentInfo> Select_Document_Info_List_ByNodeID_WithIndexes(long nodeID, int userID, long bitValue, int? treeID, bool isActive);

        List<IDADocumentInfo> Select_Document_Info_List_ByNodeID_Recursively(long nodeID, int userID, long bitValue, int? treeID, bool isActive);

        List<IDADocumentGroupNode> Select_Document_Group_Node_List_ByNodeID_Recursively(long nodeID, int userID, long bitValue, int? treeID, bool isActive);

        bool Update_Document_Group_Node_Document_Record_ByDocumentID(long documentID, long newNodeID);

        bool Insert_Document_Group_Node(IDADocumentGroupNode groupNode);

        bool Update_Document_Group_Node(IDADocumentGroupNode groupNode);

        bool Delete_Document_Group_Node(long nodeID);

        /// <summary>
        /// Unlike Delete_Document_Group_Node, which returns bool, this returns a long and also
        /// takes the user ID and check bit.
        /// </summary>
        long Delete_Document_Group_Node_AndAllContents(long nodeID, int userID, long checkBit);

        bool Insert_Document_Group_Node_Document_Record(long nodeID, long documentID, string displayRule);

        bool Delete_Document_Group_Node_Document_Record(long nodeID, long documentID);

        /// <summary>
        /// isUser picks how userGroupID is read. The delete overload omits accessValue, so removal
        /// is keyed only by node, ID and that flag.
        /// </summary>
        bool Insert_Document_Group_Node_User_Group_Record(long nodeID, int userGroupID, bool isUser, long accessValue);

        bool Update_Document_Group_Node_User_Group_Record(long nodeID, int userGroupID, bool isUser, long accessValue);

        bool Delete_Document_Group_Node_User_Group_Record(long nodeID, int userGroupID, bool isUser);

        /// <summary>
        /// Lock methods key on long document IDs, while IDADocumentLock.Document_ID is int; reading
        /// an ID back from the object widens it implicitly.
        /// </summary>
        IDADocumentLock Select_Document_Lock(long documentID);

        bool Insert_Document_Lock(IDADocumentLock documentLock);

        bool Update_Document_Lock(IDADocumentLock documentLock);

        bool Delete_Document_Lock(long documentID);

        IDASystemObjectType Select_System_Object_Type_ByID(int objectTypeID);

        IDASystemObjectType Select_System_Object_Type_BySystemName(string objectTypeSystemName);

        bool Insert_System_Object_Type(IDASystemObjectType objectType);

        bool Update_System_Object_Type(IDASystemObjectType objectType);

        bool Delete_System_Object_Type(int objectTypeID);

        IDASystemObject Select_System_Object_ByID(long objectID);

        IDASystemObject Select_System_Object_BySystemName(int objectTypeID, string objectSystemName);

        List<IDASystemObject> Select_System_Object_List_ByObjectTypeID(int objectTypeID);

        bool Insert_System_Object(IDASystemObject systemObject);

        bool Update_System_Object(IDASystemObject systemObject);

        bool Delete_System_Object(long objectID);

        IDAUserInfo Select_User_Info_ByID(int userID);

        IDAUserInfo Select_User_Info_ByLogin(string loginName);

        IDAUserInfo Select_User_Info_ByEmailAddress(string emailAddress);

        bool Insert_User_Info(IDAUserInfo userInfo);

        /// <summary>
        /// A single bool, isChangePassword, separates password changes from ordinary profile
        /// updates, so one method serves both.
        /// </summary>
        bool Update_User_Info(IDAUserInfo userInfo, bool isChangePassword);

        IDAUserGroup Select_User_Group_ByID(int groupID);

        IDAUserGroup Select_User_Group_BySystemName(string groupSystemName);

        bool Insert_User_Group(IDAUserGroup userGroup);

        bool Update_User_Group(IDAUserGroup userGroup);

        bool Delete_User_Group(int groupID);

        /// <summary>
        /// dateStart is required but dateEnd is nullable, so a membership can be recorded with no
        /// end date; the update takes the same pair.
        /// </summary>
        bool Insert_User_Group_Record(int userID, int groupID, DateTime dateStart, DateTime? dateEnd);

        bool Update_User_Group_Record(int userID, int groupID, DateTime dateStart, DateTime? dateEnd);

        bool Delete_User_Group_Record(int userID, int groupID);

        IDAUserProfile Select_User_Profile_ByUserID(int userID);

        bool Save_User_Profile(IDAUserProfile userProfile);

        bool Delete_User_Profile(int userID);

        IDAUserGroupProfile Select_User_Group_Profile_ByGroupID(int groupID);

        bool Save_User_Group_Profile(IDAUserGroupProfile groupProfile);

        bool Delete_User_Group_Profile(int groupID);

        IDASystemInformation Select_System_Information_ByKey_FromDb(string informationKey);
        List<IDASystemInformation> Select_System_Information_List();

        bool Save_System_Information(IDASystemInformation systemInformation);

        bool Delete_System_Information(string informationKey);


        /// <summary>
        /// activeEnum is passed as a plain int in the list queries, so the compiler does not check
        /// it against an enum.
        /// </summary>
        List<IDAUserGroup> Select_User_Group_List_ByUserID(int userID, int activeEnum);

        List<IDADocumentGroupTree> Select_Document_Group_Tree_List();

        List<IDAUserInfo> Select_User_Info_List_ByGroupID(int groupID, int activeEnum);

        List<IDAUserInfo> Select_User_Info_List(int activeEnum);

        List<IDADocumentGroupNode> Select_Folder_List(int userID, int treeID, long? parentNodeID, long checkBit, bool isAsynch);

        List<IDAUserGroup> Select_User_Group_List(int activeEnum);

        IDADocumentGroupTree Select_Document_Group_Tree_BySystemName(string treeSystemName);

        /// <summary>
        /// The version amount is a float here, while IDADocumentInfo.Document_Version is a string.
        /// NextVersion takes an increment, and SetVersion takes an absolute value.
        /// </summary>
        bool Insert_Document_Version_Relationship_NextVersion(long newDocID, string newDocType, float incrementAmount, long initalDocID);

        bool Insert_Document_Version_Relationship_SetVersion(long newDocID, string newDocType, float setVersion, long initalDocID);

        bool Save_Security_Access(IDASecurityAccess securityAccess);
        IDADocumentGroupNode Read_Document_Group_Node_ByDocumentID(long documentID);

        List<IDADocumentGroupNode> Select_Document_Group_Node_List_ByDocumentID(long documentID);

        /// <summary>
        /// The object type is a string here, while Copy_Security_Access and the security list
        /// queries take object types as int.
        /// </summary>
        long Read_Security_Access_ParentID_ByObject(long objectID, string objectType);

        IDADocumentGroupNode Read_Document_Group_Node_BySystemName(string systemName);

        IDADocumentGroupNode Read_Document_Group_Node_ByDisplayName(int treeID, string displayName);

        /// <summary>
        /// The search methods take paging bounds as a long rowNumberStart and rowNumberEnd pair.
        /// They also take the installed SQL feature set as SqlEnums.EnumSqlInstalled and an
        /// isAsynch flag.
        /// </summary>
        List<int> SelectDocumentInfoIdListBySearchCriteria(List<IDASearchCriteria> listCriteria, int userID, long securityBit, bool isShowAllVersions, int sortOrder, IDADocumentPropertyType propType, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isactivedocs);
        IDAPagedDocumentGroup SelectPagedDocumentGroupBySearchCriteria(List<IDASearchCriteria> criterias, int userId, long securityBit, bool isShowAllVersions, IDADocumentPropertyType propType, int sortOrder, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, List<int> propTypeIdList, long rowNumberStart, long rowNumberEnd, bool isactivedocs);
        IDAPagedDocumentGroup SelectPagedDocumentGroupByFolderId(long folderId, int userID, long securityBit, IDADocumentPropertyType propType, int sortOrder, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, List<int> indexTypeIdList, long rowNumberStart, long rowNumberEnd, bool isactivedocs);
        IDAPagedIndexGroup SelectPagedIndexGroupWithAdditionalSearchCriteria(List<IDASearchCriteria> listCriteria, int userID, long securityBit, IDADocumentPropertyType propType, int sortOrderDirection, bool isCaseSensitive, bool getNodeIconData, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd, string indexTypeValueFilter, bool indexTypeValueFilterStartsWithOnly, bool onlyGetIndexesWhichHaveDocuments, bool isRelational, List<int> relationalFiltersValueIds);

        List<int> Select_Document_Info_Ids_BySearchCriteria(List<IDASearchCriteria> listCriteria, int userID, long securityBit, bool isShowAllVersions, int orderByTypeID, int sortOrder, string sortDataType, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled);


        /// <summary>
        /// maxResults is nullable, and dateTimeFormat is passed as a string, so date-valued
        /// properties are compared in whatever format the caller supplies.
        /// </summary>
        List<int> Select_Document_Info_Ids_BySearchAnywhere(string searchValue, int userID, long bitValue, int? maxResults, bool isShowAllVersions, int orderByTypeID, int sortOrder, string orderByDataType, bool isCaseSensitive, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isAsynch, bool searchAnywhereSearchesAllWordsSeperately, string dateTimeFormat);

        List<IDADocumentPropertyValue> Select_Document_Property_Value_List_BySearchCriteraAndPropertyTypeID(List<IDASearchCriteria> lstIDACriteria, int p, long bitValue, bool isShowAllVersions, IDADocumentPropertyType propType, bool isCaseSensitive, bool useSecurity, bool getNodeIconData, bool isAsynch);

        List<IDADocumentInfo> Select_Document_Info_List_By_PropertyValueDisplayName(string searchValue, int userID, long bitValue);

        bool Delete_All_Document_Property_Record(long documentID, int staticType);

        bool Delete_All_Document_Property_Record_ByTypeId(long documentID, int typeId);

        bool Copy_Security_Access(long copyFromObjectID, int copyFromObjectType, long copyToObjectID, int copyToObjectType, bool replace);

        /// <summary>
        /// The ToObjects_WithParentNodeID group shares the node ID, recursive flag,
        /// objectTypeFilter, user ID and check bit arguments, and each returns a long.
        /// </summary>
        long Copy_Security_Access_ToObjects_WithParentNodeID(long nodeID, bool replace, bool recursive, int objectTypeFilter, int userID, long checkBit);

        long Save_Security_Access_ToObjects_WithParentNodeID(IDASecurityAccess access, long nodeID, bool recursive, int objectTypeFilter, int userID, long checkBit);

        long Delete_Security_Access_FromObjects_WithParentNodeID(IDASecurityAccess access, long nodeID, bool recursive, int objectTypeFilter, int userID, long checkBit);

        long Insert_Security_Access_ToObjects_WithParentNodeID(IDASecurityAccess access, long nodeID, bool recursive, int objectTypeFilter, int userID, long checkBit);

        long Save_Bit_Change_ToObjects_WithParentNodeID(long bit, int entityID, int entityType, string valueType, long nodeID, bool recursive, int objectTypeFilter, int userID, long bitValue);

        bool Delete_View(string viewName);

        void Create_Property_View(string viewName, int typeID, int treeID);

        bool Insert_Document_Group_Nodes_For_Property_Text_View(int treeID, int typeID, int userID);

        bool Delete_Document_Info(long documentID);

        bool Delete_Document_Data(long documentID);
        List<IDADocumentGroupNodeIcon> Select_Document_Group_Node_Icon_List();

        List<IDADocumentPropertyValueIcon> Select_Document_Property_Value_Icon_List();

        /// <summary>
        /// Returns a bare Stream, while the by-node and by-value icon reads return icon objects
        /// whose data is also a Stream.
        /// </summary>
        Stream Read_Document_Group_Node_Icon_By_Default_Node_System_Name(string nodeSystemName, int bufferSize);

        IDADocumentGroupNodeIcon Read_Document_Group_Node_Icon_By_NodeId(long nodeId, int bufferSize);

        IDADocumentPropertyValueIcon Read_Document_Propert_Value_Icon_By_ValueId(long valueId, int bufferSize);

        List<IDASearch> Select_Search_List();

        List<IDASearch> Select_Search_List_ByUserID(int userID);

        IDASearch Read_Search_ByID(int searchID);

        bool Insert_Search(IDASearch search);

        bool Update_Search(IDASearch search);

        bool Delete_Search(int searchID);

        List<IDADocumentPropertyType> Select_Document_Property_Type_List_ByDocumentID(long documentID, int staticTypeEnum);

        /// <summary>
        /// Returns nothing and takes no arguments, so any expired locks it finds are handled
        /// entirely inside the implementation.
        /// </summary>
        void Check_File_Lock_TimeOut();

        List<IDADocumentPropertyType> Select_Related_Document_Property_Type_List_ByPrimaryTypeID(int typeID);

        bool Insert_Document_Property_Type_Relationship(int primaryTypeID, int relatedTypeID);

        bool Insert_Document_Property_Value_Relationship(int primaryTypeID, int relatedTypeID, int propTypeRelationshipID);

        List<KeyValuePair<int, int>> Select_Document_Property_Type_Relationship_List();

        bool Delete_Document_Property_Type_Relationship(int primaryTypeID, int relatedTypeID);

        /// <summary>
        /// No transaction object is taken or returned, so Start, Commit and Rollback must all be
        /// called on the same implementing instance, which holds the open transaction between
        /// calls.
        /// </summary>
        void Start_Transaction();

        /// <summary>
        /// The overload takes a System.Data.IsolationLevel, while the parameterless
        /// Start_Transaction leaves the level to the implementation.
        /// </summary>
        void Start_Transaction(IsolationLevel isolationLevel);

        void Commit_Transaction();

        void Rollback_Transaction();

        List<KeyValuePair<byte, string>> Select_Document_Property_Type_Category_List();

        long Select_Document_Info_List_Count();

        /// <summary>
        /// Type IDs are shorts here, while the single-type reads take int. The delimiter and
        /// dateTimeFormat strings shape the generated display file names.
        /// </summary>
        bool Update_All_Document_Display_File_Names_ByPropertyTypeIDList(List<short> propTypeIDs, short displayNameTypeID, string delimiter, string dateTimeFormat);

        int CopyDocumentToNode(long documentID, long nodeID, bool replaceSecurity, bool isCopyData);

        /// <summary>
        /// Takes node IDs as int, while most node methods take long; a long node ID must be cast
        /// explicitly.
        /// </summary>
        int Copy_Node_To_Node(int originalNodeID, int newParentNodeID, bool replaceSecurity);

        /// <summary>
        /// Takes a short user ID and a byte? tree ID, narrower than the int arguments used by the
        /// other node queries.
        /// </summary>
        List<int> Select_Document_Info_IDs_List_ByNodeID(short userID, int nodeID, long bitValue, byte? treeID, bool isActive);

        List<int> Select_Document_Info_IDs_List_ByPropertyValueId(long valueId);

        List<int> Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(int userId, int nodeId, long securityBit, byte treeId, bool isActive, bool isAllVersions, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType, bool isAsynch);

        void Merge_Document_Property_Value(int valueID, int valueToMergeIntoID);

        string Select_DB_Version_Latest();

        bool Insert_DB_Version(string versionName);

        /// <summary>
        /// Three script runners exist: void, int-returning and WithNoTrans. Only their signatures
        /// separate them here.
        /// </summary>
        void Execute_Sql_Script(string script);

        int Execute_Sql_ScriptAsynch(string script);

        /// <summary>
        /// IDataReader is IDisposable and keeps its source open while being read, so every reader
        /// returned by these methods should be disposed by the caller.
        /// </summary>
        IDataReader Read_User_Group_List_ByUserID(int userID);

        IDataReader Read_User_List_ByGroupID(int groupID);

        IDataReader Read_Document_Property_Type_List();

        IDataReader Test_Search_Document_Reader();

        DataSet Test_Search_Document_Set();

        DataSet Select_Security_Rule_List();

        /// <summary>
        /// Overloaded on the second argument: an int sets priority and a bool sets the active
        /// state.
        /// </summary>
        void Update_Security_Rule(int id, int priority);

        /// <summary>
        /// The ByPropertyValueID variant names its parameter documentId, and the plural variant
        /// takes a List&lt;long&gt;.
        /// </summary>
        void Update_User_View_Access_To_Document_Info_ByDocumentID(long documentId);
        void Update_User_View_Access_To_Document_Info_ByPropertyValueID(long documentId);
        void Update_User_View_Access_To_Document_Info_ByPropertyValueIds(List<long> documentId);
        void Update_User_View_Access_To_Document_Info_ByUserID(long userId);

        void Update_Security_Rule(int id, bool active);

        bool Insert_Access_Rule(IDASecurityRule rule);

        List<IDASecurityAccess> Select_Security_Access_List(long objectID, int objectType);

        List<IDASecurityAccess> Select_Security_Access_Parent_List(long objectID, int objectType);

        bool Read_Effective_Permission_By_UserID(long checkBit, long objectID, int objectType, long userID);

        bool Read_Effective_Permission_By_GroupID(long checkBit, long objectID, int objectType, long groupID);

        /// <summary>
        /// isActive is a byte here rather than the bool used elsewhere for active flags.
        /// </summary>
        bool Select_My_Access_Multi_Document_WithActiveCheck_ByDocumentID(long userID, long checkBit, long documentId, byte isActive);

        bool Delete_Security_Access(IDASecurityAccess securityAccess);

        /// <summary>
        /// Takes the object ID as int, while the other security methods take long object IDs.
        /// </summary>
        bool DeleteAllSecurityAccessForObject(int objectId, int objectTypeId);

        bool Insert_Document_Info_Legacy_Record(long documentID, long legacyID, int legacyTypeID);

        void CancelDADataEnginesByDataAccessCommand(int dataCommandEnumId);

        void Execute_Sql_Script_WithNoTrans(string script);
    }
}
