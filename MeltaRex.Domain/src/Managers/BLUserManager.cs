/*
 * Manages user accounts and user groups for the domain layer. It checks logins, reads and writes
 * users, groups, memberships and profiles, deactivates and reactivates users and groups along with
 * their document folder nodes, and builds the per-user and per-group folder nodes with their
 * security entries. Storage goes through an IDAManager that is either created from the session's
 * connection settings or shared with a Transaction, while salted password columns and
 * property-value link rows go through NetTiers services. Folder nodes are later found by system
 * names such as "<login> Index Queue", so the names set at creation tie the creation, lookup and
 * deactivation methods together. Most writes record a UserLogInserter entry once the store
 * succeeds; lower-level failures are thrown as exceptions.
 */
using System;
using System.Collections.Generic;
using MeltaRex.DataInterface.Managers;
using MeltaRex.NetTiers.Data;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Nodes;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserGroupProfile;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserLog;
using MeltaRex.Domain.UserProfile;
using PropType = MeltaRex.Domain.PropTypes.PropType;
using MeltaRex.DataInterface.Objects;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using ZendaRex.Helper.List;
using ZendaRex.Helper.Security;
using PropValue = MeltaRex.Domain.PropValues.Entities.PropValue;

namespace MeltaRex.Domain.Managers
{
  using SecurityAccess = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess;
  using UserInfo = MeltaRex.NetTiers.Entities.UserInfo;
  using UserProfile = MeltaRex.Domain.UserProfile.UserProfile;
  using UserGroupProfile = MeltaRex.Domain.UserGroupProfile.UserGroupProfile;

  /// <summary>
  /// Every instance carries one session and one data-access manager, and all reads and writes below
  /// go through them unless a method builds its own managers.
  /// </summary>
  public class BLUserManager 
  {
    /// <summary>
    /// Access mask given to the administrators group, the user and the owner entry on a user's own
    /// folder node in Create_NewUser_MyDocument_Folders_ToNode. The three subfolders under that
    /// node get SecurityAccess.Get_Max_Node_Bits() as their mask instead, while
    /// Bit_Is_Set_Access_Mask is the max node bits in both cases.
    /// </summary>
    const int USER_NODE_SECURITY_BITS = 199;
    
    /// <summary>
    /// Set only by the Transaction constructor; an instance built from a session leaves it null,
    /// and no method shown here reads it.
    /// </summary>
    BLFactory _Factory;
    /// <summary>
    /// Data-access manager behind every Select_, Insert_, Update_ and Delete_ call on IDA objects
    /// in this class.
    /// </summary>
    IDAManager _IO_Manager;
    /// <summary>
    /// Supplies connection settings, the data cache, the licensor, the current user id for log
    /// entries, and the session passed to every manager and node this class creates.
    /// </summary>
    SessionBase _session;

    /// <summary>
    /// Creates a new IDA manager from the session's connection string, so each instance built this
    /// way has its own manager, separate from any transaction.
    /// </summary>
    public BLUserManager(SessionBase session)
    {
      _session = session;
      _IO_Manager = _session.DbConnSettings.Factory.Create_Instance_IDA_IO_Manager(_session.DbConnSettings.GetConnectionString());
    }
    /// <summary>
    /// Reuses the transaction's IDA manager and session, so reads and writes made through this
    /// instance go through the same manager the transaction starts, commits and rolls back;
    /// Reactivate_Group and Reactivate_User rely on this.
    /// </summary>
    public BLUserManager(Transaction transaction)
    {
      _session = transaction.GetSession();
      _Factory = transaction.Factory;
      _IO_Manager = transaction.IO_Manager;
    }

    /// <summary>
    /// Only the email lookup uses the passed connection; once the login name is known, Check_Login
    /// does every other read through this instance's manager and the NetTiers service. An unknown
    /// email gives Error_Login_Name, the same status as an unknown login name.
    /// </summary>
    public MeltaRex.Domain.UserInfo.UserInfo Check_Login_ByEmailAddress_DirectConn(DbConn conn, string emailAddress, string password, bool ignoreCaseLoginName, out Login_Status result)
    {
      MeltaRex.Domain.UserInfo.UserInfo userInfo =  Read_User_Info_ByEmailAddress_DirectConn(conn, emailAddress);
      if (userInfo == null)
      {
        result = Login_Status.Error_Login_Name;
        return null;
      }
      return Check_Login(userInfo.User_Login_Name, password, ignoreCaseLoginName, out result);
    }

    /// <summary>
    /// Turns the email address into the stored login name and then runs the full Check_Login on it,
    /// so every account, encryption, session and password check applies; the lookup does not load
    /// the user's group list, but Check_Login's own read does.
    /// </summary>
    public MeltaRex.Domain.UserInfo.UserInfo Check_Login_ByEmailAddress(string emailAddress, string password, bool ignoreCaseLoginName, out Login_Status result)
    {
      MeltaRex.Domain.UserInfo.UserInfo userInfo = Read_User_Info_ByEmailAddress(emailAddress);
      if (userInfo == null)
      {
        result = Login_Status.Error_Login_Name;
        return null;
      }
      return Check_Login(userInfo.User_Login_Name, password, ignoreCaseLoginName, out result);
    }

    /// <summary>
    /// Runs its checks in a fixed order and stops at the first failure: super-user shortcut, record
    /// lookup (any exception gives Error_Invalid_Database), missing record, unencrypted password,
    /// inactive account, exact login-name match, open session, then the salted password compare. A
    /// non-null return comes only with Success.
    /// </summary>
    public MeltaRex.Domain.UserInfo.UserInfo Check_Login(string loginName, string password, bool ignoreCaseLoginName, out Login_Status result)
    {
      MeltaRex.Domain.UserInfo.UserInfo userInfo = null;

      try
      {
        // The built-in super-user name is checked against a password hash and salt held in
        // constants, not against a database row.
        if (loginName == ConstsToRefactor.BuiltInSuperUserLoginName)
        {
          if (SaltedSecurityStorage.CheckPassword(password, ConstsToRefactor.SuperUserPass, ConstsToRefactor.SuperUserSalt))
          {
            // A correct super-user password returns the record stored under the login name
            // "office" with Success.
            userInfo = Read_User_Info_ByLogin_FromDb("office");
            result = Login_Status.Success;
            return userInfo;
          }
          // A wrong super-user password does not end the method: it goes on to the ordinary lookup
          // for that same login name, whose checks set the result again.
          result = Login_Status.Error_Login_Name;
        }

        // Reads through the IDA manager and loads the user's group list; an exception from either
        // the read or the group load is reported as Error_Invalid_Database.
        userInfo = Read_User_Info_ByLogin_FromDb(loginName);
      }
      catch (Exception)
      {
        result = Login_Status.Error_Invalid_Database;
        return null;
      }
      if (userInfo == null)
      {
        result = Login_Status.Error_Login_Name;
        return null;
      }
      // Accounts whose password is not flagged as encrypted are rejected before any password
      // comparison.
      if (!userInfo.Is_Password_Encrypted)
      {
        result = Login_Status.Error_Pass_Must_Be_Encrypted;
        return null;
      }
      // An inactive account reports the same status as an unknown login name.
      if (!userInfo.User_Active)
      {
        result = Login_Status.Error_Login_Name;
        return null;
      }
      // Applies only when case must match: if the database returns "alice" for a request typed
      // "Alice", the strings differ and the result is Error_Login_Name.
      if (!ignoreCaseLoginName)
        if (userInfo.User_Login_Name != loginName)
        {
          result = Login_Status.Error_Login_Name;
          return null;
        }
      // A non-null Login_Time counts as an open session elsewhere; the method returns null with
      // the warning instead of logging in a second time.
      if (userInfo.Login_Time != null)
      {
        result = Login_Status.Warning_Already_In_Another_Session;
        return null;
      }

      // The NetTiers record is read separately because the salted check needs its UserPassword and
      // Salt columns.
      UserInfo fin = null;
      try
      {
        UserInfoService service = new UserInfoService();
        fin = service.GetByUserLoginName(loginName);
      }
      catch (Exception e)
      {
        // A failure whose message starts with "Invalid column name" (the SQL Server wording for a
        // missing column) switches to the legacy password comparison; every other exception is
        // rethrown to the caller.
        if (e.Message.StartsWith("Invalid column name"))
          return LogonWithLegacySecurity(password, out result, userInfo);
        throw;
      }

      // Hashes the supplied password with the stored salt and compares it to the stored hash; a
      // mismatch gives Error_Password.
      if (SaltedSecurityStorage.CheckPassword(password, fin.UserPassword, fin.Salt))
      {
        result = Login_Status.Success;
        return userInfo;
      }
      result = Login_Status.Error_Password;
      return null;
    }

