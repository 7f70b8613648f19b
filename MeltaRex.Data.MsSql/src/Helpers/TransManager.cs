/*
 * Wraps one caller-supplied SqlConnection with a single stored SqlTransaction. A Start_Transaction
 * overload opens the connection and begins the transaction, and Save_Transaction and
 * RollBackTransactionToSavePoint work inside it. Commit_Transaction or RollbackTransaction ends
 * it, closes the connection and clears the stored transaction. In between, commands run on the
 * connection need GetTransaction's result as their Transaction, because SqlClient rejects commands
 * on a connection with a pending local transaction otherwise. InvalidValueConsts holds sentinel
 * numbers and checks that compare values against them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace MeltaRex.Data.MsSql.Helpers
{
    public class TransManager
    {
        /// <summary>
        /// Every method opens, closes or begins work on this same connection.
        /// </summary>
        private SqlConnection _conn;
        /// <summary>
        /// Null before the first start and after a commit or full rollback, so GetTransaction then
        /// returns null and Commit_Transaction only closes the connection.
        /// </summary>
        private SqlTransaction _transaction;

        public TransManager(SqlConnection conn)
        {
            _conn = conn;
        }

        public void Start_Transaction()
        {
            // BeginTransaction throws unless the connection is open, so the connection is opened
            // first.
            DA_Data_Engine.OpenConnection(_conn);
            _transaction = _conn.BeginTransaction();
        }

        public void Start_Transaction(IsolationLevel isolationLevel)
        {
            DA_Data_Engine.OpenConnection(_conn);
            _transaction = _conn.BeginTransaction(isolationLevel);
        }

        public void Commit_Transaction()
        {
            try
            {
                if (_transaction != null)
                    _transaction.Commit();
            }
            catch (SqlException)
            {
                try
                {
                    // A failed commit is rolled back, which also closes the connection and nulls
                    // the transaction before the finally block runs again.
                    RollbackTransaction();
                }
                catch (Exception)
                {
                    // A rollback error is discarded so the original exception propagates.
                }
                // Rethrows the original SqlException with its stack trace; other exception types
                // skip the rollback and only reach the finally block.
                throw;
            }
            finally
            {
                DA_Data_Engine.CloseConnection(_conn);
                _transaction = null;
            }
        }

        /// <summary>
        /// Releases the transaction object but leaves the field set and the connection open.
        /// </summary>
        public void DisposeTransaction()
        {
            if (_transaction != null)
                _transaction.Dispose();
        }

        public void Save_Transaction(string savePointName)
        {
            if (_transaction != null)
                _transaction.Save(savePointName);
        }

        public void RollbackTransaction()
        {
            try
            {
                _transaction.Rollback();
            }
            finally
            {
                DA_Data_Engine.CloseConnection(_conn);
                _transaction = null;
            }
        }

        /// <summary>
        /// Undoes only the work done after the named savepoint; the transaction stays active and
        /// the connection stays open, so a commit or full rollback must still follow.
        /// </summary>
        public void RollBackTransactionToSavePoint(string savePointName)
        {
            _transaction.Rollback(savePointName);
        }

        public SqlTransaction GetTransaction()
        {
            return _transaction;
        }

    }

    public class InvalidValueConsts
    {
        #region Properties

        public static byte InvalidValueByte
        {
            get { return 0; }
        }

        public static int InvalidValueInt32
        {
            get { return -10000; }
        }

        public static short InvalidValueInt16
        {
            get { return -10000; }
        }

        public static int InvalidValueInt64
        {
            get { return -10000; }
        }

        public static int Invalid_AccessValue_Int64
        {
            get { return -10000; }
        }
        #endregion

        #region Properties setters

        /// <summary>
        /// -10000 is the sentinel: IsValid_ID_Int32(-10000) is false, while -9999 or 0 is true.
        /// </summary>
        public static bool IsValid_ID_Int32(int value)
        {
            if (value == InvalidValueInt32)
                return false;

            return true;
        }

        /// <summary>
        /// The long value is compared with the int sentinel widened to long, so only exactly -10000
        /// fails.
        /// </summary>
        public static bool IsValid_ID_Int64(Int64 value)
        {
            if (value == InvalidValueInt64)
                return false;

            return true;
        }

        public static bool IsValid_Value_Int32(int value)
        {
            if (value == InvalidValueInt32)
                return false;

            return true;
        }

        public static bool IsValid_Value_Int64(Int64 value)
        {
            if (value == InvalidValueInt64)
                return false;

            return true;
        }

        /// <summary>
        /// Zero passes, and for SqlCommand.CommandTimeout zero means no time limit; only negative
        /// values fail.
        /// </summary>
        public static bool IsValid_CommandTimeoutSeconds_Int32(int value)
        {
            if (value < 0)
                return false;

            return true;
        }

        public static bool IsValid_AccessValue_Int64(Int64 value)
        {
            if (value == Invalid_AccessValue_Int64)
                return false;

            return true;
        }

        #endregion
    }

}
