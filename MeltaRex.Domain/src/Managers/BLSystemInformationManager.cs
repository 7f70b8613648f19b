/*
 * Manages system information key/value records and the database connection around them. Each
 * record is a domain SystemInfo wrapping an IDASystemInformation, and keys reach the data layer as
 * enum member names. All reads, writes, deletes and connection tests go through one IDAManager,
 * which the constructor creates from the session's factory and formatted connection string.
 * Deletes and preview file type saves also write a user log entry through UserLogInserter. Static
 * helpers build connection strings without needing an instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;
using MeltaRex.DataInterface.Helpers;

namespace MeltaRex.Domain.Managers
{
    using SystemInfo = MeltaRex.Domain.SystemInfo.SystemInfo;
    public class BLSystemInformationManager
    {
        /// <summary>
        /// Created once per instance; every database call in this class goes through it.
        /// </summary>
        IDAManager _IO_Manager;
        readonly SessionBase _session;

        /// <summary>
        /// The session is dereferenced right away, so a null session throws here.
        /// </summary>
        public BLSystemInformationManager(MeltaRex.Domain.Context.SessionBase session)
        {
            _session = session;
            _IO_Manager = session.Factory.Create_Instance_IDA_IO_Manager(session.FormattedConnectionString);
        }

        /// <summary>
        /// Reads the value, or creates it if absent. If the key is None, has no row or fails
        /// IsValid_Read, the default is saved and returned. For example, a missing key with default
        /// "x" saves "x" and returns "x". That save throws if the new record fails IsValid_Save.
        /// </summary>
        public string Read_System_Information_ByKey_FromDb(EnumSystemInformationKey enumSystemInformationKey, string defaultValue)
        {
            SystemInfo sysInfo = Read_System_Information_ByKey_FromDb(enumSystemInformationKey);
            if (sysInfo == null)
            {
                sysInfo = new SystemInfo(_session);
                sysInfo.Information_Key = enumSystemInformationKey;
                sysInfo.Information_Value = defaultValue;
                Save_System_Information(sysInfo);
            }
            return sysInfo.Information_Value;
        }

        /// <summary>
        /// Never touches the database; the session's SqlDataCache alone decides how a miss uses the
        /// default.
        /// </summary>
        public string Read_System_Information_ByKey_FromCache(EnumSystemInformationKey enumSystemInformationKey, string defaultValue)
        {
            return _session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(enumSystemInformationKey, defaultValue);
        }

        /// <summary>
        /// Returns null for None, for a missing row, or for a record that fails IsValid_Read. The
        /// lookup string is the enum name, so Preview_File_Type is sent as "Preview_File_Type".
        /// </summary>
        public SystemInfo Read_System_Information_ByKey_FromDb(EnumSystemInformationKey informationKey)
        {
            if (informationKey == EnumSystemInformationKey.None) return null;
            IDASystemInformation idaSysInfo = _IO_Manager.Select_System_Information_ByKey_FromDb(informationKey.ToString());
            if (idaSysInfo == null)
            {
                return null;
            }

            SystemInfo sysInfo = new SystemInfo(idaSysInfo);
            if (sysInfo.IsValid_Read) return sysInfo;
            return null;
        }

        /// <summary>
        /// Unlike the by-key read, entries are not filtered by IsValid_Read. A null list from the
        /// data layer comes back as null, not as an empty list.
        /// </summary>
        public List<SystemInfo> Select_System_Information_List_FromDb()
        {
            List<IDASystemInformation> idaList = _IO_Manager.Select_System_Information_List();
            if (idaList == null)
            {
                return null;
            }
            List<SystemInfo> sysInfoList = new List<SystemInfo>();
            foreach (IDASystemInformation ida in idaList) sysInfoList.Add(new SystemInfo(ida));

            return sysInfoList;
        }

        /// <summary>
        /// Both checks throw instead of returning false, so this method returns true or throws.
        /// </summary>
        public bool Save_System_Information(SystemInfo systemInformation)
        {
            if (!systemInformation.IsValid_Save) throw new Exception("systemInformation.IsValid_Save");
            if (!_IO_Manager.Save_System_Information(systemInformation.X_System_Information)) throw new Exception("Save_System_Information");


            UserLogEntity userLog = new UserLogEntity(_session);
            userLog.User_ID = _session.Current_User_ID;
            userLog.Log_DateTime = DateTime.Now;
            userLog.Entity_ID = InvalidValueConsts.InvalidValueInt64;
            userLog.Entity_Type = UserLogObjectTypeEnumList.SystemInformation_SYSINFO;
            userLog.Operation_Type = UserLogOperationTypeEnumList.Create_1;
            userLog.Value_From = null;
            userLog.Value_To = "Key = " + systemInformation.Information_Key + "Value = " + systemInformation.Information_Value;
            
            return true;
        }

        /// <summary>
        /// The list is encoded into one value string by Generate_Preview_File_Type_Value and stored
        /// under Preview_File_Type. A Create log entry follows only after the save succeeds.
        /// </summary>
        public bool Save_Preview_File_Type_List(List<string> fileTypeList)
        {
            SystemInfo sysInfo= new SystemInfo(_session);
            sysInfo.Information_Key = EnumSystemInformationKey.Preview_File_Type;
            sysInfo.Information_Value = SystemInfo.Generate_Preview_File_Type_Value(fileTypeList);

            if (!Save_System_Information(sysInfo)) throw new Exception("Save_System_Information");
            
            UserLogInserter userLogInserter = new UserLogInserter(_session, null, UserLogObjectTypeEnumList.SystemInformation_SYSINFO,
                                                                  UserLogOperationTypeEnumList.Create_1, "Key = " + sysInfo.Information_Key + "Value = " + sysInfo.Information_Value,
                                                                  _session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return true;
        }


        /// <summary>
        /// None is rejected before any database call. A failed delete throws, so the log entry is
        /// written only after a successful delete and records the key alone.
        /// </summary>
        public bool Delete_System_Information(EnumSystemInformationKey informationKey)
        {
            if (informationKey == EnumSystemInformationKey.None) throw new Exception("EnumSystemInformationKey.None");
            if (!_IO_Manager.Delete_System_Information(informationKey.ToString())) throw new Exception("Delete_System_Information");

            UserLogInserter userLogInserter = new UserLogInserter(_session, null, UserLogObjectTypeEnumList.SystemInformation_SYSINFO,
                                                                  UserLogOperationTypeEnumList.Delete_2, "Key = " + informationKey, _session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return true;
        }

        /// <summary>
        /// A pass-through to DAFactory; the file's database type is routed through a local before
        /// it is assigned to the out parameter.
        /// </summary>
        public static string Get_Connection_String_From_File(EnumDatabaseType type, string path, out EnumDatabaseType dbTypeInFile, out string message)
        {
            EnumDatabaseType dbTypeInFile_tmp;
            string res = DAFactory.Get_Connection_String_From_File(type, path, out dbTypeInFile_tmp, out message);
            // No "Asynchronous Processing" is appended: BeginExecute* needs it no more since .NET 4.5,
            // and Mono's SqlClient refuses the keyword (as DAFactory.Format_ConnectionString).
            dbTypeInFile = dbTypeInFile_tmp;
            return res;
        }

        public static string Format_ConnectionString(EnumDatabaseType type, string serverName, string databaseName, string authenticationMode, string userName, string password, out string message)
        {    
            string[] ipAndPort = serverName.Split(':');
            string ip, port;
            if (ipAndPort!=null && ipAndPort.Length==2)
            {
                ip = ipAndPort[0];
                port = ipAndPort[1];
            }
            else
            {
                ip = serverName;
                port = string.Empty;
            }
            
            return DAFactory.Format_ConnectionString(type, ip, port, databaseName, authenticationMode, userName, password, out message);
        }

        /// <summary>
        /// Maps the flag to the mode strings "WINDOWS" or "SQL", then uses the overload that splits
        /// the server name.
        /// </summary>
        public static string Format_ConnectionString(EnumDatabaseType type, string serverName, string databaseName, bool useWindowsAuthenticationMode, string userName, string password, out string message)
        {
            string authenticationMode;

            if (useWindowsAuthenticationMode) authenticationMode = "WINDOWS";
            else authenticationMode = "SQL";

            return Format_ConnectionString(type, serverName, databaseName, authenticationMode, userName, password, out message);
        }

        /// <summary>
        /// Only delegates; how failures are reported is up to the data manager.
        /// </summary>
        public void Test_Connection(bool testFileStream)
        {
            _IO_Manager.Test_Connection(testFileStream);

        }
        public void TestFileStreamPermission()
        {
            _IO_Manager.TestFileStreamPermission();

        }

        /// <summary>
        /// The overload that returns void drops the result, but it still throws on an invalid
        /// record or a failed save.
        /// </summary>
        public void Save_System_Information(EnumSystemInformationKey enumSystemInformationKey, string value)
        {
            SystemInfo sysInfo = new SystemInfo(_session);
            sysInfo.Information_Key = enumSystemInformationKey;
            sysInfo.Information_Value = value;
            Save_System_Information(sysInfo);
        }
    }
}