    /// <summary>
    /// Encrypts the supplied password with BLSecurityManager's Rijndael helper and compares the
    /// resulting string with User_Password; only an exact string match gives Success.
    /// </summary>
    private static MeltaRex.Domain.UserInfo.UserInfo LogonWithLegacySecurity(string password, out Login_Status result, MeltaRex.Domain.UserInfo.UserInfo userInfo)
    {
      string encryptedPassword = BLSecurityManager.RijndaelEncryptionFromStringToByteString(password);
      if (userInfo.User_Password == encryptedPassword)
      {
        result = Login_Status.Success;
        return userInfo;
      }
      result = Login_Status.Error_Password;
      return null;
    }

    /// <summary>
    /// Marks the group inactive, stores it, deactivates every node under the group's folder node
    /// one by one through NodeDeactivator, and finally refreshes the stored view-access data for
    /// the group. No transaction wraps these steps.
    /// </summary>
    public void Deactivate_Group(SessionBase session, UserGroup.Entities.UserGroup group)
    {
      // The group update runs through a new manager bound to this instance's session, while each
      // NodeDeactivator receives the session passed in as a parameter.
      BLUserManager OMUserManager = new BLUserManager(_session);
      BLDocumentManager OMDocumentManager = new BLDocumentManager(_session);

      // Set before the update so that the stored row carries the inactive flag.
      group.Group_Active = false;
      if (!OMUserManager.Update_User_Group(group))
      {
      }
      // Finds the group's folder node by Group_System_Name, the name Create_NewGroup_Folders gives
      // it, and collects the nodes below it recursively.
      DocNode docNode = OMDocumentManager.Read_Document_Group_Node_BySystemName(group.Group_System_Name);
      List<DocNode> list = OMDocumentManager.Select_Document_Group_Node_List_ByNodeID_Recursively(docNode.Node_ID, SecurityAccess.EnumBitAccessMaskDocument.View, null, true);
      foreach (DocNode node in list)
      {
        NodeDeactivator nodeDeactivator = new NodeDeactivator(session, node, true);
        nodeDeactivator.Execute();
      }
      // Runs after every node has been deactivated so the refreshed view-access data reflects the
      // new node states.
      UpdateSecurityDocumentHeaderTableByGroupId(group.Group_ID);
    }

    /// <summary>
    /// The id is narrowed to short; in the default unchecked context a value above 32767, such as
    /// 40000, becomes -25536.
    /// </summary>
    private void UpdateSecurityDocumentHeaderTableByGroupId(int groupId)
    {
      DataRepository.Provider.UserViewAccessToDocumentInfoProvider.Update_All_ByGroupID((short)groupId);
    }

    /// <summary>
    /// Reactivates the group and every node under its folder node inside one transaction,
    /// committing only after all nodes have been saved; the first node that fails to save throws
    /// with the message returned by the document manager.
    /// </summary>
    public void Reactivate_Group(UserGroup.Entities.UserGroup group)
    {
      Transaction transaction = new Transaction(_session);
      // Both managers are bound to the transaction, so the group update and the node updates share
      // its IDA manager.
      BLUserManager OMUserManager = new BLUserManager(transaction);
      BLDocumentManager OMDocumentManager = new BLDocumentManager(transaction);

      group.Group_Active = true;
      // Started after the flag is set but before any write, so the group update and all node
      // updates fall inside the transaction.
      transaction.Start_Transaction();
      if (!OMUserManager.Update_User_Group(group))
      {
      }
      DocNode docNode = OMDocumentManager.Read_Document_Group_Node_BySystemName(group.Group_System_Name);
      List<DocNode> list = OMDocumentManager.Select_Document_Group_Node_List_ByNodeID_Recursively(docNode.Node_ID, SecurityAccess.EnumBitAccessMaskDocument.View, null, false);
      foreach (DocNode node in list)
      {
        string msg = string.Empty;

        // Nodes are turned back on by setting Node_Active and saving each node directly, not
        // through a reactivating counterpart of NodeDeactivator.
        node.Node_Active = true;
        //// disable cyclic check
        if (!OMDocumentManager.Update_Document_Group_Node(node, false, out msg))
          throw new Exception(msg);
      }
      // The view-access refresh runs after the commit and so is outside the transaction.
      transaction.Commit_Transaction();
      UpdateSecurityDocumentHeaderTableByGroupId(group.Group_ID);
    }

    /// <summary>
    /// Despite its name this goes straight to the database read; no cache is consulted here.
    /// </summary>
    public MeltaRex.Domain.UserInfo.UserInfo Read_User_Info_ByID_FromCache(int userID)
    {
      return Read_User_Info_ByID_FromDb(userID);
    }

    /// <summary>
    /// Returns the folder node where documents waiting to be indexed go for this user; members of
    /// the guests group share one queue instead of having their own.
    /// </summary>
    public DocNode GetUserIndexQueueNode(MeltaRex.Domain.UserInfo.UserInfo user)
    {
      BLDocumentManager OMDocumentManager = new BLDocumentManager(_session);
      
      // Membership is tested against the literal system name "Guests" in the group list already
      // loaded on the user object.
      if (user.User_Group_List.Exists(val => val.Group_System_Name == "Guests"))
      {
        return OMDocumentManager.Read_Document_Group_Node_BySystemName(ConstsToRefactor.string_Group_Guests + " Index Queue");
      }

      // For login "alice" this looks up the node named "alice Index Queue", the name
      // Create_NewUser_MyDocument_Folders_ToNode gives the user's queue folder.
      return OMDocumentManager.Read_Document_Group_Node_BySystemName(user.User_Login_Name + " Index Queue");
    }

    /// <summary>
    /// Read_User_Info_ByID_FromDb
    /// </summary>
    /// <param name="userID">user id</param>
    /// <returns>user info object</returns>
    public MeltaRex.Domain.UserInfo.UserInfo Read_User_Info_ByID_FromDb(int userID)
    {
      // An id failing IsValid_ID_Int32 returns null without touching the database.
      if (!InvalidValueConsts.IsValid_ID_Int32(userID))
        return null;

      IDAUserInfo dbObject = _IO_Manager.Select_User_Info_ByID(userID);

      if (dbObject == null)
      {
        return null;
      }

      // The first instance only serves the validity check; once it passes, a fresh instance is
      // built from the same row and its group list is loaded through this manager.
      MeltaRex.Domain.UserInfo.UserInfo userInfo = new MeltaRex.Domain.UserInfo.UserInfo(dbObject);
      if (userInfo.IsValid_Read)
      {
        userInfo = new MeltaRex.Domain.UserInfo.UserInfo(dbObject);
        userInfo.Read_User_Group_List(this);
        return userInfo;
      }
      return null;
    }

    /// <summary>
    /// Returns the session cache's object as it stands when there is one; only a cache miss falls
    /// back to the database read, which loads groups.
    /// </summary>
    public MeltaRex.Domain.UserInfo.UserInfo Read_User_Info_ByLogin_FromCache(string loginName)
    {
      MeltaRex.Domain.UserInfo.UserInfo userInfo = _session.DbConnSettings.SqlDataCache.GetUserInfoByLoginName(loginName);
      if (userInfo != null)
        return userInfo;

      return Read_User_Info_ByLogin_FromDb(loginName);
    }

    /// <summary>
    /// Read_User_Info_ByLogin_FromDb
    /// </summary>
    /// <param name="loginName">login name</param>
    /// <returns>user info object</returns>
    public MeltaRex.Domain.UserInfo.UserInfo Read_User_Info_ByLogin_FromDb(string loginName)
    {
      // A null or empty login name returns null without a database call.
      if (loginName == null || loginName == string.Empty)
        return null;

      IDAUserInfo dbObject = _IO_Manager.Select_User_Info_ByLogin(loginName);
      
        if (dbObject == null)
      {
        return null;
      }

      MeltaRex.Domain.UserInfo.UserInfo userInfo = new MeltaRex.Domain.UserInfo.UserInfo(dbObject);
      // Here the group list is loaded before the validity check, so a row that fails IsValid_Read
      // still costs a group query before null is returned.
      userInfo.Read_User_Group_List(this);
      if (userInfo.IsValid_Read)
      {
        return userInfo;
      }
      return null;
    }

    /// <summary>
    /// Read_User_Info_ByEmailAddress
    /// </summary>
    /// <param name="emailAddress">email address</param>
    /// <returns>user info object</returns>
    public MeltaRex.Domain.UserInfo.UserInfo Read_User_Info_ByEmailAddress(string emailAddress)
    {
      // Unlike the login and id reads, this one does not load the user's group list.
      if (emailAddress == null || emailAddress == string.Empty)
        return null;

      IDAUserInfo dbObject = _IO_Manager.Select_User_Info_ByEmailAddress(emailAddress);

      if (dbObject == null)
      {
        return null;
      }

      MeltaRex.Domain.UserInfo.UserInfo userInfo = new MeltaRex.Domain.UserInfo.UserInfo(dbObject);
      if (userInfo.IsValid_Read)
      {
        return userInfo;
      }
      return null;
    }

