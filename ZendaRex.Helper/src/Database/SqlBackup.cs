/*
 * Runs a SQL Server backup through SMO. SqlBackupZendaRexApiCall only holds a SqlBackupEntity
 * built from its constructor arguments, and Execute hands off to DoSqlBackup. That method makes
 * sure the target folder exists and names the backup file after the database, backup kind and
 * current time. It then attaches any progress and completion handlers and starts the backup
 * asynchronously.
 */
using System;
using System.IO;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Folder;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace ZendaRex.Helper.Database
{
  public class SqlBackupZendaRexApiCall : ZendaRexApiCall
  {
    private readonly SqlBackupEntity _sqlBackupData;

    public SqlBackupZendaRexApiCall(SqlbackupTypeEnum sqlbackupType, string backupPath, string databaseInstance, string databaseName, DateTime dailyTimeForBakcup)
    {
      _sqlBackupData = new SqlBackupEntity(sqlbackupType, backupPath, databaseInstance, databaseName, dailyTimeForBakcup);
    }

    public SqlBackupZendaRexApiCall(SqlbackupTypeEnum sqlbackupType, string backupPath, string databaseInstance, string databaseName, PercentCompleteEventHandler percentageCompleteEvent, ServerMessageEventHandler completeEvent, DateTime dailyTimeForBakcup)
    {
      _sqlBackupData = new SqlBackupEntity(sqlbackupType, backupPath, databaseInstance, databaseName, percentageCompleteEvent, completeEvent, dailyTimeForBakcup);
    }

    public override void Execute()
    {
      _sqlBackupData.DoSqlBackup();
    }
  }

  internal class SqlBackupEntity
  {
    private SqlbackupTypeEnum _sqlbackupType;
    private string _backupPath;
    private string _databaseInstance;
    private string _databaseName;
    /// <summary>
    /// Optional; it is attached to the Backup only when non-null.
    /// </summary>
    public PercentCompleteEventHandler _percentageCompleteEvent { get; set; }
    public ServerMessageEventHandler _completeEvent { get; set; }

    internal SqlBackupEntity(SqlbackupTypeEnum sqlbackupType, string backupPath, string databaseInstance, string databaseName, DateTime dailyTimeForBakcup)
    {
      _sqlbackupType = sqlbackupType;
      _backupPath = backupPath;
      _databaseInstance = databaseInstance;
      _databaseName = databaseName;
      _dailyTimeForBackup = dailyTimeForBakcup;
    }

    internal SqlBackupEntity(SqlbackupTypeEnum sqlbackupType, string backupPath, string databaseInstance, string databaseName, PercentCompleteEventHandler percentageCompleteEvent, ServerMessageEventHandler completeEvent, DateTime dailyTimeForBakcup)
    {
      _sqlbackupType = sqlbackupType;
      _backupPath = backupPath;
      _databaseInstance = databaseInstance;
      _databaseName = databaseName;
      _percentageCompleteEvent = percentageCompleteEvent;
      _completeEvent = completeEvent;
      _dailyTimeForBackup = dailyTimeForBakcup;
    }

    public DateTime _dailyTimeForBackup { get; set; }

    internal void DoSqlBackup()
    {
      // If the folder can't be ensured, the backup is skipped and no error is reported.
      if (!FolderUtility.CreateFolderIfDoesntExist(_backupPath))
      {
        return;
      }

      var server = new Server(_databaseInstance);
      var db = server.Databases[_databaseName];
      var recovery = db.DatabaseOptions.RecoveryModel;

      var backup = new Backup();
      // Handlers must be attached before SqlBackupAsync starts, because that call returns before
      // the backup ends and completion is reported only through Complete.
      if (_completeEvent != null)
        backup.Complete += _completeEvent;
      if (_percentageCompleteEvent != null)
        backup.PercentComplete += _percentageCompleteEvent;

      backup.Action = BackupActionType.Database;
      backup.BackupSetDescription = "Full backup of AdventureWorks2012";
      backup.BackupSetName = "AdventureWorks2012 Backup";
      backup.Database = _databaseName;

      // Any type other than Incremental produces a full backup; in SMO the Incremental flag
      // requests a differential backup.
      var isIncremental = _sqlbackupType == SqlbackupTypeEnum.Incremental;
      string backupType;
      if (isIncremental)
      {
        backupType = "IncBackup";
      }
      else
      {
        backupType = "FullBackup";
      }

      var now = DateTime.Now.ToString(DateTimeHelper.FileFriendlyDateTimeFormatISO8601);
      // The file name is folder\database_kind_timestamp with no extension. The file-friendly
      // format uses hyphens in the time, so database Sales on an incremental run gives
      // Sales_IncBackup_ followed by yyyy-MM-dd HH-mm-ss-fff.
      var bdi = new BackupDeviceItem(_backupPath + "\\" + _databaseName + "_" + backupType + "_" + now, DeviceType.File);
      backup.Devices.Add(bdi);
      backup.Incremental = isIncremental;
      var date3Days = new DateTime(2018, 10, 05);
      backup.ExpirationDate = date3Days;
      backup.LogTruncation = BackupTruncateLogType.TruncateOnly;
      // Returns at once; progress and completion arrive through the handlers attached above.
      backup.SqlBackupAsync(server);
    }
  }
}
