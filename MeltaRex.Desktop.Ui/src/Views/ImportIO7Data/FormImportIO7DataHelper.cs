/*
 * Copies users, categories, files and link rows from an IO7 SQL Server database into DataTables
 * and maps their old Rec_ID values onto records in the current system. Each Get...FromIO7 method
 * fills a table and adds an empty New_ID column. The import and resume methods fill New_ID with
 * the ids of matching or newly created users and folders. UpdateUserRecords and ResumeFixFolderIds
 * then rewrite foreign-key columns from those New_ID values, so users must be imported or resumed
 * before their New_ID values are read. Every business manager is built from
 * DesktopContextBase.CurrentSession inside the call that uses it.
 */
using ikvm.extensions;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocGroupTrees;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SystemObject;
using MeltaRex.Domain.UserGroup;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using UserGroup = MeltaRex.Domain.UserGroup;

namespace MeltaRex.Desktop.Ui.Views.ImportIO7Data
{
    /// <summary>
    /// Has only static members and keeps no state, so each method works only on the tables, lists
    /// and connection passed to it.
    /// </summary>
    class FormImportIO7DataHelper
    {
        /// <summary>
        /// Get the file indexes from io7
        /// </summary>
        /// <param name="connFrom"></param>
        /// <returns></returns>
        internal static DataTable GetIndexesFromIO7(SqlConnection connFrom, int? resumeFromIndexRecId)
        {
            DataTable tblIndexs = new DataTable();

            string sql = string.Empty;
            // Grouping by name, file and type collapses duplicate link rows into one and keeps the
            // lowest Rec_ID as that row's key. The resume filter runs before grouping, so resuming
            // from 500 drops links below 500, and a group with rows 480 and 510 comes back with
            // Rec_ID 510.
            if (resumeFromIndexRecId.HasValue)
                sql = " SELECT MIN(Rec_ID) AS Rec_ID, Link_Name, File_Rec_ID, Link_Type " + 
                    " FROM WS_Link" +
                    " WHERE Rec_ID >= " + resumeFromIndexRecId.Value +
                    " GROUP BY Link_Name, File_Rec_ID, Link_Type" +
                    " ORDER BY Rec_ID";
                else
                sql = " SELECT MIN(Rec_ID) AS Rec_ID, Link_Name, File_Rec_ID, Link_Type " +
                    " FROM WS_Link" +
                    " GROUP BY Link_Name, File_Rec_ID, Link_Type" +
                    " ORDER BY Rec_ID";
            SqlDataAdapter dbAdapter = new SqlDataAdapter(sql, connFrom);
            dbAdapter.Fill(tblIndexs);
            // New_ID starts null on every row, and callers fill it with the id assigned in the new
            // system.
            tblIndexs.Columns.Add("New_ID", typeof(int));

            // Rows.Find needs this key, and setting it throws if two groups share the same minimum
            // Rec_ID.
            tblIndexs.PrimaryKey = new DataColumn[] { tblIndexs.Columns["Rec_ID"] };

            return tblIndexs;
        }

        /// <summary>
        /// Same shape as GetIndexesFromIO7, but it returns only rows whose File_Rec_ID is -1 and
        /// takes no resume id.
        /// </summary>
        internal static DataTable GetIndexTypesFromIO7(SqlConnection connFrom)
        {
            DataTable tblIndexs = new DataTable();

            string sql = string.Empty;

            sql = " SELECT MIN(Rec_ID) AS Rec_ID, Link_Name, File_Rec_ID, Link_Type " +
                " FROM WS_Link" +
                " WHERE FILE_REC_ID = -1" +
                " GROUP BY Link_Name, File_Rec_ID, Link_Type" +
                " ORDER BY Rec_ID";
            SqlDataAdapter dbAdapter = new SqlDataAdapter(sql, connFrom);
            dbAdapter.Fill(tblIndexs);
            tblIndexs.Columns.Add("New_ID", typeof(int));

            tblIndexs.PrimaryKey = new DataColumn[] { tblIndexs.Columns["Rec_ID"] };

            return tblIndexs;
        }

