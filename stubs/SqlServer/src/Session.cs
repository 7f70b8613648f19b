// Stand-in for Microsoft SQL Server: one client connection. Answers pre-login and login (the stand-in's own SQL
// logins), SQL batches, RPC calls (stored procedures by name and sp_executesql, with output parameters and return
// values) and transaction-manager requests, and runs the work on one PostgreSQL connection to the database that
// stands for the session's current database.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Npgsql;
using SqlServerStandIn.Tds;
using SqlServerStandIn.TSql;

namespace SqlServerStandIn
{
    public sealed class Session
    {
        private const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        private static int _nextSpid = 51;
        private static long _nextTransaction = 1;
        /// <summary>Declared names by their lower-case form, so result columns keep the case they were created with.</summary>
        private static readonly ConcurrentDictionary<string, string> Names = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly ConcurrentDictionary<string, bool> NamesLoaded = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        private readonly TcpClient _client;
        private readonly TdsStream _tds;
        private readonly Settings _settings;
        private readonly Interpreter _interpreter;
        private readonly TdsWriter _out = new TdsWriter();
        private readonly Dictionary<string, string> _identitySequences = new Dictionary<string, string>();
        private NpgsqlConnection _pg;
        private byte[] _transactionId = new byte[8];
        private string _loginDatabase;

        /// <summary>SQLSERVER_STANDIN_TRACE=1 logs each statement that PostgreSQL refuses, with its translation.</summary>
        public static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_TRACE") == "1";
        private static readonly HashSet<string> TypeNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "citext", "text", "int4", "int8", "int2", "numeric", "bool", "timestamp", "date", "uuid", "bytea", "float8", "float4", "varchar", "time", "timestamptz", "tinyint", "datetime2", "smalldatetime", "money", "smallmoney"
        };

        public readonly int Spid = Interlocked.Increment(ref _nextSpid);
        public string Login = "", HostName = "", AppName = "", Database = "master", PostgresVersion = "";
        public int TranCount, LastError;
        public long RowCount;
        public decimal? Identity;
        public bool NoCount, XactAbort;
        public string IsolationLevel;

