// Stand-in for Microsoft SQL Server: runs parsed T-SQL. Control flow, variables, stored procedures (kept in
// the database's tds.procedures and run statement by statement with their parameters), transactions, errors and
// messages are handled here; every query and data change is translated and run by PostgreSQL.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Npgsql;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.TSql
{
    public sealed class Variable
    {
        public TsType Type;
        public object Value;
        /// <summary>For a table variable: the temporary table that holds it.</summary>
        public string Table;
    }

    public sealed class SqlError
    {
        public int Number, State = 1, Line;
        public byte Severity = 16;
        public string Message, Procedure = "";
    }

    public sealed class Frame
    {
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public decimal? ScopeIdentity;
        public string Procedure = "";
        public int NestLevel;
        public int? Return;
        public SqlError Caught;
        public readonly List<string> TempTables = new List<string>();
    }

    public enum Flow { Normal, Break, Continue, Return }

    /// <summary>Ends the batch after an error that SQL Server does not run past.</summary>
    public sealed class BatchAbort : Exception { }

    public sealed partial class Interpreter
    {
        private static readonly ConcurrentDictionary<string, CreateProcStmt> ProcCache = new ConcurrentDictionary<string, CreateProcStmt>();
        private readonly Session _s;

        public Interpreter(Session session) { _s = session; }

        private sealed class Ctx : ITranslateContext
        {
            private readonly Interpreter _i;
            private readonly Frame _f;
            public Ctx(Interpreter i, Frame f) { _i = i; _f = f; }
            public TsType VarType(string name) => _f.Vars.TryGetValue(name, out var v) && v.Table == null ? v.Type : null;
            public bool IsTableVar(string name) => _f.Vars.TryGetValue(name, out var v) && v.Table != null;
            public string Database => _i._s.Database;
            public object SystemValue(string name, out string pgType) => _i.SystemValue(name, _f, out pgType);
            public IList<string> FunctionParams(string name) => _i._s.FunctionParams(name);
        }

        // ---- Batches -----------------------------------------------------------------------------------

        /// <summary>Runs a SQL batch (split at GO lines) in the given frame.</summary>
        private string _currentBatch;

        public void RunText(string text, Frame frame)
        {
            foreach (var batch in Parser.SplitBatches(text))
            {
                _currentBatch = batch;
                BlockStmt block;
                try { block = Parser.ParseBatch(batch); }
                catch (TsqlException e)
                {
                    if (Session.Trace) Console.Error.WriteLine("session " + _s.Spid + ": " + e.Message + "\n    " + batch.Trim().Replace("\n", "\n    "));
                    _s.SendError(ToError(e, frame));
                    _s.SendDone(frame, 0x02, 0, 0);
                    continue;
                }
                try { ExecBlock(block, frame); }
                catch (BatchAbort) { }
            }
        }

        private Flow ExecBlock(BlockStmt block, Frame f)
        {
            foreach (var s in block.Body)
            {
                var flow = Exec(s, f);
                if (flow != Flow.Normal) return flow;
            }
            return Flow.Normal;
        }

        public Flow Exec(Stmt s, Frame f)
        {
            try
            {
                return ExecCore(s, f);
            }
            catch (Exception e) when (e is TsqlException || e is PostgresException || e is NpgsqlException || e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                var err = ToError(e, f);
                err.Line = s.Line;
                if (e is PostgresException pe) _s.AfterPostgresError(pe);
                if (InTry(f)) throw new CaughtError(err);
                _s.SendError(err);
                _s.SendDone(f, 0x02, 0, 0);
                _s.LastError = err.Number;
                if (Continues(e)) return Flow.Normal;
                throw new BatchAbort();
            }
        }

        private int _tryDepth;
        private bool InTry(Frame f) => _tryDepth > 0;

        private sealed class CaughtError : Exception
        {
            public readonly SqlError Error;
            public CaughtError(SqlError e) : base(e.Message) { Error = e; }
        }

        /// <summary>SQL Server goes on with the batch after a statement breaks a constraint; other errors end it.</summary>
        private static bool Continues(Exception e) =>
            e is PostgresException pe && (pe.SqlState.StartsWith("23") || pe.SqlState == "22001" || pe.SqlState == "22003") || e is TsqlException te && te.Number == 50000;

        public SqlError ToError(Exception e, Frame f)
        {
            var err = new SqlError { Message = e.Message, Procedure = f.Procedure };
            switch (e)
            {
                case TsqlException te: err.Number = te.Number; err.Severity = te.Severity; err.State = te.State; err.Message = te.Message; break;
                case PostgresException pe:
                    err.Message = pe.MessageText + (pe.Detail != null ? " " + pe.Detail : "");
                    switch (pe.SqlState)
                    {
                        case "23505": err.Number = 2627; err.Severity = 14; err.Message = "Violation of PRIMARY KEY or UNIQUE KEY constraint '" + pe.ConstraintName + "'. Cannot insert duplicate key in object '" + pe.SchemaName + "." + pe.TableName + "'. " + pe.Detail; break;
                        case "23503": err.Number = 547; err.Message = "The statement conflicted with the FOREIGN KEY constraint \"" + pe.ConstraintName + "\". " + pe.Detail; break;
                        case "23502": err.Number = 515; err.Message = "Cannot insert the value NULL into column '" + pe.ColumnName + "', table '" + pe.SchemaName + "." + pe.TableName + "'; column does not allow nulls."; break;
                        case "23514": err.Number = 547; err.Message = "The statement conflicted with the CHECK constraint \"" + pe.ConstraintName + "\"."; break;
                        case "42P01": err.Number = 208; err.Message = "Invalid object name: " + pe.MessageText; break;
                        case "42703": err.Number = 207; err.Message = "Invalid column name: " + pe.MessageText; break;
                        case "42P07": err.Number = 2714; err.Message = "There is already an object named in the database: " + pe.MessageText; break;
                        case "42883": err.Number = 195; break;
                        case "42601": err.Number = 102; err.Severity = 15; err.Message = "Incorrect syntax: " + pe.MessageText; break;
                        case "22012": err.Number = 8134; err.Message = "Divide by zero error encountered."; break;
                        case "22001": err.Number = 8152; err.Message = "String or binary data would be truncated."; break;
                        case "22003": err.Number = 8115; err.Message = "Arithmetic overflow error: " + pe.MessageText; break;
                        case "22P02": case "22007": case "22008": err.Number = 245; err.Message = "Conversion failed: " + pe.MessageText; break;
                        case "40P01": err.Number = 1205; err.Severity = 13; err.Message = "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction."; break;
                        case "57014": err.Number = 3617; err.Severity = 11; break;
                        case "3D000": err.Number = 911; break;
                        default: err.Number = 50000 + 0; break;
                    }
                    break;
                case FormatException _: case InvalidCastException _: err.Number = 245; err.Message = "Conversion failed: " + e.Message; break;
                case OverflowException _: err.Number = 8115; err.Message = "Arithmetic overflow error: " + e.Message; break;
                default: err.Number = 50000; break;
            }
            return err;
        }

        // ---- Statements --------------------------------------------------------------------------------

        private Flow ExecCore(Stmt s, Frame f)
        {
            switch (s)
            {
                case BlockStmt b: return ExecBlock(b, f);
                case SqlStmt q: ExecSql(q, f); return Flow.Normal;
                case IfStmt i:
                    if (EvalCond(i.Cond, f)) return Exec(i.Then, f);
                    return i.Else != null ? Exec(i.Else, f) : Flow.Normal;
                case WhileStmt w:
                    while (EvalCond(w.Cond, f))
                    {
                        var flow = Exec(w.Body, f);
                        if (flow == Flow.Break) break;
                        if (flow == Flow.Return) return flow;
                    }
                    return Flow.Normal;
                case LoopJumpStmt j: return j.Break ? Flow.Break : Flow.Continue;
                case DeclareStmt d: Declare(d, f); return Flow.Normal;
                case SetVarStmt sv: SetVar(sv, f); return Flow.Normal;
                case SetOptionStmt so: SetOption(so, f); return Flow.Normal;
                case ReturnStmt r:
                    f.Return = r.Expr == null ? 0 : Convert.ToInt32(EvalScalar(r.Expr, f, new TsType("int")) ?? 0);
                    return Flow.Return;
                case ExecStmt e: ExecExec(e, f); return Flow.Normal;
                case TranStmt t: _s.Transaction(t.Kind, t.Name == null ? null : t.Name.StartsWith("@") ? TsValue.ToText(f.Vars[t.Name].Value) : t.Name, f); return Flow.Normal;
                case RaiseStmt r: Raise(r, f); return Flow.Normal;
                case PrintStmt p:
                    _s.SendInfo(0, TsValue.ToText(EvalScalar(p.Expr, f, new TsType("nvarchar", -1))) ?? "", 0, f);
                    return Flow.Normal;
                case TryStmt t: return ExecTry(t, f);
                case CreateProcStmt c: CreateProc(c, f); return Flow.Normal;
                case UseStmt u: _s.Use(u.Database); _s.SendDone(f, 0, 0, 0); return Flow.Normal;
                case DatabaseStmt d: _s.DatabaseDdl(d); _s.SendDone(f, 0, 0, 0); return Flow.Normal;
            }
            // Any statement kind not listed in this switch ends with error 102 in this stub, where
            // SQL Server would run it.
            throw new TsqlException(102, "Unsupported statement.", 15);
        }

        private Flow ExecTry(TryStmt t, Frame f)
        {
            SqlError caught;
            _tryDepth++;
            try { return Exec(t.Try, f); }
            catch (CaughtError ce) { caught = ce.Error; }
            finally { _tryDepth--; }
            var saved = f.Caught;
            f.Caught = caught;
            _s.LastError = caught.Number;
            try { return Exec(t.Catch, f); }
            finally { f.Caught = saved; }
        }

        private void Declare(DeclareStmt d, Frame f)
        {
            foreach (var v in d.Vars)
            {
                if (v.TableDef != null)
                {
                    var name = Translator.Quote(v.Name.ToLowerInvariant());
                    var toks = new List<Tok> { new Tok(TK.Word, "CREATE"), new Tok(TK.Word, "TABLE"), new Tok(TK.Temp, "#" + v.Name.Substring(1)) };
                    toks.AddRange(v.TableDef);
                    var tr = Translator.Translate(toks, new Ctx(this, f));
                    var sql = tr.Sql.Replace(Translator.Quote("#" + v.Name.Substring(1).ToLowerInvariant()), name);
                    _s.Run("DROP TABLE IF EXISTS " + name, null, null);
                    _s.Run(sql, null, null);
                    _s.SchemaChanged();
                    _s.RememberNames(tr);
                    f.Vars[v.Name] = new Variable { Table = name, Type = new TsType("table") };
                    f.TempTables.Add(name);
                    continue;
                }
                if (!v.Type.IsKnown) throw new TsqlException(2715, "Column, parameter, or variable: Cannot find data type " + v.Type.Name + ".", 16);
                f.Vars[v.Name] = new Variable { Type = v.Type };
                if (v.Init != null) f.Vars[v.Name].Value = EvalScalar(v.Init, f, v.Type);
            }
        }

        private void SetVar(SetVarStmt sv, Frame f)
        {
            if (!f.Vars.TryGetValue(sv.Var, out var v) || v.Table != null) throw new TsqlException(137, "Must declare the scalar variable \"" + sv.Var + "\".", 15);
            var expr = sv.Expr;
            if (sv.Op != "=")
            {
                expr = new List<Tok> { new Tok(TK.Var, sv.Var), new Tok(TK.Op, sv.Op.Substring(0, 1)), new Tok(TK.LParen, "(") };
                expr.AddRange(sv.Expr);
                expr.Add(new Tok(TK.RParen, ")"));
            }
            v.Value = EvalScalar(expr, f, v.Type, out bool fromQuery);
            _s.RowCount = 1;
        }

        private void SetOption(SetOptionStmt so, Frame f)
        {
            var t = so.Toks;
            if (t.Count == 0) return;
            var option = t[0].V.ToUpperInvariant();
            var last = t[t.Count - 1];
            // Only NOCOUNT, IDENTITY_INSERT, TRANSACTION ISOLATION LEVEL and XACT_ABORT have an
            // effect in this stub; every other SET option is accepted and ignored, unlike SQL
            // Server, which applies options such as DATEFIRST and LOCK_TIMEOUT and reports them
            // through @@DATEFIRST and @@LOCK_TIMEOUT.
            switch (option)
            {
                case "NOCOUNT": _s.NoCount = last.Is("ON"); break;
                case "IDENTITY_INSERT":
                    if (last.Is("OFF"))
                    {
                        var toks = t.Skip(1).Take(t.Count - 2).ToList();
                        var tr = Translator.Translate(new[] { new Tok(TK.Word, "SELECT"), new Tok(TK.Num, "1"), new Tok(TK.Word, "FROM") }.Concat(toks).ToList(), new Ctx(this, f));
                        var table = tr.Sql.Substring(tr.Sql.IndexOf(" FROM ", StringComparison.Ordinal) + 6);
                        _s.ResyncIdentity(table);
                    }
                    break;
                case "TRANSACTION":
                    if (t.Count >= 4)
                    {
                        var level = string.Join(" ", t.Skip(3).Select(x => x.V.ToUpperInvariant()));
                        // SNAPSHOT is run as PostgreSQL REPEATABLE READ in this stub, while SQL
                        // Server's SNAPSHOT level needs ALLOW_SNAPSHOT_ISOLATION enabled on the
                        // database and fails otherwise.
                        if (level == "SNAPSHOT") level = "REPEATABLE READ";
                        _s.IsolationLevel = level;
                    }
                    break;
                case "XACT_ABORT": _s.XactAbort = last.Is("ON"); break;
            }
            _s.RowCount = 0;
        }

        private void Raise(RaiseStmt r, Frame f)
        {
            var a = r.Args;
            if (r.Throw && a.Count == 0)
            {
                var c = f.Caught ?? throw new TsqlException(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.", 15);
                throw new TsqlException(c.Number, c.Message, c.Severity, c.State);
            }
            if (r.Throw)
            {
                int number = Convert.ToInt32(EvalScalar(a[0], f, new TsType("int")));
                var msg = TsValue.ToText(EvalScalar(a[1], f, new TsType("nvarchar", -1)));
                throw new TsqlException(number, msg, 16, Convert.ToInt32(EvalScalar(a[2], f, new TsType("int"))));
            }
            var first = EvalScalar(a[0], f, null);
            int severity = a.Count > 1 ? Convert.ToInt32(EvalScalar(a[1], f, new TsType("int"))) : 16;
            int state = a.Count > 2 ? Convert.ToInt32(EvalScalar(a[2], f, new TsType("int"))) : 1;
            var args = a.Skip(3).Select(x => EvalScalar(x, f, null)).ToList();
            int num = first is string ? 50000 : Convert.ToInt32(first);
            // A numeric first argument gives the fixed text "Error " plus the number in this stub;
            // SQL Server instead uses the message added for that number with sp_addmessage, and
            // raises its own error if there is none.
            string text = first is string s ? FormatMessage(s, args) : "Error " + num;
            if (severity <= 10) { _s.SendInfo(num, text, state, f); return; }
            var err = new SqlError { Number = num, Message = text, Severity = (byte)Math.Min(severity, 25), State = state, Procedure = f.Procedure };
            if (InTry(f)) throw new CaughtError(err);
            _s.SendError(err);
            _s.LastError = num;
        }

        /// <summary>RAISERROR's printf-style message: %s, %d, %i, %u, with optional width and flags.</summary>
        private static string FormatMessage(string format, List<object> args)
        {
            var sb = new System.Text.StringBuilder();
            int arg = 0;
            for (int i = 0; i < format.Length; i++)
            {
                char c = format[i];
                if (c != '%' || i + 1 >= format.Length) { sb.Append(c); continue; }
                if (format[i + 1] == '%') { sb.Append('%'); i++; continue; }
                int j = i + 1;
                while (j < format.Length && "-+ #0123456789.*lhI".IndexOf(format[j]) >= 0) j++;
                // Flags, width and precision are skipped, and each placeholder turns its argument
                // into plain text whatever its type letter, so "%5d" with 42 gives "42". SQL
                // Server pads to the width and formats numbers by the type letter.
                if (j < format.Length && "sdiuoxX".IndexOf(format[j]) >= 0)
                {
                    sb.Append(arg < args.Count ? TsValue.ToText(args[arg++]) ?? "(null)" : "(null)");
                    i = j;
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        // ---- Generic statements: translated and run by PostgreSQL -----------------------------------

        private void ExecSql(SqlStmt q, Frame f)
        {
            var toks = q.Toks;
            if (toks.Count == 0) return;
            if (toks[0].Is("DROP") && toks.Count > 1 && (toks[1].Is("PROCEDURE") || toks[1].Is("PROC")))
            {
                DropProc(toks, f);
                return;
            }
            int fn = toks.Count > 3 && toks[1].Is("OR") ? 3 : 1;
            if ((toks[0].Is("CREATE") || toks[0].Is("ALTER")) && toks.Count > fn && toks[fn].Is("FUNCTION"))
            {
                CreateFunction(toks, fn + 1, f);
                return;
            }
            if (toks[0].Is("BACKUP") || toks[0].Is("RESTORE"))
            {
                _s.BackupOrRestore(toks, f, this);
                return;
            }
            var tr = Translator.Translate(toks, new Ctx(this, f));
            if (tr.NoOp) { _s.SendDone(f, 0, 0, 0); return; }
            if (toks[0].Is("CREATE") && toks.Count > 2 && toks[1].Is("TABLE") && toks[2].K == TK.Temp)
            {
                var name = Translator.Quote(toks[2].V.ToLowerInvariant());
                if (f.NestLevel > 0) f.TempTables.Add(name);
            }
            var ps = Bind(tr, f);
            _s.ExecuteStatement(tr, ps, f);
            if (tr.SchemaChange) _s.RememberNames(tr);
        }

        /// <summary>CREATE FUNCTION name (@p type, ...) RETURNS TABLE AS RETURN select: a PostgreSQL SQL function returning
        /// the select's columns, whose names and types PostgreSQL reports for the translated select.</summary>
        private void CreateFunction(List<Tok> toks, int k, Frame caller)
        {
            var p = new Parser(toks.Concat(new[] { new Tok(TK.End, "") }).ToList());
            var nameParts = new List<Tok>();
            int i = k;
            while (toks[i].IsName) { nameParts.Add(toks[i]); i++; if (toks[i].K == TK.Dot) i++; else break; }
            var f = new Frame { NestLevel = caller.NestLevel + 1 };
            var names = new List<string>();
            if (toks[i].K == TK.LParen)
            {
                var decl = Parser.ParseBatch("CREATE PROCEDURE p " + string.Join(" ", toks.Skip(i + 1).TakeWhile(t => t.K != TK.RParen || false).Select(t => t.ToString())) + " AS RETURN");
                foreach (var prm in ((CreateProcStmt)decl.Body[0]).Params)
                {
                    f.Vars[prm.Name] = new Variable { Type = prm.Type };
                    names.Add(prm.Name);
                }
                int depth = 0;
                for (; i < toks.Count; i++)
                {
                    if (toks[i].K == TK.LParen) depth++;
                    else if (toks[i].K == TK.RParen && --depth == 0) { i++; break; }
                }
            }
            if (!(toks[i].Is("RETURNS") && toks[i + 1].Is("TABLE")))
                throw new TsqlException(2812, "Only inline table-valued functions (RETURNS TABLE AS RETURN select) are supported by this SQL Server stand-in.", 16);
            i += 2;
            while (i < toks.Count && !toks[i].Is("RETURN")) i++;
            var body = toks.Skip(i + 1).ToList();
            if (body.Count > 1 && body[0].K == TK.LParen && body[body.Count - 1].K == TK.RParen) body = body.Skip(1).Take(body.Count - 2).ToList();
            var tr = Translator.Translate(body, new Ctx(this, f), names);
            var columns = new List<string>();
            var describe = "SELECT * FROM (" + tr.Sql + ") AS x LIMIT 0";
            _s.Run(describe, tr.Params.Select(b => MakeParam(null, b.PgType)).ToList(), r =>
            {
                for (int c = 0; c < r.FieldCount; c++) columns.Add(Translator.Quote(r.GetName(c)) + " " + r.GetDataTypeName(c));
            });
            var fname = string.Join(".", nameParts.Select(t => Translator.Quote(t.V.ToLowerInvariant())));
            var sql = "CREATE OR REPLACE FUNCTION " + fname + "(" + string.Join(", ", names.Select(n => f.Vars[n].Type.Pg)) + ") RETURNS TABLE (" +
                      string.Join(", ", columns) + ") LANGUAGE sql STABLE AS $tsql$ " + tr.Sql + " $tsql$";
            _s.Run("DROP FUNCTION IF EXISTS " + fname, null, null);
            _s.Run(sql, null, null);
            _s.SchemaChanged();
            tr.Declared.AddRange(tr.Names.Values);
            _s.RememberNames(tr);
            _s.SendDone(caller, 0, 0, 0);
        }

        public List<NpgsqlParameter> Bind(Translation tr, Frame f)
        {
            var ps = new List<NpgsqlParameter>();
            foreach (var b in tr.Params)
            {
                object v = b.Var != null ? f.Vars[b.Var].Value : b.Value;
                if (b.Transform != null) v = b.Transform(v);
                ps.Add(MakeParam(v, b.PgType));
            }
            return ps;
        }

        public static NpgsqlParameter MakeParam(object v, string pgType)
        {
            var p = new NpgsqlParameter { Value = v ?? DBNull.Value, DataTypeName = pgType };
            if (v is DateTime dt && pgType == "timestamp") p.Value = DateTime.SpecifyKind(dt, DateTimeKind.Unspecified);
            if (v is DateTime d2 && pgType == "timestamptz") p.Value = d2.ToUniversalTime();
            if (v is DateTimeOffset dto && pgType == "timestamptz") p.Value = dto.ToUniversalTime();
            return p;
        }

        /// <summary>Assigns a row's values to the variables of SELECT @a = ..., @b = ....</summary>
        public void Assign(Translation tr, object[] row, Frame f)
        {
            for (int i = 0; i < tr.AssignTo.Count && i < row.Length; i++)
            {
                var v = f.Vars[tr.AssignTo[i]];
                v.Value = Coerce(row[i] is DBNull ? null : row[i], v.Type);
            }
        }

        // ---- Expressions -------------------------------------------------------------------------------

        public object EvalScalar(List<Tok> expr, Frame f, TsType type) => EvalScalar(expr, f, type, out _);

        private object EvalScalar(List<Tok> expr, Frame f, TsType type, out bool fromQuery)
        {
            fromQuery = false;
            if (TryLocal(expr, f, out var local)) return Coerce(local, type);
            fromQuery = true;
            var tr = Translator.TranslateExpression(expr, new Ctx(this, f));
            var sql = tr.Sql;
            if (type != null) sql = "SELECT CAST((" + sql.Substring(7) + ") AS " + type.Pg + ")";
            object result = null;
            _s.Run(sql, Bind(tr, f), r => { if (r.Read()) result = r.IsDBNull(0) ? null : r.GetValue(0); });
            return Coerce(result, type);
        }

        /// <summary>Literals and variables need no round trip.</summary>
        private bool TryLocal(List<Tok> expr, Frame f, out object value)
        {
            value = null;
            if (expr.Count == 1)
            {
                var t = expr[0];
                switch (t.K)
                {
                    case TK.Str: value = t.V; return true;
                    case TK.Num:
                        if (int.TryParse(t.V, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) { value = i; return true; }
                        if (decimal.TryParse(t.V, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d)) { value = d; return true; }
                        return false;
                    case TK.Word: if (t.Is("NULL")) return true; return false;
                    case TK.Var:
                        if (!t.V.StartsWith("@@") && f.Vars.TryGetValue(t.V, out var v) && v.Table == null) { value = v.Value; return true; }
                        return false;
                }
            }
            if (expr.Count == 2 && expr[0].IsOp("-") && expr[1].K == TK.Num && int.TryParse(expr[1].V, out int n)) { value = -n; return true; }
            return false;
        }

        private bool EvalCond(List<Tok> cond, Frame f)
        {
            var toks = new List<Tok> { new Tok(TK.Word, "CASE"), new Tok(TK.Word, "WHEN") };
            toks.AddRange(cond);
            toks.AddRange(new[] { new Tok(TK.Word, "THEN"), new Tok(TK.Num, "1"), new Tok(TK.Word, "ELSE"), new Tok(TK.Num, "0"), new Tok(TK.Word, "END") });
            return Convert.ToInt32(EvalScalar(toks, f, null)) == 1;
        }

        /// <summary>Converts a value to the CLR type that stands for the T-SQL type (as SQL Server converts it).</summary>
        public static object Coerce(object v, TsType type)
        {
            if (v == null || v is DBNull) return null;
            if (type == null) return v;
            var inv = CultureInfo.InvariantCulture;
            switch (type.PgBase)
            {
                case "integer": return v is bool b1 ? (b1 ? 1 : 0) : v is string s1 ? int.Parse(s1.Trim(), inv) : System.Convert.ToInt32(v is decimal dd ? Math.Truncate(dd) : v, inv);
                case "bigint": return v is bool b2 ? (b2 ? 1L : 0L) : v is string s2 ? long.Parse(s2.Trim(), inv) : System.Convert.ToInt64(v is decimal d2 ? Math.Truncate(d2) : v, inv);
                case "smallint": return v is bool b3 ? (short)(b3 ? 1 : 0) : v is string s3 ? short.Parse(s3.Trim(), inv) : System.Convert.ToInt16(v, inv);
                case "boolean": return v is string s4 ? (s4.Trim() == "1" || s4.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) : v is bool ? v : System.Convert.ToDecimal(v, inv) != 0;
                case "numeric":
                    {
                        decimal d = v is string s5 ? decimal.Parse(s5.Trim(), NumberStyles.Float, inv) : v is bool b5 ? (b5 ? 1 : 0) : System.Convert.ToDecimal(v, inv);
                        return Math.Round(d, type.Name == "money" ? 4 : type.Scale, MidpointRounding.AwayFromZero);
                    }
                case "real": return v is string s6 ? float.Parse(s6, inv) : System.Convert.ToSingle(v, inv);
                case "double precision": return v is string s7 ? double.Parse(s7, inv) : System.Convert.ToDouble(v, inv);
                case "timestamp":
                    if (v is string s8) return DateTime.Parse(s8, inv);
                    if (v is DateTimeOffset o) return o.LocalDateTime;
                    if (v is DateOnly dO) return dO.ToDateTime(TimeOnly.MinValue);
                    return System.Convert.ToDateTime(v, inv);
                case "date":
                    if (v is string s9) return DateTime.Parse(s9, inv).Date;
                    if (v is DateOnly dO2) return dO2.ToDateTime(TimeOnly.MinValue);
                    return System.Convert.ToDateTime(v, inv).Date;
                case "time": return v is TimeSpan ? v : v is TimeOnly to ? to.ToTimeSpan() : v is DateTime dt ? dt.TimeOfDay : TimeSpan.Parse(v.ToString(), inv);
                case "timestamptz": return v is DateTimeOffset ? v : new DateTimeOffset(System.Convert.ToDateTime(v, inv));
                case "uuid": return v is Guid ? v : Guid.Parse(v.ToString());
                // A number always becomes 8 big-endian bytes here, because it goes through Int64.
                // SQL Server sizes the binary value from the source type, so an int gives 4 bytes.
                case "bytea": return v is byte[] ? v : v is string s10 ? System.Text.Encoding.Unicode.GetBytes(s10) : BitConverter.GetBytes(System.Convert.ToInt64(v, inv)).Reverse().ToArray();
                default:
                    var text = TsValue.ToText(v);
                    if (type.Length > 0 && text.Length > type.Length) text = text.Substring(0, type.Length);
                    return text;
            }
        }

        public object SystemValue(string name, Frame f, out string pgType)
        {
            pgType = "integer";
            switch (name)
            {
                case "ROWCOUNT": return (int)Math.Min(_s.RowCount, int.MaxValue);
                case "ERROR": return _s.LastError;
                case "TRANCOUNT": return _s.TranCount;
                case "SPID": return _s.Spid;
                case "NESTLEVEL": return f.NestLevel;
                // @@FETCH_STATUS is always -1 in this stub, unlike SQL Server, where it reports
                // the result of the session's last FETCH (0 after a successful fetch).
                case "FETCH_STATUS": return -1;
                // @@DATEFIRST is fixed at 7 here, because SET DATEFIRST is ignored; in SQL Server
                // it follows SET DATEFIRST and the session language.
                case "DATEFIRST": return 7;
                case "MAX_PRECISION": return 38;
                // @@LOCK_TIMEOUT is fixed at -1 here. SQL Server returns the value set by SET
                // LOCK_TIMEOUT.
                case "LOCK_TIMEOUT": return -1;
                // @@OPTIONS is always 0 here, even after SET NOCOUNT ON. SQL Server returns a
                // bitmask of the session's current SET options.
                case "OPTIONS": return 0;
                // @@PROCID is always 0 here, even inside a procedure. SQL Server gives the object
                // id of the current module.
                case "PROCID": return 0;
                case "ONE": return 1;
                // XACT_STATE() is only ever 1 or 0 here. SQL Server also returns -1 when the open
                // transaction can no longer be committed, as after an error inside TRY under
                // XACT_ABORT.
                case "XACT_STATE": return _s.TranCount > 0 ? 1 : 0;
                case "ERROR_NUMBER": return f.Caught?.Number;
                case "ERROR_SEVERITY": return f.Caught == null ? null : (object)(int)f.Caught.Severity;
                case "ERROR_STATE": return f.Caught?.State;
                case "ERROR_LINE": return f.Caught?.Line;
                case "IDENTITY": pgType = "numeric"; return _s.Identity;
                case "SCOPE_IDENTITY": pgType = "numeric"; return f.ScopeIdentity;
            }
            pgType = "citext";
            switch (name)
            {
                // @@VERSION is a fixed text here plus the PostgreSQL version. Clients that check
                // the major version therefore see the 11.0 release whatever backs the stub.
                case "VERSION": return "Microsoft SQL Server 2012 - 11.0.2100.60 (SQL Server stand-in on " + _s.PostgresVersion + ")";
                case "SERVERNAME": return "127.0.0.1";
                case "SERVICENAME": return "MSSQLSERVER";
                case "LANGUAGE": return "us_english";
                case "LOGIN": return _s.Login;
                case "USER": return "dbo";
                case "HOST": return _s.HostName;
                case "APP": return _s.AppName;
                case "ERROR_MESSAGE": return f.Caught?.Message;
                case "ERROR_PROCEDURE": return f.Caught?.Procedure;
            }
            throw new TsqlException(137, "Must declare the scalar variable \"@@" + name + "\".", 15);
        }

        // ---- Procedures ----------------------------------------------------------------------------------

        /// <summary>A procedure's key: schema.name in lower case, dbo when no schema is given.</summary>
        public static string ProcKey(string name)
        {
            var parts = name.Replace("[", "").Replace("]", "").Split('.').Where(p => p.Length > 0).ToList();
            if (parts.Count > 2) parts = parts.Skip(parts.Count - 2).ToList();
            if (parts.Count == 1) parts.Insert(0, "dbo");
            return string.Join(".", parts).ToLowerInvariant();
        }

        private void CreateProc(CreateProcStmt c, Frame f)
        {
            var key = ProcKey(c.Name);
            var source = _currentBatch;
            bool exists = false;
            _s.Run("SELECT 1 FROM tds.procedures WHERE name = $1", new List<NpgsqlParameter> { MakeParam(key, "citext") }, r => exists = r.Read());
            if (exists && !c.Alter) throw new TsqlException(2714, "There is already an object named '" + c.Name + "' in the database.", 16);
            if (!exists && c.Alter) throw new TsqlException(208, "Invalid object name '" + c.Name + "'.", 16);
            _s.Run("INSERT INTO tds.procedures (name, source) VALUES ($1, $2) ON CONFLICT (name) DO UPDATE SET source = excluded.source, modify_date = localtimestamp",
                new List<NpgsqlParameter> { MakeParam(key, "citext"), MakeParam(source, "text") }, null);
            ProcCache.TryRemove(_s.Database.ToLowerInvariant() + "|" + key, out _);
            _s.SendDone(f, 0, 0, 0);
        }

        private void DropProc(List<Tok> toks, Frame f)
        {
            int k = 2;
            bool ifExists = toks.Count > 3 && toks[2].Is("IF") && toks[3].Is("EXISTS");
            if (ifExists) k = 4;
            var names = new List<string>();
            var current = "";
            for (; k < toks.Count; k++)
            {
                if (toks[k].K == TK.Comma) { names.Add(current); current = ""; continue; }
                current += toks[k].K == TK.Dot ? "." : toks[k].V;
            }
            if (current.Length > 0) names.Add(current);
            foreach (var n in names)
            {
                var key = ProcKey(n);
                int count = 0;
                _s.Run("DELETE FROM tds.procedures WHERE name = $1", new List<NpgsqlParameter> { MakeParam(key, "citext") }, null, rows => count = rows);
                ProcCache.TryRemove(_s.Database.ToLowerInvariant() + "|" + key, out _);
                if (count == 0 && !ifExists) throw new TsqlException(3701, "Cannot drop the procedure '" + n + "', because it does not exist or you do not have permission.", 11);
            }
            _s.SendDone(f, 0, 0, 0);
        }

        public CreateProcStmt FindProc(string name)
        {
            var key = ProcKey(name);
            var cacheKey = _s.Database.ToLowerInvariant() + "|" + key;
            if (ProcCache.TryGetValue(cacheKey, out var p)) return p;
            string source = null;
            _s.Run("SELECT source FROM tds.procedures WHERE name = $1", new List<NpgsqlParameter> { MakeParam(key, "citext") }, r => { if (r.Read()) source = r.GetString(0); });
            if (source == null) return null;
            var block = Parser.ParseBatch(source);
            p = block.Body.OfType<CreateProcStmt>().FirstOrDefault();
            if (p != null) ProcCache[cacheKey] = p;
            return p;
        }

        public sealed class Arg
        {
            public string Name;
            public object Value;
            public TsType Type;
            public bool Output;
            public bool Default;
            public TdsTypeInfo Tds;
            public int Ordinal;
        }

        /// <summary>Runs a stored procedure with its arguments; output arguments get the parameters' last values.</summary>
        public int CallProc(CreateProcStmt p, List<Arg> args, Frame caller)
        {
            var f = new Frame { Procedure = p.Name, NestLevel = caller.NestLevel + 1 };
            if (f.NestLevel > 32) throw new TsqlException(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).", 16);
            var bound = new Dictionary<ProcParam, Arg>();
            for (int i = 0; i < args.Count; i++)
            {
                var a = args[i];
                ProcParam prm = a.Name != null ? p.Params.FirstOrDefault(x => x.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) : i < p.Params.Count ? p.Params[i] : null;
                if (prm == null)
                {
                    if (a.Name == null) throw new TsqlException(8144, "Procedure or function " + p.Name + " has too many arguments specified.", 16);
                    throw new TsqlException(8145, a.Name + " is not a parameter for procedure " + p.Name + ".", 16);
                }
                bound[prm] = a;
            }
            foreach (var prm in p.Params)
            {
                if (bound.TryGetValue(prm, out var a) && !a.Default)
                    f.Vars[prm.Name] = new Variable { Type = prm.Type, Value = Coerce(a.Value, prm.Type) };
                else if (prm.Default != null)
                    f.Vars[prm.Name] = new Variable { Type = prm.Type, Value = EvalScalar(prm.Default, f, prm.Type) };
                else
                    throw new TsqlException(201, "Procedure or function '" + p.Name + "' expects parameter '" + prm.Name + "', which was not supplied.", 16, 4);
            }
            bool noCount = _s.NoCount, xactAbort = _s.XactAbort;
            try
            {
                ExecBlock((BlockStmt)p.Body, f);
            }
            finally
            {
                // SET options that a procedure changes last until it returns.
                _s.NoCount = noCount;
                _s.XactAbort = xactAbort;
                foreach (var t in f.TempTables) _s.TryRun("DROP TABLE IF EXISTS " + t);
            }
            foreach (var (prm, a) in bound)
                if (a.Output && prm.Output) a.Value = f.Vars[prm.Name].Value;
            return f.Return ?? 0;
        }

        private void ExecExec(ExecStmt e, Frame f)
        {
            if (e.Dynamic != null)
            {
                var sql = TsValue.ToText(EvalScalar(e.Dynamic, f, new TsType("nvarchar", -1)));
                var inner = new Frame { Procedure = f.Procedure, NestLevel = f.NestLevel + 1 };
                RunText(sql ?? "", inner);
                return;
            }
            var args = e.Args.Select(a => new Arg
            {
                Name = a.Name,
                Output = a.Output,
                Default = a.Value.Count == 1 && a.Value[0].Is("DEFAULT"),
                Value = a.Value.Count == 1 && a.Value[0].Is("DEFAULT") ? null : a.Value.Count == 1 && a.Value[0].K == TK.Word && !a.Value[0].Is("NULL") ? a.Value[0].V : EvalScalar(a.Value, f, null),
            }).ToList();
            int ret = CallByName(e.Proc, args, f);
            for (int i = 0; i < e.Args.Count; i++)
            {
                var a = e.Args[i];
                if (a.Output && a.Value.Count == 1 && a.Value[0].K == TK.Var && f.Vars.TryGetValue(a.Value[0].V, out var v))
                    v.Value = Coerce(args[i].Value, v.Type);
            }
            if (e.ReturnVar != null) f.Vars[e.ReturnVar].Value = ret;
            if (f.NestLevel == 0) _s.SendReturnStatus(ret);
        }

        /// <summary>Calls a stored procedure, or one of the system procedures that the stand-in answers itself.</summary>
        public int CallByName(string name, List<Arg> args, Frame f)
        {
            var key = ProcKey(name);
            var bare = key.Substring(key.IndexOf('.') + 1);
            switch (bare)
            {
                case "sp_executesql": return ExecuteSql(args, f);
                case "sp_procedure_params_100_managed": return ProcedureParams(args, f);
                case "sp_addrolemember": case "sp_droprolemember": case "sp_addlogin": case "sp_adduser": case "sp_grantdbaccess":
                case "sp_changedbowner": case "sp_fulltext_database": case "sp_fulltext_catalog": case "sp_fulltext_table": case "sp_fulltext_column":
                case "sp_configure": case "sp_dboption": case "sp_addsrvrolemember": case "sp_reset_connection": case "sp_updatestats": case "sp_recompile":
                    // Security, configuration and SQL Server full-text administration have no counterpart in the stand-in.
                    return 0;
                case "sp_rename":
                    {
                        var from = TsValue.ToText(args[0].Value);
                        var to = TsValue.ToText(args[1].Value);
                        var kind = args.Count > 2 ? TsValue.ToText(args[2].Value) : null;
                        var parts = from.Replace("[", "").Replace("]", "").Split('.');
                        // Only the COLUMN object type is treated specially. In this stub any other
                        // or missing type renames a table, while SQL Server's sp_rename also
                        // renames indexes, statistics and other objects by their type.
                        if (string.Equals(kind, "COLUMN", StringComparison.OrdinalIgnoreCase))
                            _s.Run("ALTER TABLE " + string.Join(".", parts.Take(parts.Length - 1).Select(x => Translator.Quote(x.ToLowerInvariant()))) + " RENAME COLUMN " +
                                   Translator.Quote(parts.Last().ToLowerInvariant()) + " TO " + Translator.Quote(to.ToLowerInvariant()), null, null);
                        else
                            _s.Run("ALTER TABLE " + string.Join(".", parts.Select(x => Translator.Quote(x.ToLowerInvariant()))) + " RENAME TO " + Translator.Quote(to.ToLowerInvariant()), null, null);
                        _s.RememberName(to);
                        return 0;
                    }
            }
            var p = FindProc(name) ?? throw new TsqlException(2812, "Could not find stored procedure '" + name + "'.", 16, 62);
            return CallProc(p, args, f);
        }

        /// <summary>sp_procedure_params_100_managed @procedure_name, @procedure_schema, which SqlCommandBuilder.DeriveParameters
        /// calls: a row for the return value and one for each parameter of the kept procedure, none when there is no such procedure.</summary>
        private int ProcedureParams(List<Arg> args, Frame f)
        {
            string Value(string name) => TsValue.ToText(args.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase))?.Value);
            var schema = Value("@procedure_schema");
            var p = FindProc((schema == null ? "" : schema + ".") + Value("@procedure_name"));
            var ps = new List<(string Name, short Direction, TsType Type)>();
            if (p != null) ps.Add(("@RETURN_VALUE", 4, new TsType("int")));
            if (p != null) ps.AddRange(p.Params.Select(x => (x.Name, (short)(x.Output ? 2 : 1), x.Type)));
            short SqlDbType(TsType t) => (short)(t.Name == "numeric" ? System.Data.SqlDbType.Decimal : t.Name == "integer" ? System.Data.SqlDbType.Int :
                t.Name == "sysname" ? System.Data.SqlDbType.NVarChar : t.Name == "rowversion" ? System.Data.SqlDbType.Timestamp :
                t.Name == "sql_variant" ? System.Data.SqlDbType.Variant : Enum.Parse<System.Data.SqlDbType>(t.Name, true));
            var tr = new Translation
            {
                Kind = "SELECT",
                Sql = "SELECT p.*, NULL::citext AS \"TYPE_NAME\", NULL::citext AS \"XML_CATALOGNAME\", NULL::citext AS \"XML_SCHEMANAME\", NULL::citext AS \"XML_SCHEMACOLLECTIONNAME\" " +
                      "FROM unnest($1::text[], $2::smallint[], $3::smallint[], $4::integer[], $5::smallint[], $6::smallint[]) WITH ORDINALITY AS " +
                      "p(\"PARAMETER_NAME\", \"PARAMETER_TYPE\", \"MANAGED_DATA_TYPE\", \"CHARACTER_MAXIMUM_LENGTH\", \"NUMERIC_PRECISION\", \"NUMERIC_SCALE\", \"ORDINAL_POSITION\")"
            };
            var values = new List<NpgsqlParameter>
            {
                MakeParam(ps.Select(x => x.Name).ToArray(), "text[]"),
                MakeParam(ps.Select(x => x.Direction).ToArray(), "smallint[]"),
                MakeParam(ps.Select(x => SqlDbType(x.Type)).ToArray(), "smallint[]"),
                // Characters or bytes; 0 for max.
                MakeParam(ps.Select(x => x.Type.PgBase == "citext" || x.Type.PgBase == "bytea" ? (int?)Math.Max(x.Type.Length, 0) : null).ToArray(), "integer[]"),
                MakeParam(ps.Select(x => x.Type.Precision > 0 ? (short?)x.Type.Precision : null).ToArray(), "smallint[]"),
                MakeParam(ps.Select(x => x.Type.Precision > 0 ? (short?)x.Type.Scale : null).ToArray(), "smallint[]"),
            };
            _s.ExecuteStatement(tr, values, f);
            return 0;
        }

        /// <summary>sp_executesql @stmt, @params, @p1 = ..., ...: the statement runs with the declared parameters.</summary>
        private int ExecuteSql(List<Arg> args, Frame caller)
        {
            if (args.Count == 0) throw new TsqlException(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.", 16);
            var sql = TsValue.ToText(args[0].Value) ?? "";
            var f = new Frame { Procedure = caller.Procedure, NestLevel = caller.NestLevel + 1 };
            var declared = new List<ProcParam>();
            if (args.Count > 1 && args[1].Value != null && TsValue.ToText(args[1].Value).Trim().Length > 0)
            {
                var block = Parser.ParseBatch("CREATE PROCEDURE p " + TsValue.ToText(args[1].Value) + " AS RETURN");
                declared = ((CreateProcStmt)block.Body[0]).Params;
            }
            var rest = args.Skip(2).ToList();
            for (int i = 0; i < declared.Count; i++)
            {
                var prm = declared[i];
                var a = rest.FirstOrDefault(x => x.Name != null && x.Name.Equals(prm.Name, StringComparison.OrdinalIgnoreCase)) ?? (i < rest.Count && rest[i].Name == null ? rest[i] : null);
                object value = a != null && !a.Default ? a.Value : prm.Default != null ? EvalScalar(prm.Default, f, prm.Type) : null;
                if (a == null && prm.Default == null)
                    throw new TsqlException(8178, "The parameterized query '(" + TsValue.ToText(args[1].Value) + ")' expects the parameter '" + prm.Name + "', which was not supplied.", 16);
                f.Vars[prm.Name] = new Variable { Type = prm.Type, Value = Coerce(value, prm.Type) };
            }
            try
            {
                RunText(sql, f);
            }
            finally
            {
                foreach (var t in f.TempTables) _s.TryRun("DROP TABLE IF EXISTS " + t);
            }
            foreach (var prm in declared)
            {
                var a = rest.FirstOrDefault(x => x.Name != null && x.Name.Equals(prm.Name, StringComparison.OrdinalIgnoreCase));
                if (a != null && a.Output) a.Value = f.Vars[prm.Name].Value;
            }
            caller.ScopeIdentity = caller.ScopeIdentity;
            return f.Return ?? 0;
        }
    }
}