        /// <summary>
        /// Get the documents to import
        /// </summary>
        /// <param name="connFrom"></param>
        /// <returns></returns>
        internal static DataTable GetDocumentsFromIO7(SqlConnection connFrom)
        {
            DataTable tblFiles = new DataTable();

            // Rows come back in Rec_ID order. Unlike the folder and index tables, no primary key
            // is set, so this table cannot be searched with Rows.Find.
            SqlDataAdapter dbAdapter = new SqlDataAdapter(
                "SELECT [Rec_ID]" + 
                "\r\n      ,[Category_Rec_ID]"+
                "\r\n      ,[User_Rec_ID]" +
                "\r\n      ,[File_Name]"+
                "\r\n      ,[File_Description]"+
                "\r\n      ,[File_TotalBytes]"+
                "\r\n      ,[File_DateUploaded]"+
                "\r\n      ,[File_DateDownloaded]"+
                "\r\n      ,[File_UserUploaded]"+
                "\r\n      ,[File_UserDownLoaded]"+
                "\r\n      ,[Period_Start]"+
                "\r\n      ,[Period_End]"+
                "\r\n      ,[File_Audit]"+
                "\r\n      ,[File_IOMetadata]"+
                "\r\n      ,[File_Version]"+
                "\r\n      ,[Original_Rec_ID]" +
                "\r\n  FROM [WS_File]" + 
                "\r\n  ORDER BY Rec_ID ASC", connFrom);
            dbAdapter.Fill(tblFiles);
            tblFiles.Columns.Add("New_ID", typeof(int));

            return tblFiles;
        }


        /// <summary>
        /// Rewrites each folder's Category_Rec_ID from an old IO7 parent id to that parent's New_ID
        /// by scanning the table once for every row. If the parent's New_ID is still null, the old
        /// id stays. Rows whose parent id ends up 0 are placed under their owner's "&lt;login&gt;
        /// Documents" folder, so User_Rec_ID must already hold new user ids, as UpdateUserRecords
        /// leaves it.
        /// </summary>
        internal static void ResumeFixFolderIds(DataTable tblFolders, List<UserInfo> listUsers)
        {
            BLDocumentManager blDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            foreach (DataRow row in tblFolders.Rows)
            {
                foreach (DataRow row2 in tblFolders.Rows)
                {
                    // The first row whose Rec_ID equals this parent wins, and the break ends the
                    // inner scan. A null in either id column makes Convert.ToInt32 throw.
                    if (Convert.ToInt32(row["Category_Rec_ID"]) == Convert.ToInt32(row2["Rec_ID"]))
                    {
                        if (row2["New_ID"] != System.DBNull.Value)
                            row["Category_Rec_ID"] = Convert.ToInt32(row2["New_ID"]);
                        break;
                    }
                }
                // For example, a row with Category_Rec_ID 0 and User_Rec_ID 12 gets the node id of
                // the folder named after user 12's login.
                if (Convert.ToInt32(row["Category_Rec_ID"]) == 0)
                {
                    //Get the user id
                    int userID = Convert.ToInt32(row["User_Rec_ID"]);

                    //Get the user information
                    UserInfo currentUser = listUsers.Find(u => u.User_ID == userID);
                    // Find returns null when no user has this id, and reading the login name would
                    // then throw.
                    DocNode userFolderRoot = blDocManager.Read_Document_Group_Node_BySystemName(currentUser.User_Login_Name + " Documents");

                    //Set the category / parent filder for this file
                    row["Category_Rec_ID"] = userFolderRoot.Node_ID;
                }
            }
        }

        /// <summary>
        /// Matches IO7 categories to existing "Custom Folder" nodes of the "Folder Structure" tree
        /// by position. Rows and nodes are walked together, and a row takes the current node's id
        /// only when its Category_Name equals that node's display name.
        /// </summary>
        internal static void ResumeGetFoldersIds(DataTable tblFolders, List<UserGroup.Entities.UserGroup> listGroups)
        {
            BLDocumentManager blDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            //GetThe default tree
            DocGroupTreeEntity defTree = blDocManager.Read_Document_Group_Tree_BySystemName("Folder Structure");

            List<DocNode> listAllFolders = blDocManager.Select_Document_Group_Node_List(defTree.Tree_ID, MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt32);
            // The node list order decides the pairing below. Only nodes whose level equals the
            // invalid-value constant are kept.
            List<DocNode> listCustomFolders = listAllFolders.FindAll(val => (val.Node_System_Name == "Custom Folder") && (val.Node_Level == MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt32));

            int cnt = 0;
            foreach (DataRow rowFolder in tblFolders.Rows)
            {
                // A mismatch does not move to the next node, so with rows A, B, C and nodes A, C:
                // A matches, B warns, and C matches node C. Once the nodes run out, every
                // remaining row warns and keeps a null New_ID.
                if (cnt < listCustomFolders.Count && rowFolder["Category_Name"].ToString() == listCustomFolders[cnt].Node_Display_Name)
                {
                    rowFolder["New_ID"] = listCustomFolders[cnt].Node_ID;
                    cnt++;
                    
                }
                else
                {
                    // The warning has an empty title, and the loop continues after it.
                    MessageManager.Show_Warning("could not find " + rowFolder["Category_Name"].ToString(), "");
                }

            }
        }

