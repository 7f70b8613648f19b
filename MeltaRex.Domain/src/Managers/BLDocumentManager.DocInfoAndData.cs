/*
 * Handles document work for BLDocumentManager that sits on top of the _IO_Manager data layer. It
 * writes and reads document content, reads document info, lists documents under a node, searches
 * property values, writes user-log entries and checks grade changes on property values. Every
 * content read and write branches on GetFileStreamSettingFromDatabase, picking the FileStream
 * reader or writer or the plain data path, and FileStreamNotOnDomain moves no content. A write
 * from disk runs in a fixed order: store the bytes and size, optionally refresh file metadata and
 * a PNG thumbnail, then save props and info through DocPropsAndInfoSaver and log the change
 * through UserLogInserter. Access masks go to the data layer as 2 raised to the enum value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using System.Linq;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.DataInterface.Objects;
using MeltaRex.NetTiers.Services;
using MeltaRex.DataInterface.Managers;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.UserLog;
using System.Data.SqlClient;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.DataInterface;
using MeltaRex.Domain.Docs;
using MeltaRex.Domain.FileStream;
using static MeltaRex.Domain.FileStream.FileStreamEnums;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.EForms.DataStructs;
using MeltaRex.Domain.EFormReports.DataStructs;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain.Managers
{
    public partial class BLDocumentManager
    {
        /// <summary>
        /// Returns false at the first rule that fails, otherwise true. Current values are grouped
        /// by Property_Type_ID, and each group is compared with the graded previous values of the
        /// same type. A type with no graded history may be graded only if every value in the group
        /// has the same grade. For a type graded before, all values in the group need the same
        /// grade, and clearing, lowering or dropping a grade needs the AllowDowngradingPropertyRank
        /// right for the current user. Example: previous grade 3 and current grade 2 passes only
        /// with that right.
        /// </summary>
        bool DoesPropertyGradingPass(List<PropValueAndType> currentIndexesFilteredByCategoryList, List<PropValueAndType> previousIndexList)
        {
            // A new BLSecurityManager is made on the session just before each right check, so none
            // is created when no rule calls for one.
            BLSecurityManager bLSecurityManager;

            // Each group holds all current values of one property type; group.First() supplies
            // that type's ID and the grade that every other value in the group is compared with.
            foreach (var group in from val in currentIndexesFilteredByCategoryList group val by val.Property_Type_ID into grp select grp)
            {
                // Only previous values that carried a grade count here, so a type whose history
                // was all ungraded takes the no-history branch below.
                List<PropValueAndType> previousIndexFiltered = previousIndexList.FindAll(
                    delegate(PropValueAndType val)
                    {
                        return val.Property_Type_ID == group.First().Property_Type_ID && val.Value_Grade != null;
                    });

                // With no graded history, grading is optional, but once any value in the group is
                // graded, every value must carry the same grade. Grades {2, 2} pass, {2, null} or
                // {2, 3} return false, and {null, null} passes.
                if (previousIndexFiltered.Count == 0)
                {
                    if (group.Any(delegate(PropValueAndType val) { return val.Value_Grade != null; }))
                    {
                        if (group.Any(delegate(PropValueAndType val) { return val.Value_Grade == null || val.Value_Grade != group.First().Value_Grade; }))
                            return false;
                    }
                }
                else
                {
                    //Prevent downgrade if no rights
                    if (group.Any(delegate(PropValueAndType val) { return val.Value_Grade == null; }))
                    {
                        bLSecurityManager = new BLSecurityManager(_session);
                        // Any value of a previously graded type that now has no grade is treated
                        // as lowering that grade, so the whole check fails without the right.
                        if (!bLSecurityManager.User_Has_Access_To_Property_Type(
                            _session.Current_User_ID, group.First().Property_Type_ID, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.AllowDowngradingPropertyRank))
                            return false;
                    }

                    //For the same value must be the same grade
                    if (group.Any(delegate(PropValueAndType val) { return val.Value_Grade != group.First().Value_Grade; }))
                        return false;

                    //Prevent downgrade
                    if (previousIndexFiltered.Any(
                        delegate(PropValueAndType val) { return val.Value_Grade > group.First().Value_Grade && (group.First().Value_Grade != null); }))
                    {
                        // Reached when any previous grade is above the group's common new grade; a
                        // null new grade was already handled by the cleared-grade check above.
                        // Example: previous grades 3 and 1 with new grade 2 reach this check
                        // because 3 > 2.
                        bLSecurityManager = new BLSecurityManager(_session);
                        if (!bLSecurityManager.User_Has_Access_To_Property_Type(
                            _session.Current_User_ID, group.First().Property_Type_ID, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.AllowDowngradingPropertyRank))
                            return false;
                    }
                }
            }

            //Prevent downgrade if no rights at all
            List<PropValueAndType> previousGradedProps = previousIndexList.FindAll(
                    delegate(PropValueAndType val)
                    {
                        // These graded previous values are used only by the loop below, which
                        // looks for types that no longer appear in the current list.
                        return val.Value_Grade != null;
                    });

            // A graded type with no value at all in the current list means its grade was removed,
            // so it needs the downgrade right as well; types still present were already judged by
            // the loop above. If a missing type had several graded previous values, the right is
            // checked once for each of them.
            foreach (var previousGradedValue in previousGradedProps)
            {
                if (currentIndexesFilteredByCategoryList.All(
                    delegate(PropValueAndType val) { return val.Property_Type_ID != previousGradedValue.Property_Type_ID; }))
                {
                    bLSecurityManager = new BLSecurityManager(_session);
                    if (!bLSecurityManager.User_Has_Access_To_Property_Type(
                        _session.Current_User_ID, previousGradedValue.Property_Type_ID, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.AllowDowngradingPropertyRank))
                        return false;
                }
            }


            // Every group and every removed graded type passed.
            return true;
        }

        /// <summary>
        /// Writes the entity's X_Document_Info through the data layer, forwarding
        /// updateDocumentActive unchanged, and then logs the change against the document.
        /// </summary>
        internal bool Update_Document_Info(Doc docInfo, bool updateDocumentActive)
        {
            _IO_Manager.Update_Document_Info(docInfo.X_Document_Info, updateDocumentActive);

            UserLogOperationTypeEnumList changeActiveSettingTo
                = UserLogOperationTypeEnumList.Update;
            // The log operation follows the document's current Document_Active value, whether or
            // not the flag changed: an active document is logged as Update and an inactive one as
            // Deactivate.
            if (docInfo.Document_Active)
                changeActiveSettingTo = UserLogOperationTypeEnumList.Update;
            else
                changeActiveSettingTo = UserLogOperationTypeEnumList.Deactivate;

            UserLogInserter ulIns = new UserLogInserter(
                _session,
            docInfo.Document_ID,
            UserLogObjectTypeEnumList.Document,
            changeActiveSettingTo,
            _session.Current_User_ID);
            ulIns.Execute();

            // The result is always true; a failure in either call reaches the caller only as an
            // exception.
            return true;
        }

        public void Update_All_Document_Display_File_Names_ByPropertyTypeIDList(List<short> propTypeIDs, short displayNameTypeID, string delimiter, string dateTimeFormat)
        {
            // The data layer reports failure as false, and that becomes an exception whose message
            // is the method name.
            if (!_IO_Manager.Update_All_Document_Display_File_Names_ByPropertyTypeIDList(propTypeIDs, displayNameTypeID, delimiter, dateTimeFormat))
            {
                throw new Exception("Update_All_Document_Display_File_Names_ByPropertyTypeIDList");
            }
        }

        //Used to update document as well as if necessary corrupted
        public void Update_Document_Data_FromDisk_WithDocumentID(DateTime? lastWriteTime, long documentID, string path, int bufferSize, bool updateOriginalFileName, out string errorMessage, List<KeyValuePair<short, short>> displayNameTypeList)
        {
            // Assigned before anything else so the out parameter has a value; no later step in
            // this method changes it.
            errorMessage = "";

            // The info is reloaded from the database by ID. The saver below then writes back the
            // stored values with only the new size and, if given, the new write time applied.
            Doc docInfo = Read_Document_Info_ByID(documentID);

            // Document_Size_Bytes takes the size returned by whichever writer runs. Any setting
            // other than FileStream and NoFileStream writes no content and keeps the stored size.
            switch (GetFileStreamSettingFromDatabase())
            {
                case FileStreamEnums.EnumFileStreamInstalled.FileStream:
                    docInfo.Document_Size_Bytes = _IO_Manager.UpdateToSqlFileStreamFromDisk(docInfo.Document_ID, path, bufferSize);
                    break;
                case FileStreamEnums.EnumFileStreamInstalled.NoFileStream:
                    docInfo.Document_Size_Bytes = _IO_Manager.Update_Document_Data_FromDisk(docInfo.Document_ID, path, bufferSize);
                    break;
            }

            // Only thumbnailable extensions get a preview. A 256 by 256 image is made from the
            // file on disk, encoded as PNG into memory and stored as the document preview, and
            // that update is logged as a TabularData update. A null image skips both the store and
            // the log.
            if (Doc.Is_Ext_Thumbnailable(docInfo.File_Extension_Without_Dot))
            {
                System.Drawing.Image img = docInfo.Create_Thumbnail(path, 256, 256);
                if (img != null)
                {
                    MemoryStream memStream = new MemoryStream();
                    img.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);

                    _IO_Manager.Update_Document_Preview_FromStream(docInfo.Document_ID, memStream, bufferSize);

                    UserLogInserter ulInsImg = new UserLogInserter(
                        _session,
                        docInfo.Document_ID,
                        UserLogObjectTypeEnumList.TabularData,
                        UserLogOperationTypeEnumList.Update,
                        _session.Current_User_ID);

                    ulInsImg.Execute();
                }
            }

            // A null lastWriteTime keeps the stored Date_Last_Write_Time.
            if (lastWriteTime != null)
                docInfo.Date_Last_Write_Time = ((DateTime)lastWriteTime);

            // The FileMetaUpdateData entry is written before the saver runs.
            UserLogInserter ulIns = new UserLogInserter(
                _session,
                docInfo.Document_ID,
                UserLogObjectTypeEnumList.Document,
                UserLogOperationTypeEnumList.FileMetaUpdateData,
                _session.Current_User_ID);
            ulIns.Execute();

            // Passed to the saver as its third argument with the value false;
            // UpdateDocumentDataFromDisk passes true in the same position.
            bool updateDocumentActive = false;
            DocPropsAndInfoSaver saver = new DocPropsAndInfoSaver(_session, docInfo, updateDocumentActive, false, displayNameTypeList);
            saver.Execute();
        }

        /// <summary>
        /// Writes the stream through the FileStream writer without consulting
        /// GetFileStreamSettingFromDatabase, and always returns true.
        /// </summary>
        public bool Update_Document_Data_FromMemoryStream(int documentId, MemoryStream stream, int bufferSize)
        {
            _IO_Manager.UpdateToSqlFileStreamFromMemoryStream(documentId, stream, bufferSize);

            return true;
        }

        /// <summary>
        /// Replaces a document's content from a file, with an optional refresh of file metadata,
        /// and then saves the info. isCopiedLocally is declared outside the try so the finally
        /// block can remove a local copy of a network file whatever happens in between.
        /// </summary>
        public void UpdateDocumentDataFromDisk(
            DateTime? lastWriteTime,
            Doc docInfo,
            string path,
            int bufferSize,
            bool updateOriginalFileName,
            bool updateFileMetaData,
            List<KeyValuePair<short, short>> displayNameTypeList)
        {
            bool isCopiedLocally = false;
            try
            {
                // Uses the same content branch as the by-ID method, but lists
                // FileStreamNotOnDomain explicitly: that setting writes nothing and leaves
                // Document_Size_Bytes as it was.
                switch (GetFileStreamSettingFromDatabase())
                {
                    case FileStreamEnums.EnumFileStreamInstalled.FileStream:
                        docInfo.Document_Size_Bytes = _IO_Manager.UpdateToSqlFileStreamFromDisk(docInfo.Document_ID, path, bufferSize);
                        break;
                    case FileStreamEnums.EnumFileStreamInstalled.FileStreamNotOnDomain:
                        break;
                    case FileStreamEnums.EnumFileStreamInstalled.NoFileStream:
                        docInfo.Document_Size_Bytes = _IO_Manager.Update_Document_Data_FromDisk(docInfo.Document_ID, path, bufferSize);
                        break;
                }

                if (updateFileMetaData)
                {
                    // A network path is replaced by a local copy and path is reassigned, so the
                    // metadata read, the thumbnail and the cleanup in finally all work on the
                    // copy.
                    if (IsNetworkFile(path))
                    {
                        path = CopyNetworkFileLocally(path, out isCopiedLocally);
                    }
                    // Reads metadata from the file on disk into docInfo, keeping the original file
                    // name and passing along whether the file is a local copy.
                    docInfo.PopulateFileMetaDataFromWindows(path, docInfo.Original_File_Name, null, isCopiedLocally);

                    // Loads the stored property types of the FileMetaData category, with no file
                    // or email filters, so that system names can be mapped onto database type IDs.
                    PropTypesGetter pp = new PropTypesGetter(_session, null,
                      staticType: PropType.Static_Type_Enum.ALL, filefilterList: null, emailfilterList: null,
                                       category: PropType.EnumPropertyCategory.FileMetaData, inculdePropertyDetailTypes: false,
                                       parentTypeIdToFilterBy: null, profileForSorting: null);

                    List<PropType> PropTypes = pp.GetPropTypes();

                    //To avoid creating FileMetaData properties on runtime, extract the System Names, theirs values from the current docInfo
                    // But replace their PropertyTypeIDs with the ones from the DB (or updated counterparts)
                    // Also remove duplicates!

                    foreach (PropValueAndType valueAndType in
                        docInfo.PropValueAndTypes.FindAll(
                        delegate(PropValueAndType val) { return val.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData; }))
                    {
                        // FindAll returns a separate list, so removing entries from
                        // docInfo.PropValueAndTypes inside this loop does not disturb the
                        // enumeration. Each FileMetaData value takes the Type_ID of the stored
                        // type whose Type_System_Name matches its own, and a value with no match
                        // is dropped rather than saved.
                        PropType propType = PropTypes.Find(delegate(PropType val) { return val.Type_System_Name == valueAndType.Property_Type_System_Name; });

                        if (propType != null)
                            valueAndType.Property_Type_ID = propType.Type_ID;
                        else
                            docInfo.PropValueAndTypes.Remove(valueAndType);
                    }
                }

                // Refreshes the thumbnail as in Update_Document_Data_FromDisk_WithDocumentID but
                // writes no user-log entry for the preview, and reads from the local copy when one
                // was made.
                if (Doc.Is_Ext_Thumbnailable(docInfo.File_Extension_Without_Dot))
                {
                    System.Drawing.Image img = docInfo.Create_Thumbnail(path, 256, 256);
                    if (img != null)
                    {
                        MemoryStream memStream = new MemoryStream();
                        img.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);

                        _IO_Manager.Update_Document_Preview_FromStream(docInfo.Document_ID, memStream, bufferSize);
                    }

                }

                if (lastWriteTime != null)
                    docInfo.Date_Last_Write_Time = ((DateTime)lastWriteTime);

                // Props and info are saved with true as the third argument before the update is
                // logged, so if the saver throws, no Update entry is written.
                DocPropsAndInfoSaver saver = new DocPropsAndInfoSaver(_session, docInfo, true, false, displayNameTypeList);
                saver.Execute();

                UserLogInserter ulIns = new UserLogInserter(
                    _session,
                    docInfo.Document_ID,
                    UserLogObjectTypeEnumList.Document,
                    UserLogOperationTypeEnumList.Update,
                    _session.Current_User_ID);
                ulIns.Execute();
            }
            finally
            {
                // Deletes the local copy's whole directory recursively and ignores any failure, so
                // a cleanup error cannot replace an exception thrown in the try block.
                if (isCopiedLocally)
                {
                    try
                    {
                        FileInfo fi = new FileInfo(path);
                        fi.Directory.Delete(true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Performs the same read with no progress reporter.
        /// </summary>
        public string Read_Document_Data_ByID_ToDisk(int documentID, string path, int bufferSize)
        {
            return Read_Document_Data_ByID_ToDisk(documentID, path, bufferSize, null);
        }
        /// <summary>
        /// use when to get file assosoiated with eform
        /// </summary>
        /// <param name="docInfo"></param>
        /// <param name="path"></param>
        /// <param name="bufferSize"></param>
        /// <param name="userControlProgressBar"></param>
        /// <param name="selectedPropValues">requried to add propvalues to pdf (from report)</param>
        /// <returns></returns>
        public string Read_Document_Data_ToDisk_AcceptsTemplates(Doc docInfo, string path, int bufferSize, IUserControlStatus userControlProgressBar, List<KeyValuePair<int, string>> selectedPropValues)
        {
            // For an EFormDoc the file is read by the master document's ID instead of its own;
            // GetEFormMasterDocId().Value throws InvalidOperationException when that ID is null.
            var docId = docInfo.Document_ID;
            if (docInfo is EFormDoc)
                docId = ((EFormDoc)docInfo).GetEFormMasterDocId().Value;
            var s = Read_Document_Data_ByID_ToDisk(docId, path, bufferSize, userControlProgressBar);
            // A null or blank path from the read is returned as null, and the eForm step is
            // skipped.
            if (String.IsNullOrWhiteSpace(s)) return null;
            //adds propvalues to htmlfile
            if (docInfo is EFormDoc)
                ((EFormDoc)docInfo).GetHtmlFileWithAddedReadPropTypes(s, String.Empty, selectedPropValues, string.Empty);
            // Returns the path from the read; for an EFormDoc, GetHtmlFileWithAddedReadPropTypes
            // has first been called on that file with selectedPropValues.
            return s;
        }
        public string Read_Document_Data_ByID_ToDisk(int docId, string path, int bufferSize, IUserControlStatus userControlProgressBar)
        {
            // An invalid ID returns null before any access is logged.
            if (!InvalidValueConsts.IsValid_ID_Int64(docId)) return null;
            // When the session asks for it, the access is logged before the read, so the entry
            // exists even when no file path comes back.
            if (_session.IsAddHistoryForDocumentContentAccessed)
            {
                UserLogInserter ulIns = new UserLogInserter(
                    _session,
                    docId,
                    UserLogObjectTypeEnumList.Document,
                    UserLogOperationTypeEnumList.DocumentAccessed,
                    _session.Current_User_ID);
                ulIns.Execute();
            }

            // Returns the path given by the chosen reader. FileStreamNotOnDomain, and any setting
            // not listed, fall through to null. Only the FileStream reader receives the progress
            // reporter.
            switch (GetFileStreamSettingFromDatabase())
            {
                case FileStreamEnums.EnumFileStreamInstalled.FileStream:
                    return _IO_Manager.WriteSqlFileStreamToDisk(docId, path, bufferSize, userControlProgressBar);
                case FileStreamEnums.EnumFileStreamInstalled.FileStreamNotOnDomain:
                    break;
                case FileStreamEnums.EnumFileStreamInstalled.NoFileStream:
                    return _IO_Manager.Read_Document_Data_ByID_ToDisk(docId, path, bufferSize);
            }

            return null;
        }

        public MemoryStream Read_Preview_Data_ByID_ToStream(long documentID, int bufferSize)
        {
            // An invalid ID returns null without a call to the data layer.
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID)) return null;

            return _IO_Manager.Read_Preview_Data_ByID_ToStream(documentID, bufferSize);
        }

        /// <summary>
        /// An entity that fails IsValid_Insert throws an exception instead of returning false, so
        /// false can come only from the data layer.
        /// </summary>
        public bool Insert_User_Log(UserLogEntity userLog)
        {
            if (!userLog.IsValid_Insert)
            {
                throw new Exception("IsValid_Insert");
            }

            return _IO_Manager.Insert_User_Log(userLog.X_User_Log);
        }

        public bool Insert_User_Log(
            int entityId,
            UserLogObjectTypeEnumList entityType,
            UserLogOperationTypeEnumList operationType,
            string valueFrom,
            string valueTo,
            string details)
        {
            // Builds an entry stamped with the session's current user and the local DateTime.Now,
            // then applies the same validity check as the overload above.
            UserLogEntity userLog = new UserLogEntity(_session);

            userLog.User_ID = _session.Current_User_ID;
            userLog.Log_DateTime = DateTime.Now;

            userLog.Entity_ID = entityId;
            userLog.Entity_Type = entityType;
            userLog.Operation_Type = operationType;

            userLog.Value_From = valueFrom;
            userLog.Value_To = valueTo;

            userLog.Details = details;

            if (!userLog.IsValid_Insert)
            {
                throw new Exception("IsValid_Insert");
            }

            return _IO_Manager.Insert_User_Log(userLog.X_User_Log);
        }

        public Doc ReadTopVersionDocumentByAnyDocId(long documentID)
        {
            // Resolves the ID of any version to the latest version and returns the document info
            // for that version's Document_ID.
            DocVersions.DocVersion docVersion = ReadLatestVersionByID(documentID);
            Doc docInfo = Read_Document_Info_ByID(docVersion.Document_ID);
            return Read_Document_Info_ByID(docInfo.Document_ID);
        }


        public Doc Read_Document_Info_ByID(long documentID)
        {
            return Read_Document_Info_ByID(documentID, null);
        }
        public Doc Read_Document_Info_ByID(long documentID, string listTypeIds)
        {
            // Returns null for an invalid ID or when the data layer finds no record; a record that
            // fails IsValid_Read throws instead.
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID)) return null;

            IDADocumentInfo iDADocumentInfo = _IO_Manager.Read_Document_Info_ByID(documentID, listTypeIds);

            if (iDADocumentInfo == null) return null;

            var docInfo = Doc.CreateDocFromDataLayer(_session, iDADocumentInfo);

            if (docInfo.IsValid_Read)
            {
                // Module is matched as an exact, case-sensitive string. "eForm", "eForm Master"
                // and "eForm Report" wrap the Doc in their subclasses, and every other value,
                // listed or not, returns the base Doc.
                switch (docInfo.Module)
                {
                    case "None":
                        break;
                    case "eForm":
                        docInfo = new EFormDoc(_session, docInfo);
                        break;
                    case "eForm Master":
                        docInfo = new EFormMasterDoc(_session, docInfo);
                        break;
                    case "eForm Report":
                        docInfo = new EFormReportDoc(_session, docInfo);
                        break;
                    case "FormStorm":
                        break;
                    case "SmartSoft":
                        break;
                    case "Outlook":
                        break;
                    case "Word":
                        break;
                    case "Excel":
                        break;
                }

                return docInfo;
            }
            else
            {
                throw new Exception("documentInfo.IsValid_Read");
            }
        }

        /// <summary>
        /// An invalid node ID, current user ID or check bit returns null. Results are built as
        /// plain Doc objects, without the Module-based subclassing done in Read_Document_Info_ByID.
        /// </summary>
        public List<Doc> Select_Document_Info_List_ByNodeID_Recursively(
            long nodeID,
            SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument checkBit,
            DocGroupTrees.DocGroupTreeEntity tree,
            bool isActive)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID)) return null;
            if (!InvalidValueConsts.IsValid_ID_Int32(_session.Current_User_ID)) return null;
            if (!InvalidValueConsts.IsValid_ID_Int32(Convert.ToInt32(checkBit))) return null;

            // The enum value is used as a bit position: a value of 3 becomes the mask 2^3 = 8 for
            // the data layer.
            long longCheckBit = Convert.ToInt64(Math.Pow(2, Convert.ToInt32(checkBit)));

            List<IDADocumentInfo> lstIDADocumentInfo =
                _IO_Manager.Select_Document_Info_List_ByNodeID_Recursively(
                    nodeID,
                    _session.Current_User_ID,
                    longCheckBit, null,
                isActive);

            // A null from the data layer stays null, while an empty list gives an empty list.
            if (lstIDADocumentInfo == null)
            {
                return null;
            }

            List<Doc> lstDocInfo = new List<Doc>();
            foreach (IDADocumentInfo iDADocumentInfo in lstIDADocumentInfo)
            {
                lstDocInfo.Add(Doc.CreateDocFromDataLayer(_session, iDADocumentInfo));
            }

            return lstDocInfo;
        }

        public List<int> Select_Document_Info_IDs_List_ByPropertyValueId(int valueId)
        {
            return _IO_Manager.Select_Document_Info_IDs_List_ByPropertyValueId(valueId);
        }

        /// <summary>
        /// Passes its arguments through without ID checks. userID comes from the caller rather than
        /// the session, and orderByDataType is sent as its enum name.
        /// </summary>
        public List<int> Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(
                    short userID,
                    int nodeID,
                    SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument checkBit,
                    byte treeID,
                    bool isActive,
                    bool isAllVersions,
                    int orderByTypeID,
                    int sortOrder,
                    PropType.PropertyDataTypeEnum orderByDataType,
                    bool isAsynch)
        {
            // Converts checkBit to a mask with the same bit-position rule, for example 3 becomes
            // 8.
            Int64 longCheckBit = Convert.ToInt64(Math.Pow(2, Convert.ToInt32(checkBit)));

            return _IO_Manager.Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(
                userID,
                nodeID,
                longCheckBit,
                treeID,
                isActive,
                isAllVersions,
                orderByTypeID,
                sortOrder,
                orderByDataType.ToString(),
                isAsynch);
        }

        public List<Doc> Select_Document_Info_List_ByNodeID_WithIndexes(
            long nodeID,
            SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument checkBit,
            DocGroupTrees.DocGroupTreeEntity tree,
            bool isActive)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID)) return null;
            if (!InvalidValueConsts.IsValid_ID_Int32(_session.Current_User_ID)) return null;
            if (!InvalidValueConsts.IsValid_ID_Int32(Convert.ToInt32(checkBit))) return null;

            Int64 longCheckBit = Convert.ToInt64(Math.Pow(2, Convert.ToInt32(checkBit)));
            // tree is dereferenced here, so it must not be null. The tree named "Folder Structure"
            // is sent with a null tree ID; any other tree sends its own Tree_ID.
            int? _treeId = (int?)tree.Tree_ID;
            if (tree.Tree_System_Name == "Folder Structure")
                _treeId = null;

            List<IDADocumentInfo> lstIDADocumentInfo =
                _IO_Manager.Select_Document_Info_List_ByNodeID_WithIndexes(
                    nodeID,
                    _session.Current_User_ID,
                    longCheckBit,
                    _treeId,
                    isActive);

            if (lstIDADocumentInfo == null)
            {
                return null;
            }

            List<Doc> lstDocInfo = new List<Doc>();
            foreach (IDADocumentInfo iDADocumentInfo in lstIDADocumentInfo)
            {
                lstDocInfo.Add(Doc.CreateDocFromDataLayer(_session, iDADocumentInfo));
            }

            return lstDocInfo;
        }

        /// <summary>
        /// used with SearchForm
        /// </summary>
        public List<PropValue> Select_Document_Property_Value_List_BySearchCriteraAndPropertyTypeID(List<SearchCriteria.SearchCriteria> lstCriteria, bool isShowAllVersions, int propertyTypeID, bool isCaseSensitive, bool useSecurity, bool getNodeIconData, bool isAsynch)
        {
            // The criteria are translated for the data layer, which is told whether SQL full-text
            // search is installed for this session.
            List<IDASearchCriteria> criterias = GetCriterias(lstCriteria, _session.SqlFullTextInstalled);

            Int64 longCheckBit = Convert.ToInt64(Math.Pow(2, (int)SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.View));
            // Search is always done with the View bit of the document access mask, whatever the
            // caller wants, and propertyTypeID must resolve in the data cache because
            // X_Property_Type is read from the result without a null check.
            PropType propType = _session.DbConnSettings.SqlDataCache.GetPropTypeById(propertyTypeID);

            List<IDADocumentPropertyValue> lstIDADocPropValue = _IO_Manager.Select_Document_Property_Value_List_BySearchCriteraAndPropertyTypeID(
                    criterias,
                    (int)_session.Current_User_ID,
                    longCheckBit,
                    isShowAllVersions,
                    propType.X_Property_Type,
                    isCaseSensitive,
                    useSecurity,
                    getNodeIconData,
                    isAsynch);

            List<PropValue> lstPropValue = new List<PropValue>();
            // A null result from the data layer returns null rather than the empty list built
            // above; otherwise each record is wrapped in a PropValue, in the order the data layer
            // returned them.
            if (lstIDADocPropValue == null)
                return null;

            foreach (IDADocumentPropertyValue idaDocPropValue in lstIDADocPropValue)
            {
                lstPropValue.Add(new PropValue(idaDocPropValue));
            }
            return lstPropValue;
        }
    }
}
