using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using MeltaRex.DataInterface;

namespace MeltaRex.Data.MsSql.Helpers
{
    /// <summary>
    /// Runs the commands of DAManager. An engine built from a transaction runs on that
    /// transaction's open connection and leaves it open; an engine built from a connection string
    /// opens its own connection for each command and closes it when the command (or its reader)
    /// is done. An engine added to the running list can be cancelled by its command id.
    /// </summary>
    public class DA_Data_Engine
    {
        /// <summary>
        /// The timeout of DAManager when none is given, and of engines that run on a transaction.
        /// </summary>
        public static int Default_Command_Timeout_Seconds { get { return 30; } }

        /// <summary>
        /// Chunk size used for binary reads and writes when the caller gives none (0).
        /// </summary>
        private const int Default_Buffer_Size = 8040;

        private static readonly List<KeyValuePair<int, DA_Data_Engine>> _RunningEngines = new List<KeyValuePair<int, DA_Data_Engine>>();

        private readonly SqlTransaction _Transaction;
        private readonly string _Connection_String;
        private readonly int _Command_Timeout_Seconds;
        private SqlCommand _Command;
        private volatile bool _IsCancelled;

        public DA_Data_Engine(SqlTransaction transaction)
        {
            _Transaction = transaction;
            _Command_Timeout_Seconds = Default_Command_Timeout_Seconds;
        }

        public DA_Data_Engine(string connectionString, int commandTimeoutSeconds)
        {
            _Connection_String = connectionString;
            _Command_Timeout_Seconds = commandTimeoutSeconds;
        }

        #region Connections

        public static void OpenConnection(SqlConnection connection)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
        }

        public static void CloseConnection(SqlConnection connection)
        {
            if (connection != null && connection.State != ConnectionState.Closed)
                connection.Close();
        }

        /// <summary>
        /// Opens a connection to the database and closes it again; throws when it cannot connect.
        /// </summary>
        public void Test_Connection()
        {
            SqlConnection connection = Prepare(new SqlCommand("SELECT 1"));
            try
            {
                _Command.ExecuteScalar();
            }
            finally
            {
                Finish(connection);
            }
        }

        /// <summary>
        /// FILESTREAM data is opened with SqlFileStream, which needs Windows authentication.
        /// </summary>
        public bool IsSqlFileStreamConnectionValid()
        {
            string connectionString = _Transaction != null ? _Transaction.Connection.ConnectionString : _Connection_String;
            return new SqlConnectionStringBuilder(connectionString).IntegratedSecurity;
        }

        /// <summary>
        /// Attaches the connection, transaction and timeout to the command and opens the
        /// connection; returns the connection when the engine owns it (to be closed after), else null.
        /// </summary>
        private SqlConnection Prepare(SqlCommand command)
        {
            _Command = command;
            command.CommandTimeout = _Command_Timeout_Seconds;
            if (_Transaction != null)
            {
                command.Connection = _Transaction.Connection;
                command.Transaction = _Transaction;
                return null;
            }
            SqlConnection connection = new SqlConnection(_Connection_String);
            command.Connection = connection;
            connection.Open();
            return connection;
        }

        private void Finish(SqlConnection ownConnection)
        {
            CloseConnection(ownConnection);
            RemoveFromRunningList();
        }

        #endregion

        #region Running list