        /// <summary>
        /// Any users not exported - we will set to be owned by the office user
        /// </summary>
        /// <param name="tblFolders"></param>
        /// <param name="tblUsers"></param>
        /// <param name="userOffice"></param>
        internal static void UpdateUserRecords(DataTable tblFolders, DataTable tblUsers, UserInfo userOffice)
        {
            //Set the user fks
            foreach (DataRow rowFolder in tblFolders.Rows)
            {
                int userId = -1;
                // The old id is read only after TryParse accepts it, so a null User_Rec_ID falls back to the office user.
                if (Int32.TryParse(rowFolder["User_Rec_ID"].ToString(), out userId))
                {
                    int oldUserId = Convert.ToInt32(rowFolder["User_Rec_ID"]);
                    //Find the matching user record
                    tblUsers.PrimaryKey = new DataColumn[] { tblUsers.Columns["Rec_ID"] };
                    DataRow rowUser = tblUsers.Rows.Find(oldUserId);
                    if (rowUser != null)
                    {
                        // ImportUsers or ResumeImportUsers must fill New_ID first, because a null
                        // here makes Convert.ToInt32 throw. For example, old user 7 with New_ID 42
                        // becomes 42, while an old id of 99 that is not in tblUsers becomes the
                        // office user's id.
                        rowFolder["User_Rec_ID"] = Convert.ToInt32(rowUser["New_ID"]);
                    }
                    else
                        rowFolder["User_Rec_ID"] = userOffice.User_ID;
                }
                else
                {
                    rowFolder["User_Rec_ID"] = userOffice.User_ID;
                }
                
            }
        }

        internal static DataTable GetFoldersFromIO7(SqlConnection connFrom)
        {
            DataTable tblFolders = new DataTable();

            //Select all the custom folders
            SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT * FROM WS_Category ORDER BY Rec_ID ASC", connFrom);
            dbAdapter.Fill(tblFolders);
            tblFolders.Columns.Add("New_ID", typeof(int));

            tblFolders.PrimaryKey = new DataColumn[] { tblFolders.Columns["Rec_ID"] };

            return tblFolders;
        }

        /// <summary>
        /// For each IO7 user, looks up an account by the login held in the User_ID column. An
        /// inactive account is reactivated. If none exists, an active account is created with an
        /// empty password, today as the date of birth, membership in the standard users group and
        /// its own document folders. Either way, New_ID receives the account's id.
        /// </summary>
        internal static void ImportUsers(DataTable tblUsers, List<UserGroup.Entities.UserGroup> listGroups)
        {
            //Get the user manager
            BLUserManager userManager = new BLUserManager(DesktopContextBase.CurrentSession);


            //Loop to all users
            foreach (DataRow rowUser in tblUsers.Rows)
            {

                //Get the user
                UserInfo currentUser = userManager.Read_User_Info_ByLogin_FromDb(rowUser["User_ID"].ToString());
                if (currentUser == null)
                {
                    //Create the user account
                    UserInfo newUser = new UserInfo(DesktopContextBase.CurrentSession);
                    newUser.Display_Name = rowUser["User_Name"].ToString();
                    newUser.User_Active = true;
                    newUser.User_Login_Name = rowUser["User_ID"].ToString();
                    newUser.User_Password = "";
                    newUser.DOB = DateTime.Today;
                    newUser.Is_Password_Encrypted = true;


                    //See if there is a user group
                    UserGroup.Entities.UserGroup g = listGroups.Find(u => u.Group_System_Name == ConstsToRefactor.String_Group_Users);
                    // A missing standard group stops the whole import with an exception. Users
                    // handled in earlier iterations stay created.
                    if (g == null)
                        throw new System.Exception("Error no standard user group exists.");

                    //Create the user
                    string saveErrors = string.Empty;
                    // A failed insert is shown to the user and then thrown, so later rows are not
                    // processed.
                    if (userManager.Insert_User_Info(newUser, out saveErrors) == false)
                    {
                        MessageManager.Show_Information(saveErrors);
                        throw new System.Exception(saveErrors);
                    }
                    // The new account's id is read from newUser after the insert and recorded in
                    // New_ID below, even if the group assignment fails.
                    int newUserId = newUser.User_ID;
                    

                    //Assign the user to user group
                    if (userManager.Insert_User_Group_Record(newUser.User_ID, g.Group_ID, DateTime.Now, null))
                    {
                        //Set the doc group access
                        Dictionary<String, SystemObject> documentGroup =
                            MeltaRex.Desktop.Ui.Managers.Settings.SettingsManager.Document_Group_Access_Dictionary;

                        //Add a document folder for this new user
                        userManager.Create_NewUser_MyDocument_Folders(newUser, ConstsToRefactor.Default_Buffer_Size, true);
                    }

                    //Keep track of the newly imported user
                    rowUser["New_ID"] = newUserId;
                }
                else
                {
                    

                    // An existing account is reused as is and only reactivated, so its name and
                    // other fields are not overwritten from IO7.
                    if (!currentUser.User_Active)
                    {
                        currentUser.User_Active = true;
                        userManager.Update_User_Info(currentUser, true);
                    }


                    rowUser["New_ID"] = currentUser.User_ID;
                }

                

                
            }
        }