    /// <summary>
    /// Insert_User_Info
    /// </summary>
    /// <param name="userInfo">user info object with data</param>
    /// <returns>true on success</returns>
    public bool Insert_User_Info(MeltaRex.Domain.UserInfo.UserInfo userInfo, out string errorMessage)
    {
      // Validates the login name against existing users and groups, stores the user with a freshly
      // salted password, links the user into every USER_LIST property type, and logs the creation.
      // Returns false with a message only for the name checks; other failures throw.
      errorMessage = string.Empty;

      // An object that fails IsValid_Insert is a caller error and throws instead of returning
      // false.
      if (!userInfo.IsValid_Insert)
        throw new Exception("userInfo.IsValid_Insert");

      if (userInfo.User_Login_Name == string.Empty)
      {

        errorMessage = MessageStrings.Message_SaveUser_LoginNameEmpty;
        return false;
      }

      // Formatted before the duplicate checks and the save, so the stored display name and the
      // property values created later use the same text.
      userInfo.Format_Display_Name();
      // Compares against active and inactive users alike, so the login name of a deactivated
      // account stays taken; the == comparison is case-sensitive.
      List<MeltaRex.Domain.UserInfo.UserInfo> list = Select_User_Info_List(MeltaRex.Domain.UserInfo.UserInfo.IsActive_Enum.ALL);
      MeltaRex.Domain.UserInfo.UserInfo existing = list.Find(value => value.User_Login_Name == userInfo.User_Login_Name);

      if (existing != null)
      {
        errorMessage = MessageStrings.Message_SaveUser_LoginNameAlreadyExist;
        return false;
      }

      // User folder nodes are named by login name and group folder nodes by group system name,
      // both found by the same system-name lookup, so a login name may not equal any group's
      // system name.
      List<UserGroup.Entities.UserGroup> groupList = Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ALL);
      UserGroup.Entities.UserGroup existingGroup = groupList.Find(value => value.Group_System_Name == userInfo.User_Login_Name);
      if (existingGroup != null)
      {
        errorMessage = string.Format(MessageStrings.Message_User_Login_Name_Is_Already_A_Group_Name, userInfo.User_Login_Name);
        return false;
      }

      UserInfoService service = new UserInfoService();

      // Each insert creates a new salt; PASS and SALT are stored together and later checked by
      // SaltedSecurityStorage.CheckPassword in Check_Login.
      ZendaRex.Helper.Security.SaltedSecurity encryptedPass = SaltedSecurityStorage.CreatePassword(userInfo.User_Password);
      UserInfo fin = UserInfoServiceBase.CreateUserInfo(userInfo.User_Login_Name, encryptedPass.PASS, userInfo.First_Name, userInfo.Middle_Name, userInfo.Last_Name, userInfo.Display_Name, userInfo.Title, userInfo.Gender, userInfo.DOB, userInfo.User_Active, userInfo.Login_Time, true, userInfo.EmailAddress, userInfo.AdLoginName, encryptedPass.SALT);

      fin = service.Save(fin);

      // The id assigned by the save is copied back before the property-value links and the log
      // entry, both of which need it.
      userInfo.User_ID = fin.UserId;

      InsertUserListPropValue(userInfo);

        MeltaRex.Domain.UserLog.UserLogInserter userLogInserter = new MeltaRex.Domain.UserLog.UserLogInserter(_session, userInfo.User_ID, UserLogObjectTypeEnumList.User, UserLogOperationTypeEnumList.New_User, userInfo.User_Login_Name, _session.Current_User_ID, null, userInfo.User_Login_Name);
        userLogInserter.Execute();

      return true;
    }

    /// <summary>
    /// For every visible property type of data type USER_LIST, adds a value holding the user's
    /// display name and a link row from that value to the user; with two such types, two values and
    /// two link rows are written.
    /// </summary>
    private void InsertUserListPropValue(MeltaRex.Domain.UserInfo.UserInfo userInfo)
    {
      BLDocumentManager omDocumentManager = new BLDocumentManager(_session);

      BLDocumentManager docManager = new BLDocumentManager(_session);

      // Only types the session's user profile may view are returned, and the USER_LIST filter is
      // applied to that list in memory.
      List<PropType> propTypes = docManager.Select_Document_Property_Type_List_FromDb(
        SecurityAccess.EnumBitAccessMaskPropertyType.View
        , PropType.Static_Type_Enum.ALL
        , null, null
        , null
        , true
        , null
        , _session.User_Profile).FindAll(val => val.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST);

      foreach (PropType propType in propTypes)
      {
        PropValue propValue = omDocumentManager.InsertPropValue(propType, userInfo.Display_Name);
        DocumentPropertyValueXuserInfoService service = new DocumentPropertyValueXuserInfoService();
        // The link row ties the new value's id to the user id; Update_User_Info later uses those
        // links to rewrite the display name.
        DocumentPropertyValueXuserInfo relRecord = DocumentPropertyValueXuserInfoServiceBase.CreateDocumentPropertyValueXuserInfo(propValue.Value_ID, userInfo.User_ID);
        service.Insert(relRecord);
      }
    }

    /// <summary>
    /// Update_User_Info
    /// </summary>
    /// <param name="userInfo">user info object with data</param>
    /// <returns>true on success</returns>
    public bool Update_User_Info(MeltaRex.Domain.UserInfo.UserInfo userInfo, bool isChangePassword)
    {
      if (!userInfo.IsValid_Update)
        throw new Exception("IsValid_Update");

      userInfo.Format_Display_Name();
      UserInfoService service = new UserInfoService();

      // Starting from the stored record means the hash and salt stay as they are when
      // isChangePassword is false.
      UserInfo fin = service.GetByUserId(userInfo.User_ID);

      if (isChangePassword)
      {

        // User_Password must hold the plain-text password at this point; a new salt is generated
        // and the hash and salt are replaced together.
        ZendaRex.Helper.Security.SaltedSecurity encryptedPass = SaltedSecurityStorage.CreatePassword(userInfo.User_Password);

        // set new info
        fin.UserPassword = encryptedPass.PASS;
        fin.Salt = encryptedPass.SALT;
      }

      // Every profile field, including the login name and active flag, is copied, so the domain
      // object must be complete before this call.
      fin.UserLoginName = userInfo.User_Login_Name;
      fin.FirstName = userInfo.First_Name;
      fin.MiddleName = userInfo.Middle_Name;
      fin.LastName = userInfo.Last_Name;
      fin.DisplayName = userInfo.Display_Name;
      fin.Title = userInfo.Title;
      fin.Gender = userInfo.Gender;
      fin.Dob = userInfo.DOB;
      fin.LoginTime = userInfo.Login_Time;
      fin.EmailAddress = userInfo.EmailAddress;
      fin.ActiveDirectoryLogonName = userInfo.AdLoginName;
      fin.UserActive = userInfo.User_Active;


      service.Save(fin);


      BLDocumentManager manager = new BLDocumentManager(_session);
      // Keeps USER_LIST property values in step with the user's display name, the counterpart of
      // InsertUserListPropValue.
      manager.UpdateAllPropValueDisplayNames(userInfo.User_ID, userInfo.Display_Name);


      UserLogInserter userLogInserter = new UserLogInserter(_session, userInfo.User_ID, UserLogObjectTypeEnumList.User, UserLogOperationTypeEnumList.New_User, userInfo.User_Login_Name, _session.Current_User_ID, null, userInfo.User_Login_Name);
      userLogInserter.Execute();

      return true;

    }

    /// <summary>
    /// Marks the user inactive, deactivates every node under the user's folder node, releases the
    /// user's license registration and refreshes the user's view-access data. The built-in office
    /// account is left untouched.
    /// </summary>
    public void Deactivate_User(SessionBase session, MeltaRex.Domain.UserInfo.UserInfo userInfo)
    {
      // The built-in office account is skipped without error and without any change.
      if (userInfo.User_Login_Name == ConstsToRefactor.BuiltInOfficeAccount)
      {
        return;
      }

      BLDocumentManager OMDocumentManager = new BLDocumentManager(session);

      userInfo.User_Active = false;
      if (!Update_User_Info(userInfo, false))
      {
      }
      // Finds the user's folder node by login name, the name
      // Create_NewUser_MyDocument_Folders_ToNode gives it.
      DocNode docNode = OMDocumentManager.Read_Document_Group_Node_BySystemName(userInfo.User_Login_Name);
      List<DocNode> list = OMDocumentManager.Select_Document_Group_Node_List_ByNodeID_Recursively(docNode.Node_ID, SecurityAccess.EnumBitAccessMaskDocument.View, null, true);
      foreach (DocNode node in list)
      {
        NodeDeactivator nodeDeactivator = new NodeDeactivator(session, node, true);
        nodeDeactivator.Execute();
      }

      // The license registration is removed only after the nodes have been deactivated.
      _session.DomainGateway.Licensor.RemoveRegisteredLicenseForUser(userInfo.User_Login_Name);
      UpdateSecurityDocumentHeaderTableByUserId(userInfo.User_ID);
    }

    /// <summary>
    /// The id is widened back to int for the service call; callers pass User_ID directly.
    /// </summary>
    private void UpdateSecurityDocumentHeaderTableByUserId(short userId)
    {
      UserViewAccessToDocumentInfoService service = new UserViewAccessToDocumentInfoService();
      service.Update_All_ByUserID((int)userId);
    }

