/*
 * Holds the state of one login: the user and their admin flags, the user's document tree nodes,
 * and many settings read from the database's system information. The main constructor resolves the
 * user through BLUserManager, attaches an on or off SQL data cache to the connection and starts
 * it, then reads the database version, full-text and filestream status and the feature flags
 * through cache lookups. Connection-derived members (cache, factory, connection string, timeout,
 * full-text enum) all go through DbConnSettings, which the constructor assigns first. The
 * protected Check helpers each run one admin SQL script against a given connection.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Windows.Forms;
using ZendaRex.Helper.Sql;
using static ZendaRex.Helper.Sql.SqlEnums;
using ZendaRex.Helper.Xml;
using MeltaRex.Domain.Cache;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UiViews;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserProfile;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.Domain.Context
{
    /// <summary>
    /// Abstract, so only derived types are created, and they run one of the constructors below.
    /// </summary>
    public abstract class SessionBase
    {
        public DomainGateway DomainGateway;
        public UserInfo.UserInfo Current_Login_User;
        public bool DefaultDateTimeControlsToToday;
        private string DisplayFileDelimiter;
        public List<KeyValuePair<byte, string>> Document_Property_Type_Category_List;
        public int ForceAllDocsToBeFiledInSelectedFolderId;
        public string IndexViewFilterOffCaption;
        public string IndexViewFilterOffSavedSearchXml;
        public string IndexViewFilterOnCaption;
        public string IndexViewFilterOnSavedSearchXml;
        public string IndexViewFilterOnTypeIds;
        public bool IsAddHistoryForDocumentContentAccessed;
        public bool IsAddHistoryForDocumentIndexesAccessed;
        public bool IsAddHistoryForSaveFileOut;
        public bool IsChangeDetailsMustBeLoggedWhenCheckingOutDocument;
        public bool IsChangeDetailsMustBeLoggedWhenDeletingDocument;
        public bool IsFilestreamInstalled;
        public bool IsForceAllDocsToBeFiledInSelectedFolder;
        /// <summary>
        /// Becomes true only when the built-in super user login name is used in the main
        /// constructor.
        /// </summary>
        public bool IsLoginUserSuperAdmin { get; set; }= false;
        public bool IsOnlyShowFolderViewToAdministrators;
        public bool IsOnlyShowIndexView;
        /// <summary>
        /// Turned off only for the built-in super user login; every other login keeps it on.
        /// </summary>
        public bool IsSecurityEnabled { get; set; }= true;
        public bool IsVersCompliant;
        /// <summary>
        /// Set true for the built-in super user, or later when the user belongs to the
        /// administrators group.
        /// </summary>
        public bool Is_Login_User_Admin { get; set; }= false;
        /// <summary>
        /// True for either of the two built-in login names, including the office account logged in
        /// directly.
        /// </summary>
        public bool IsLoginBuiltInAccount { get; set; }= false;
        public readonly int Version_Increment_Amount = 1;

        /// <summary>
        /// Dotted version string read from the database; CurrentDbVersionMajor parses its first
        /// segment.
        /// </summary>
        public string CurrentDbVersion { get; set; }= "";
        public bool IsIndexValueLoggingOn = false;
        public bool IsSendToEnabled = true;
        public NetTiersConnEntity NetTiers; 
        public DocNode OfficeDocumentsNode;
        public bool ShowInformationIconForIndexToolTips;
        public DocNode User_Documents_Node;
        public DocNode User_Index_Queue_Node;
        public UserProfile.UserProfile User_Profile;
        public DocNode User_Recycle_Bin_Node;

        /// <summary>
        /// Leaves DbConnSettings and Current_Login_User null, so members that dereference them
        /// (Current_User_ID, SqlDataCache, Factory, DateTime_Format) throw until they are assigned.
        /// </summary>
        public SessionBase()
        {
        }

        /// <summary>
        /// Runs the script at TurnAutoCloseOffScriptPath with a field list pairing the
        /// -DATABASE_NAME- token with conn.Database, through a DbConnOnlyAdminSessionWithNoCache
        /// wrapping the given connection rather than through this session.
        /// </summary>
        protected void CheckDbAutoCloseIsOff(DbConn conn)
        {
            var fieldList = new List<KeyValuePair<string, string>>();
            fieldList.Add(new KeyValuePair<string, string>("-DATABASE_NAME-", conn.Database));

            var r = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
            var sessionBase = new DbConnOnlyAdminSessionWithNoCache(conn);
            r.Execute(new SqlScriptRunnerRequest(sessionBase, ConstsToRefactor.TurnAutoCloseOffScriptPath, fieldList, null));
        }

        /// <summary>
        /// Same pattern as CheckDbAutoCloseIsOff, running the SetLanguageToBritsh script for
        /// conn.Database.
        /// </summary>
        protected void CheckLanguageIsBritish(DbConn conn)
        {
            var fieldList = new List<KeyValuePair<string, string>>();
            fieldList.Add(new KeyValuePair<string, string>("-DATABASE_NAME-", conn.Database));

            var r = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
            var sessionBase = new DbConnOnlyAdminSessionWithNoCache(conn);
            r.Execute(new SqlScriptRunnerRequest(sessionBase, ConstsToRefactor.SetLanguageToBritsh, fieldList, null));
        }

		/// <summary>
		/// Same pattern as CheckDbAutoCloseIsOff, running the CheckMasterKeyEncryption script for
		/// conn.Database.
		/// </summary>
		protected void CheckDbMasterKeyEncryption(DbConn conn)
		{
			var fieldList = new List<KeyValuePair<string, string>>();
			fieldList.Add(new KeyValuePair<string, string>("-DATABASE_NAME-", conn.Database));

			var r = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
			var sessionBase = new DbConnOnlyAdminSessionWithNoCache(conn);
			r.Execute(new SqlScriptRunnerRequest(sessionBase, ConstsToRefactor.CheckMasterKeyEncryption, fieldList, null));
		}

		/// <summary>
		/// Same pattern as CheckDbAutoCloseIsOff, running the CheckDbOwner script for
		/// conn.Database.
		/// </summary>
		protected void CheckDbOwner(DbConn conn)
        {
            var fieldList = new List<KeyValuePair<string, string>>();
            fieldList.Add(new KeyValuePair<string, string>("-DATABASE_NAME-", conn.Database));

            var r = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
            var sessionBase = new DbConnOnlyAdminSessionWithNoCache(conn);
            r.Execute(new SqlScriptRunnerRequest(sessionBase, ConstsToRefactor.CheckDbOwner, fieldList, null));
        }

        /// <summary>
        /// Delegates to the main constructor with no UI controller.
        /// </summary>
        public SessionBase(string userName, DbConn conn, bool isCacheOn) : this(userName, conn, null, isCacheOn)
        {
        }

        /// <summary>
        /// Step order matters: the connection is set first, the user is loaded, the cache is built
        /// and started before any system-information lookup, and the admin flag is settled before
        /// the view flags that depend on it.
        /// </summary>
        public SessionBase(string userName, DbConn conn, IUiController uiController, bool isCacheOn) 
        {
            // Assigned first because SqlDataCache, Factory and every connection-derived member
            // read it.
            DbConnSettings = conn;
            var blUserManager = new BLUserManager(this);
            if (userName == ConstsToRefactor.BuiltInSuperUserLoginName || userName == ConstsToRefactor.BuiltInOfficeAccount)
            {
                IsLoginBuiltInAccount = true;
            }
            // The super user login has no record of its own: the built-in office account's user
            // record is loaded instead, and the session becomes super admin and admin with
            // security disabled.
            if (userName == ConstsToRefactor.BuiltInSuperUserLoginName)
            {
                Current_Login_User = blUserManager.Read_User_Info_ByLogin_FromDb(ConstsToRefactor.BuiltInOfficeAccount);
                IsLoginUserSuperAdmin = true;
                Is_Login_User_Admin = true;
                IsSecurityEnabled = false;
            }
            else
            {
                Current_Login_User = blUserManager.Read_User_Info_ByLogin_FromDb(userName);
            }
            
            UiController = uiController;
            // Chooses the cache implementation; either one is stored on the connection, so
            // sessions sharing a DbConn share it.
            if (isCacheOn)
            {
                DbConnSettings.SqlDataCache = new SqlDataCacheOn(this);
            }
            else
            {
                DbConnSettings.SqlDataCache = new SqlDataCacheOff(this);
            }
            // Started here, before the first GetSystemInformationByKey call below.
            DbConnSettings.SqlDataCache.StartCache();
            DomainGateway = new DomainGateway(this);
            var blDocumentManager = new BLDocumentManager(this);
            DbConnSettings.DbGuid = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.Database_GUID).
                Information_Value;
            SqlVersion = blDocumentManager.ReadDatabaseVersion();
            blDocumentManager.Check_File_Lock_TimeOut();
            has_SysAdmin_Access = blDocumentManager.has_SysAdmin_Access();
            IsFullTextInstalled = blDocumentManager.IsFullTextSearchInstalled();
            IsFullTextInstalledWithData = blDocumentManager.IsFullTextSearchInstalledWithData();
            DbConnSettings.SqlFullTextInstalled = GetSqlFullTextInstalled;
            IsFilestreamInstalled = false;
            var systemInformation = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsFileStreamInstalled);
            // Filestream counts as installed only when the stored value is exactly "1"; a missing
            // key leaves it false.
            if (systemInformation != null && systemInformation.Information_Value == "1") IsFilestreamInstalled = true;

            CurrentDbVersion = blDocumentManager.SelectDbVersionLatest();
            Document_Property_Type_Category_List = blDocumentManager.Select_Document_Property_Type_Category_List();
            // Drops every category whose name is exactly "Property Details".
            Document_Property_Type_Category_List.RemoveAll((val=>val.Value == "Property Details"));
            // The group list must be loaded before the administrator and Guests membership checks
            // that follow.
            Current_Login_User.Read_User_Group_List(blUserManager);
            if( Current_Login_User.User_Group_List.Exists(u=> u.Group_System_Name == ConstsToRefactor. String_Group_Administrators)) Is_Login_User_Admin = true;
            // Guests members share the Guests documents and recycler nodes; anyone else gets nodes
            // named after their login, e.g. login "user1" reads "user1 Documents" and "user1
            // Recycler".
            if (Current_Login_User.User_Group_List.Exists(val => val.Group_System_Name == "Guests"))
            {
                User_Documents_Node = blDocumentManager.Read_Document_Group_Node_BySystemName(ConstsToRefactor.string_Group_Guests + " Documents");
                User_Recycle_Bin_Node = blDocumentManager.Read_Document_Group_Node_BySystemName(ConstsToRefactor.string_Group_Guests + " Recycler");
            }
            else
            {
                User_Documents_Node = blDocumentManager.Read_Document_Group_Node_BySystemName(Current_Login_User.User_Login_Name + " Documents");
                User_Recycle_Bin_Node = blDocumentManager.Read_Document_Group_Node_BySystemName(Current_Login_User.User_Login_Name + " Recycler");
            }
            var blUserManager2 = new BLUserManager(this);
            User_Index_Queue_Node = blUserManager2.GetUserIndexQueueNode(Current_Login_User);
            var documentsNode = blDocumentManager.Read_Document_Group_Node_BySystemName("Office Documents");
            // Each flag in this block passes bool.FalseString as the default argument to the
            // lookup, so its value falls back to false.
            IsRelationalPropTypesEnabled = Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsRelationalIndexesAdminEnabled, bool.FalseString));
            IsApplicationRoleSecurityEnabled = Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ApplicationRoleSecurityEnabled, bool.FalseString));
            // The application role connection string is set on the connection only when that
            // security mode is on.
            if (IsApplicationRoleSecurityEnabled) DbConnSettings.SetApplicationRoleConnString();
            IsIndexValueLoggingOn = Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsIndexValueLoggingOn, bool.FalseString));
            IsChangeDetailsMustBeLoggedWhenCheckingOutDocument = Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ChangeDetailsMustBeLoggedWhenCheckingOutDocument, bool.FalseString));
            IsChangeDetailsMustBeLoggedWhenDeletingDocument = Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ChangeDetailsMustBeLoggedWhenDeletingDocument, bool.FalseString));
            IsAddHistoryForDocumentContentAccessed = Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.AddHistoryForDocumentContentAccessed, bool.FalseString));
            IsAddHistoryForDocumentIndexesAccessed = Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.AddHistoryForDocumentIndexesAccessed, bool.FalseString));          
            IsAddHistoryForSaveFileOut=  Convert.ToBoolean(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.AddHistoryForSaveFileOut, bool.FalseString));
        

            // Display Name Type List
            List<KeyValuePair<Int16, Int16>> tmpFiledDescriptionPropertyTypes = null;
            {
                // Stays null when the key is absent; otherwise the XML list is parsed and sorted
                // by Value ascending.
                var si = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.Display_Name_Type_List);
                if (si != null)
                {
                    var descriptionPropertyTypes = SystemInfo.SystemInfo.Get_DisplayNameList_From_XML(si.Information_Value);
                    descriptionPropertyTypes.Sort((first, second) => first.Value.CompareTo(second.Value));
                    tmpFiledDescriptionPropertyTypes = descriptionPropertyTypes;
                }
            }

            // The settings from here on are computed into locals and only assigned to fields in
            // the block at the end of the constructor; a missing key yields false.
            var systemInformation1 = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsForceAllDocumentsToBeFiledInSelectedFolder);
            var isForceAllDocumentsToBeFiledInSelectedFolder = systemInformation1 != null && Convert.ToBoolean(systemInformation1.Information_Value);
            var systemInformation2 = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.VersCompliant);
            var isVersCompliant = systemInformation2 != null && Convert.ToBoolean(systemInformation2.Information_Value);
            var systemInformation3 = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsOnlyShowFolderViewToAdministrators);
            var tmpIsOnlyShowFolderViewToAdministrators= 
                systemInformation3 != null && Convert.ToBoolean(systemInformation3.Information_Value);
             // Index view only is forced when folder view is limited to administrators and this
             // user is not an admin, so it must follow every assignment of Is_Login_User_Admin
             // above.
             var isOnlyShowIndexView = tmpIsOnlyShowFolderViewToAdministrators && Is_Login_User_Admin ==false;
            var systemInformation4 = DbConnSettings.SqlDataCache.GetSystemInformationByKey(
                    EnumSystemInformationKey.ForceAllDocumentsToBeFiledInSelectedFolderId);
            // Falls back to PublicDocumentsNodeId when the key is absent; a stored value that is
            // not an integer makes Convert.ToInt32 throw.
            var tmpForceAllDocsToBeFiledInSelectedFolderId = systemInformation4 != null ?  Convert.ToInt32(systemInformation4.Information_Value) : ConstsToRefactor.PublicDocumentsNodeId;
            var systemInformation5 = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ShowInformationIconForIndexToolTips);
            var showInformationIconForIndexToolTips = systemInformation5 != null && Convert.ToBoolean(systemInformation5.Information_Value);
            // Each index view filter setting passes string.Empty as its default argument to the
            // lookup.
            IndexViewFilterOnCaption = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterOnCaption, string.Empty);
            IndexViewFilterOnTypeIds = DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterOnTypeIds, string.Empty);
            IndexViewFilterOffCaption =
                DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterOffCaption, string.Empty);
            IndexViewFilterOnSavedSearchXml = DbConnSettings.SqlDataCache.GetSystemInformationByKey(
                    EnumSystemInformationKey.IndexViewFilterOnSavedSearchXml, string.Empty);
            IndexViewFilterOffSavedSearchXml = DbConnSettings.SqlDataCache.GetSystemInformationByKey(
                    EnumSystemInformationKey.IndexViewFilterOffSavedSearchXml, string.Empty);

            // The default argument is bool.TrueString, so the value falls back to true; bool.Parse
            // throws on any stored text other than true or false.
            DefaultDateTimeControlsToToday = bool.Parse(DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.DefaultDateTimeControlsToToday, bool.TrueString));
            // When no stored profile exists, a new profile for this user ID is created in memory.
            User_Profile = blUserManager.Read_User_Profile_ByUserID(Current_User_ID);
            if (User_Profile == null) User_Profile = new UserProfile.UserProfile(this, Current_User_ID);

             // === update ===
             ShowInformationIconForIndexToolTips = showInformationIconForIndexToolTips;
             ForceAllDocsToBeFiledInSelectedFolderId = tmpForceAllDocsToBeFiledInSelectedFolderId;
             IsOnlyShowIndexView = isOnlyShowIndexView;
             IsOnlyShowFolderViewToAdministrators = tmpIsOnlyShowFolderViewToAdministrators;
             IsVersCompliant = isVersCompliant;
             IsForceAllDocsToBeFiledInSelectedFolder = isForceAllDocumentsToBeFiledInSelectedFolder;
             File_Description_PropTypes = tmpFiledDescriptionPropertyTypes;
             OfficeDocumentsNode = documentsNode;
            // Both lists start empty for every session rather than being loaded here.
            User_Additional_TakeUp_Folders = new List<string>();
            UserUiMenuLayout = new List<KeyValuePair<int, int>>();
        }
        public List<String> User_Additional_TakeUp_Folders { get; set;}
        public List<KeyValuePair<int, int>> UserUiMenuLayout { get; set; }

        /// <summary>
        /// Throws if Current_Login_User is null, as with the parameterless constructor.
        /// </summary>
        public short Current_User_ID => Current_Login_User.User_ID;
        public string DateTimeString { get; set; }
        public string Current_User_Login_Name => Current_Login_User.User_Login_Name;
        public ISqlDataCache SqlDataCache => DbConnSettings.SqlDataCache;

        public List<KeyValuePair<Int16, Int16>> File_Description_PropTypes { get; set; }
        /// <summary>
        /// Static and fixed: the two-character separator "^^".
        /// </summary>
        public static string Delimiter => @"^^";

        public string SqlVersion { get; set; }
        public UserProfileXml UserProfileSettings
        {
            get => User_Profile.UserProfileSettings;
            set => User_Profile.UserProfileSettings = value;
        }
        /// <summary>
        /// Requires User_Profile and its settings to exist; the getter returns the saved format or
        /// "dd/MM/yyyy" when none is saved, and the setter trims the value, so a null value throws.
        /// </summary>
        public string DateTime_Format
        {
            get 
            {
                if(UserProfileSettings.DateTime_Format == null) return Default_Display_DateTime_Format;
                return UserProfileSettings.DateTime_Format.ToString();
            }
            set => UserProfileSettings.DateTime_Format=value.Trim();
        }
        public static string Default_Display_DateTime_Format => "dd/MM/yyyy";

        public IUiController UiController { get; set; }

        public DbConn DbConnSettings { get; set; }
        public BLFactory Factory => DbConnSettings.Factory;
        public string DamssqlPath { get; set; }
        public bool IsApplicationRoleSecurityEnabled { get; set; }
        public bool IsRelationalPropTypesEnabled { get; set; }
        public bool? IsFullTextInstalledWithData { get; set; }
        public bool? IsFullTextInstalled { get; set; }
        public bool? has_SysAdmin_Access { get; set; }

        /// <summary>
        /// Maps version and full-text flags to an enum, e.g. SqlVersion "10.50.1600" with data
        /// present gives Sql2008_WithBackwardCompatabilityFor2000, while "9.00.5000" with neither
        /// flag gives None.
        /// </summary>
        private EnumSqlInstalled GetSqlFullTextInstalled
        {
            get
            {
                // Throws until all three inputs have been read from the database.
                if (!IsFullTextInstalledWithData.HasValue || !IsFullTextInstalled.HasValue || SqlVersion == null)
                    throw new Exception("Full-Text or Sql Version not set");
                if (SqlVersion.StartsWith("9."))
                {
                    if (IsFullTextInstalledWithData.Value) return EnumSqlInstalled.Sql2005_WithBackwardCompatabilityFor2000;
                    if (IsFullTextInstalled.Value) return EnumSqlInstalled.Sql2000;
                    return EnumSqlInstalled.None;
                }
                if (IsFullTextInstalledWithData.Value) return EnumSqlInstalled.Sql2008_WithBackwardCompatabilityFor2000;
                if (IsFullTextInstalled.Value) return EnumSqlInstalled.Sql2008;
                return EnumSqlInstalled.Sql2008_None;
            }
        }

         public string FormattedConnectionString => DbConnSettings.GetConnectionString();
        public int? TimeOutInSeconds => DbConnSettings.GetTimeOut();
        public string Form_Main_Title
        {
            get
            {
                var userName = string.Empty;
                if (Current_Login_User != null) userName = Current_Login_User.User_Login_Name;
                var versCompliantLabel = string.Empty;
                if (IsVersCompliant) versCompliantLabel = "VERS Compliant - ";
                if (string.Empty != ClientVersion)
                    return "MeltaRex Desktop (Enterprise) - " + versCompliantLabel + ClientVersion + " - " +
                           DbConnSettings.Database + " - " + userName;
                else
                {
                    return "MeltaRex Desktop (Enterprise) - 11 msi - " + versCompliantLabel + DbConnSettings.Database + " - " +
                           userName;
                }
            }
        }

        /// <summary>
        /// Static, so the value is shared by every session in the process.
        /// </summary>
        public static bool IsUsingLicensing = true;
        public static bool IsDoingRemoteLicensingTasks = true;

        /// <summary>
        /// Returns the ClickOnce deployment's current version when the application was network
        /// deployed, and an empty string otherwise.
        /// </summary>
        public static string ClientVersion
        {
            get
            {
                if (ApplicationDeployment.IsNetworkDeployed) 
                {   //Yes. Get the version from there.
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                    return ad.CurrentVersion.ToString();
                }
                else
                {
                    //No. Return no string.
                    return String.Empty;
                }
            }
        }

        public EnumSqlInstalled SqlFullTextInstalled => DbConnSettings.SqlFullTextInstalled;
        public NetTiersProvider GetNetTiersProvider()
        {
            return DbConnSettings.GetNetTiersProvider();
        }
        /// <summary>
        /// Takes the text before the first dot, e.g. "11.2.0" gives 11; an empty or non-numeric
        /// first segment makes int.Parse throw.
        /// </summary>
        public int CurrentDbVersionMajor()
        {
            var versions = CurrentDbVersion.Split('.');
            return int.Parse(versions[0]);
        }

        /// <summary>
        /// Builds a new MSSQL factory for the given path on each call, independent of any session.
        /// </summary>
        public static BLFactory GetFactory(string damssqlPath)
        {
            return new BLFactory(damssqlPath, EnumDatabaseType.MSSQL);
        }
    }


}
