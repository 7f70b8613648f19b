/*
 * Runs one-off data migrations written in C#, chosen by a database update name, for update text
 * that asks for a code update. RunSqlCodeUpdate matches the name to a private routine. The
 * instance routines build managers, services and use cases around the session given to the
 * constructor, and the static routines work on the user's file system. The routines create and
 * reorder property types, copy email metadata onto attachments, fill in legacy IDs, re-salt stored
 * passwords, convert profiles, reinstall shortcuts and copy an old user data folder to a new
 * location. Nothing records that a routine has run, so a routine skips work on a rerun only where
 * its own code checks first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using System.IO;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.SearchCriteria;
using static MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserProfile;
using MeltaRex.Domain.Shortcuts;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.UiViews;
using ZendaRex.Helper.Security;
using PropType = MeltaRex.Domain.PropTypes.PropType;

//Use this only for once off code updates, eg populating a new table with values obtained by running C# code, hacking data etc
//Don't use if we can't run the update an indefinite amount of times, as there is nothing to prevent re-runs.
//Whenever possible don't do a C# code update if we can get away with just changing the SQL

namespace MeltaRex.Domain.Sql
{
    public class SqlCodeUpdateManager
    {
        /// <summary>
        /// Session passed to the business managers and use cases that the instance routines create;
        /// the NetTiers services and the static file-system routines are built without it.
        /// </summary>
        private MeltaRex.Domain.Context.SessionBase _session;
        public SqlCodeUpdateManager(MeltaRex.Domain.Context.SessionBase conn)
        {
            this._session = conn;
        }
        internal void RunSqlCodeUpdate(string sqlUpdateName)
        {
            switch (sqlUpdateName)
            {
                case "8.1.18.69":
                    RunCodeUpdate8_1_18_69();
                    break;
                case "8.1.18.76":
                    break;
                case "8.1.19.01":
                    RunCodeUpdate8_1_19_01();
                    break;
                case "8.1.19.06":
                    RunCodeUpdate8_1_19_06();
                    break;
                case "8.1.19.18":
                    RunCodeUpdate8_1_19_18();
                    break;
                case "8.2.2.0":
                    RunCodeUpdate8_2_2_0();
                    break;
                case "9.14.9.6":
                    RunCodeUpdate9_14_9_6();
                    break;
                case "110.00.0.1":
                    RunCodeUpdate110_00_0_1();
                    break;
                case "110.27.1.5":
                    RunCodeUpdate110_27_1_5();
                    break;
                case "110.27.2.3":
                    RunCodeUpdate110_27_2_3();
                    break;
                case "110.27.2.5":
                    break; //DONE
                case "110.27.2.7":
                    RunCodeUpdate110_27_2_7();
                    break;
            }

      
        }

        //*************************** Jan 2017 - possible update to fix SuperUser being stuck in a regular group due to a bug
        private void RunCodeUpdate110_27_2_5()
        {
            var errors = string.Empty;
            // The business manager saves the built-in super user with an empty group list first.
            // The password and salt are then written directly through the NetTiers service, so
            // that later save sets the stored credentials.
            var manager = new BLUserManager(_session);
            manager.SaveUserAndSubscribedGroups(true, false, false, new ZendaRex.Helper.List.ZendaRexList<MeltaRex.Domain.UserGroup.Entities.UserGroup>(),
                    null, "", "", "", "", "", false, ConstsToRefactor.BuiltInSuperUserLoginName, "", "", true, out errors);

            var userService = new MeltaRex.NetTiers.Services.UserInfoService();
            MeltaRex.NetTiers.Entities.UserInfo superUser = userService.GetByUserLoginName(ConstsToRefactor.BuiltInSuperUserLoginName);

            superUser.UserPassword = ConstsToRefactor.SuperUserPass;
            superUser.Salt = ConstsToRefactor.SuperUserSalt;

            userService.Save(superUser);
        }

        private void RunCodeUpdate110_27_2_3()
        {
            var userService = new MeltaRex.NetTiers.Services.UserInfoService();

            // Visits every user row. The manager reads each user's legacy password,
            // SaltedSecurityStorage.CreatePassword turns it into a hash and salt pair, and both
            // parts replace the row's values before the row is saved.
            foreach (MeltaRex.NetTiers.Entities.UserInfo user in userService.GetAll())
            {
                var manager = new BLUserManager(_session);
                var dbUser = manager.Read_User_Info_ByID_FromDb(user.UserId);
                // The input is Legacy_Password, not the row's current UserPassword, so a rerun
                // derives the new values from the same legacy input.
                var pass = dbUser.Legacy_Password;
                var secureDetails = SaltedSecurityStorage.CreatePassword(pass);
                user.UserPassword = secureDetails.PASS;
                user.Salt = secureDetails.SALT;
                userService.Save(user);
            }
        }

        private void RunCodeUpdate110_27_2_7()
        {
            // Profile conversion is handed entirely to the converter use case, which runs on this
            // session.
            var converter = new ProfileConverter(_session);
            converter.Execute();
        }

        private void RunCodeUpdate110_27_1_5()
        {
            //Shortcuts
            ShortcutsUtility.RemoveShortcuts();
            // Removal runs before installation, so installing starts from the state that removal
            // left.
            ShortcutsUtility.InstallShortcuts();

            FixUserDefinedPropsWithLeadingSpaces();
        }

        private void FixUserDefinedPropsWithLeadingSpaces()
        {
        }

        /// <summary>
        /// Static because it touches only the file system. The old logs and import folders are
        /// deleted before the copy, so they are not carried to the new location. Shortcuts are
        /// reinstalled last.
        /// </summary>
        private static void RunCodeUpdate110_00_0_1()
        {
            //1 Delete old folders
            DeleteOldFolders();

            //2 Move IO8 Data folder to the app data folder
            MoveMeltaRexUserDataFolder();

            //3 Shortcuts
            ShortcutsUtility.RemoveShortcuts();
            ShortcutsUtility.InstallShortcuts();
        }

        private static void DeleteOldFolders()
        {
            // The old data root is the "IO8 Data" folder under the user's Personal (Documents)
            // folder.
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\IO8 Data";
            // Each recursive delete has its own try, so a missing or locked folder in the first
            // does not stop the second. Every failure is ignored.
            try { Directory.Delete(appData + @"\logs", true); }
            catch (Exception) { }
            try { Directory.Delete(appData + @"\I07 Import", true); }
            catch (Exception) { }
        }

        private static void MoveMeltaRexUserDataFolder()
        {
            // Copies the old data tree to the new app data location and leaves the source in
            // place. Any exception, including a missing source folder, ends the copy quietly and
            // keeps whatever was already copied.
            try
            {
                var appData = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\IO8 Data";
                var dest = FolderPathsConsts.MeltaRexDataAppDataPath;

                // The destination root is created first. Directory.CreateDirectory also creates
                // any missing parent folders.
                if (!Directory.Exists(FolderPathsConsts.MeltaRexDataAppDataPath))
                    Directory.CreateDirectory(FolderPathsConsts.MeltaRexDataAppDataPath);

                // Folders get their own pass before any file is copied, because File.Copy does not
                // create the target's folder.
                foreach (string sourcePath in Directory.GetDirectories(appData, "*", SearchOption.AllDirectories))
                {
                    // Each path is mapped by swapping the old root text for the new root and then
                    // redirecting known subfolders. For example, appData + "\Sub\x.txt" becomes
                    // dest + "\Sub\x.txt".
                    string destPath = sourcePath.Replace(appData, dest);
                    destPath = ReplaceWithNewFolders(destPath);
                    Directory.CreateDirectory(destPath);
                }

                foreach (string sourcePath in Directory.GetFiles(appData, "*.*", SearchOption.AllDirectories))
                {
                    string destPath = sourcePath.Replace(appData, dest);
                    destPath = ReplaceWithNewFolders(destPath);
                    // The true argument lets File.Copy overwrite a file that already exists at the
                    // target.
                    File.Copy(sourcePath, destPath, true);
                }
            }
            catch (Exception) { }
        }

        private static string ReplaceWithNewFolders(string dest)
        {
            // Paths under certain legacy subfolders of the new root move into their own folder
            // constants by text replacement. For example, root + "\IOtakeup8\a.txt" becomes
            // PERSONAL_TAKEUP_FOLDER + "\a.txt". Each check runs on the value left by the previous
            // checks, and a path that matches none comes back unchanged.
            if (dest.Contains(FolderPathsConsts.MeltaRexDataAppDataPath + @"\IOtakeup8"))
                dest = dest.Replace(FolderPathsConsts.MeltaRexDataAppDataPath + @"\IOtakeup8", FolderPathsConsts.PERSONAL_TAKEUP_FOLDER);

            if (dest.Contains(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Excel\Take Up"))
                dest = dest.Replace(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Excel\Take Up", FolderPathsConsts.Static_Com_Files_In_Excel_Takeup_Folder);
            if (dest.Contains(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Word\Take Up"))
                dest = dest.Replace(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Word\Take Up", FolderPathsConsts.Static_Com_Files_In_Word_Takeup_Folder);
            if (dest.Contains(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Outlook\Take Up"))
                dest = dest.Replace(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Outlook\Take Up", FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder);
            if (dest.Contains(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Send To\Take Up"))
                dest = dest.Replace(FolderPathsConsts.MeltaRexDataAppDataPath + @"\Com Files In\Send To\Take Up", FolderPathsConsts.Static_Com_Files_In_SendTo_Takeup_Folder);
            return dest;
        }

        private void RunCodeUpdate9_14_9_6()
        {
            // The four built-in categories are sorted by display name. The user-defined category
            // keeps the order the query returns but is still renumbered from zero.
            UpdateTypeOrderingByCategory(PropType.EnumPropertyCategory.DocumentInfo, true);
            UpdateTypeOrderingByCategory(PropType.EnumPropertyCategory.FileMetaData, true);
            UpdateTypeOrderingByCategory(PropType.EnumPropertyCategory.EmailMetaData, true);
            UpdateTypeOrderingByCategory(PropType.EnumPropertyCategory.FormStormMetaData, true);
            UpdateTypeOrderingByCategory(PropType.EnumPropertyCategory.UserDefined, false);
        }

        private void UpdateTypeOrderingByCategory(PropType.EnumPropertyCategory enumPropertyCategory, bool isAlphabetical)
        {
            BLDocumentManager manager = new BLDocumentManager(this._session);
            List<PropType> types = manager.Select_Document_Property_Type_List_FromDb(null, PropType.Static_Type_Enum.ALL, null, null, enumPropertyCategory, false, null, null);

            // Sorting happens in memory before renumbering. For example, display names "Size",
            // "Author" and "Date" get orderings Author 0, Date 1 and Size 2.
            if (isAlphabetical)
                types.Sort(CompareByName);

            // Ordering values are assigned as 0, 1, 2 and so on in list order. Each type is saved
            // by its own PropTypeUpdater.
            var i = 0;
            foreach (var type in types)
            {
                type.Type_Ordering = i;
                var updater = new PropTypeUpdater(this._session, type);
                updater.Execute();
                i++;
            }
        }

        private static int CompareByName(PropType first, PropType second)
        {
            // A type with no display name sorts before a named one. Two named types compare with
            // String.CompareTo, which uses the current culture.
            if (first.Type_Display_Name == null)
                return -1;
            else if (second.Type_Display_Name == null)
                return 1;
            else
                return first.Type_Display_Name.CompareTo(second.Type_Display_Name);
        }

        private void RunCodeUpdate8_2_2_0()
        {
        }

        private void RunCodeUpdate8_1_19_18()
        {
            BLDocumentManager manager = new BLDocumentManager(this._session);
            // Finds the attachment-link property type by its system name within the email metadata
            // category.
            var type = manager.Read_Document_Property_Type_BySystemName_UsingLegacyDataTypes("Attached_To_Legacy_ID", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.EmailMetaData);
            // The pattern "%%" used with SQL LIKE matches any non-null text, so the search finds
            // documents that carry this property with some value.
            SearchCriteria.SearchCriteria criteria = new SearchCriteria.SearchCriteria(_session,type , "LIKE", "%%");
            var ids = manager.SelectDocumentInfoIdListBySearchCriteria(new List<SearchCriteria.SearchCriteria>(){criteria}, true, type.Type_ID, 1, false, true, true);
            foreach (var record in ids)
            {
                long id = record;
                var doc = manager.Read_Document_Info_ByID(id);
                // The link property's BigInt value is the ID of another document. That document's
                // email metadata values are appended to this document's list and saved for the
                // email metadata category. For example, if attachment 12 links to 5, document 5's
                // email fields are written onto 12.
                var emailProp = doc.PropValueAndTypes.Find(val=>val.Property_Type_System_Name=="Attached_To_Legacy_ID"&&val.Property_Type_Category== PropType.EnumPropertyCategory.EmailMetaData);
                var email = manager.Read_Document_Info_ByID(emailProp.Value_BigInt.Value);
                doc.PropValueAndTypes.AddRange(email.PropValueAndTypes.FindAll(val=>val.Property_Type_Category==PropType.EnumPropertyCategory.EmailMetaData));
                manager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.EmailMetaData);
            }
        }

        private void RunCodeUpdate8_1_19_06()
        {
            BLDocumentManager manager = new BLDocumentManager(this._session);
            // Each of the two email metadata types is inserted only when the lookup returns null,
            // so a rerun finds both and inserts nothing.
            var type = manager.Read_Document_Property_Type_BySystemName_FromDb("Attachment_No", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.EmailMetaData);
            if (type == null)
            {
                type = new PropType(_session);
                type.Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
                type.Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                type.Type_Description = "Attachment No";
                type.Type_Display_Name = "Attachment No";
                type.Type_System_Name = "Attachment_No";
                type.Type_Ordering = 0;
                type.Type_Static = true;
                type.IsLogAction = false;
                var inserter = new PropTypeInserter(this._session, type);
                inserter.Execute();
            }

            type = manager.Read_Document_Property_Type_BySystemName_FromDb("Attached_To_Document_ID", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.EmailMetaData);
            if (type == null)
            {
                type = new PropType(_session);
                type.Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
                type.Type_Data_Type = PropType.PropertyDataTypeEnum.BIGINT;
                type.Type_Description = "Attached To Document ID";
                type.Type_Display_Name = "Attached To Document ID";
                type.Type_System_Name = "Attached_To_Document_ID";
                type.Type_Ordering = 0;
                type.Type_Static = true;
                type.IsLogAction = false;
                var inserter = new PropTypeInserter(this._session, type);
                inserter.Execute();
            }
        }

        private void RunCodeUpdate8_1_19_01()
        {

        }

        private void RunCodeUpdate8_1_18_69()
        {
            BLDocumentManager manager = new BLDocumentManager(this._session);
            // A static DocumentInfo BIGINT type named Legacy_ID is created only when none is
            // found. Either way, `type` then holds the one used for every document below.
            var type = manager.Read_Document_Property_Type_BySystemName_FromDb("Legacy_ID", PropType.Static_Type_Enum.STATIC, PropType.EnumPropertyCategory.DocumentInfo);
            if (type == null)
            {
                type = new PropType(_session);
                type.Type_Category = PropType.EnumPropertyCategory.DocumentInfo;
                type.Type_Data_Type = PropType.PropertyDataTypeEnum.BIGINT;
                type.Type_Description = "Legacy ID";
                type.Type_Display_Name = "Legacy ID";
                type.Type_System_Name = "Legacy_ID";
                type.Type_Ordering = 0;
                type.Type_Static = true;
                type.IsLogAction = false;

                var inserter = new PropTypeInserter(this._session, type);
                inserter.Execute();
            }

            // All legacy records are read inside a transaction that is committed right after the
            // read. The per-document saves below run outside it.
            var t = _session.DbConnSettings.GetNetTiersProvider().CreateTransaction();
            t.BeginTransaction();
            TList<DocumentInfoLegacyRecord> lst = _session.DbConnSettings.GetNetTiersProvider().DocumentInfoLegacyRecordProvider.GetAll(t);
            t.Commit();

            foreach (var record in lst)
            {
                var doc = manager.Read_Document_Info_ByID(record.DocumentId);
                doc.Legacy_ID = record.LegacyId;

                var theProp = doc.PropValueAndTypes.Find(val => val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo && val.Property_Type_System_Name == "Legacy_ID");
                // The matching property value is pointed at the type ID from above before saving,
                // so the saver writes the legacy ID under that type.
                theProp.Property_Type_ID = type.Type_ID;

                var usecase = new DocPropsAndInfoSaver(this._session, doc, false, false);
                usecase.Execute();
                
            }



        }

    }
}