    /// <summary>
    /// Reactivates the user and every node under the user's folder node inside one transaction,
    /// rolling back and rethrowing on any failure; the license registration and view-access refresh
    /// happen only after a successful commit.
    /// </summary>
    public void Reactivate_User(MeltaRex.Domain.UserInfo.UserInfo userInfo)
    {
      Transaction transaction = new Transaction(_session);
      BLUserManager OMUserManager = new BLUserManager(transaction);
      BLDocumentManager OMDocumentManager = new BLDocumentManager(transaction);

      userInfo.User_Active = true;
      transaction.Start_Transaction();
      try
      {
        // Runs through the transaction-bound manager, so the user update is rolled back along with
        // the node updates.
        if (!OMUserManager.Update_User_Info(userInfo, false))
        {
        }
        DocNode docNode = OMDocumentManager.Read_Document_Group_Node_BySystemName(userInfo.User_Login_Name);
        List<DocNode> list = OMDocumentManager.Select_Document_Group_Node_List_ByNodeID_Recursively(docNode.Node_ID, SecurityAccess.EnumBitAccessMaskDocument.View, null, false);
        foreach (DocNode node in list)
        {
          string msg = string.Empty;
          node.Node_Active = true;
          ////// disable cyclic check
          if (!OMDocumentManager.Update_Document_Group_Node(node, false, out msg))
            throw new Exception(msg);
        }
      }
      catch
      {
        // After a rollback the exception is rethrown, so neither the license registration nor the
        // view-access refresh runs.
        transaction.RollBackTransaction();
        throw;
      }
      transaction.Commit_Transaction();

      // Registration is attempted after the commit; the call name suggests it can decline, and no
      // result is checked here.
      _session.DomainGateway.Licensor.TryRegisterUserWithLicense(userInfo.User_Login_Name);
      UpdateSecurityDocumentHeaderTableByUserId(userInfo.User_ID);
    }

    ///// <summary>
    ///// Read_User_Info_ByEmailAddress_DirectConn
    ///// </summary>
    ///// <param name="emailAddress">email address</param>
    ///// <returns>user info object</returns>
    public static MeltaRex.Domain.UserInfo.UserInfo Read_User_Info_ByEmailAddress_DirectConn(DbConn conn, string emailAddress)
    {
      if (emailAddress == null || emailAddress == string.Empty)
        return null;

      IDAManager IO_Manager = conn.Factory.Create_Instance_IDA_IO_Manager(conn);
      IDAUserInfo dbObject = IO_Manager.Select_User_Info_ByEmailAddress(emailAddress);

      if (dbObject == null)
      {
        return null;
      }

      MeltaRex.Domain.UserInfo.UserInfo userInfo = new MeltaRex.Domain.UserInfo.UserInfo(dbObject);
      if (userInfo.IsValid_Read)
      {
        return userInfo;
      }
      return null;
    }