        /// <summary>
        /// Re import up just get ids
        /// </summary>
        /// <param name="tblUsers"></param>
        /// <param name="listGroups"></param>
        internal static void ResumeImportUsers(DataTable tblUsers, List<UserGroup.Entities.UserGroup> listGroups)
        {
            //Get the user manager
            BLUserManager userManager = new BLUserManager(DesktopContextBase.CurrentSession);


            //Loop to all users
            foreach (DataRow rowUser in tblUsers.Rows)
            {

                //Get the user
                UserInfo currentUser = userManager.Read_User_Info_ByLogin_FromDb(rowUser["User_ID"].ToString());
                // On resume, every IO7 login must already exist from the earlier run. The first
                // missing login shows an error and aborts with an exception, and no account is
                // created here.
                if (currentUser == null)
                {
                    //should be set during original import
                    string err = "No user matching from previous io7 import userid:" + rowUser["User_ID"];
                    MessageManager.Show_Error(err);
                    throw new Exception(err);
                }
                else
                {
                    rowUser["New_ID"] = currentUser.User_ID;
                }




            }
        }


        /// <summary>
        /// Returns only active groups. ImportUsers searches this list for the standard users group.
        /// </summary>
        internal static List<UserGroup.Entities.UserGroup> GetGroups()
        {
            //Init the return
            BLUserManager blUsers = new BLUserManager(DesktopContextBase.CurrentSession);
            return blUsers.Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);
        }


        internal static DataTable GetUsersFromIO7(SqlConnection connFrom)
        {
            DataTable tblUsers = new DataTable();

            SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT * FROM WS_User", connFrom);
            dbAdapter.Fill(tblUsers);
            // No primary key is set here. UpdateUserRecords sets one on Rec_ID before it looks
            // users up.
            tblUsers.Columns.Add("New_ID", typeof(int));

            return tblUsers;
        }

        /// <summary>
        /// Returns null when no file has this id or its Period_Start is null. The stored value is
        /// parsed back from its string form, which depends on the current culture.
        /// </summary>
        internal static DateTime? GetPeriodStartFromIo7Id(int recId, SqlConnection connFrom)
        {
            DataTable tblPeriodStart = new DataTable();

            SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT Period_Start FROM Ws_File Where rec_id = " + recId, connFrom);
            dbAdapter.Fill(tblPeriodStart);
            // If several rows match, only the first is read.
            if (tblPeriodStart.Rows.Count == 0)
                return null;
            else if (tblPeriodStart.Rows[0]["Period_Start"] == System.DBNull.Value)
                return null;
            else
                return Convert.ToDateTime(tblPeriodStart.Rows[0]["Period_Start"].toString());
        }

        /// <summary>
        /// Works like GetPeriodStartFromIo7Id but for Period_End. It returns null for an unknown id
        /// or a null value, and otherwise parses the value back from its string form using the
        /// current culture.
        /// </summary>
        internal static DateTime? GetPeriodEndFromIo7Id(int recId, SqlConnection connFrom)
        {
            DataTable tblPeriodEnd = new DataTable();

            SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT Period_End FROM Ws_File Where rec_id = " + recId, connFrom);
            dbAdapter.Fill(tblPeriodEnd);
            if (tblPeriodEnd.Rows.Count == 0)
                return null;
            else if (tblPeriodEnd.Rows[0]["Period_End"] == System.DBNull.Value)
                return null;
            else
                return Convert.ToDateTime(tblPeriodEnd.Rows[0]["Period_End"].toString());
        }
    }
}