        public void AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand commandId)
        {
            lock (_RunningEngines)
                _RunningEngines.Add(new KeyValuePair<int, DA_Data_Engine>((int)commandId, this));
        }

        private void RemoveFromRunningList()
        {
            lock (_RunningEngines)
                _RunningEngines.RemoveAll(item => item.Value == this);
        }

        /// <summary>
        /// Cancels every running engine that was added under the command id: its command is
        /// cancelled on the server and its asynchronous reads stop.
        /// </summary>
        public static void CancelDADataEnginesByDataAccessCommand(int commandId)
        {
            List<DA_Data_Engine> engines;
            lock (_RunningEngines)
            {
                engines = _RunningEngines.FindAll(item => item.Key == commandId).ConvertAll(item => item.Value);
                _RunningEngines.RemoveAll(item => item.Key == commandId);
            }
            foreach (DA_Data_Engine engine in engines)
            {
                engine._IsCancelled = true;
                if (engine._Command != null)
                    engine._Command.Cancel();
            }
        }

        #endregion

        #region Readers

        /// <summary>
        /// The reader closes the engine's own connection when it is closed.
        /// </summary>
        public SqlDataReader Read_Record_Item(SqlCommand command)
        {
            return ExecuteReader(command, CommandBehavior.Default);
        }

        private SqlDataReader ExecuteReader(SqlCommand command, CommandBehavior behavior)
        {
            SqlConnection connection = Prepare(command);
            try
            {
                return command.ExecuteReader(connection != null ? behavior | CommandBehavior.CloseConnection : behavior);
            }
            catch
            {
                Finish(connection);
                throw;
            }
        }

        /// <summary>
        /// As Read_Record_Item, through BeginExecuteReader; returns null when the engine was
        /// cancelled.
        /// </summary>
        public SqlDataReader Read_Record_Item_Asynch(SqlCommand command)
        {
            SqlConnection connection = Prepare(command);
            try
            {
                IAsyncResult result = command.BeginExecuteReader(connection != null ? CommandBehavior.CloseConnection : CommandBehavior.Default);
                return command.EndExecuteReader(result);
            }
            catch (SqlException)
            {
                Finish(connection);
                if (_IsCancelled)
                    return null;
                throw;
            }
        }

        public bool Read(SqlDataReader reader)
        {
            if (reader.Read())
                return true;
            RemoveFromRunningList();
            return false;
        }

        /// <summary>
        /// Reads the next row unless the engine has been cancelled.
        /// </summary>
        public bool Read_Asynch(SqlDataReader reader)
        {
            if (!_IsCancelled && reader.Read())
                return true;
            RemoveFromRunningList();
            return false;
        }

        public DataSet ReadRecordSet(SqlCommand command)
        {
            SqlConnection connection = Prepare(command);
            try
            {
                DataSet dataSet = new DataSet();
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    adapter.Fill(dataSet);
                return dataSet;
            }
            finally
            {
                Finish(connection);
            }
        }

        #endregion

        #region Execute

        public int ExecuteNonQuery(SqlCommand command)
        {
            SqlConnection connection = Prepare(command);
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                Finish(connection);
            }
        }

        /// <summary>
        /// As ExecuteNonQuery, through BeginExecuteNonQuery; returns 0 when the engine was cancelled.
        /// </summary>
        public int ExecuteNonQuery_Asynch(SqlCommand command)
        {
            SqlConnection connection = Prepare(command);
            try
            {
                return command.EndExecuteNonQuery(command.BeginExecuteNonQuery());
            }
            catch (SqlException)
            {
                if (_IsCancelled)
                    return 0;
                throw;
            }
            finally
            {
                Finish(connection);
            }
        }

        /// <summary>
        /// Runs the command on a connection of its own, outside any transaction of this engine,
        /// for statements that cannot run inside one.
        /// </summary>
        public int ExecuteNonQuery_withNoTrans(SqlCommand command)
        {
            string connectionString = _Transaction != null ? _Transaction.Connection.ConnectionString : _Connection_String;
            return new DA_Data_Engine(connectionString, _Command_Timeout_Seconds).ExecuteNonQuery(command);
        }

        public object ExecuteScalar(SqlCommand command)
        {
            SqlConnection connection = Prepare(command);
            try
            {
                return command.ExecuteScalar();
            }
            finally
            {
                Finish(connection);
            }
        }

        /// <summary>
        /// Runs the stored procedure and returns its RETURN value, the id of the inserted row.
        /// </summary>
        private object RunGetReturnValue(SqlCommand command)
        {
            SqlParameter returnValue = command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.ReturnValue;
            ExecuteNonQuery(command);
            return returnValue.Value;
        }

        public byte RunGetReturnByteValueInsert(SqlCommand command)
        {
            return Convert.ToByte(RunGetReturnValue(command));
        }

        public short RunGetReturnInt16ValueInsert(SqlCommand command)
        {
            return Convert.ToInt16(RunGetReturnValue(command));
        }

        public int RunGetReturnInt32ValueInsert(SqlCommand command)
        {
            return Convert.ToInt32(RunGetReturnValue(command));
        }

        public long RunGetReturnInt64ValueInsert(SqlCommand command)
        {
            return Convert.ToInt64(RunGetReturnValue(command));
        }

        #endregion

        #region varbinary(max) data

        public long WriteVarBinaryToDB(string path, SqlCommand command, int bufferSize)
        {
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                return WriteVarBinaryToDB(file, command, bufferSize);
        }

        /// <summary>
        /// Writes the whole stream (the callers hand it on just written, at its end) in chunks,
        /// running the command once per chunk with @Data, @Offset and @Length (the arguments of the
        /// .WRITE clause): the first chunk replaces the whole value (@Offset 0, @Length NULL), the
        /// later ones append (@Offset NULL). Returns the number of bytes written, or -1 when the
        /// engine was cancelled.
        /// </summary>
        public long WriteVarBinaryToDB(Stream stream, SqlCommand command, int bufferSize)
        {
            if (bufferSize <= 0)
                bufferSize = Default_Buffer_Size;
            stream.Position = 0;
            SqlParameter data = command.Parameters.Add("@Data", SqlDbType.VarBinary, -1);
            SqlParameter offset = command.Parameters.Add("@Offset", SqlDbType.BigInt);
            SqlParameter length = command.Parameters.Add("@Length", SqlDbType.BigInt);
            offset.Value = 0L;
            length.Value = DBNull.Value;

            SqlConnection connection = Prepare(command);
            try
            {
                byte[] buffer = new byte[bufferSize];
                long total = 0;
                int read;
                do
                {
                    read = stream.Read(buffer, 0, bufferSize);
                    byte[] chunk = new byte[read];
                    Array.Copy(buffer, chunk, read);
                    data.Value = chunk;
                    command.ExecuteNonQuery();
                    total += read;
                    offset.Value = DBNull.Value;
                    length.Value = 0L;
                } while (read > 0 && !_IsCancelled);
                return _IsCancelled ? -1 : total;
            }
            finally
            {
                Finish(connection);
            }
        }

        /// <summary>
        /// Writes the column of the first row to the file at path, in chunks; returns the path, or
        /// an empty string when the command returns no row or the engine was cancelled.
        /// </summary>
        public string ReadVarBinaryToDisk(SqlCommand command, string columnName, string path, int bufferSize)
        {
            using (SqlDataReader reader = ExecuteReader(command, CommandBehavior.SequentialAccess))
            {
                if (!Read(reader))
                    return string.Empty;
                using (FileStream output = new FileStream(path, FileMode.Create, FileAccess.Write))
                    CopyColumn(reader, reader.GetOrdinal(columnName), output, bufferSize);
            }
            RemoveFromRunningList();
            return _IsCancelled ? string.Empty : path;
        }

        /// <summary>
        /// Reads the column of the first row into memory; null when the command returns no row.
        /// </summary>
        public MemoryStream ReadVarBinaryToStream(SqlCommand command, string columnName, int bufferSize)
        {
            using (SqlDataReader reader = ExecuteReader(command, CommandBehavior.SequentialAccess))
            {
                if (!Read(reader))
                    return null;
                MemoryStream output = new MemoryStream();
                CopyColumn(reader, reader.GetOrdinal(columnName), output, bufferSize);
                output.Position = 0;
                RemoveFromRunningList();
                return output;
            }
        }

        private void CopyColumn(SqlDataReader reader, int ordinal, Stream output, int bufferSize)
        {
            if (reader.IsDBNull(ordinal))
                return;
            if (bufferSize <= 0)
                bufferSize = Default_Buffer_Size;
            byte[] buffer = new byte[bufferSize];
            long position = 0;
            long read;
            while (!_IsCancelled && (read = reader.GetBytes(ordinal, position, buffer, 0, bufferSize)) > 0)
            {
                output.Write(buffer, 0, (int)read);
                position += read;
            }
        }

        #endregion

        #region FILESTREAM data

        public string WriteSqlFileStreamToDisk(string path, SqlCommand command, int bufferSize, IUserControlStatus status)
        {
            long copied;
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
                copied = TransferSqlFileStream(command, FileAccess.Read, file, bufferSize, status, Path.GetFileName(path));
            return copied < 0 ? string.Empty : path;
        }

        /// <summary>
        /// The FILESTREAM data read into memory (the path is not needed for it).
        /// </summary>
        public Stream GetSqlFileMemoryStream(string path, SqlCommand command)
        {
            MemoryStream stream = new MemoryStream();
            TransferSqlFileStream(command, FileAccess.Read, stream, Default_Buffer_Size, null, string.Empty);
            stream.Position = 0;
            return stream;
        }

        public long InsertSqlFileStream(string path, SqlCommand command, int bufferSize, IUserControlStatus status)
        {
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                return TransferSqlFileStream(command, FileAccess.Write, file, bufferSize, status, Path.GetFileName(path));
        }

        public long UpdateSqlFileStream(string path, SqlCommand command, int bufferSize)
        {
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                return TransferSqlFileStream(command, FileAccess.Write, file, bufferSize, null, Path.GetFileName(path));
        }

        public long UpdateSqlFileStream(Stream stream, SqlCommand command, int bufferSize)
        {
            return TransferSqlFileStream(command, FileAccess.Write, stream, bufferSize, null, string.Empty);
        }

        /// <summary>
        /// The command returns the row's FILESTREAM path and transaction context (columns Path and
        /// TransactionContext); the data is then read into, or written from, the other stream
        /// through SqlFileStream, inside the engine's transaction or one of its own. Returns the
        /// number of bytes copied, or -1 when the engine was cancelled; each chunk is one step of
        /// the status.
        /// </summary>
        private long TransferSqlFileStream(SqlCommand command, FileAccess access, Stream other, int bufferSize, IUserControlStatus status, string text)
        {
            if (bufferSize <= 0)
                bufferSize = Default_Buffer_Size;
            SqlConnection connection = Prepare(command);
            SqlTransaction transaction = _Transaction ?? connection.BeginTransaction();
            command.Transaction = transaction;
            try
            {
                string path;
                byte[] context;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    path = reader.GetString(reader.GetOrdinal("Path"));
                    context = (byte[])reader["TransactionContext"];
                }
                long total = 0;
                using (SqlFileStream fileStream = new SqlFileStream(path, context, access))
                {
                    Stream from = access == FileAccess.Read ? (Stream)fileStream : other;
                    Stream to = access == FileAccess.Read ? other : fileStream;
                    byte[] buffer = new byte[bufferSize];
                    int read;
                    while (!_IsCancelled && (read = from.Read(buffer, 0, bufferSize)) > 0)
                    {
                        to.Write(buffer, 0, read);
                        total += read;
                        if (status != null)
                            status.Step(text, 1);
                    }
                }
                if (_Transaction == null && !_IsCancelled)
                    transaction.Commit();
                else if (_Transaction == null)
                    transaction.Rollback();
                return _IsCancelled ? -1 : total;
            }
            catch
            {
                if (_Transaction == null)
                    transaction.Rollback();
                throw;
            }
            finally
            {
                Finish(connection);
            }
        }

        #endregion
    }
}