    /// <summary>
    /// Read_User_Group_ByID
    /// </summary>
    /// <param name="groupID">user group id</param>
    /// <returns>user group object</returns>
    public MeltaRex.Domain.UserGroup.Entities.UserGroup Read_User_Group_ByID(int groupID)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(groupID))
        return null;

      IDAUserGroup dbObject = _IO_Manager.Select_User_Group_ByID(groupID);

      if (dbObject == null)
      {
        return null;
      }

      UserGroup.Entities.UserGroup userGroup = new UserGroup.Entities.UserGroup(dbObject);
      if (userGroup.IsValid_Read)
      {
        return userGroup;
      }
      return null;
    }

    /// <summary>
    /// Insert_User_Group
    /// </summary>
    /// <param name="userGroup">user group object with data</param>
    /// <returns>true on success</returns>
    public bool Insert_User_Group(MeltaRex.Domain.UserGroup.Entities.UserGroup userGroup, MeltaRex.Domain.UserInfo.UserInfo currentUser, out string errorMessage)
    {
      errorMessage =string.Empty;
      
      if (!userGroup.IsValid_Insert)
        throw new Exception("IsValid_Insert");

      // A group system name equal to any login name, including a deactivated user's, is refused
      // because user and group folder nodes share one system-name lookup.
      List<MeltaRex.Domain.UserInfo.UserInfo> userList = Select_User_Info_List(MeltaRex.Domain.UserInfo.UserInfo.IsActive_Enum.ALL);
      MeltaRex.Domain.UserInfo.UserInfo existingUser = userList.Find(value => value.User_Login_Name == userGroup.Group_System_Name);
      if (existingUser != null)
      {
        errorMessage = string.Format(MessageStrings.Message_Group_Name_Is_Already_A_User_Login_Name, userGroup.Group_System_Name );
        return false;
      }

      List<UserGroup.Entities.UserGroup> groupList = Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);
      // Checks the new system name against both names of each active group: a new "Sales" clashes
      // with a group whose display name is "Sales" even if its system name differs.
      UserGroup.Entities.UserGroup existingGroup = groupList.Find(u => u.Group_System_Name == userGroup.Group_System_Name || u.Group_Display_Name == userGroup.Group_System_Name);
      if (existingGroup != null)
      {
        errorMessage = string.Format(MessageStrings.Message_Unique_Group_Name_Already_Exists, userGroup.Group_System_Name);
        return false;
      }

      // Inactive groups get the same check with its own message, so a deactivated group's name
      // stays taken.
      List<UserGroup.Entities.UserGroup> inactiveList = Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.NON_ACTIVE);
      existingGroup = inactiveList.Find(u => u.Group_System_Name == userGroup.Group_System_Name || u.Group_Display_Name == userGroup.Group_System_Name);
      if (existingGroup != null)
      {
        errorMessage = string.Format(MessageStrings.Message_Unique_Group_Name_Already_Exists_In_NonActive, userGroup.Group_System_Name);
        return false;
      }

      // Steps below read userGroup.Group_ID, so the group's id must be set once this insert
      // returns.
      if (!_IO_Manager.Insert_User_Group(userGroup.X_User_Group))
        throw new Exception("Insert_User_Group");

      BLDocumentManager omDocumentManager = new BLDocumentManager(_session);

      // GROUP_LIST property types come from the session's data cache, whereas Insert_User_Info
      // queries USER_LIST types from the database.
      List<MeltaRex.Domain.PropTypes.PropType> propTypes = _session.DbConnSettings.SqlDataCache.GetTypesByDataType(MeltaRex.Domain.PropTypes.PropType.PropertyDataTypeEnum.GROUP_LIST);

      foreach (MeltaRex.Domain.PropTypes.PropType propType in propTypes)
      {
        PropValue propValue = omDocumentManager.InsertPropValue(propType, userGroup.Group_System_Name);
        DocumentPropertyValueXuserGroupService service = new DocumentPropertyValueXuserGroupService();
        // Links each new property value to the group id, the link Update_User_Group later uses to
        // rewrite display names.
        DocumentPropertyValueXuserGroup relRecord = DocumentPropertyValueXuserGroupServiceBase.CreateDocumentPropertyValueXuserGroup(propValue.Value_ID, userGroup.Group_ID);
        service.Insert(relRecord);
      }

      // Folders are created with the default buffer size, and the current user is recorded as
      // their creator.
      Create_NewGroup_Folders(userGroup, ConstsToRefactor.Default_Buffer_Size, currentUser);

      UserLogInserter userLogInserter = new UserLogInserter(_session, userGroup.Group_ID, UserLogObjectTypeEnumList.Group, UserLogOperationTypeEnumList.New_User, userGroup.Group_Display_Name, _session.Current_User_ID, null, userGroup.Group_System_Name);
      userLogInserter.Execute();

      return true;
    }

    ///// <summary>
    ///// Update_User_Group
    ///// </summary>
    ///// <param name="userGroup">user group object with data</param>
    ///// <returns>true on success</returns>
    public bool Update_User_Group(MeltaRex.Domain.UserGroup.Entities.UserGroup userGroup)
    {
      if (!userGroup.IsValid_Update)
        throw new Exception("IsValid_Update");

      if (!_IO_Manager.Update_User_Group(userGroup.X_User_Group))
        throw new Exception("Update_User_Group");

      DocumentPropertyValueXuserGroupService service = new DocumentPropertyValueXuserGroupService();
      // Keeps GROUP_LIST property values in step with the group's display name.
      service.UpdateAllPropValueDisplayNames(userGroup.Group_ID, userGroup.Group_Display_Name);

      UserLogInserter userLogInserter = new UserLogInserter(_session, userGroup.Group_ID, UserLogObjectTypeEnumList.Group, UserLogOperationTypeEnumList.Update , userGroup.Group_Display_Name, _session.Current_User_ID, null, userGroup.Group_Display_Name);
      userLogInserter.Execute();

      return true;
    }

    /// <summary>
    /// Adds a membership of the user in the group starting at dateStart; invalid ids or a failed
    /// insert throw, so a return is always true.
    /// </summary>
    public bool Insert_User_Group_Record(int userID, int groupID, DateTime dateStart, DateTime? dateEnd)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID) || !InvalidValueConsts.IsValid_ID_Int32(groupID))
        throw new Exception("IsValid_ID_Int32");

      if (!_IO_Manager.Insert_User_Group_Record(userID, groupID, dateStart, dateEnd))
        throw new Exception("Insert_User_Group_Record");

      // The log entry is filed under the user, with "GroupID = n" as its text and the group id as
      // its last value.
      UserLogInserter userLogInserter = new UserLogInserter(_session, userID, UserLogObjectTypeEnumList.User, UserLogOperationTypeEnumList.New_User_Group_Record, "GroupID = " + groupID, _session.Current_User_ID, null, groupID.ToString());
      userLogInserter.Execute();

      return true;
    }

    /// <summary>
    /// Changes the start and end dates of an existing membership; throws on invalid ids or a failed
    /// update.
    /// </summary>
    public bool Update_User_Group_Record(int userID, int groupID, DateTime dateStart, DateTime? dateEnd)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID) || !InvalidValueConsts.IsValid_ID_Int32(groupID))
        throw new Exception("IsValid_ID_Int32");

      if (!_IO_Manager.Update_User_Group_Record(userID, groupID, dateStart, dateEnd))
        throw new Exception("Update_User_Group_Record");

      UserLogInserter userLogInserter = new UserLogInserter(_session, userID, UserLogObjectTypeEnumList.User, UserLogOperationTypeEnumList.Update_User_Group_Record, "GroupID = " + groupID, _session.Current_User_ID, null, groupID.ToString());
      userLogInserter.Execute();
      return true;
    }

    /// <summary>
    /// Removes the membership of the user in the group; throws on invalid ids or a failed delete
    /// and logs under the user otherwise.
    /// </summary>
    public bool Delete_User_Group_Record(int userID, int groupID)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID) || !InvalidValueConsts.IsValid_ID_Int32(groupID))
        throw new Exception("IsValid_ID_Int32");

      if (!_IO_Manager.Delete_User_Group_Record(userID, groupID))
        throw new Exception("Delete_User_Group_Record");


      UserLogInserter userLogInserter = new UserLogInserter(_session, userID, UserLogObjectTypeEnumList.User, UserLogOperationTypeEnumList.Delete_User_Group_Record, "GroupID = " + groupID, _session.Current_User_ID, null, groupID.ToString());
      userLogInserter.Execute();

      return true;
    }
    ///// <summary>
    ///// Read_User_Profile_ByUserID
    ///// </summary>
    ///// <param name="userID">user id</param>
    ///// <returns>user profile object</returns>
    public UserProfile Read_User_Profile_ByUserID(int userID)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID))
        return null;

      IDAUserProfile dbObject = _IO_Manager.Select_User_Profile_ByUserID(userID);

      if (dbObject == null)
      {
        return null;
      }

      UserProfile userProfile = new UserProfile(_session, dbObject);
      userProfile.Parse_Profile();
      return userProfile;
    }

    /// <summary>
    /// Older reading path: defaults are applied first, then general settings, additional take-up
    /// folders and the menu layout are parsed in that order.
    /// </summary>
    public UserProfile Read_User_Profile_ByUserID_Deprec(int userID)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID))
        return null;

      IDAUserProfile dbObject = _IO_Manager.Select_User_Profile_ByUserID(userID);

      if (dbObject == null)
      {
        return null;
      }

      UserProfile userProfile = new UserProfile(_session, dbObject);
      userProfile.SetDefaultSettings_Deprc();
      userProfile.Parse_General_Settings_Deprc();
      userProfile.Parse_Additional_TakeUp_Folders_Deprc();
      userProfile.ParseUiMenuLayout_Deprc();

      return userProfile;
    }

    ///// <summary>
    ///// Save_User_Profile
    ///// </summary>
    ///// <param name="userProfile">user profile object with data</param>
    ///// <returns>true on success</returns>
    public bool Save_User_Profile(UserProfile userProfile)
    {
      userProfile.Make_Profile_XML_Text();

      if (!userProfile.IsValid_Save)
        throw new Exception("IsValid_Save");

      if (!_IO_Manager.Save_User_Profile(userProfile.X_User_Profile))
        throw new Exception("Save_User_Profile");

      return true;
    }

    ///// <summary>
    ///// Delete_User_Profile
    ///// </summary>
    ///// <param name="userID">user id</param>
    ///// <returns>true on success</returns>
    public bool Delete_User_Profile(int userID)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID))
        throw new Exception("IsValid_ID_Int32");

      if (!_IO_Manager.Delete_User_Profile(userID))
        throw new Exception("Delete_User_Profile");
      
      UserLogInserter userLogInserter = new UserLogInserter(_session, userID, UserLogObjectTypeEnumList.User, UserLogOperationTypeEnumList.Record_Delete, _session.Current_User_ID, null, null);
      userLogInserter.Execute();

      return true;
    }

    ///// <summary>
    ///// Read_User_Group_Profile_ByGroupID
    ///// </summary>
    ///// <param name="groupID">group id</param>
    ///// <returns>user group profile object</returns>
    public UserGroupProfile Read_User_Group_Profile_ByGroupID(int groupID)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(groupID))
        return null;

      IDAUserGroupProfile dbObject = _IO_Manager.Select_User_Group_Profile_ByGroupID(groupID);

      if (dbObject == null)
      {
        return null;
      }

      UserGroupProfile groupProfile = new UserGroupProfile(dbObject);
      if (groupProfile.IsValid_Read)
      {
        return groupProfile;
      }
      return null;
    }

    ///// <summary>
    ///// Save_User_Group_Profile
    ///// </summary>
    ///// <param name="groupProfile">user group profile object with data</param>
    ///// <returns>true on success</returns>
    public bool Save_User_Group_Profile(UserGroupProfile groupProfile)
    {
      if (!groupProfile.IsValid_Save)
        throw new Exception("IsValid_Save");

      if (!_IO_Manager.Save_User_Group_Profile(groupProfile.X_Group_Profile))
        throw new Exception("Save_User_Group_Profile");

      UserLogInserter userLogInserter = new UserLogInserter(_session, groupProfile.Group_ID, UserLogObjectTypeEnumList.Group, UserLogOperationTypeEnumList.Record_Save, _session.Current_User_ID, null, null);
      userLogInserter.Execute();

      return true;
    }

    ///// <summary>
    ///// Delete_User_Group_Profile
    ///// </summary>
    ///// <param name="groupID">group id</param>
    ///// <returns>true on success</returns>
    public bool Delete_User_Group_Profile(int groupID)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(groupID))
        throw new Exception("IsValid_ID_Int32");

      if (!_IO_Manager.Delete_User_Group_Profile(groupID))
        throw new Exception("Delete_User_Group_Profile");

      UserLogInserter userLogInserter = new UserLogInserter(_session , groupID, UserLogObjectTypeEnumList.Group, UserLogOperationTypeEnumList.Delete_Group_Profile, _session.Current_User_ID, null, null);
      userLogInserter.Execute();

      return true;
    }

    #region Select Object List

    ///// <summary>
    ///// Select_User_Group_List_ByUserID
    ///// </summary>
    ///// <param name="userID">user id</param>
    ///// <returns>user group list</returns>
    public List<MeltaRex.Domain.UserGroup.Entities.UserGroup> Select_User_Group_List_ByUserID(int userID, MeltaRex.Domain.UserGroup.Entities.UserGroup.IsActive_Enum activeEnum)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID))
        return null;

      // The activity filter is passed to the data layer as the enum's integer value.
      List<IDAUserGroup> dbList = _IO_Manager.Select_User_Group_List_ByUserID(userID, (int)activeEnum);

      if (dbList == null || dbList.Count == 0)
      {
        return new ZendaRexList<MeltaRex.Domain.UserGroup.Entities.UserGroup>();
      }

      List<MeltaRex.Domain.UserGroup.Entities.UserGroup> list = new List<MeltaRex.Domain.UserGroup.Entities.UserGroup>();

      MeltaRex.Domain.UserGroup.Entities.UserGroup userGroup;
      for (int i = 0; i < dbList.Count; i++)
      {
        userGroup = new MeltaRex.Domain.UserGroup.Entities.UserGroup(dbList[i]);
        if (userGroup.IsValid_Read)
          list.Add(userGroup);
      }

      return list;
    }

    /// <summary>
    /// Unlike the list version, no matching groups gives null, not an empty dictionary.
    /// </summary>
    public Dictionary<string, MeltaRex.Domain.UserGroup.Entities.UserGroup> Select_User_Group_Dictionary_ByUserID (int userID, MeltaRex.Domain.UserGroup.Entities.UserGroup.IsActive_Enum activeEnum)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(userID))
        return null;

      List<IDAUserGroup> dbList = _IO_Manager.Select_User_Group_List_ByUserID(userID, (int)activeEnum);

      if (dbList == null || dbList.Count == 0)
      {
        return null;
      }

      Dictionary<string, MeltaRex.Domain.UserGroup.Entities.UserGroup> dict = new Dictionary<string, MeltaRex.Domain.UserGroup.Entities.UserGroup>();

      UserGroup.Entities.UserGroup userGroup;
      for (int i = 0; i < dbList.Count; i++)
      {
        userGroup = new UserGroup.Entities.UserGroup(dbList[i]);
        if (userGroup.IsValid_Read)
        {
          // A repeated system name replaces the earlier entry: rows A then B both named "Sales"
          // leave only B.
          if (dict.ContainsKey(userGroup.Group_System_Name))
            dict.Remove(userGroup.Group_System_Name);
          dict.Add(userGroup.Group_System_Name, userGroup);
        }
      }

      return dict;
    }

    ///// <summary>
    ///// Select_User_Info_List_ByGroupID
    ///// </summary>
    ///// <param name="groupID">group id</param>
    ///// <returns>user list</returns>
    public List<MeltaRex.Domain.UserInfo.UserInfo> Select_User_Info_List_ByGroupID(int groupID, MeltaRex.Domain.UserInfo.UserInfo.IsActive_Enum activeEnum)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(groupID))
        return null;

      List<IDAUserInfo> dbList = _IO_Manager.Select_User_Info_List_ByGroupID(groupID, (int)activeEnum);

      if (dbList == null || dbList.Count == 0)
      {
        return null;
      }

      List<MeltaRex.Domain.UserInfo.UserInfo> list = new List<MeltaRex.Domain.UserInfo.UserInfo>();

      MeltaRex.Domain.UserInfo.UserInfo user;
      for (int i = 0; i < dbList.Count; i++)
      {
        user = new MeltaRex.Domain.UserInfo.UserInfo(dbList[i]);
        if (user.IsValid_Read)
          list.Add(user);
      }

      return list;
    }

    /////// <summary>
    /////// Select_User_Info_List
    /////// </summary>
    /////// <returns>user list</returns>
    public List<MeltaRex.Domain.UserInfo.UserInfo> Select_User_Info_List(MeltaRex.Domain.UserInfo.UserInfo.IsActive_Enum activeEnum)
    {
      List<IDAUserInfo> dbList = _IO_Manager.Select_User_Info_List((int)activeEnum);

      if (dbList == null || dbList.Count == 0)
      {
        return null;
      }

      List<MeltaRex.Domain.UserInfo.UserInfo> list = new List<MeltaRex.Domain.UserInfo.UserInfo>();

      MeltaRex.Domain.UserInfo.UserInfo user;
      for (int i = 0; i < dbList.Count; i++)
      {
        user = new MeltaRex.Domain.UserInfo.UserInfo(dbList[i]);
        if (user.IsValid_Read)
          list.Add(user);
      }

      return list;
    }

    /// <summary>
    /// Keyed by user id; a user appearing twice keeps the later row, and no matches gives null.
    /// </summary>
    public Dictionary<int, MeltaRex.Domain.UserInfo.UserInfo> Select_User_Info_Dictionary_ByGroupID(int groupID, MeltaRex.Domain.UserInfo.UserInfo.IsActive_Enum activeEnum)
    {
      if (!InvalidValueConsts.IsValid_ID_Int32(groupID))
        return null;

      List<IDAUserInfo> dbList = _IO_Manager.Select_User_Info_List_ByGroupID(groupID, (int)activeEnum);

      if (dbList == null || dbList.Count == 0)
        return null;

      Dictionary<int, MeltaRex.Domain.UserInfo.UserInfo> dictionary = new Dictionary<int, MeltaRex.Domain.UserInfo.UserInfo>();

      MeltaRex.Domain.UserInfo.UserInfo user;
      for (int i = 0; i < dbList.Count; i++)
      {
        user = new MeltaRex.Domain.UserInfo.UserInfo(dbList[i]);
        if (user.IsValid_Read)
        {
          if (dictionary.ContainsKey((int)user.User_ID))
            dictionary.Remove((int)user.User_ID );
          dictionary.Add((int)user.User_ID , user);
        }
      }

      return dictionary;
    }

    ///// <summary>
    ///// Select_User_Group_List
    ///// </summary>
    ///// <returns>user group list</returns>
    public List<MeltaRex.Domain.UserGroup.Entities.UserGroup> Select_User_Group_List(MeltaRex.Domain.UserGroup.Entities.UserGroup.IsActive_Enum activeEnum)
    {
      List<IDAUserGroup> dbList = _IO_Manager.Select_User_Group_List((int)activeEnum);

      if (dbList == null)
      {
        return null;
      }

      List<MeltaRex.Domain.UserGroup.Entities.UserGroup> list = new List<MeltaRex.Domain.UserGroup.Entities.UserGroup>();

      MeltaRex.Domain.UserGroup.Entities.UserGroup userGroup;
      for (int i = 0; i < dbList.Count; i++)
      {
        userGroup = new MeltaRex.Domain.UserGroup.Entities.UserGroup(dbList[i]);
        if (userGroup.IsValid_Read)
          list.Add(userGroup);
      }

      return list;
    }

    #endregion

    #region Create Folders

    /// <summary>
    /// Finds the "Root User Documents" node in the "Folder Structure" tree and creates the user's
    /// folders under it; a missing tree, node list or root node throws.
    /// </summary>
    public void Create_NewUser_MyDocument_Folders(MeltaRex.Domain.UserInfo.UserInfo newUser, int bufferSize, bool isAsynch)
    {
      BLDocumentManager omDocumentManager = new BLDocumentManager(_session);
      MeltaRex.Domain.DocGroupTrees.DocGroupTreeEntity folderStructureTree = omDocumentManager.Read_Document_Group_Tree_BySystemName("Folder Structure");
      if (folderStructureTree == null)
        throw new Exception("Cannot find " + "BLDocumentGroupTree");

      List<DocNode> treeNodeList = omDocumentManager.Select_Document_Group_Node_List(folderStructureTree.Tree_ID, 1);
      if (treeNodeList == null)
        throw new Exception("Cannot find groups DB is corrupt");

      DocNode rootUserParent = null;

      foreach (DocNode docNode in treeNodeList)
        if (docNode.Node_System_Name == "Root User Documents")
        {
          rootUserParent = docNode;
          break;
        }
      if (rootUserParent == null)
        throw new Exception("Cannot find User Documents node DB is corrupt");


      // Delegates the actual creation so callers that already hold a parent node can skip the tree
      // lookup.
      Create_NewUser_MyDocument_Folders_ToNode(newUser, bufferSize, rootUserParent);
    }

    /// <summary>
    /// Creates, where missing, a folder node named by the login name under the given parent and
    /// three subfolders under it, each with security entries for the administrators group, the user
    /// and the owner. Existing nodes are left as they are, so a repeated call only fills gaps.
    /// </summary>
    public void Create_NewUser_MyDocument_Folders_ToNode(MeltaRex.Domain.UserInfo.UserInfo newUser, int bufferSize, DocNode parentGroupNode)
    {
      BLDocumentManager omDocumentManager = new BLDocumentManager(_session);

      BLSecurityManager omSecurityManager = new BLSecurityManager(_session);

      // The administrators group is looked up among active groups; its id is used for the group
      // entries on every node created here.
      List<UserGroup.Entities.UserGroup> groupList = Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);
      UserGroup.Entities.UserGroup adminGroup = groupList.Find(g => g.Group_System_Name == ConstsToRefactor.String_Group_Administrators);

      // An existing node with the login name is reused, and then none of its security entries are
      // written again.
      DocNode groupNode = omDocumentManager.Read_Document_Group_Node_BySystemName(newUser.User_Login_Name);
      if (groupNode == null)
      {
        groupNode = new DocNode(_session);

        groupNode.Node_System_Name = newUser.User_Login_Name;
        groupNode.Node_Display_Name = newUser.User_Login_Name;
        groupNode.Tree_ID = parentGroupNode.Tree_ID;
        groupNode.Parent_Node_ID = parentGroupNode.Node_ID;
        // Each node sits one level below its parent: under a root at level 1 the user's node is at
        // level 2 and its subfolders at level 3.
        groupNode.Node_Level = parentGroupNode.Node_Level + 1;
        groupNode.User_ID_Creator = newUser.User_ID;
        groupNode.Node_Static = true;
        groupNode.Node_Active = true;

        if (!omDocumentManager.Insert_Document_Group_Node(groupNode))
          throw new Exception("Insert_Document_Group_Node");

        // Node_ID is read right after the insert, so Insert_Document_Group_Node must fill in the
        // new node's id.
        SecurityAccess newSecureNode = new SecurityAccess(_session);
        newSecureNode.Bit_Access_Mask = USER_NODE_SECURITY_BITS;
        newSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
        newSecureNode.Object_ID = groupNode.Node_ID;
        newSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
        newSecureNode.Entity_ID = adminGroup.Group_ID;
        newSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.GROUP;
        if (!omSecurityManager.Save_Security_Access(newSecureNode))
          throw new Exception("Save_Security_Access");

        newSecureNode = new SecurityAccess(_session);
        newSecureNode.Bit_Access_Mask = USER_NODE_SECURITY_BITS;
        newSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
        newSecureNode.Object_ID = groupNode.Node_ID;
        newSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
        newSecureNode.Entity_ID = newUser.User_ID;
        newSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.USER;
        if (!omSecurityManager.Save_Security_Access(newSecureNode))
          throw new Exception("Save_Security_Access");

        newSecureNode = new SecurityAccess(_session);
        newSecureNode.Bit_Access_Mask = USER_NODE_SECURITY_BITS;
        newSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
        newSecureNode.Object_ID = groupNode.Node_ID;
        newSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
        newSecureNode.Entity_ID = newUser.User_ID;
        newSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.OWNER;
        if (!omSecurityManager.Save_Security_Access(newSecureNode))
          throw new Exception("Save_Security_Access");
      }

      // From here the user's node becomes the parent, so the subfolders hang under it rather than
      // under the root.
      parentGroupNode = groupNode;

      string[] nodeNames = new string[] { "Documents", "Index Queue", "Recycler" };
      foreach (string nodeName in nodeNames)
      {
        // For login "alice" the subfolders are looked up and created as "alice Documents", "alice
        // Index Queue" and "alice Recycler", the names GetUserIndexQueueNode relies on.
        DocNode userRootNode = omDocumentManager.Read_Document_Group_Node_BySystemName(newUser.User_Login_Name + " " + nodeName);
        if (userRootNode == null)
        {
          userRootNode = new DocNode(_session);

          userRootNode.Node_System_Name = newUser.User_Login_Name + " " + nodeName;
          // The display name is just the folder word, while the system name carries the login name
          // to keep it distinct between users.
          userRootNode.Node_Display_Name = nodeName;
          userRootNode.Tree_ID = parentGroupNode.Tree_ID;
          userRootNode.Parent_Node_ID = parentGroupNode.Node_ID;
          userRootNode.Node_Level = parentGroupNode.Node_Level + 1;
          userRootNode.User_ID_Creator = newUser.User_ID;
          userRootNode.Node_Static = true;
          userRootNode.Node_Active = true;

          if (!omDocumentManager.Insert_Document_Group_Node(userRootNode))
            throw new Exception("Insert_Document_Group_Node");

          SecurityAccess newSecureNode = new SecurityAccess(_session);
          // Subfolders get the full node mask, unlike the user's own node, which gets
          // USER_NODE_SECURITY_BITS.
          newSecureNode.Bit_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
          newSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
          newSecureNode.Object_ID = userRootNode.Node_ID;
          newSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
          newSecureNode.Entity_ID = adminGroup.Group_ID;
          newSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.GROUP;
          if (!omSecurityManager.Save_Security_Access(newSecureNode))
            throw new Exception("Save_Security_Access");

          newSecureNode = new SecurityAccess(_session);
          newSecureNode.Bit_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
          newSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
          newSecureNode.Object_ID = userRootNode.Node_ID;
          newSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
          newSecureNode.Entity_ID = newUser.User_ID;
          newSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.USER;
          if (!omSecurityManager.Save_Security_Access(newSecureNode))
            throw new Exception("Save_Security_Access");

          newSecureNode = new SecurityAccess(_session);
          newSecureNode.Bit_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
          newSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
          newSecureNode.Object_ID = userRootNode.Node_ID;
          newSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
          newSecureNode.Entity_ID = newUser.User_ID;
          newSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.OWNER;
          if (!omSecurityManager.Save_Security_Access(newSecureNode))
            throw new Exception("Save_Security_Access");

          // Only the index queue and recycler folders get an icon, loaded by resource name with
          // the given buffer size; "Documents" keeps the default.
          switch (nodeName)
          {
            case "Documents":
              break;
            case "Index Queue":
              omDocumentManager.Save_Document_Group_Node_Icon_FromStream(userRootNode.Node_ID, null, "Folder-IndexQueue", bufferSize);
              break;
            case "Recycler":
              omDocumentManager.Save_Document_Group_Node_Icon_FromStream(userRootNode.Node_ID, null, "Folder-Recycler", bufferSize);
              break;
            default:
              break;
          }

        }

      }

    }

    /// <summary>
    /// Creates the group's folder node under "Root Group Documents" and its three subfolders, each
    /// giving the administrators group and the new group full node bits. No node is checked for
    /// existence first.
    /// </summary>
    public void Create_NewGroup_Folders(MeltaRex.Domain.UserGroup.Entities.UserGroup newGroup, int bufferSize, MeltaRex.Domain.UserInfo.UserInfo userInfo)
    {
      BLDocumentManager omDocumentManager = new BLDocumentManager(_session);
      // Read once up front and used for the administrators group lookups further down.
      List<UserGroup.Entities.UserGroup> groupList = Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);
      MeltaRex.Domain.DocGroupTrees.DocGroupTreeEntity folderStructureTree = omDocumentManager.Read_Document_Group_Tree_BySystemName("Folder Structure");
      if (folderStructureTree == null)
        throw new Exception("Cannot find " + "BLDocumentGroupTree");

      List<DocNode> treeNodeList = omDocumentManager.Select_Document_Group_Node_List(folderStructureTree.Tree_ID , 1);
      if (treeNodeList == null)
        throw new Exception("Cannot find groups DB is corrupt");

      DocNode rootGroupParent = null;

      foreach (DocNode docNode in treeNodeList)
        if (docNode.Node_System_Name == "Root Group Documents")
        {
          rootGroupParent = docNode;
          break;
        }
      if (rootGroupParent == null)
        throw new Exception("Cannot find Group Documents node DB is corrupt");

      // Always inserts a new node; the name checks in Insert_User_Group are what keep the group's
      // system name distinct.
      DocNode groupNode = new DocNode(_session);

      groupNode.Node_System_Name = newGroup.Group_System_Name;
      groupNode.Node_Display_Name = newGroup.Group_Display_Name;
      groupNode.Tree_ID = rootGroupParent.Tree_ID;
      groupNode.Parent_Node_ID = rootGroupParent.Node_ID;
      groupNode.Node_Level = rootGroupParent.Node_Level + 1;
      // The creator recorded on the group's nodes is the user passed in, not a member of the new
      // group.
      groupNode.User_ID_Creator = userInfo.User_ID ;
      groupNode.Node_Static = true;
      groupNode.Node_Active = true;

      if (!omDocumentManager.Insert_Document_Group_Node(groupNode))
        throw new Exception("Insert_Document_Group_Node");

      BLSecurityManager omSecurityManager = new BLSecurityManager(_session);

      UserGroup.Entities.UserGroup adminUserGroup = groupList.Find(g => g.Group_System_Name == ConstsToRefactor.String_Group_Administrators);

      SecurityAccess adminGroupNewSecureNode = new SecurityAccess(_session);
      adminGroupNewSecureNode.Bit_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
      adminGroupNewSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
      adminGroupNewSecureNode.Object_ID = groupNode.Node_ID;
      adminGroupNewSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
      adminGroupNewSecureNode.Entity_ID = adminUserGroup.Group_ID;
      adminGroupNewSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.GROUP;
      if (!omSecurityManager.Save_Security_Access(adminGroupNewSecureNode))
        throw new Exception("Save_Security_Access");

      // The new group itself gets full rights on its own folder node, in addition to the
      // administrators group.
      SecurityAccess newGroupNewSecureNode = new SecurityAccess(_session);
      newGroupNewSecureNode.Bit_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
      newGroupNewSecureNode.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
      newGroupNewSecureNode.Object_ID = groupNode.Node_ID;
      newGroupNewSecureNode.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
      newGroupNewSecureNode.Entity_ID = newGroup.Group_ID;
      newGroupNewSecureNode.Entity_Type = SecurityAccess.Entity_Type_Enum.GROUP;
      if (!omSecurityManager.Save_Security_Access(newGroupNewSecureNode))
        throw new Exception("Save_Security_Access");

      string[] nodeNames = new string[] { "Documents", "Index Queue", "Recycler" };
      foreach (string nodeName in nodeNames)
      {
        DocNode groupRootNode = new DocNode(_session);

        // System names follow the "<group> Documents" pattern, and the display name is just the
        // folder word.
        groupRootNode.Node_System_Name = newGroup.Group_System_Name + " " + nodeName;
        groupRootNode.Node_Display_Name = nodeName;
        groupRootNode.Tree_ID = groupNode.Tree_ID;
        groupRootNode.Parent_Node_ID = groupNode.Node_ID;
        groupRootNode.Node_Level = groupNode.Node_Level + 1;
        groupRootNode.User_ID_Creator = userInfo.User_ID;
        groupRootNode.Node_Static = true;
        groupRootNode.Node_Active = true;

        if (!omDocumentManager.Insert_Document_Group_Node(groupRootNode))
          throw new Exception("Insert_Document_Group_Node");

        // Looks up the same administrators group again on each pass, from the list read at the
        // start.
        UserGroup.Entities.UserGroup adminUserGroup1 = groupList.Find(g => g.Group_System_Name == ConstsToRefactor.String_Group_Administrators);

        SecurityAccess adminGroupNewSecureNode1 = new SecurityAccess(_session);
        adminGroupNewSecureNode1.Bit_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
        adminGroupNewSecureNode1.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
        adminGroupNewSecureNode1.Object_ID = groupRootNode.Node_ID;
        adminGroupNewSecureNode1.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
        adminGroupNewSecureNode1.Entity_ID = adminUserGroup1.Group_ID;
        adminGroupNewSecureNode1.Entity_Type = SecurityAccess.Entity_Type_Enum.GROUP;
        if (!omSecurityManager.Save_Security_Access(adminGroupNewSecureNode1))
          throw new Exception("Save_Security_Access");

        SecurityAccess newGroupNewSecureNode1 = new SecurityAccess(_session);
        newGroupNewSecureNode1.Bit_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
        newGroupNewSecureNode1.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Node_Bits();
        newGroupNewSecureNode1.Object_ID = groupRootNode.Node_ID;
        newGroupNewSecureNode1.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
        newGroupNewSecureNode1.Entity_ID = newGroup.Group_ID;
        newGroupNewSecureNode1.Entity_Type = SecurityAccess.Entity_Type_Enum.GROUP;
        if (!omSecurityManager.Save_Security_Access(newGroupNewSecureNode1))
          throw new Exception("Save_Security_Access");


        switch (nodeName)
        {
          case "Documents":
            break;
          case "Index Queue":
            omDocumentManager.Save_Document_Group_Node_Icon_FromStream(groupRootNode.Node_ID, null, "Folder-IndexQueue", bufferSize);
            break;
          case "Recycler":
            omDocumentManager.Save_Document_Group_Node_Icon_FromStream(groupRootNode.Node_ID, null, "Folder-Recycler", bufferSize);
            break;
          default:
            break;
        }

      }
    }

    #endregion


    /// <summary>
    /// Finds the group by system name among active and inactive groups, reads the user by login
    /// name and adds a membership starting now with no end date; the group need not be the
    /// administrators group despite the variable's name.
    /// </summary>
    public void AddUserToGroup(string username, string groupSysName)
    {
      List<MeltaRex.Domain.UserGroup.Entities.UserGroup> groupList = Select_User_Group_List(MeltaRex.Domain.UserGroup.Entities.UserGroup.IsActive_Enum.ALL);
      MeltaRex.Domain.UserGroup.Entities.UserGroup adminGroup = groupList.Find(val => val.Group_System_Name == groupSysName);

      MeltaRex.Domain.UserInfo.UserInfo selectedUserInfo = Read_User_Info_ByLogin_FromDb(username);
      if (!Insert_User_Group_Record(selectedUserInfo.User_ID, adminGroup.Group_ID, DateTime.Now, null))
      { }
    }

    /// <summary>
    /// Creates a new user when selectedUserInfo is null, otherwise updates it, then replaces its
    /// group memberships with the chosen built-in group plus otherGroupList. Personal folders are
    /// created for non-guests, and the view-access data is refreshed when updateUserInfoHeader is
    /// set or a user is created.
    /// </summary>
    public bool SaveUserAndSubscribedGroups(bool isAdminGroup, bool isUserGroup, bool isGuestGroup, List<MeltaRex.Domain.UserGroup.Entities.UserGroup> otherGroupList  ,  MeltaRex.Domain.UserInfo.UserInfo selectedUserInfo, string title, string firstName, string middleName, string lastName, string emailAddress, bool updateUserInfoHeader, string loginName, string password, string adLoginName, bool isChangePassword, out string errorMessage)
    {
      errorMessage = string.Empty;
      List<UserGroup.Entities.UserGroup> groupList = Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);

      List<UserGroup.Entities.UserGroup> newUserGroupList = new List<UserGroup.Entities.UserGroup>();

      // At most one built-in group is added, in priority order administrators, users, guests; with
      // both isAdminGroup and isGuestGroup set, only the administrators group is added.
      if (isAdminGroup)
        newUserGroupList.Add(groupList.Find(g => g.Group_System_Name == ConstsToRefactor.String_Group_Administrators));
      else if (isUserGroup)
        newUserGroupList.Add(groupList.Find(g => g.Group_System_Name == ConstsToRefactor.String_Group_Users));
      else if (isGuestGroup)
        newUserGroupList.Add(groupList.Find(g => g.Group_System_Name == ConstsToRefactor.string_Group_Guests));

      if (otherGroupList != null)
      {
        foreach (UserGroup.Entities.UserGroup group in otherGroupList)
          newUserGroupList.Add(group);
      }

      if (selectedUserInfo != null) // update
      {
        selectedUserInfo.Title = title;
        selectedUserInfo.First_Name = firstName;
        selectedUserInfo.Middle_Name = middleName;
        selectedUserInfo.Last_Name = lastName;
        selectedUserInfo.EmailAddress = emailAddress;
        selectedUserInfo.AdLoginName = adLoginName;
        selectedUserInfo.Format_Display_Name();

        // The password is replaced, trimmed, only when a change is requested; otherwise
        // Update_User_Info keeps the stored hash.
        if (isChangePassword)
        {
          selectedUserInfo.User_Password = password.Trim();
        }

        if (!Update_User_Info(selectedUserInfo, isChangePassword))
        {
          errorMessage = "Cannot update user";
          return false;
        }
        // Every current membership is removed before the new list is inserted, so memberships not
        // in the new list are dropped.
        foreach (UserGroup.Entities.UserGroup group in selectedUserInfo.User_Group_List)
          if (!Delete_User_Group_Record(selectedUserInfo.User_ID, group.Group_ID))
          {

            errorMessage = "Cannot delete user from group";
            return false;
          }

        // A user leaving the guests group gets personal folders, since guests share one index
        // queue; the folder creation skips nodes that already exist.
        if (selectedUserInfo.User_Group_List.Exists(val => val.Group_System_Name == ConstsToRefactor.string_Group_Guests))
          if (!newUserGroupList.Exists(val => val.Group_System_Name == ConstsToRefactor.string_Group_Guests))
            Create_NewUser_MyDocument_Folders(selectedUserInfo, 1048576, true);

        // Membership records are inserted with today's start and no end date.
        foreach (UserGroup.Entities.UserGroup group in newUserGroupList)
          if (!Insert_User_Group_Record(selectedUserInfo.User_ID, group.Group_ID, DateTime.Now, null))
          {
            errorMessage = "Cannot add user to group";
            return false;
          }
      }
      else // new
      {
        // A new user always has its view-access data refreshed at the end, whatever the caller
        // passed.
        updateUserInfoHeader = true;
        MeltaRex.Domain.UserInfo.UserInfo userInfo = new MeltaRex.Domain.UserInfo.UserInfo(_session);
        userInfo.User_Login_Name = loginName;

        userInfo.User_Password = password.Trim();

        userInfo.Title = title;
        userInfo.First_Name = firstName;
        userInfo.Middle_Name = middleName;
        userInfo.Last_Name = lastName;
        userInfo.EmailAddress = emailAddress;
        // Flagged as encrypted so Check_Login accepts the account; Insert_User_Info stores the
        // salted hash of the plain-text password set above.
        userInfo.Is_Password_Encrypted = true;
        userInfo.Gender = string.Empty;
        userInfo.DOB = System.DateTime.Today;
        userInfo.User_Active = true;
        userInfo.AdLoginName = adLoginName;
        userInfo.Format_Display_Name();

        // Insert_User_Info's own message for a name clash or empty login is passed straight to the
        // caller.
        if (!Insert_User_Info(userInfo , out errorMessage))
        {
          return false;
        }
        selectedUserInfo = userInfo;

        // Guests get no personal folders; they use the shared guests index queue.
        if (!newUserGroupList.Exists(val => val.Group_System_Name == ConstsToRefactor.string_Group_Guests))
          Create_NewUser_MyDocument_Folders(userInfo, 1048576, true);

        foreach (UserGroup.Entities.UserGroup group in newUserGroupList)
          if (!Insert_User_Group_Record(selectedUserInfo.User_ID, group.Group_ID, DateTime.Now, null))
          {
            errorMessage = "Cannot add user to group";
            return false;
          }

        // License registration is attempted only for new users, after the user and memberships are
        // stored.
        _session.DomainGateway.Licensor.TryRegisterUserWithLicense(userInfo.User_Login_Name);
      }
      
      // The refresh uses selectedUserInfo, which at this point is the updated user or the one just
      // created.
      if (updateUserInfoHeader)
      {
        DataRepository.Provider.UserViewAccessToDocumentInfoProvider.Update_All_ByUserID((int)selectedUserInfo.User_ID);
      }
      return true;
    }

    /// <summary>
    /// Widens the short id and reads the user from the database; the user must exist, since
    /// Display_Name is read from the result without a null check.
    /// </summary>
    public string ReadDisplayNameByUserId(short userId)
    {
      MeltaRex.Domain.UserInfo.UserInfo user = Read_User_Info_ByID_FromDb((int)userId);
      return user.Display_Name;
    }
  }
}