        public Session(TcpClient client, Settings settings)
        {
            _client = client;
            _tds = new TdsStream(client.GetStream());
            _settings = settings;
            _interpreter = new Interpreter(this);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var m = _tds.Read();
                    if (m == null) break;
                    _out.Clear();
                    switch (m.Type)
                    {
                        case PacketType.PreLogin: PreLogin(); break;
                        case PacketType.Login7: if (!Login7(m.Data)) { Flush(); return; } break;
                        case PacketType.SqlBatch: Reset(m); SqlBatch(m.Data); break;
                        case PacketType.Rpc: Reset(m); Rpc(m.Data); break;
                        case PacketType.TransactionManager: Reset(m); TransactionManager(m.Data); break;
                        // An attention message only gets a DONE with the attention bit (0x20) here
                        // and cancels nothing, because messages are read and run one at a time, so
                        // an earlier request has already finished; SQL Server stops the request
                        // that is still running when the attention arrives.
                        case PacketType.Attention: WriteDone(Done, 0x20, 0, 0); break;
                        default:
                            SendError(new SqlError { Number = 4002, Severity = 16, Message = "The incoming tabular data stream (TDS) protocol stream is incorrect." });
                            WriteDone(Done, 0x02, 0, 0);
                            break;
                    }
                    Flush();
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("session " + Spid + ": " + e);
            }
            finally
            {
                _pg?.Dispose();
                _client.Dispose();
            }
        }

        private void Flush()
        {
            if (_out.Buffer.Length > 0) _tds.Write(PacketType.Reply, _out.ToArray());
        }

        // ---- Login ---------------------------------------------------------------------------------------

        private void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported: the login and everything after it goes unencrypted), INSTOPT, THREADID, MARS.
            var options = new (byte token, byte[] data)[]
            {
                (0, new byte[] { 11, 0, 0x08, 0x34, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, BitConverter.GetBytes(Spid)), (4, new byte[] { 0 })
            };
            var w = new TdsWriter();
            int offset = options.Length * 5 + 1;
            foreach (var (token, data) in options)
            {
                w.Byte(token); w.Byte((byte)(offset >> 8)); w.Byte((byte)offset); w.Byte((byte)(data.Length >> 8)); w.Byte((byte)data.Length);
                offset += data.Length;
            }
            w.Byte(0xFF);
            foreach (var (_, data) in options) w.Bytes(data);
            _out.Bytes(w.ToArray());
        }

        private bool Login7(byte[] d)
        {
            var r = new TdsReader(d);
            int packetSize = BitConverter.ToInt32(d, 8);
            string Field(int at) => Encoding(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2));
            HostName = Field(36);
            Login = Field(40);
            int pwOffset = BitConverter.ToUInt16(d, 44), pwLength = BitConverter.ToUInt16(d, 46);
            var pw = new byte[pwLength * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                byte b = (byte)(d[pwOffset + i] ^ 0xA5);
                pw[i] = (byte)((b << 4) | (b >> 4));
            }
            var password = System.Text.Encoding.Unicode.GetString(pw);
            AppName = Field(48);
            var database = Field(68);
            if (!_settings.Logins.TryGetValue(Login, out var expected) || expected != password)
            {
                SendError(new SqlError { Number = 18456, Severity = 14, Message = "Login failed for user '" + Login + "'." });
                WriteDone(Done, 0x02, 0, 0);
                return false;
            }
            if (packetSize >= 512 && packetSize <= 32767) _tds.PacketSize = packetSize;
            var pgName = string.IsNullOrEmpty(database) ? "master" : FindDatabase(database);
            if (pgName == null)
            {
                SendError(new SqlError { Number = 4060, Severity = 11, Message = "Cannot open database \"" + database + "\" requested by the login. The login failed." });
                SendError(new SqlError { Number = 18456, Severity = 14, Message = "Login failed for user '" + Login + "'." });
                WriteDone(Done, 0x02, 0, 0);
                return false;
            }
            Connect(pgName);
            _loginDatabase = pgName;
            EnvChange(1, pgName, "master");
            SendInfo(5701, "Changed database context to '" + pgName + "'.", 2, null);
            EnvChange(2, "us_english", "");
            _out.Token(0xE3, w => { w.Byte(7); w.Byte(5); w.Bytes(TdsTypeInfo.DefaultCollation); w.Byte(0); });
            _out.Token(0xAD, w =>
            {
                w.Byte(1);
                w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.BVarchar("Microsoft SQL Server");
                // The version sent in the login acknowledgement is fixed bytes and never comes
                // from a real server, unlike SQL Server, which reports its own build.
                w.Bytes(new byte[] { 11, 0, 0x08, 0x34 });
            });
            EnvChange(4, _tds.PacketSize.ToString(), "4096");
            WriteDone(Done, 0, 0, 0);
            return true;
        }

        private static string Encoding(byte[] d, int offset, int chars) => chars == 0 ? "" : System.Text.Encoding.Unicode.GetString(d, offset, chars * 2);

        // ---- PostgreSQL ----------------------------------------------------------------------------------

        /// <summary>The PostgreSQL database that stands for a SQL Server database name (case-blind), or null.</summary>
        public string FindDatabase(string name)
        {
            // tempdb is looked up as master here, so temporary work shares the master database. In
            // SQL Server, tempdb is a separate system database.
            if (name.Equals("tempdb", StringComparison.OrdinalIgnoreCase)) name = "master";
            using var c = new NpgsqlConnection(_settings.PostgresConnection("postgres"));
            c.Open();
            using var cmd = new NpgsqlCommand("SELECT datname FROM pg_database WHERE lower(datname) = lower($1) AND NOT datistemplate AND datname <> 'postgres'", c);
            cmd.Parameters.Add(new NpgsqlParameter { Value = name });
            return cmd.ExecuteScalar() as string;
        }

        private void Connect(string pgName)
        {
            var c = new NpgsqlConnection(_settings.PostgresConnection(pgName));
            c.Open();
            _pg?.Dispose();
            _pg = c;
            Database = pgName;
            PostgresVersion = "PostgreSQL " + c.PostgreSqlVersion;
            _identitySequences.Clear();
            if (NamesLoaded.TryAdd(pgName, true))
                Run("SELECT lower_name, name FROM tds.names", null, r => { while (r.Read()) Names[r.GetString(0)] = r.GetString(1); });
        }

        /// <summary>Runs one PostgreSQL statement; inside a transaction a savepoint keeps a failing statement from ending it.</summary>
        public void Run(string sql, List<NpgsqlParameter> ps, Action<NpgsqlDataReader> read, Action<int> affected = null)
        {
            bool savepoint = TranCount > 0;
            if (savepoint) Raw("SAVEPOINT tds_stmt");
            try
            {
                using (var cmd = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 })
                {
                    if (ps != null) cmd.Parameters.AddRange(ps.ToArray());
                    using var r = cmd.ExecuteReader();
                    read?.Invoke(r);
                    while (r.NextResult()) { }
                    r.Close();
                    affected?.Invoke(r.RecordsAffected);
                }
                if (savepoint) Raw("RELEASE SAVEPOINT tds_stmt");
            }
            catch (PostgresException e)
            {
                if (Trace && e.SqlState != "55000") Console.Error.WriteLine("session " + Spid + ": " + e.SqlState + " " + e.MessageText + "\n    " + sql);
                if (savepoint && _pg.FullState == System.Data.ConnectionState.Open)
                {
                    if (e.SqlState == "40P01" || XactAbort) { TryRaw("ROLLBACK"); EndTransaction(10); }
                    else { TryRaw("ROLLBACK TO SAVEPOINT tds_stmt"); TryRaw("RELEASE SAVEPOINT tds_stmt"); }
                }
                throw;
            }
        }

        public void TryRun(string sql)
        {
            try { Run(sql, null, null); } catch (PostgresException) { }
        }

        private void Raw(string sql)
        {
            using var cmd = new NpgsqlCommand(sql, _pg);
            cmd.ExecuteNonQuery();
        }

        private void TryRaw(string sql)
        {
            try { Raw(sql); } catch (PostgresException) { }
        }

        public void AfterPostgresError(PostgresException e) { }

        /// <summary>Runs a translated statement and sends its result sets and row counts.</summary>
        public void ExecuteStatement(Translation tr, List<NpgsqlParameter> ps, Frame f)
        {
            long rows = 0;
            bool results = false;
            int affected = 0;
            var declared = DeclaredColumns();
            Run(tr.Sql, ps, r =>
            {
                do
                {
                    if (r.FieldCount == 0) continue;
                    if (tr.AssignTo != null)
                    {
                        object[] last = null;
                        while (r.Read()) { rows++; last = new object[r.FieldCount]; r.GetValues(last); }
                        if (last != null) _interpreter.Assign(tr, last, f);
                    }
                    else
                    {
                        rows = SendResultSet(r, tr, declared, !results);
                        results = true;
                        WriteDone(f, (ushort)(NoCount ? 0 : 0x10), 0xC1, rows);
                    }
                } while (r.NextResult());
            }, n => affected = n);
            bool dml = tr.Kind == "INSERT" || tr.Kind == "UPDATE" || tr.Kind == "DELETE" || tr.Kind == "MERGE" || tr.Kind == "SELECT" && tr.SchemaChange;
            if (dml) rows = affected;
            RowCount = rows;
            if (tr.SchemaChange) SchemaChanged();
            if (tr.Kind == "INSERT" && tr.Table != null && affected > 0)
            {
                var seq = IdentitySequence(tr.Table);
                if (seq != null)
                {
                    // With IDENTITY_INSERT on, the insert drew no value and the identities stay as they were.
                    try
                    {
                        decimal id = 0;
                        Run("SELECT currval($1::regclass)", new List<NpgsqlParameter> { new NpgsqlParameter { Value = seq } }, r => { r.Read(); id = r.GetInt64(0); });
                        f.ScopeIdentity = Identity = id;
                    }
                    catch (PostgresException e) when (e.SqlState == "55000") { }
                }
            }
            if (!results)
            {
                ushort cmd = tr.Kind == "INSERT" ? (ushort)0xC3 : tr.Kind == "DELETE" ? (ushort)0xC4 : tr.Kind == "UPDATE" ? (ushort)0xC5 : (ushort)0xC1;
                bool count = !NoCount && (dml || tr.AssignTo != null);
                WriteDone(f, (ushort)(count ? 0x10 : 0), cmd, rows);
            }
        }

        private string IdentitySequence(string table)
        {
            if (_identitySequences.TryGetValue(table, out var seq)) return seq;
            Run("SELECT pg_get_serial_sequence($1, attname) FROM pg_attribute WHERE attrelid = to_regclass($1) AND attidentity <> ''",
                new List<NpgsqlParameter> { new NpgsqlParameter { Value = table } }, r => { if (r.Read() && !r.IsDBNull(0)) seq = r.GetString(0); });
            _identitySequences[table] = seq;
            return seq;
        }

        /// <summary>After SET IDENTITY_INSERT ... OFF: the identity goes on after the highest value inserted.</summary>
        public void ResyncIdentity(string table)
        {
            _identitySequences.Remove(table);
            var seq = IdentitySequence(table);
            if (seq == null) return;
            string column = null;
            Run("SELECT quote_ident(attname) FROM pg_attribute WHERE attrelid = to_regclass($1) AND attidentity <> ''",
                new List<NpgsqlParameter> { new NpgsqlParameter { Value = table } }, r => { if (r.Read()) column = r.GetString(0); });
            Run("SELECT setval($1::regclass, max(" + column + ")) FROM " + table + " HAVING max(" + column + ") IS NOT NULL",
                new List<NpgsqlParameter> { new NpgsqlParameter { Value = seq } }, null);
        }

        /// <summary>Sends a result set; each column goes out in the T-SQL type it was declared with: that of the table column it
        /// comes from (declared holds those of the tsql domains), else that of the CAST, CONVERT or variable that gives it
        /// (first result set only), else the one that stands for its PostgreSQL type.</summary>
        private long SendResultSet(NpgsqlDataReader r, Translation tr, Dictionary<(uint, int), TsType> declared, bool first)
        {
            int n = r.FieldCount;
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    if (r.IsDBNull(i)) continue;
                    try { row[i] = r.GetValue(i); }
                    catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is NotSupportedException) { row[i] = r.GetFieldValue<string>(i); }
                }
                rows.Add(row);
            }
            var types = new TdsTypeInfo[n];
            var schema = r.GetColumnSchema();
            for (int i = 0; i < n; i++)
            {
                var pgType = r.GetDataTypeName(i);
                if (pgType.Contains('.')) pgType = pgType.Substring(pgType.LastIndexOf('.') + 1);
                pgType = System.Text.RegularExpressions.Regex.Replace(pgType, @"\([^)]*\)", "");
                int col = i;
                TsType type = null;
                if (schema[i].TableOID != 0) declared.TryGetValue((schema[i].TableOID, (int)(schema[i].ColumnAttributeNumber ?? 0)), out type);
                if (type == null && first && i < tr.ItemTypes.Count) type = tr.ItemTypes[i];
                types[i] = TdsTypeInfo.ForResult(pgType, type, schema[i].NumericPrecision, schema[i].NumericScale, rows.Select(x => x[col]));
            }
            _out.Byte(0x81);
            _out.UShort(n);
            for (int i = 0; i < n; i++)
            {
                _out.UInt(0);
                _out.UShort(0x0001 | 0x0008);
                types[i].Write(_out);
                _out.BVarchar(ColumnName(r.GetName(i), tr, schema[i].TableOID != 0));
            }
            foreach (var row in rows)
            {
                _out.Byte(0xD1);
                for (int i = 0; i < n; i++) types[i].WriteValue(_out, row[i]);
            }
            return rows.Count;
        }

        private static string ColumnName(string pgName, Translation tr, bool tableColumn)
        {
            // SQL Server leaves expressions without an alias unnamed; PostgreSQL names them after their function or type.
            if (!tableColumn && (pgName == "?column?" || TypeNames.Contains(pgName) || tr.Functions.Contains(pgName))) return "";
            if (tr.Names.TryGetValue(pgName, out var s)) return s;
            if (Names.TryGetValue(pgName, out s)) return s;
            return pgName;
        }

        /// <summary>Keeps the case of the names that a CREATE or ALTER declared.</summary>
        public void RememberNames(Translation tr)
        {
            foreach (var n in tr.Declared) RememberName(n);
        }

        public void RememberName(string name)
        {
            if (Names.TryGetValue(name, out var known) && known == name) return;
            Names[name] = name;
            if (name.StartsWith("#") || name.StartsWith("@")) return;
            try
            {
                Run("INSERT INTO tds.names (lower_name, name) VALUES (lower($1), $1) ON CONFLICT (lower_name) DO UPDATE SET name = excluded.name",
                    new List<NpgsqlParameter> { new NpgsqlParameter { Value = name } }, null);
            }
            catch (PostgresException) { }
        }

        // ---- Declared types ------------------------------------------------------------------------------

        private static long _schemaVersion;
        private bool _schemaChangedInTransaction;
        /// <summary>Per database: the columns whose type is one of the tsql domains (tinyint, money, ...), or that a comment gives
        /// one (identity columns), by table and column number, with the schema version that they were read at.</summary>
        private static readonly ConcurrentDictionary<string, (long Version, Dictionary<(uint, int), TsType> Columns)> DomainColumns =
            new ConcurrentDictionary<string, (long, Dictionary<(uint, int), TsType>)>();
        /// <summary>The parameter types of user functions by database|schema.name; null for a name that is no function.</summary>
        private static readonly ConcurrentDictionary<string, IList<string>> FunctionTypes = new ConcurrentDictionary<string, IList<string>>();

        /// <summary>After tables or functions are made, changed or dropped.</summary>
        public void SchemaChanged()
        {
            _identitySequences.Clear();
            Interlocked.Increment(ref _schemaVersion);
            FunctionTypes.Clear();
            // Other sessions see the change once it is committed.
            if (TranCount > 0) _schemaChangedInTransaction = true;
        }

        private Dictionary<(uint, int), TsType> DeclaredColumns()
        {
            long version = Interlocked.Read(ref _schemaVersion);
            if (DomainColumns.TryGetValue(Database, out var known) && known.Version == version) return known.Columns;
            var columns = new Dictionary<(uint, int), TsType>();
            Run("SELECT a.attrelid, a.attnum::integer, t.typname::text FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid " +
                "WHERE t.typnamespace = 'tsql'::regnamespace AND t.typtype = 'd' AND a.attnum > 0 AND NOT a.attisdropped " +
                "UNION ALL SELECT objoid, objsubid, substr(description, 6) FROM pg_description WHERE classoid = 'pg_class'::regclass AND objsubid > 0 AND description LIKE 'tsql.%'", null,
                r => { while (r.Read()) columns[(r.GetFieldValue<uint>(0), r.GetInt32(1))] = new TsType(r.GetString(2)); });
            DomainColumns[Database] = (version, columns);
            return columns;
        }

        public IList<string> FunctionParams(string name)
        {
            var key = Database + "|" + name;
            if (FunctionTypes.TryGetValue(key, out var types)) return types;
            var parts = name.Split('.');
            Run("SELECT array(SELECT format_type(t, NULL) FROM unnest(p.proargtypes) t) FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = $1 AND p.proname = $2",
                new List<NpgsqlParameter> { new NpgsqlParameter { Value = parts[0] }, new NpgsqlParameter { Value = parts[1] } },
                r => { if (r.Read()) types = r.GetFieldValue<string[]>(0); });
            FunctionTypes[key] = types;
            return types;
        }

        // ---- Requests ------------------------------------------------------------------------------------

        private void Reset(TdsMessage m)
        {
            if (!m.ResetConnection) return;
            if (TranCount > 0) { TryRaw("ROLLBACK"); TranCount = 0; }
            TryRaw("DISCARD TEMP");
            if (Database != _loginDatabase) Connect(_loginDatabase);
            NoCount = false;
            XactAbort = false;
            IsolationLevel = null;
            _out.Token(0xE3, w => { w.Byte(18); w.Byte(0); w.Byte(0); });
        }

        private void SqlBatch(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            var text = r.Unicode((data.Length - r.Pos) / 2);
            _interpreter.RunText(text, new Frame());
            WriteDone(Done, 0, 0, 0);
        }

        private void Rpc(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                string name;
                int nameLength = r.UShort();
                if (nameLength == 0xFFFF)
                {
                    int id = r.UShort();
                    name = id == 10 ? "sp_executesql" : "sp_procid_" + id;
                }
                else name = r.Unicode(nameLength);
                r.UShort();
                var args = new List<Interpreter.Arg>();
                int ordinal = 0;
                while (!r.AtEnd && r.Data[r.Pos] != 0x80 && r.Data[r.Pos] != 0xFF && r.Data[r.Pos] != 0xFE)
                {
                    var a = new Interpreter.Arg { Ordinal = ordinal++, Name = r.BVarchar() };
                    if (a.Name.Length == 0) a.Name = null;
                    byte status = r.Byte();
                    a.Output = (status & 0x01) != 0;
                    a.Default = (status & 0x02) != 0;
                    a.Tds = TdsTypeInfo.Read(r);
                    a.Type = a.Tds.ToTsType();
                    a.Value = a.Tds.ReadValue(r);
                    args.Add(a);
                }
                bool more = !r.AtEnd;
                if (more) r.Byte();
                var frame = new Frame();
                ushort status0 = 0;
                try
                {
                    int ret = _interpreter.CallByName(name, args, frame);
                    SendReturnStatus(ret);
                    foreach (var a in args.Where(x => x.Output))
                    {
                        _out.Byte(0xAC);
                        _out.UShort(a.Ordinal);
                        _out.BVarchar(a.Name ?? "");
                        _out.Byte(1);
                        _out.UInt(0);
                        _out.UShort(0);
                        a.Tds.Write(_out);
                        var v = a.Value;
                        if (v != null && a.Tds.Type != TdsTypeInfo.NVarChar && a.Tds.Type != TdsTypeInfo.BigVarChar && a.Tds.Type != TdsTypeInfo.BigVarBinary && !(v is string && (a.Tds.Type == TdsTypeInfo.NChar || a.Tds.Type == TdsTypeInfo.BigChar)))
                            v = Interpreter.Coerce(v, a.Type);
                        if (v is string s && !a.Tds.Plp && a.Tds.Type == TdsTypeInfo.NVarChar && s.Length > a.Tds.MaxLength / 2) v = s.Substring(0, a.Tds.MaxLength / 2);
                        a.Tds.WriteValue(_out, v);
                    }
                }
                catch (BatchAbort) { status0 = 0x02; }
                catch (Exception e) when (e is TsqlException || e is PostgresException || e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    SendError(_interpreter.ToError(e, frame));
                    status0 = 0x02;
                }
                WriteDone(DoneProc, (ushort)(status0 | (more ? 0x01 : 0)), 0xE0, 0);
            }
        }

        private void TransactionManager(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            int type = r.UShort();
            var frame = new Frame();
            try
            {
                switch (type)
                {
                    case 5:
                        {
                            byte level = r.Byte();
                            // Level 5 in a begin-transaction request asks for snapshot isolation
                            // in TDS. This stub runs it as REPEATABLE READ, while SQL Server gives
                            // real snapshot isolation. Other levels keep the isolation level
                            // already set.
                            IsolationLevel = level switch { 1 => "READ UNCOMMITTED", 2 => "READ COMMITTED", 3 => "REPEATABLE READ", 4 => "SERIALIZABLE", 5 => "REPEATABLE READ", _ => IsolationLevel };
                            // The transaction name is read only to get past it and is never kept,
                            // unlike SQL Server, which records the name of the outermost
                            // transaction.
                            var name = r.AtEnd ? null : r.BVarchar();
                            Transaction("BEGIN", null, frame);
                            break;
                        }
                    case 7:
                        if (TranCount > 0) TranCount = 1;
                        Transaction("COMMIT", null, frame);
                        break;
                    case 8:
                        {
                            var name = r.AtEnd ? "" : r.BVarchar();
                            Transaction("ROLLBACK", name.Length == 0 ? null : name, frame);
                            break;
                        }
                    case 9: Transaction("SAVE", r.BVarchar(), frame); break;
                    // Request types other than begin, commit, rollback and save always fail with
                    // error 8525. This includes the distributed-transaction requests, which SQL
                    // Server can handle through its distributed transaction coordinator.
                    default: throw new TsqlException(8525, "Distributed transactions are not supported by this SQL Server stand-in.", 16);
                }
                WriteDone(Done, 0, 0, 0);
            }
            catch (Exception e) when (e is TsqlException || e is PostgresException)
            {
                SendError(_interpreter.ToError(e, frame));
                WriteDone(Done, 0x02, 0, 0);
            }
        }

        // ---- Transactions ---------------------------------------------------------------------------------

        public void Transaction(string kind, string name, Frame f)
        {
            switch (kind)
            {
                case "BEGIN":
                    if (TranCount == 0)
                    {
                        Raw("BEGIN" + (IsolationLevel != null ? " ISOLATION LEVEL " + IsolationLevel : ""));
                        _transactionId = BitConverter.GetBytes(Interlocked.Increment(ref _nextTransaction));
                        _out.Token(0xE3, w => { w.Byte(8); w.Byte(8); w.Bytes(_transactionId); w.Byte(0); });
                    }
                    TranCount++;
                    break;
                case "COMMIT":
                    if (TranCount == 0) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 16);
                    if (--TranCount == 0)
                    {
                        Raw("COMMIT");
                        EndTransaction(9);
                    }
                    break;
                case "ROLLBACK":
                    if (TranCount == 0) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 16);
                    if (name != null && _savepoints.Contains(name.ToLowerInvariant()))
                    {
                        Raw("ROLLBACK TO SAVEPOINT " + Translator.Quote(name.ToLowerInvariant()));
                        break;
                    }
                    // A rollback with a name that is not a known savepoint rolls back the whole
                    // transaction here. SQL Server raises an error unless the name is that of the
                    // outermost transaction.
                    Raw("ROLLBACK");
                    EndTransaction(10);
                    break;
                case "SAVE":
                    if (TranCount == 0) throw new TsqlException(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.", 16);
                    Raw("SAVEPOINT " + Translator.Quote(name.ToLowerInvariant()));
                    _savepoints.Add(name.ToLowerInvariant());
                    break;
            }
            RowCount = 0;
        }

        private readonly HashSet<string> _savepoints = new HashSet<string>();

        private void EndTransaction(byte envType)
        {
            TranCount = 0;
            if (_schemaChangedInTransaction) { _schemaChangedInTransaction = false; SchemaChanged(); }
            _savepoints.Clear();
            var id = _transactionId;
            _out.Token(0xE3, w => { w.Byte(envType); w.Byte(0); w.Byte(8); w.Bytes(id); });
        }

        // ---- Databases -----------------------------------------------------------------------------------

        public void Use(string name)
        {
            var pgName = FindDatabase(name) ?? throw new TsqlException(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.", 16);
            if (pgName == Database) return;
            var old = Database;
            Connect(pgName);
            EnvChange(1, pgName, old);
            SendInfo(5701, "Changed database context to '" + pgName + "'.", 1, null);
        }

        public void DatabaseDdl(DatabaseStmt d)
        {
            var existing = FindDatabase(d.Name);
            switch (d.Kind)
            {
                case "CREATE":
                    if (existing != null) throw new TsqlException(1801, "Database '" + d.Name + "' already exists. Choose a different database name.", 16);
                    Raw("CREATE DATABASE " + Translator.Quote(d.Name) + " TEMPLATE template1");
                    break;
                case "DROP":
                    if (existing == null)
                    {
                        if (d.Toks.Count == 0 || true) throw new TsqlException(3701, "Cannot drop the database '" + d.Name + "', because it does not exist or you do not have permission.", 11);
                    }
                    if (existing == "master") throw new TsqlException(3708, "Cannot drop the database 'master' because it is a system database.", 16);
                    if (Database == existing) Connect("master");
                    NpgsqlConnection.ClearAllPools();
                    Raw("DROP DATABASE " + Translator.Quote(existing) + " WITH (FORCE)");
                    NamesLoaded.TryRemove(existing, out _);
                    break;
                case "ALTER":
                    if (existing == null) throw new TsqlException(5011, "User does not have permission to alter database '" + d.Name + "', the database does not exist, or the database is not in a state that allows access checks.", 14);
                    // Options (recovery, broker, single user, ...) have no counterpart in PostgreSQL.
                    break;
            }
        }

        /// <summary>
        /// BACKUP and RESTORE always throw error 3013 in this stub and do no work, whereas SQL
        /// Server runs them.
        /// </summary>
        public void BackupOrRestore(List<Tok> toks, Frame f, Interpreter interpreter) =>
            throw new TsqlException(3013, toks[0].V.ToUpperInvariant() + " DATABASE is not supported by this SQL Server stand-in.", 16);

        // ---- Tokens ----------------------------------------------------------------------------------------

        private void EnvChange(byte type, string newValue, string oldValue) =>
            _out.Token(0xE3, w => { w.Byte(type); w.BVarchar(newValue); w.BVarchar(oldValue); });

        private void WriteDone(byte token, ushort status, ushort curCmd, long count)
        {
            if (TranCount > 0) status |= 0x04;
            _out.Byte(token);
            _out.UShort(status);
            _out.UShort(curCmd);
            _out.Long(count);
        }

        /// <summary>The DONE of a statement: DONE in a batch, DONEINPROC in a procedure; more tokens always follow.</summary>
        public void WriteDone(Frame f, ushort status, ushort curCmd, long count) => WriteDone(f.NestLevel == 0 ? Done : DoneInProc, (ushort)(status | 0x01), curCmd, count);

        public void SendDone(Frame f, ushort status, ushort curCmd, long count) => WriteDone(f, status, curCmd, count);

        public void SendReturnStatus(int value)
        {
            _out.Byte(0x79);
            _out.Int(value);
        }

        public void SendError(SqlError e) => Message(0xAA, e.Number, e.Message, e.State, e.Severity, e.Procedure, e.Line);

        public void SendInfo(int number, string message, int state, Frame f) => Message(0xAB, number, message, state, 0, f?.Procedure ?? "", 1);

        private void Message(byte token, int number, string message, int state, byte severity, string procedure, int line)
        {
            _out.Token(token, w =>
            {
                w.Int(number);
                w.Byte((byte)state);
                w.Byte(severity);
                w.UsVarchar(message);
                w.BVarchar("127.0.0.1");
                w.BVarchar(procedure ?? "");
                w.Int(line);
            });
        }
    }
}
