/*
 * Gives each failure point in the data layer a fixed integer code, and groups the codes into
 * numeric blocks by module. Data access operations start at 1500001, API validation and login
 * failures at 2000000, instance-creation failures at 3500001 and business-logic operations at
 * 5500001. The block a code falls in tells which layer raised it: 2000015 lies between 2000000 and
 * 3500000, so it is an API code. Every value is written out, so moving members around never
 * changes a number, but each new member has to be given a value inside the right block by hand.
 */
namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Enum to running specfic ID based exceptions
    /// There are 5 ranges allocated for each type of module
    /// 
    /// None                                   =       0 
    /// DA     Data Access Layer               = 1500000
    /// API    Application Programming Interface = 2000000
    /// IDA_Base     
    ///        (Factory)
    ///        IO          I/O Interface       = 3500000
    /// BL     Business Logic Objects          = 5500000
    /// 
    /// </summary>
    public enum Enum_Exception_ID
    {
        /// <summary>
        /// Zero is the default of any C# enum, so an unset field or default(Enum_Exception_ID)
        /// reads as None rather than as a real failure code, and the data access block starts its
        /// own codes one above its base.
        /// </summary>
        None = 0,
        // DA     Data Access Layer               = 1500000
        DA_Test_Connection = 1500001,
        /// <summary>
        /// Within a block a code's offset is its value minus the base, so
        /// DA_Recover_Document_Info_ByID at 1500006 is offset 6 of the data access block.
        /// </summary>
        DA_Insert_Document_Info = 1500002,
        DA_Update_Document_Info = 1500003,
        DA_Read_Document_Info_ByID = 1500004,
        DA_Delete_Document_Info_ByID = 1500005,
        DA_Recover_Document_Info_ByID = 1500006,
        
        /// <summary>
        /// Content writes come in pairs, one plain and one with a FromDisk suffix: insert is
        /// 1500007 and 1500009, update is 1500008 and 1500010, so each variant reports its own
        /// failure.
        /// </summary>
        DA_Insert_Document_Data = 1500007,
        DA_Update_Document_Data = 1500008,
        DA_Insert_Document_Data_FromDisk = 1500009,
        DA_Update_Document_Data_FromDisk = 1500010,
        
        /// <summary>
        /// Reading content has the same split, with 1500011 for the plain read and 1500012 for the
        /// ToDisk variant.
        /// </summary>
        DA_Read_Document_Data_ByID = 1500011,
        DA_Read_Document_Data_ByID_ToDisk = 1500012,

        /// <summary>
        /// Preview insert and update take 1500013 and 1500014, and the preview read sits apart at
        /// 1500015; groups are marked by blank lines, not by a numeric pattern.
        /// </summary>
        DA_Insert_Document_Preview = 1500013,
        DA_Update_Document_Preview = 1500014,

        DA_Read_Document_Preview_ByID = 1500015,

        /// <summary>
        /// The list read (1500016) comes before the insert (1500017), because numbers follow the
        /// order of the lines here and not a fixed read, insert, update, delete order.
        /// </summary>
        DA_Read_Document_Log_List = 1500016,
        DA_Insert_Document_Log = 1500017,

        /// <summary>
        /// Property types have two lookups, by ID (1500018) and by system name (1500019), so the
        /// code shows which lookup key failed.
        /// </summary>
        DA_Read_Document_Property_Type_ByID = 1500018,
        DA_Read_Document_Property_Type_BySystemName = 1500019,
        DA_Insert_Document_Property_Type = 1500020,
        DA_Update_Document_Property_Type = 1500021,
        DA_Delete_Document_Property_Type_ByID = 1500022,

        /// <summary>
        /// Property values follow the property type group one for one, shifted by five: read by ID
        /// 1500023 matches 1500018, and delete 1500027 matches 1500022.
        /// </summary>
        DA_Read_Document_Property_Value_ByID = 1500023,
        DA_Read_Document_Property_Value_BySystemName = 1500024,
        DA_Insert_Document_Property_Value = 1500025,
        DA_Update_Document_Property_Value = 1500026,
        DA_Delete_Document_Property_Value = 1500027,

        /// <summary>
        /// Record insert and delete are 1500028 and 1500029, while the bulk removal of all records
        /// is far later at 1500124, so related codes are not always numerically close.
        /// </summary>
        DA_Insert_Document_Property_Record = 1500028,
        DA_Delete_Document_Property_Record = 1500029,

        /// <summary>
        /// These members use Select where earlier ones use Read, yet they share the block; the verb
        /// in a name has no effect on which module a code belongs to, only the value range does.
        /// </summary>
        DA_Select_Document_Version_Relationship_ByID = 1500030,
        DA_Select_Document_Version_Relationship_ByVersion = 1500031,
        DA_Insert_Document_Version_Relationship = 1500032,

        /// <summary>
        /// Tree codes here run 1500033 to 1500036; the tree list and system-name lookup come much
        /// later at 1500101 and 1500106.
        /// </summary>
        DA_Select_Document_Group_Tree_ByID = 1500033,
        DA_Insert_Document_Group_Tree = 1500034,
        DA_Update_Document_Group_Tree = 1500035,
        DA_Delete_Document_Group_Tree = 1500036,

        /// <summary>
        /// A single node lookup by ID is 1500037, and the node list, insert, update and delete
        /// follow at 1500038 to 1500042.
        /// </summary>
        DA_Select_Document_Group_Node_ByID = 1500037,

        DA_Select_Document_Group_Node_List_ByTree = 1500038,
        DA_Select_Document_Group_Node_List_ByParentNode = 1500039,
        DA_Insert_Document_Group_Node = 1500040,
        DA_Update_Document_Group_Node = 1500041,
        DA_Delete_Document_Group_Node = 1500042,

        /// <summary>
        /// Node-to-document records have insert 1500043 and delete 1500044, with an update by
        /// document ID added later at 1500089.
        /// </summary>
        DA_Insert_Document_Group_Node_Document_Record = 1500043,
        DA_Delete_Document_Group_Node_Document_Record = 1500044,

        /// <summary>
        /// Unlike the node-to-document records above, node-to-user-group records also have an
        /// update code, 1500046.
        /// </summary>
        DA_Insert_Document_Group_Node_User_Group_Record = 1500045,
        DA_Update_Document_Group_Node_User_Group_Record = 1500046,
        DA_Delete_Document_Group_Node_User_Group_Record = 1500047,

        /// <summary>
        /// The four lock codes, 1500048 to 1500051, cover select, insert, update and delete in that
        /// order.
        /// </summary>
        DA_Select_Document_Lock = 1500048,
        DA_Insert_Document_Lock = 1500049,
        DA_Update_Document_Lock = 1500050,
        DA_Delete_Document_Lock = 1500051,

        /// <summary>
        /// Access rule codes for property types (1500052 to 1500054) and for property values
        /// (1500055 to 1500057) use the same order, so each value code is the matching type code
        /// plus three.
        /// </summary>
        DA_Insert_Document_Property_Type_Access_Rule = 1500052,
        DA_Update_Document_Property_Type_Access_Rule = 1500053,
        DA_Delete_Document_Property_Type_Access_Rule = 1500054,

        DA_Insert_Document_Property_Value_Access_Rule = 1500055,
        DA_Update_Document_Property_Value_Access_Rule = 1500056,
        DA_Delete_Document_Property_Value_Access_Rule = 1500057,

        /// <summary>
        /// System object types run 1500058 to 1500062 and system objects 1500063 to 1500068; the
        /// objects add a list lookup by object type ID at 1500065.
        /// </summary>
        DA_Select_System_Object_Type_ByID = 1500058,
        DA_Select_System_Object_Type_BySystemName = 1500059,
        DA_Insert_System_Object_Type = 1500060,
        DA_Update_System_Object_Type = 1500061,
        DA_Delete_System_Object_Type = 1500062,

        DA_Select_System_Object_ByID = 1500063,
        DA_Select_System_Object_BySystemName = 1500064,
        DA_Select_System_Object_List_ByObjectTypeID = 1500065,
        DA_Insert_System_Object = 1500066,
        DA_Update_System_Object = 1500067,
        DA_Delete_System_Object = 1500068,

        /// <summary>
        /// User info has four codes, 1500069 to 1500072: lookups by ID and by login, then insert
        /// and update.
        /// </summary>
        DA_Select_User_Info_ByID = 1500069,
        DA_Select_User_Info_ByLogin = 1500070,
        DA_Insert_User_Info = 1500071,
        DA_Update_User_Info = 1500072,

        /// <summary>
        /// User groups use the five-code pattern seen for property types and system object types,
        /// two lookups then insert, update and delete, at 1500073 to 1500077.
        /// </summary>
        DA_Select_User_Group_ByID = 1500073,
        DA_Select_User_Group_BySystemName = 1500074,
        DA_Insert_User_Group = 1500075,
        DA_Update_User_Group = 1500076,
        DA_Delete_User_Group = 1500077,

        DA_Insert_User_Group_Record = 1500078,
        DA_Update_User_Group_Record = 1500079,
        DA_Delete_User_Group_Record = 1500080,

        /// <summary>
        /// Profiles use one Save code where other groups have separate insert and update codes:
        /// 1500082 for users and 1500085 for user groups.
        /// </summary>
        DA_Select_User_Profile_ByUserID = 1500081,
        DA_Save_User_Profile = 1500082,
        DA_Delete_User_Profile = 1500083,

        DA_Select_User_Group_Profile_ByGroupID = 1500084,
        DA_Save_User_Group_Profile = 1500085,
        DA_Delete_User_Group_Profile = 1500086,

        /// <summary>
        /// From here numbers continue in the order members were added, so one entity's codes end up
        /// spread out: this child-node list at 1500087 sits well away from the node codes at
        /// 1500037 to 1500042.
        /// </summary>
        DA_Select_Document_Group_Node_Child_List_ByParentID = 1500087,

        DA_Select_Document_Info_List_ByNodeID = 1500088,

        DA_Update_Document_Group_Node_Document_Record_ByDocumentID = 1500089,

        DA_Select_Document_Version_Relationship_List_ByID = 1500090,

        /// <summary>
        /// System information by key, save and delete take 1500091 to 1500093, again with Save
        /// instead of separate insert and update.
        /// </summary>
        DA_Select_System_Information_ByKey = 1500091,

        DA_Save_System_Information = 1500092,
        DA_Delete_System_Information = 1500093,

        DA_Select_Document_Property_Type_List = 1500094,
        DA_Select_Document_Property_Value_List = 1500095,
        DA_Select_Document_Property_Value_List_ByDocumentID = 1500096,
        DA_Select_Document_Property_Value_List_ByTypeID = 1500097,

        DA_Select_User_Group_List_ByUserID = 1500098,
        /// <summary>
        /// The offset reaches 99 here and goes on to 100 in the next member, still far inside the
        /// block, which holds 1500000 through 1999999 before the API base.
        /// </summary>
        DA_Select_Document_Group_Node_List = 1500099,     
        /// <summary>
        /// The NoCheck form of the node list has its own code, 1500100, so its failure is reported
        /// apart from the ordinary list at 1500099.
        /// </summary>
        DA_Select_Document_Group_Node_List_NoCheck = 1500100,
        DA_Select_Document_Group_Tree_List = 1500101,
        DA_Select_User_Info_List_ByGroupID = 1500102,
        DA_Select_Folder_List = 1500103,
        DA_Copy_Document_Group_Node_Access_FromParent = 1500104,
        DA_Select_User_Group_List = 1500105,

        DA_Select_Document_Group_Tree_BySystemName = 1500106,
        DA_Select_Document_Version_Relationship_LatestVersion_ByID = 1500107,

        DA_Insert_Access_Rule = 1500107,

        DA_Select_Security_Access_List = 1500108,
        DA_Select_Security_Access_Parent_List = 1500109,
        DA_Read_Effective_Permission = 1500110,
        DA_Read_Effective_Permission_Change_Access = 1500111,

        DA_Select_User_Info_List = 1500112,

        DA_Save_Security_Access = 1500113,
        DA_Delete_Security_Access = 1500114,
        
        
        /// <summary>
        /// No member has 1500115, but C# lets any int be cast to the enum:
        /// (Enum_Exception_ID)1500115 is a legal value, its ToString() gives the digits, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        DA_Read_Document_Group_Node_ByDocumentID = 1500116,
        DA_Read_Security_Access_ParentID_ByObject = 1500117,

        DA_Read_Document_Group_Node_BySystemName = 1500118,
        DA_Select_Document_Info_List_BySearchCriteria = 1500119,

        /// <summary>
        /// This member carries a Text_ prefix, but its value 1500120 puts it in the data access
        /// block, so the module comes from the number and not from the prefix.
        /// </summary>
        Text_Update_Document_Data_Write = 1500120,
        Text_Update_Preview_Data_Write = 1500121,
        DA_Read_Preview_Data_ByID_ToDisk = 1500122,
        DA_Read_Document_Group_Node_ByDisplayName = 1500123,
        DA_Delete_All_Document_Property_Record = 1500124,

        /// <summary>
        /// Security access operations that take a parent node ID run 1500127 to 1500132; 1500125
        /// and 1500126 have no member, so the cast behaviour described above applies to them.
        /// </summary>
        DA_Copy_Security_Access = 1500127,
        DA_Copy_Security_Access_ToObjects_WithParentNodeID = 1500128,
        DA_Save_Security_Access_ToObjects_WithParentNodeID = 1500129,
        DA_Delete_Security_Access_FromObjects_WithParentNodeID = 1500130,
        DA_Insert_Security_Access_ToObjects_WithParentNodeID = 1500131,
        DA_Save_Bit_Change_ToObjects_WithParentNodeID = 1500132,
        DA_Delete_View = 1500133,
        DA_Create_Property_View = 1500134,
        DA_Insert_Document_Group_Nodes_For_Property_Text_View = 1500135,
        DA_Save_Document_Property_Record = 1500136,
        /// <summary>
        /// Deleting a node together with all its contents (1500137) has a code separate from the
        /// plain node delete at 1500042, so the two failures can be told apart.
        /// </summary>
        DA_Delete_Document_Group_Node_AndAllContents = 1500137,
        DA_Delete_Document_Info = 1500138,

        /// <summary>
        /// The security rule insert and security access update and insert take 1500139 to 1500141,
        /// apart from the security access save and delete at 1500113 and 1500114.
        /// </summary>
        DA_Insert_Security_Rule = 1500139,
        DA_Update_Security_Access = 1500140,
        DA_Insert_Security_Access = 1500141,

        DA_Save_Document_Group_Node_Icon = 1500142,
        /// <summary>
        /// The DA_IO_ prefix does not form a block of its own; 1500143 lies in the data access
        /// range like its neighbours.
        /// </summary>
        DA_IO_Select_Document_Group_Node_Icon_List = 1500143,

        /// <summary>
        /// Saved searches run 1500144 to 1500148 in the order select, list, delete, update, insert,
        /// and the numbers still rise line by line.
        /// </summary>
        DA_Select_Search_ByID = 1500144,
        DA_Select_Search_List = 1500145,
        DA_Delete_Search = 1500146,
        DA_Update_Search = 1500147,
        DA_Insert_Search = 1500148,
        DA_Select_Document_Property_Type_List_ByDocumentID = 1500149,
        DA_Select_Document_Info_List_BySearchAnywhere = 1500150,
        DA_Select_Document_Info_List_By_PropertyValueDisplayName = 1500151,
        DA_Read_Document_Group_Node_Icon_By_Default_Node_System_Name = 1500152,
        DA_Insert_User_Log = 1500153,
        DA_Select_User_Log_List = 1500154,
        
        DA_Select_Document_Info_List_ByNodeID_WithIndexes = 1500155,
        DA_Select_Document_Info_List_ByNodeID_Recursively = 1500156,
        DA_Select_Document_Group_Node_List_ByNodeID_Recursively = 1500157,
        DA_Read_User_Log_Document_Last_Deleted_ByDocumentID = 1500158,

        DA_Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity = 1500159,


        DA_Select_Related_Document_Property_Type_List_ByPrimaryTypeID = 1500160,
        DA_Delete_Document_Property_Type_Relationship = 1500161,

        /// <summary>
        /// 1500162 is named after a transaction step rather than a table or object, yet it is
        /// numbered in the same sequence as the table operations.
        /// </summary>
        DA_Transaction_Rollback_Failed = 1500162,
        DA_Select_Document_Property_Type_Category_List = 1500163,

        DA_Select_Document_Property_Value_And_Type_List_ByTypeID = 1500164,
        DA_Select_Document_Property_Value_And_Type_List_ByDocumentID = 1500165,

        /// <summary>
        /// The document count (1500166) and the ID-only list by node (1500167) are separate codes
        /// from the full list by node at 1500088.
        /// </summary>
        DA_Select_Document_Info_List_Count = 1500166,
        DA_Select_Document_Info_IDs_List_ByNodeID = 1500167,

        DA_Update_All_Document_Display_File_Names_ByPropertyTypeIDList = 1500168,

        DA_Insert_Document_Info_Legacy_Record = 1500169,

        DA_Copy_Document_To_Node = 1500170,
        DA_Copy_Node_To_Node = 1500171,
        
        DA_Read_Effective_Permission_ByGroupID = 1500172,
        DA_Merge_Document_Property_Value = 1500173,

        DA_Select_Document_Info_Ids_BySearchCriteria = 1500174,
        DA_Select_Document_Info_Ids_BySearchAnywhere = 1500175,

        DA_Select_Document_Property_Values_BySearchCriteraAndPropertyTypeID = 1500176,

        DA_Select_DB_Version_Latest = 1500177,
        DA_Insert_DB_Version = 1500178,

        DA_Execute_Sql_Script = 1500179,

        DA_Is_FullTextSearch_InstalledWithData = 1500180,

        DA_Select_Document_Property_Value_Icon_List = 1500181,
        DA_Save_Document_Property_Value_Icon = 1500182,

        /// <summary>
        /// 1500183 and 1500184 repeat the names of the insert pair at 1500007 and 1500009 under the
        /// IO prefix, still inside the data access range.
        /// </summary>
        DA_IO_Insert_Document_Data = 1500183,
        DA_IO_Insert_Document_Data_FromDisk = 1500184,

        DA_Read_Document_Property_Value_ByDisplayName = 1500185,

        DA_Insert_Document_Property_Value_Data_Type = 1500186,
        DA_Update_Document_Property_Value_Data_Type = 1500187,

        DA_Select_Document_Property_Value_And_Type_ByDisplayName = 1500188,

        /// <summary>
        /// The SqlFileStream codes take 1500189 to 1500191, and the memory stream read is 1500194.
        /// </summary>
        DA_Write_SqlFileStream_ToDisk = 1500189,
        DA_Insert_SqlFileStream = 1500190,
        DA_Update_SqlFileStream = 1500191,
        DA_Select_System_Information_List = 1500192,
        DA_Is_FullTextSearch_Installed = 1500193,
        /// <summary>
        /// 1500194 is the highest data access value, offset 194 out of the 499999 offsets available
        /// below 2000000.
        /// </summary>
        DA_GetSqlFileMemoryStream = 1500194,

        // API    Application Programming Interface = 2000000

        API_Error_Login_Name = 2000000,
        /// <summary>
        /// The API block begins at its base 2000000 itself, so 2000001 is the second API code; API
        /// offsets run from 0 to 20.
        /// </summary>
        API_Error_Password = 2000001,
        API_Warning_Already_In_Another_Session = 2000002,
        API_Index_Is_Locked_For_User_Must_Use_Existing_Index_Value = 2000003,
        API_Cannot_Find_Folder_To_Add_Document = 2000004,
        API_Cannot_Find_Index_Type = 2000005,
        API_User_Does_Not_Have_Access_To_View_Index_Type = 2000006,
        API_Required_Indexes_For_User_Are_Not_Populated = 2000007,
        API_No_Custom_Folder_ID_Specified = 2000008,
        API_Cannot_Find_Folder = 2000009,
        API_User_Does_Not_Have_Access_To_View_Document = 2000010,
        /// <summary>
        /// Permission failures are split by action and object (view index type, view document, view
        /// folder, edit document, delete document, delete folder), so the code alone names what was
        /// refused.
        /// </summary>
        API_User_Does_Not_Have_Access_To_View_Folder = 2000011,
        API_User_Does_Not_Have_Access_To_Edit_Document = 2000012,
        API_User_Does_Not_Have_Access_To_Delete_Document = 2000013,
        API_User_Does_Not_Have_Access_To_Delete_Folder = 2000014,
        API_Cannot_Find_Document = 2000015,
        API_No_Token_Set = 2000016,
        API_Document_Is_Not_Active = 2000017,
        API_Node_Is_Not_Active = 2000018,
        /// <summary>
        /// 2000019 covers an index value that could not be converted to a DateTime; the member name
        /// is spelled as written.
        /// </summary>
        API_Index_Value_Cannot_Conver_To_DateTime = 2000019,
        /// <summary>
        /// 2000020 is the highest API code, and the block ends below 3500000, leaving room for
        /// 1500000 values.
        /// </summary>
        API_Error_Invalid_Database = 2000020,
      
        // IDA_Base     IDA_Factory                           =       3500000
        IDA_Factory_Constructor = 3500001,
        /// <summary>
        /// The factory codes run from its constructor at 3500001 through general, simple-name and
        /// qualified-name instance creation at 3500002 to 3500004.
        /// </summary>
        IDA_Create_Instance = 3500002,
        IDA_Create_Instance_BySimpleName = 3500003,
        IDA_Create_Instance_ByQualifiedName = 3500004,

        // IDA_Base     IO_Manager                            =       3500000

        IDA_Create_Instance_IDA_IO_Manager = 3500005,
        //Class specfic definitions

        IDA_Create_Instance_IDA_Document_Info = 3500006,
        /// <summary>
        /// The per-class creation codes 3500006 and 3500007 continue the count after the IO
        /// manager's 3500005, so the factory and IO manager share one numeric run under two
        /// headings.
        /// </summary>
        IDA_Create_Instance_IDA_Document_Version_Relationship = 3500007,

        // BL     Business Logic Objects          = 5500000

        BL_Insert_Document_FromDisk = 5500001,
        /// <summary>
        /// Business logic codes often echo data access names but not their offsets:
        /// BL_Update_Document_Info is 5500003 against 1500003, but BL_Read_Document_Info_ByID is
        /// 5500006 against 1500004, so one cannot be derived from the other by adding 4000000.
        /// </summary>
        BL_Insert_Document_FromLoadedFile = 5500002,
        BL_Update_Document_Info = 5500003,
        BL_Update_Document_Data_FromDisk = 5500004,
        BL_Update_Document_Data_FromLoadedFile = 5500005,
        BL_Read_Document_Info_ByID = 5500006,

        BL_Insert_Document_Log = 5500007,
        /// <summary>
        /// Validation steps such as 5500008 have business logic codes with no data access match.
        /// </summary>
        BL_Validate_Document_Log = 5500008,

        BL_Read_Document_Property_Type_ByID = 5500009,
        BL_Read_Document_Property_Type_BySystemName = 5500010,
        BL_Insert_Document_Property_Type = 5500011,
        BL_Update_Document_Property_Type = 5500012,

        BL_Read_Document_Property_Value_ByID = 5500013,
        BL_Read_Document_Property_Value_BySystemName = 5500014,
        BL_Insert_Document_Property_Value = 5500015,
        BL_Update_Document_Property_Value = 5500016,

        BL_Read_System_Object_Type_ByID = 5500017,
        BL_Read_System_Object_Type_BySystemName = 5500018,
        BL_Read_System_Object_Dictionary = 5500019,

        BL_Read_User_Info_ByID = 5500021,
        BL_Read_User_Info_ByLogin = 5500022,
        /// <summary>
        /// The login check has its own business logic code, 5500023, separate from the API login
        /// name and password codes at 2000000 and 2000001.
        /// </summary>
        BL_Check_Login = 5500023,

        BL_Read_User_Group_ByID = 5500024,
        BL_Insert_User_Group = 5500025,
        BL_Update_User_Group = 5500026,

        BL_Insert_User_Info = 5500027,
        BL_Update_User_Info = 5500028,

        BL_Insert_User_Group_Record = 5500029,
        BL_Update_User_Group_Record = 5500030,
        BL_Delete_User_Group_Record = 5500031,

        BL_Insert_Document_Property_Record = 5500032,

        BL_Read_User_Profile_ByUserID = 5500033,
        BL_Save_User_Profile = 5500034,
        BL_Delete_User_Profile = 5500035,
        /// <summary>
        /// Profile parsing has its own codes, 5500036 for users and 5500040 for groups, next to the
        /// read, save and delete codes.
        /// </summary>
        BL_Parse_User_Profile = 5500036,

        BL_Read_User_Group_Profile_ByGroupID = 5500037,
        BL_Save_User_Group_Profile = 5500038,
        BL_Delete_User_Group_Profile = 5500039,
        BL_Parse_User_Group_Profile = 5500040,

        BL_Select_Document_Group_Node_Child_List_ByParentID = 5500041,

        BL_Update_Document_Group_Node = 5500042,

        BL_Select_Document_Info_List_ByNodeID = 5500043,

        BL_Update_Document_Group_Node_Document_Record_ByDocumentID = 5500044,

        BL_Select_Document_Version_Relationship_List_ByID = 5500045,

        BL_Select_System_Information_ByKey = 5500046,
        BL_Save_System_Information = 5500047,
        BL_Delete_System_Information = 5500048,

        BL_Select_Document_Property_Type_List = 5500049,

        BL_Select_Document_Property_Value_List = 5500050,
        BL_Select_Document_Property_Value_List_ByDocumentID = 5500051,
        BL_Select_Document_Property_Value_List_ByTypeID = 5500052,

        BL_Select_User_Group_List_ByUserID = 5500053,
        /// <summary>
        /// List and Dictionary forms of the same lookup get adjacent codes, 5500053 and 5500054, as
        /// do 5500060 and 5500061 below.
        /// </summary>
        BL_Select_User_Group_Dictionary_ByUserID = 5500054,

        BL_Delete_Document_Property_Record = 5500055,

        BL_Select_Document_Group_Node_List = 5500056,
        BL_Select_Document_Group_Node_List_NoCheck = 5500057,
        BL_Select_Document_Group_Tree_List = 5500058,

        BL_Select_Document_Version_Relationship_ByID = 5500059,

        BL_Select_User_Info_List_ByGroupID = 5500060,
        BL_Select_User_Info_Dictionary_ByGroupID = 5500061,

        /// <summary>
        /// The node list has three business logic forms, 5500056 plain, 5500057 NoCheck and 5500062
        /// BLCheck, each reported apart.
        /// </summary>
        BL_Select_Document_Group_Node_List_BLCheck = 5500062,

        BL_Read_Document_Data_ByID_ToDisk = 5500063,

        BL_Read_Document_Log_List = 5500064,

        BL_Select_Folder_List_Check = 5500065,
        BL_Select_Root_Folder_List = 5500066,

        BL_Insert_Document_Version_Relationship = 5500067,

        BL_Select_Document_Group_Node_ByID = 5500068,

        BL_Copy_Document_Group_Node_Access_FromParent = 5500069,
        BL_Insert_Child_Document_Group_Node = 5500070,

        BL_Select_User_Group_List = 5500071,

        BL_Select_Document_Group_Tree_BySystemName = 5500072,
        BL_Select_Document_Group_Tree_ByID = 5500073,

        BL_Creat_NewUser_MyDocument_Folders = 5500074,
        BL_Select_Document_Version_Relationship_LatestVersion_ByID = 5500075,

        /// <summary>
        /// Inserting from disk has three codes, 5500001 plain, 5500076 WithNewVersion and 5500077
        /// WithNextVersion.
        /// </summary>
        BL_Insert_Document_FromDisk_WithNewVersion = 5500076,
        BL_Insert_Document_FromDisk_WithNextVersion = 5500077,

        BL_Insert_Document_Group_Node_Document_Record = 5500078,

        /// <summary>
        /// The template codes 5500079 to 5500084 have no data access counterparts listed here.
        /// </summary>
        BL_Read_Template_List = 5500079,
        BL_Read_Template_ByID = 5500080,
        BL_Insert_Template = 5500081,
        BL_Validate_Template = 5500082,
        BL_Update_Document_Template = 5500083,
        BL_Delete_Template = 5500084,

        BL_Select_User_Info_List = 5500085,

        BL_Save_Security_Access = 5500086,
        BL_Delete_Security_Access = 5500087,

        BL_Read_Document_Group_Node_ByDocumentID = 5500089,
        BL_Read_Document_Group_Node_BySystemName = 5500090,
        BL_Delete_Document_Group_Node_Document_Record = 5500091,

        BL_Select_Security_Access_List = 5500092,

        BL_Select_Document_Info_List_BySearchCriteria = 5500093,
        BL_Read_Preview_Data_ByID_ToDisk = 5500094,

        BL_Read_Document_Group_Node_ByDisplayName = 5500095,

        BL_Delete_All_Document_Property_Record = 5500096,

        /// <summary>
        /// Copying security access from a parent splits into a document code (5500097) and a group
        /// node code (5500098), while the data access block has one copy code at 1500104.
        /// </summary>
        BL_Copy_Document_Security_Access_FromParent = 5500097,
        BL_Copy_Group_Node_Security_Access_FromParent = 5500098,

        BL_Copy_Security_Access_ToObjects_WithParentNodeID = 5500099,
        BL_Delete_Security_Access_FromObjects_WithParentNodeID = 5500100,
        BL_Save_Security_Access_ToObjects_WithParentNodeID = 5500101,
        BL_Save_Bit_Change_ToObjects_WithParentNodeID = 5500102,
        BL_Insert_Security_Access_ToObjects_WithParentNodeID = 5500103,

        BL_Delete_Document_Group_Tree = 5500104,
        BL_Delete_View = 5500105,

        BL_Insert_Document_Group_Tree = 5500106,
        BL_Insert_Property_View = 5500107,
        BL_Insert_Document_Group_Nodes_For_Property_Text_View = 5500108,

        BL_Delete_Document_Property_Value = 5500109,

        BL_Delete_Document_Group_Node = 5500110,

        BL_Save_Document_Property_Record = 5500111,

        BL_Delete_Document_Group_Node_AndAllContents = 5500112,
        BL_Delete_Document_Info = 5500113,
        BL_Select_Document_Group_Node_Icon_ListAsDictionary = 5500114,

        BL_Read_Search_ByID = 5500115,
        BL_Select_Search_List = 5500116,
        BL_Delete_Search = 5500117,
        BL_Update_Search = 5500118,
        BL_Insert_Search = 5500119,
        BL_Update_Document_Group_Tree = 5500120,
        BL_Select_Document_Property_Type_List_ByDocumentID = 5500121,
        BL_Select_Document_Info_List_BySearchAnywhere = 5500122,
        BL_Read_Document_Group_Node_Icon_By_Default_Node_System_Name = 5500123,
        BL_Select_User_Log_List = 5500124,

        BL_Select_Document_Info_List_ByNodeID_Recursively = 5500125,
        BL_Select_Document_Group_Node_List_ByNodeID_Recursively = 5500126,

        /// <summary>
        /// 5500127, for the file lock timeout check, has no data access name to match, unlike the
        /// lock operations at 1500048 to 1500051.
        /// </summary>
        BL_Check_File_Lock_TimeOut = 5500127,
        BL_Read_User_Log_Document_Last_Deleted_ByDocumentID = 5500128,
        BL_Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity = 5500129,

        BL_Select_Related_Document_Property_Type_List_ByPrimaryTypeID = 5500130,
        BL_Insert_Document_Property_Type_Relationship = 5500131,
        BL_Insert_Document_Property_Value_Relationship = 5500131,

        BL_Select_Document_Property_Type_Relationship_List = 5500133,
        BL_Delete_Document_Property_Type_Relationship = 5500134,
        BL_Select_Document_Property_Type_Category_List = 5500135,
        BL_Select_Document_Property_Value_And_Type_List_ByTypeID = 5500136,
        BL_Select_Document_Property_Value_And_Type_List_ByDocumentID = 5500137,
        BL_Select_Document_Info_List_Count = 5500138,
        BL_Select_Document_Info_IDs_List_ByNodeID = 5500139,

        BL_Update_All_Document_Display_File_Names_ByPropertyTypeIDList = 5500140,

        BL_Insert_Document_Info_Legacy_Record = 5500141,

        BL_Save_Document_Group_Node_Icon_FromStream = 5500142,

        BL_Copy_Document_To_Node = 5500143,
        BL_Copy_Node_To_Node = 5500144,

        BL_Merge_Document_Property_Value = 5500145,

        BL_Select_DB_Version_Latest = 5500146,
        BL_Insert_DB_Version = 5500147,
        BL_Execute_Sql_Script = 5500148,

        BL_Is_FullTextSearch_InstalledWithData = 5500149,

        BL_Select_Document_Property_Value_Icon_List = 5500150,
        BL_Save_Document_Property_Value_Icon = 5500151,

        BL_Read_Document_Property_Value_ByDisplayName = 5500152,

        BL_Select_Document_Property_Value_And_Type_ByDisplayName = 5500153,

        BL_Write_SqlFileStream_ToDisk = 5500153,
        BL_Insert_SqlFileStream = 5500154,
        BL_Update_SqlFileStream = 5500155,

        BL_Read_Document_Property_Value_And_Type_ByDisplayName = 5500156,
        BL_Read_Document_Property_Value_And_Type_ByDateTime = 5500157,
        BL_Read_Document_Property_Value_ByDateTime = 5500158,
        /// <summary>
        /// This is the last member and has no trailing comma, so a comma is needed here before
        /// another member can follow; its value 5500159 fits easily in int, the enum's default
        /// underlying type, whose maximum is 2147483647.
        /// </summary>
        BL_Is_FullTextSearch_Installed = 5500159

    }
}
