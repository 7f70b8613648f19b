/*
 * Applies one SqlUpdate to the database. It can first record the update's name as the database
 * version, then either runs the matching C# routine through SqlCodeUpdateManager or executes the
 * SQL batch by batch. The work runs inside a transaction unless the text starts with "-- NO
 * TRANSACTION". A deadlock or timeout SqlException reruns the whole Execute, up to the retry
 * limit.
 */
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;
using System;
using System.Data.SqlClient;

namespace MeltaRex.Domain.Sql
{
    public class SqlScriptUpdater_WithTrans
    {
        readonly bool _insertVersion;
        readonly SqlUpdate _sqlUpdate;
        SessionBase _conn;
        /// <summary>
        /// _retries caps the number of extra attempts. _fails counts the attempts already made and
        /// is only ever incremented, so it persists for the life of the instance.
        /// </summary>
        private int _retries;
        private int _fails;

        /// <summary>
        /// The default allows five retries.
        /// </summary>
        public SqlScriptUpdater_WithTrans(SessionBase conn, SqlUpdate sqlUpdate, bool insertVersion) : this(conn, sqlUpdate, insertVersion, 5 )
        {
          
        }

        public SqlScriptUpdater_WithTrans(SessionBase conn, SqlUpdate sqlUpdate, bool insertVersion, int retries)
        {
            _conn = conn;
            _sqlUpdate = sqlUpdate;
            _insertVersion = insertVersion;
            _retries = retries;
        }
        public void Execute()
        {
            // The marker must be the very first characters of the text; with any leading
            // whitespace a transaction is used.
            bool useTransaction = !_sqlUpdate.SqlUpdateText.StartsWith("-- NO TRANSACTION");

            try
            {

                // Each attempt, including a retry, creates a fresh Transaction object.
                Transaction transaction = new Transaction(_conn);
                BLDocumentManager manager;
                if (useTransaction)
                {
                    manager = new BLDocumentManager(transaction);
                    transaction.Start_Transaction();
                }
                else
                {
                    manager = new BLDocumentManager(_conn);
                }

                
                if(_insertVersion)
                    manager.InsertDbVersion(this._sqlUpdate.SqlUpdateName);

                if (_sqlUpdate.SqlUpdateText.Trim() == "[RUN CODE UPDATE]")
                {
                    // The code routine receives the plain session rather than the transaction, so
                    // its writes are not part of that transaction.
                    SqlCodeUpdateManager sqlUpdater = new SqlCodeUpdateManager(_conn);
                    sqlUpdater.RunSqlCodeUpdate(this._sqlUpdate.SqlUpdateName);
                }
                else
                {
                    // Splits on a line break followed by GO. For example, "A\r\nGO\r\nB" gives "A"
                    // and "\r\nB", and empty pieces are dropped.
                    var sqlSplit = _sqlUpdate.SqlUpdateText.Split(new string[] { "\r\nGO" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var sql in sqlSplit)
                        if(useTransaction)
                            manager.ExecuteSqlScript(sql);
                        else
                            manager.ExecuteSqlScript_withNoTrans(sql);
                }

                if(useTransaction)
                    transaction.Commit_Transaction();
            }
            catch (SqlException ex)
            {
                // With the default of 5, there are at most six attempts in total. Any other
                // SqlException, and the failure after the last retry, is rethrown.
                if (_fails < _retries && SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                {
                    _fails++;
                    Execute();
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
