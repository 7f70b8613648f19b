// Stand-in for SqlTableDependency (TableDependency.SqlClient): the members that the project calls.
// The library hears of changes to a table through SQL Server's Service Broker; this one reads the
// table every few seconds and raises OnChanged for each row that was inserted, updated or deleted
// since the read before.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using TableDependency.Enums;
using TableDependency.EventArgs;

namespace TableDependency.Enums
{
    public enum DmlTriggerType
    {
        All,
        Insert,
        Update,
        Delete
    }

    public enum ChangeType
    {
        None,
        Insert,
        Update,
        Delete
    }
}

namespace TableDependency.EventArgs
{
    public class RecordChangedEventArgs<T> : System.EventArgs
    {
        public RecordChangedEventArgs(T entity, ChangeType changeType)
        {
            Entity = entity;
            ChangeType = changeType;
        }

        public T Entity { get; }

        public ChangeType ChangeType { get; }
    }

    public class ErrorEventArgs : System.EventArgs
    {
        public ErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; }

        public string Message => Error.Message;
    }
}

namespace TableDependency.SqlClient
{
    public class SqlTableDependency<T> : IDisposable where T : class, new()
    {
        private const int PollMilliseconds = 2000;
        private readonly string _connectionString;
        private readonly string _tableName;
        private readonly DmlTriggerType _dmlTriggerType;
        private Dictionary<object, object[]> _rows;
        private string[] _columns;
        private Timer _timer;

        /// <summary>
        /// mapper, updateOf and filter are not used: every column is mapped to the entity's
        /// property of the same name (underscores and case aside) and every row is watched.
        /// </summary>
        public SqlTableDependency(string connectionString, string tableName, object mapper, object updateOf,
            object filter, DmlTriggerType dmlTriggerType, bool executeUserPermissionCheck)
        {
            _connectionString = connectionString;
            _tableName = tableName;
            _dmlTriggerType = dmlTriggerType;
        }

        public event EventHandler<RecordChangedEventArgs<T>> OnChanged;

        public event EventHandler<ErrorEventArgs> OnError;

        /// <summary>
        /// Reads the table now, then every two seconds until Stop. The time-outs that the library
        /// gives its Service Broker conversation have no use here.
        /// </summary>
        public void Start(int timeOut = 120, int watchDogTimeOut = 180)
        {
            _rows = Read();
            _timer = new Timer(state => Poll(), null, PollMilliseconds, Timeout.Infinite);
        }

        public void Stop()
        {
            var timer = _timer;
            _timer = null;
            timer?.Dispose();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Poll()
        {
            try
            {
                var rows = Read();
                foreach (var row in rows)
                {
                    if (!_rows.TryGetValue(row.Key, out var before))
                        Raise(ChangeType.Insert, row.Value);
                    else if (!before.SequenceEqual(row.Value))
                        Raise(ChangeType.Update, row.Value);
                }
                foreach (var row in _rows.Where(r => !rows.ContainsKey(r.Key)))
                    Raise(ChangeType.Delete, row.Value);
                _rows = rows;
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorEventArgs(e));
            }
            _timer?.Change(PollMilliseconds, Timeout.Infinite);
        }

        /// <summary>
        /// The table's rows by the value of their first column.
        /// </summary>
        private Dictionary<object, object[]> Read()
        {
            var rows = new Dictionary<object, object[]>();
            using (var connection = new SqlConnection(_connectionString))
            using (var command = new SqlCommand("SELECT * FROM " + _tableName, connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    _columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows[values[0]] = values;
                    }
                }
            }
            return rows;
        }

        private void Raise(ChangeType changeType, object[] values)
        {
            if (_dmlTriggerType != DmlTriggerType.All && _dmlTriggerType.ToString() != changeType.ToString())
                return;
            OnChanged?.Invoke(this, new RecordChangedEventArgs<T>(ToEntity(values), changeType));
        }

        private T ToEntity(object[] values)
        {
            var entity = new T();
            var properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0)
                .GroupBy(p => Key(p.Name)).ToDictionary(g => g.Key, g => g.First());
            for (int i = 0; i < _columns.Length; i++)
            {
                if (values[i] == DBNull.Value || !properties.TryGetValue(Key(_columns[i]), out var property))
                    continue;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(entity, Convert.ChangeType(values[i], type));
            }
            return entity;
        }

        private static string Key(string name)
        {
            return name.Replace("_", string.Empty).ToUpperInvariant();
        }
    }
}
