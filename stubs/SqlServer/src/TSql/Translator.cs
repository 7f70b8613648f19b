// Stand-in for Microsoft SQL Server: translates one T-SQL statement into PostgreSQL. Names are folded to lower
// case (SQL Server's are case-blind), variables become $n parameters, TOP becomes LIMIT, T-SQL functions map
// onto PostgreSQL's or onto the helpers in the tsql schema (see Postgres/Setup.cs), CONTAINS/FREETEXT onto
// PostgreSQL's full-text search, temp tables #t onto temporary tables, and T-SQL's UPDATE/DELETE ... FROM
// onto PostgreSQL's forms.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn.TSql
{
    public sealed class Binding
    {
        public string Var;
        public object Value;
        public string PgType;
        /// <summary>Turns a variable's value into the parameter's value (used for full-text conditions).</summary>
        public Func<object, object> Transform;
    }

    public interface ITranslateContext
    {
        TsType VarType(string name);
        bool IsTableVar(string name);
        string Database { get; }
        /// <summary>The value of @@ROWCOUNT and the other system values, with the PostgreSQL type that carries it.</summary>
        object SystemValue(string name, out string pgType);
        /// <summary>The parameter types of a user function (schema.name as PostgreSQL reads it), or null when there is none.</summary>
        IList<string> FunctionParams(string name);
    }

    public sealed class Translation
    {
        public string Sql;
        public List<Binding> Params = new List<Binding>();
        public List<string> AssignTo;
        public string Kind = "";
        public string Table;
        public Dictionary<string, string> Names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Column and table names as declared (CREATE TABLE, ALTER TABLE ADD), to keep their case.</summary>
        public List<string> Declared = new List<string>();
        public bool NoOp;
        public bool SchemaChange;
        /// <summary>The functions called, whose names PostgreSQL gives to unnamed result columns.</summary>
        public HashSet<string> Functions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The T-SQL types of the result columns that a CAST, CONVERT or variable gives (null where unknown), by position.</summary>
        public List<TsType> ItemTypes = new List<TsType>();
    }

    public sealed class Translator
    {
        private static readonly HashSet<string> PgReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "limit", "offset", "analyse", "analyze", "array", "asymmetric", "both", "do", "ilike", "isnull", "notnull", "leading",
            "trailing", "localtime", "localtimestamp", "only", "placing", "returning", "symmetric", "variadic", "window", "verbose",
            "freeze", "similar", "lateral", "concurrently", "overlaps", "collation", "current_role", "current_catalog", "fetch",
            "authorization", "binary", "cross", "full", "inner", "join", "left", "natural", "outer", "right", "tablesample", "user",
            "end", "case", "default", "order", "group", "check", "column", "constraint", "primary", "references", "table", "unique",
            "when", "then", "else", "desc", "asc", "all", "any", "some", "as", "from", "where", "into", "select", "union", "to"
        };

        private static readonly HashSet<string> TableHints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "READCOMMITTED",
            "READUNCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "NOWAIT", "INDEX", "FORCESEEK", "READCOMMITTEDLOCK", "NOEXPAND"
        };

        /// <summary>
        /// RAND maps onto random, which PostgreSQL evaluates once per row, so each row gets its own
        /// value. SQL Server evaluates RAND() once per query and gives every row the same value.
        /// </summary>
        private static readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["isnull"] = "tsql.isnull", ["getdate"] = "tsql.getdate", ["sysdatetime"] = "tsql.getdate", ["getutcdate"] = "tsql.getutcdate",
            ["sysutcdatetime"] = "tsql.getutcdate", ["len"] = "tsql.len", ["datalength"] = "tsql.datalength", ["charindex"] = "tsql.charindex",
            ["newid"] = "gen_random_uuid", ["ceiling"] = "ceil", ["replicate"] = "repeat", ["space"] = "tsql.space", ["str"] = "tsql.str",
            ["isnumeric"] = "tsql.isnumeric", ["isdate"] = "tsql.isdate", ["year"] = "tsql.year", ["month"] = "tsql.month", ["day"] = "tsql.day",
            ["db_name"] = "tsql.db_name", ["db_id"] = "tsql.db_id", ["object_id"] = "tsql.object_id", ["object_name"] = "tsql.object_name",
            ["schema_name"] = "tsql.schema_name", ["serverproperty"] = "tsql.serverproperty", ["databasepropertyex"] = "tsql.databasepropertyex",
            ["fulltextserviceproperty"] = "tsql.fulltextserviceproperty", ["fulltextcatalogproperty"] = "tsql.fulltextcatalogproperty",
            ["objectproperty"] = "tsql.objectproperty", ["columnproperty"] = "tsql.columnproperty", ["is_srvrolemember"] = "tsql.is_srvrolemember",
            ["is_member"] = "tsql.is_member", ["has_dbaccess"] = "tsql.has_dbaccess", ["ident_current"] = "tsql.ident_current",
            ["count"] = "tsql.count", ["count_big"] = "count", ["square"] = "tsql.square", ["log"] = "ln", ["log10"] = "log", ["atn2"] = "atan2", ["stuff"] = "tsql.stuff",
            ["patindex"] = "tsql.patindex", ["rand"] = "random", ["round"] = "tsql.round", ["char"] = "chr", ["nchar"] = "chr",
            ["unicode"] = "ascii", ["quotename"] = "tsql.quotename", ["eomonth"] = "tsql.eomonth", ["col_length"] = "tsql.col_length",
            ["type_id"] = "tsql.type_id", ["ltrim"] = "tsql.ltrim", ["rtrim"] = "tsql.rtrim", ["left"] = "tsql.left", ["right"] = "tsql.right",
            ["replace"] = "tsql.replace", ["substring"] = "tsql.substring", ["upper"] = "tsql.upper", ["lower"] = "tsql.lower",
            ["dateadd"] = "tsql.dateadd", ["datediff"] = "tsql.datediff", ["datepart"] = "tsql.datepart", ["datename"] = "tsql.datename",
            ["datefromparts"] = "make_date", ["checksum"] = "tsql.checksum", ["binary_checksum"] = "tsql.checksum", ["format"] = "tsql.format",
        };

        private static readonly Dictionary<string, string> SessionFunctions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["scope_identity"] = "SCOPE_IDENTITY", ["suser_sname"] = "LOGIN", ["suser_name"] = "LOGIN", ["user_name"] = "USER",
            ["current_user"] = "USER", ["system_user"] = "LOGIN", ["session_user"] = "USER", ["host_name"] = "HOST", ["app_name"] = "APP",
            ["xact_state"] = "XACT_STATE", ["error_message"] = "ERROR_MESSAGE", ["error_number"] = "ERROR_NUMBER",
            ["error_severity"] = "ERROR_SEVERITY", ["error_state"] = "ERROR_STATE", ["error_line"] = "ERROR_LINE",
            ["error_procedure"] = "ERROR_PROCEDURE", ["original_login"] = "LOGIN", ["suser_id"] = "ONE", ["user_id"] = "ONE",
        };

        private readonly List<Tok> _t;
        private readonly ITranslateContext _ctx;
        private readonly Translation _r = new Translation();
        private readonly StringBuilder _sb = new StringBuilder();
        private readonly Dictionary<string, int> _varParams = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        private Translator(List<Tok> toks, ITranslateContext ctx)
        {
            _t = toks.Where(t => t.K != TK.End).ToList();
            _ctx = ctx;
        }

        /// <summary>Translates a statement; fixedParams are the variables that become $1, $2, ... in that order (a function's parameters).</summary>
        public static Translation Translate(List<Tok> toks, ITranslateContext ctx, IList<string> fixedParams = null)
        {
            var tr = new Translator(toks, ctx);
            if (fixedParams != null)
                foreach (var name in fixedParams)
                {
                    tr._r.Params.Add(new Binding { Var = name, PgType = ctx.VarType(name).PgBase });
                    tr._varParams[name] = tr._r.Params.Count;
                }
            tr.Run();
            return tr._r;
        }

        /// <summary>Translates an expression into the select list of a one-row query.</summary>
        public static Translation TranslateExpression(List<Tok> expr, ITranslateContext ctx)
        {
            var toks = new List<Tok> { new Tok(TK.Word, "SELECT") };
            toks.AddRange(expr);
            return Translate(toks, ctx);
        }

        private Tok At(int i) => i >= 0 && i < _t.Count ? _t[i] : new Tok(TK.End, "");
        private void Emit(string s)
        {
            if (_sb.Length > 0 && s.Length > 0 && !(_sb[_sb.Length - 1] == '(' || s == ")" || s == "," || s == "." || _sb[_sb.Length - 1] == '.' || s == "(" && (char.IsLetterOrDigit(_sb[_sb.Length - 1]) || _sb[_sb.Length - 1] == '"' || _sb[_sb.Length - 1] == '_')))
                _sb.Append(' ');
            _sb.Append(s);
        }

        private void Run()
        {
            for (int i = 0; i < _t.Count; i++)
            {
                if (_t[i].K == TK.Word && At(i + 1).K == TK.LParen && !(At(i - 1).Is("AS")))
                {
                    _r.Functions.Add(_t[i].V);
                    if (Functions.TryGetValue(_t[i].V, out var fn)) _r.Functions.Add(fn.Substring(fn.IndexOf('.') + 1));
                    continue;
                }
                if (_t[i].IsName && !_r.Names.ContainsKey(_t[i].V)) _r.Names[_t[i].V] = _t[i].V;
            }
            if (_t.Count == 0) { _r.NoOp = true; return; }
            var head = _t[0];
            _r.Kind = head.V.ToUpperInvariant();
            if (_r.Kind == "WITH")
            {
                var main = _t.Skip(1).FirstOrDefault(t => t.Is("SELECT") || t.Is("INSERT") || t.Is("UPDATE") || t.Is("DELETE"));
                var last = _t.LastOrDefault(t => t.Is("INSERT") || t.Is("UPDATE") || t.Is("DELETE"));
                _r.Kind = last != null ? last.V.ToUpperInvariant() : "SELECT";
            }
            switch (head.V.ToUpperInvariant())
            {
                case "CREATE":
                case "ALTER":
                    if (CreateOrAlter()) return;
                    break;
                case "DROP":
                    if (Drop()) return;
                    break;
                case "GRANT": case "DENY": case "REVOKE": case "DBCC": case "CHECKPOINT":
                    _r.NoOp = true; return;
                case "UPDATE":
                    if (UpdateFrom()) return;
                    break;
                case "DELETE":
                    if (DeleteFrom()) return;
                    break;
                case "INSERT":
                    {
                        int k = 1;
                        if (At(k).Is("TOP")) k = SkipTop(k);
                        if (At(k).Is("INTO")) k++;
                        _r.Table = NameAt(k, out _);
                        break;
                    }
                case "TRUNCATE":
                    _r.SchemaChange = false;
                    break;
            }
            Range(0, _t.Count, true);
            Finish();
            if (_r.Kind == "SELECT") ItemTypes();
        }

        /// <summary>The types of the main select list's items that are a CAST, CONVERT, variable or ISNULL of one; up to a *.</summary>
        private void ItemTypes()
        {
            int depth = 0, s = -1;
            for (int j = 0; j < _t.Count && s < 0; j++)
            {
                if (_t[j].K == TK.LParen) depth++;
                else if (_t[j].K == TK.RParen) depth--;
                else if (depth == 0 && _t[j].Is("SELECT")) s = j + 1;
            }
            if (s < 0) return;
            if (At(s).Is("DISTINCT") || At(s).Is("ALL")) s++;
            if (At(s).Is("TOP")) { s = SkipTop(s); if (At(s).Is("WITH") && At(s + 1).Is("TIES")) s += 2; }
            int e = s;
            for (depth = 0; e < _t.Count && !(depth == 0 && IsSelectListEnd(_t[e])); e++)
            {
                if (_t[e].K == TK.LParen) depth++;
                else if (_t[e].K == TK.RParen) depth--;
            }
            foreach (var (a, b) in Args(s, e))
            {
                if (At(b - 1).IsOp("*")) return;
                int x = At(a).IsName && At(a + 1).IsOp("=") ? a + 2 : a;
                _r.ItemTypes.Add(ExprType(x, b, true));
            }
        }

        /// <summary>The type of the expression from k to end (an alias may follow when item is set), where the tokens tell it.</summary>
        private TsType ExprType(int k, int end, bool item)
        {
            bool Whole(int after) => after == end || item && (At(after).Is("AS") && after + 2 == end || after + 1 == end && (At(after).IsName || At(after).K == TK.Str));
            var t = At(k);
            if (t.K == TK.Var && !t.V.StartsWith("@@") && Whole(k + 1)) return _ctx.VarType(t.V);
            if (t.K != TK.Word || At(k + 1).K != TK.LParen) return null;
            int c = Close(k + 1);
            if (!Whole(c + 1)) return null;
            if (t.Is("CAST") || t.Is("TRY_CAST"))
            {
                int asAt = TopLevel(k + 2, "AS");
                return asAt > k && asAt < c ? TypeAt(asAt + 1, out _) : null;
            }
            if (t.Is("CONVERT") || t.Is("TRY_CONVERT")) return TypeAt(k + 2, out _);
            if (t.Is("ISNULL")) { var a = Args(k + 2, c); return ExprType(a[0].Item1, a[0].Item2, false); }
            return null;
        }

        private void Finish()
        {
            _r.Sql = _sb.ToString();
            if (_sb.Length == 0) _r.NoOp = true;
        }

        private int SkipTop(int k)
        {
            k++;
            if (At(k).K == TK.LParen) k = Close(k) + 1; else k++;
            if (At(k).Is("PERCENT")) k++;
            return k;
        }

        /// <summary>Index of the parenthesis closing the one at i.</summary>
        private int Close(int i)
        {
            int depth = 0;
            for (int j = i; j < _t.Count; j++)
            {
                if (_t[j].K == TK.LParen) depth++;
                else if (_t[j].K == TK.RParen && --depth == 0) return j;
            }
            throw new TsqlException(102, "Incorrect syntax near '('.", 15);
        }

        /// <summary>Splits [start, end) at the commas of depth 0.</summary>
        private List<(int, int)> Args(int start, int end)
        {
            var list = new List<(int, int)>();
            int depth = 0, s = start, caseDepth = 0;
            for (int j = start; j < end; j++)
            {
                var t = _t[j];
                if (t.K == TK.LParen) depth++;
                else if (t.K == TK.RParen) depth--;
                else if (t.Is("CASE")) caseDepth++;
                else if (t.Is("END") && caseDepth > 0) caseDepth--;
                else if (t.K == TK.Comma && depth == 0 && caseDepth == 0) { list.Add((s, j)); s = j + 1; }
            }
            if (end > s || list.Count > 0) list.Add((s, end));
            return list;
        }

        /// <summary>A possibly qualified name at k; returns its translation and sets next to the token after it.</summary>
        private string NameAt(int k, out int next)
        {
            var parts = new List<string>();
            int j = k;
            while (true)
            {
                var t = At(j);
                if (t.K == TK.Dot) { parts.Add(null); j++; continue; }
                if (!(t.IsName || t.K == TK.Temp || t.K == TK.Var)) break;
                parts.Add(Ident(t));
                j++;
                if (At(j).K != TK.Dot) break;
                j++;
            }
            next = j;
            parts = parts.Where(p => p != null).ToList();
            // Of a name with three or four parts only the last two are kept, so db.schema.table
            // names the schema's table in the current database even when db names another
            // database, which SQL Server would read from.
            if (parts.Count >= 3) parts = parts.Skip(parts.Count - 2).ToList();
            return string.Join(".", parts);
        }

        /// <summary>A name as PostgreSQL reads it: lower case, quoted when it needs to be.</summary>
        public string Ident(Tok t)
        {
            if (t.K == TK.Var)
                return _ctx.IsTableVar(t.V) ? Quote(t.V.ToLowerInvariant()) : t.V;
            if (t.K == TK.Temp) return Quote(t.V.ToLowerInvariant());
            string v = t.V.ToLowerInvariant();
            if (t.K == TK.QIdent || PgReserved.Contains(v) || !v.All(c => char.IsLetterOrDigit(c) || c == '_') || char.IsDigit(v[0])) return Quote(v);
            return v;
        }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private string Param(Binding b)
        {
            _r.Params.Add(b);
            return "$" + _r.Params.Count;
        }

        private string VarParam(string name)
        {
            if (_varParams.TryGetValue(name, out int n)) return "$" + n;
            var type = _ctx.VarType(name);
            if (type == null) throw new TsqlException(137, "Must declare the scalar variable \"" + name + "\".", 15);
            _r.Params.Add(new Binding { Var = name, PgType = type.PgBase });
            _varParams[name] = _r.Params.Count;
            return "$" + _r.Params.Count + "::" + type.PgBase;
        }

        private static bool IsSelectListEnd(Tok t) => t.Is("FROM") || t.Is("WHERE") || t.Is("INTO") || t.Is("GROUP") || t.Is("ORDER") || t.Is("UNION") || t.Is("HAVING") || t.Is("EXCEPT") || t.Is("INTERSECT") || t.Is("OPTION") || t.Is("FOR");

        /// <summary>Translates the tokens [start, end).</summary>
        private void Range(int start, int end, bool top = false)
        {
            var limits = new Stack<(int depth, string limit)>();
            int depth = 0;
            bool inSelectList = false;
            int selectDepth = -1;
            for (int i = start; i < end; i++)
            {
                var t = _t[i];
                var next = i + 1 < end ? _t[i + 1] : new Tok(TK.End, "");
                // schema.function(...): the arguments are converted to the declared parameter types, as SQL Server does.
                if (t.IsName && next.K == TK.LParen && i - 2 >= start && _t[i - 1].K == TK.Dot && _t[i - 2].IsName &&
                    _ctx.FunctionParams(_t[i - 2].V.ToLowerInvariant() + "." + t.V.ToLowerInvariant()) is IList<string> types)
                {
                    int c = Close(i + 1);
                    Emit(Ident(t)); Emit("(");
                    var a = Args(i + 2, c);
                    for (int k = 0; k < a.Count; k++)
                    {
                        if (k > 0) Emit(",");
                        if (k < types.Count) { Emit("CAST("); Range(a[k].Item1, a[k].Item2); Emit("AS " + types[k] + ")"); }
                        else Range(a[k].Item1, a[k].Item2);
                    }
                    Emit(")");
                    i = c;
                    continue;
                }
                switch (t.K)
                {
                    case TK.LParen:
                        depth++; Emit("("); continue;
                    case TK.RParen:
                        while (limits.Count > 0 && limits.Peek().depth == depth) Emit("LIMIT " + limits.Pop().limit);
                        depth--; Emit(")"); continue;
                    case TK.Comma: Emit(","); continue;
                    case TK.Semi: continue;
                    case TK.Dot:
                        if (next.K == TK.Dot) continue;
                        Emit("."); continue;
                    case TK.Str:
                        if (i > start && _t[i - 1].Is("AS")) { Emit(Quote(t.V.ToLowerInvariant())); _r.Names[t.V] = t.V; continue; }
                        Emit("'" + t.V.Replace("'", "''") + "'"); continue;
                    case TK.Num: Emit(t.V); continue;
                    case TK.Bin: Emit("'\\x" + t.V + "'::bytea"); continue;
                    case TK.Temp: Emit(Ident(t)); continue;
                    case TK.Op:
                        switch (t.V)
                        {
                            case "!<": Emit(">="); continue;
                            case "!>": Emit("<="); continue;
                            case "^": Emit("#"); continue;
                            case "+=": case "-=": case "*=": case "/=":
                                {
                                    int k = i - 1;
                                    Emit("="); Emit(Ident(_t[k])); Emit(t.V.Substring(0, 1)); continue;
                                }
                        }
                        Emit(t.V); continue;
                    case TK.Var:
                        if (top && inSelectList && depth == selectDepth && next.K == TK.Op && (next.V == "=") && (i > start && (_t[i - 1].K == TK.Comma || _t[i - 1].Is("SELECT") || _t[i - 1].Is("DISTINCT") || _t[i - 1].K == TK.RParen || _t[i - 1].K == TK.Num)))
                        {
                            if (_ctx.VarType(t.V) == null) throw new TsqlException(137, "Must declare the scalar variable \"" + t.V + "\".", 15);
                            (_r.AssignTo ??= new List<string>()).Add(t.V);
                            i++;
                            continue;
                        }
                        if (t.V.StartsWith("@@")) { Emit(SystemValue(t.V)); continue; }
                        if (_ctx.IsTableVar(t.V)) { Emit(Ident(t)); continue; }
                        Emit(VarParam(t.V));
                        continue;
                    case TK.QIdent:
                        Emit(Ident(t)); continue;
                }
                // Words.
                string w = t.V.ToUpperInvariant();
                if (depth == selectDepth && inSelectList && IsSelectListEnd(t)) inSelectList = false;
                switch (w)
                {
                    case "SELECT":
                        Emit("SELECT");
                        inSelectList = true; selectDepth = depth;
                        if (next.Is("DISTINCT") || next.Is("ALL")) { Emit(next.V.ToUpperInvariant()); i++; next = i + 1 < end ? _t[i + 1] : next; }
                        if (next.Is("TOP"))
                        {
                            int k = i + 2;
                            string limit;
                            if (At(k).K == TK.LParen) { int c = Close(k); limit = Sub(k, c + 1); k = c + 1; }
                            else { limit = Sub(k, k + 1); k++; }
                            // A TOP with PERCENT pushes no limit, so every row comes back where
                            // SQL Server returns only that share of them. WITH TIES is skipped
                            // too, so rows tied with the last one are not added as SQL Server adds
                            // them.
                            bool percent = At(k).Is("PERCENT");
                            if (percent) k++;
                            if (At(k).Is("WITH") && At(k + 1).Is("TIES")) k += 2;
                            if (!percent) limits.Push((depth, limit));
                            i = k - 1;
                        }
                        continue;
                    case "TOP":
                        // TOP outside a SELECT list is skipped, so an INSERT, UPDATE or DELETE
                        // with TOP (n) acts on every row it matches rather than on n of them as in
                        // SQL Server.
                        i = SkipTop(i) - 1;
                        continue;
                    case "INTO":
                        Emit("INTO");
                        if (_r.Kind == "SELECT" && depth == 0 && (next.K == TK.Temp || _ctx.IsTableVar(next.V))) { Emit("TEMP"); _r.SchemaChange = true; }
                        else if (_r.Kind == "SELECT" && depth == 0) _r.SchemaChange = true;
                        continue;
                    case "INSERT":
                        Emit("INSERT");
                        if (!next.Is("INTO")) Emit("INTO");
                        continue;
                    case "WITH":
                        // Table hints in WITH (...) are dropped. A NOLOCK or READUNCOMMITTED read
                        // therefore sees only committed rows, since PostgreSQL never reads
                        // uncommitted data, and UPDLOCK, HOLDLOCK or TABLOCK take none of the
                        // locks they take in SQL Server.
                        if (next.K == TK.LParen && TableHints.Contains(At(i + 2).V))
                        {
                            i = Close(i + 1);
                            continue;
                        }
                        // A recursive CTE has no depth limit here. SQL Server stops one with an
                        // error at 100 levels unless OPTION (MAXRECURSION) sets another limit, and
                        // that option is dropped below.
                        if (i == start && top && IsRecursive()) { Emit("WITH RECURSIVE"); continue; }
                        Emit("WITH");
                        continue;
                    case "OPTION":
                        // Query hints in OPTION (...) are dropped whole, MAXRECURSION included.
                        if (next.K == TK.LParen && depth == 0) { i = Close(i + 1); continue; }
                        break;
                    case "OFFSET":
                    case "FETCH":
                        {
                            // OFFSET @n ROWS FETCH NEXT @m ROWS ONLY: PostgreSQL takes a typed parameter there only in parentheses.
                            int v = w == "FETCH" && (next.Is("NEXT") || next.Is("FIRST")) ? i + 2 : i + 1;
                            if (At(v).K != TK.Var || At(v).V.StartsWith("@@") || v > i + 1 && v >= end) break;
                            Emit(w);
                            if (v > i + 1) Emit(next.V.ToUpperInvariant());
                            Emit("(" + VarParam(At(v).V) + ")");
                            i = v;
                            continue;
                        }
                    case "COLLATE":
                        // Only case sensitivity is carried over; a collation's accent, kana or
                        // width sensitivity is lost. Under a _CI_AI collation, for example, 'e'
                        // and 'é' differ here though SQL Server finds them equal.
                        Emit(next.V.IndexOf("_CS_", StringComparison.OrdinalIgnoreCase) >= 0 || next.V.EndsWith("_BIN", StringComparison.OrdinalIgnoreCase) || next.V.EndsWith("_BIN2", StringComparison.OrdinalIgnoreCase) ? "::text" : "::citext");
                        i++;
                        continue;
                    case "CURRENT_TIMESTAMP":
                        Emit("tsql.getdate()"); continue;
                    case "LIKE":
                        {
                            // SQL Server's LIKE has no escape character unless one is named.
                            int e = ExpressionEnd(i + 1, end);
                            // A bracket class such as [a-c] or [^0-9] in the pattern is matched
                            // literally here, since PostgreSQL's LIKE knows only % and _ as
                            // wildcards, unlike SQL Server's LIKE.
                            Emit("LIKE ("); Range(i + 1, e); Emit(")");
                            if (!At(e).Is("ESCAPE")) Emit("ESCAPE ''");
                            i = e - 1;
                            continue;
                        }
                    case "CROSS":
                    case "OUTER":
                        if (next.Is("APPLY"))
                        {
                            int close = At(i + 2).K == TK.LParen ? Close(i + 2) : i + 2;
                            int k = close + 1;
                            if (At(k).Is("AS")) k++;
                            Emit(w == "CROSS" ? "CROSS JOIN LATERAL" : "LEFT JOIN LATERAL");
                            Range(i + 2, k + 1);
                            if (w == "OUTER") Emit("ON TRUE");
                            i = k;
                            continue;
                        }
                        break;
                    case "CONVERT":
                    case "TRY_CONVERT":
                        if (next.K == TK.LParen) { i = Convert(i + 1); continue; }
                        break;
                    case "CAST":
                    case "TRY_CAST":
                        if (next.K == TK.LParen) { i = Cast(i + 1); continue; }
                        break;
                    case "IIF":
                        if (next.K == TK.LParen)
                        {
                            int c = Close(i + 1);
                            var a = Args(i + 2, c);
                            Emit("CASE WHEN"); Range(a[0].Item1, a[0].Item2); Emit("THEN"); Range(a[1].Item1, a[1].Item2); Emit("ELSE"); Range(a[2].Item1, a[2].Item2); Emit("END");
                            i = c;
                            continue;
                        }
                        break;
                    case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME": case "DATEDIFF_BIG":
                        if (next.K == TK.LParen)
                        {
                            int c = Close(i + 1);
                            var a = Args(i + 2, c);
                            Emit(Functions[w == "DATEDIFF_BIG" ? "datediff" : w.ToLowerInvariant()] + "(");
                            Emit("'" + _t[a[0].Item1].V.ToLowerInvariant() + "'");
                            foreach (var (s, e) in a.Skip(1)) { Emit(","); Range(s, e); }
                            Emit(")");
                            i = c;
                            continue;
                        }
                        break;
                    case "CONTAINS":
                    case "FREETEXT":
                        if (next.K == TK.LParen) { i = FullText(i + 1, w == "FREETEXT"); continue; }
                        break;
                    case "NOT":
                        if (next.Is("FOR") && At(i + 2).Is("REPLICATION")) { i += 2; continue; }
                        break;
                    case "ROWGUIDCOL": case "CLUSTERED": case "NONCLUSTERED": case "SPARSE":
                        continue;
                    case "NOCHECK":
                        continue;
                }
                if (next.K == TK.LParen && !(i > start && _t[i - 1].K == TK.Dot) && !(next.K == TK.Dot))
                {
                    if (Functions.TryGetValue(t.V, out var fn)) { Emit(fn); continue; }
                    if (SessionFunctions.TryGetValue(t.V, out var sv) && At(i + 2).K == TK.RParen)
                    {
                        Emit(SystemValue(sv)); i += 2; continue;
                    }
                }
                if ((w == "CURRENT_USER" || w == "SYSTEM_USER" || w == "SESSION_USER") && next.K != TK.LParen) { Emit(SystemValue(SessionFunctions[w])); continue; }
                // Table hints written without WITH: name (NOLOCK).
                if (t.IsName && next.K == TK.LParen && TableHints.Contains(At(i + 2).V) && At(i + 3).K == TK.RParen && !Functions.ContainsKey(t.V))
                {
                    Emit(Ident(t)); i += 3; continue;
                }
                // db..table and db.schema.table: the database part is dropped.
                if (next.K == TK.Dot && At(i + 2).K == TK.Dot) { continue; }
                if (next.K == TK.Dot && At(i + 3).K == TK.Dot && At(i + 2).IsName && At(i + 4).IsName &&
                    (t.V.Equals(_ctx.Database, StringComparison.OrdinalIgnoreCase) || t.Is("master") || t.Is("tempdb") || t.Is("msdb")) && !(i > start && _t[i - 1].K == TK.Dot))
                {
                    i++; continue;
                }
                if (IsKeyword(t) && !(i > start && _t[i - 1].K == TK.Dot) && !(next.K == TK.Dot)) Emit(t.V.ToUpperInvariant());
                else Emit(Ident(t));
            }
            while (limits.Count > 0) Emit("LIMIT " + limits.Pop().limit);
        }

        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "in", "is", "null", "as", "on", "join", "inner", "left", "right", "full", "outer",
            "cross", "group", "by", "order", "having", "union", "all", "distinct", "case", "when", "then", "else", "end", "exists", "between",
            "like", "asc", "desc", "insert", "into", "values", "update", "set", "delete", "create", "table", "drop", "alter", "add", "column",
            "primary", "key", "foreign", "references", "unique", "check", "constraint", "default", "index", "view", "with", "over", "partition",
            "except", "intersect", "any", "some", "escape", "true", "false", "cascade", "no", "action", "rows", "row", "fetch", "next", "first",
            "only", "offset", "schema", "truncate", "if", "temp", "returning", "lateral", "recursive", "to", "for", "of", "limit", "include"
        };

        private static bool IsKeyword(Tok t) => t.K == TK.Word && Keywords.Contains(t.V);

        private string Sub(int start, int end)
        {
            var saved = _sb.ToString();
            _sb.Clear();
            Range(start, end);
            var s = _sb.ToString();
            _sb.Clear();
            _sb.Append(saved);
            return s;
        }

        private string SystemValue(string name)
        {
            var v = _ctx.SystemValue(name.TrimStart('@').ToUpperInvariant(), out var pg);
            return Param(new Binding { Value = v, PgType = pg }) + "::" + pg;
        }

        /// <summary>The end of the operand that follows LIKE.</summary>
        private int ExpressionEnd(int i, int end)
        {
            int depth = 0;
            for (int j = i; j < end; j++)
            {
                var t = _t[j];
                if (t.K == TK.LParen) depth++;
                else if (t.K == TK.RParen) { if (depth == 0) return j; depth--; }
                else if (depth == 0 && (t.K == TK.Comma || t.K == TK.Semi || t.K == TK.Word && (t.Is("AND") || t.Is("OR") || t.Is("THEN") || t.Is("WHEN") || t.Is("ELSE") || t.Is("END") || t.Is("ESCAPE") || t.Is("ORDER") || t.Is("GROUP") || t.Is("UNION") || t.Is("HAVING") || t.Is("WHERE") || t.Is("SELECT") || t.Is("INSERT") || t.Is("UPDATE") || t.Is("DELETE") || t.Is("SET") || t.Is("JOIN") || t.Is("INNER") || t.Is("LEFT") || t.Is("FROM") || t.Is("OPTION") || t.Is("COLLATE"))))
                    return j;
            }
            return end;
        }

        private bool IsRecursive()
        {
            // WITH name [(cols)] AS ( ... name ... ): PostgreSQL wants RECURSIVE when a CTE reads itself.
            int i = 1;
            while (i < _t.Count)
            {
                var name = _t[i].V;
                i++;
                if (At(i).K == TK.LParen) i = Close(i) + 1;
                if (!At(i).Is("AS") || At(i + 1).K != TK.LParen) return false;
                int c = Close(i + 1);
                for (int j = i + 2; j < c; j++) if (_t[j].IsName && string.Equals(_t[j].V, name, StringComparison.OrdinalIgnoreCase)) return true;
                i = c + 1;
                if (At(i).K != TK.Comma) return false;
                i++;
            }
            return false;
        }

        private TsType TypeAt(int k, out int next)
        {
            var sub = new List<Tok>();
            int j = k;
            sub.Add(_t[j++]);
            if (At(j).K == TK.Dot) { sub.Add(_t[j++]); sub.Add(_t[j++]); }
            if (sub[0].Is("double") && At(j).Is("precision")) sub.Add(_t[j++]);
            if (At(j).K == TK.LParen) { int c = Close(j); for (; j <= c; j++) sub.Add(_t[j]); }
            sub.Add(new Tok(TK.End, ""));
            next = j;
            return new Parser(sub).ParseType();
        }

        /// <summary>CAST(expr AS type).</summary>
        private int Cast(int open)
        {
            int c = Close(open);
            int depth = 0, asAt = -1;
            for (int j = open + 1; j < c; j++)
            {
                if (_t[j].K == TK.LParen) depth++;
                else if (_t[j].K == TK.RParen) depth--;
                else if (depth == 0 && _t[j].Is("AS")) asAt = j;
            }
            var type = TypeAt(asAt + 1, out _);
            CastTo(open + 1, asAt, type);
            return c;
        }

        private void CastTo(int s, int e, TsType type)
        {
            if (type.Name == "date" || type.Name == "time")
            {
                Emit("CAST(CAST("); Range(s, e); Emit("AS " + (type.Name == "date" ? "timestamp" : "time") + ") AS " + type.Pg + ")");
                return;
            }
            Emit("CAST("); Range(s, e); Emit("AS " + type.Pg + ")");
        }

        /// <summary>CONVERT(type, expr [, style]).</summary>
        private int Convert(int open)
        {
            int c = Close(open);
            var a = Args(open + 1, c);
            var type = TypeAt(a[0].Item1, out _);
            if (a.Count > 2)
            {
                if (type.Pg == "citext") { Emit("tsql.convert_text("); Range(a[1].Item1, a[1].Item2); Emit(","); Range(a[2].Item1, a[2].Item2); Emit(")"); return c; }
                if (type.PgBase == "timestamp" || type.PgBase == "date") { Emit("CAST(tsql.to_datetime(("); Range(a[1].Item1, a[1].Item2); Emit(")::text,"); Range(a[2].Item1, a[2].Item2); Emit(") AS " + type.Pg + ")"); return c; }
            }
            CastTo(a[1].Item1, a[1].Item2, type);
            return c;
        }

        /// <summary>CONTAINS(column | (columns) | *, condition) and FREETEXT(...): PostgreSQL full-text search.</summary>
        private int FullText(int open, bool freeText)
        {
            int c = Close(open);
            var a = Args(open + 1, c);
            var cols = new List<(int, int)>();
            if (_t[a[0].Item1].K == TK.LParen) cols = Args(a[0].Item1 + 1, a[0].Item2 - 1);
            else cols.Add(a[0]);
            Emit("(");
            for (int k = 0; k < cols.Count; k++)
            {
                if (k > 0) Emit("||");
                Emit("tsql.fts_doc("); Range(cols[k].Item1, cols[k].Item2); Emit(")");
            }
            // The condition is always read with the English text-search configuration, whatever
            // language the column's full-text index uses. A LANGUAGE argument after the condition
            // is ignored, unlike SQL Server.
            Emit("@@ to_tsquery('english',");
            var cond = _t[a[1].Item1];
            Func<object, object> convert = v => v == null ? null : freeText ? FullTextQuery.FromFreeText(TsValue.ToText(v)) : FullTextQuery.FromContains(TsValue.ToText(v));
            if (cond.K == TK.Str && a[1].Item2 == a[1].Item1 + 1) Emit(Param(new Binding { Value = convert(cond.V), PgType = "text" }));
            else if (cond.K == TK.Var && a[1].Item2 == a[1].Item1 + 1)
            {
                if (_ctx.VarType(cond.V) == null) throw new TsqlException(137, "Must declare the scalar variable \"" + cond.V + "\".", 15);
                Emit(Param(new Binding { Var = cond.V, PgType = "text", Transform = convert }));
            }
            else throw new TsqlException(7630, "Syntax error in the full-text search condition.", 15);
            Emit("))");
            return c;
        }

        // ---- Statements with their own shape -------------------------------------------------------------

        private bool CreateOrAlter()
        {
            int k = 1;
            bool orAlter = At(1).Is("OR") && At(2).Is("ALTER");
            if (orAlter) k = 3;
            var what = At(k);
            if (what.Is("TABLE") && _t[0].Is("CREATE")) { CreateTable(k + 1); return true; }
            if (what.Is("TABLE") && _t[0].Is("ALTER")) { AlterTable(k + 1); return true; }
            bool unique = what.Is("UNIQUE");
            int j = unique ? k + 1 : k;
            while (At(j).Is("CLUSTERED") || At(j).Is("NONCLUSTERED")) j++;
            if (At(j).Is("INDEX") && _t[0].Is("CREATE")) { CreateIndex(unique, j + 1); return true; }
            if (what.Is("SCHEMA"))
            {
                _r.SchemaChange = true;
                var name = NameAt(k + 1, out int n);
                // IF NOT EXISTS makes creating an existing schema succeed silently, where SQL
                // Server raises an error. Statements nested in CREATE SCHEMA, such as a CREATE
                // TABLE after the name, are not translated, so only the schema is made.
                Emit("CREATE SCHEMA IF NOT EXISTS " + name);
                _r.Declared.Add(At(k + 1).V);
                Finish();
                return true;
            }
            if (what.Is("VIEW"))
            {
                _r.SchemaChange = true;
                var name = NameAt(k + 1, out int n);
                int asAt = n;
                while (!At(asAt).Is("AS")) asAt++;
                // OR REPLACE lets CREATE VIEW overwrite an existing view, where SQL Server refuses
                // with an error unless CREATE OR ALTER is written.
                Emit("CREATE OR REPLACE VIEW " + name + " AS");
                Range(asAt + 1, _t.Count);
                Finish();
                return true;
            }
            if (what.Is("APPLICATION") && At(k + 1).Is("ROLE"))
            {
                // CREATE APPLICATION ROLE name WITH PASSWORD = '...', DEFAULT_SCHEMA = schema: kept in tds.application_roles;
                // the stand-in's sessions run with the login's rights, so the role and its rights have no effect.
                if (_t[0].Is("ALTER")) { _r.NoOp = true; return true; }
                int ds = TopLevel(k + 3, "DEFAULT_SCHEMA");
                Emit("INSERT INTO tds.application_roles (name, default_schema) VALUES (" + Param(new Binding { Value = At(k + 2).V, PgType = "text" }) + ", " +
                     Param(new Binding { Value = ds < 0 ? null : At(ds + 2).V, PgType = "text" }) + ")");
                Finish();
                return true;
            }
            if (what.Is("FULLTEXT") || what.Is("USER") || what.Is("LOGIN") || what.Is("ROLE") || what.Is("QUEUE") || what.Is("SERVICE") ||
                what.Is("STATISTICS") || what.Is("AUTHORIZATION") || what.Is("MESSAGE") || what.Is("CONTRACT") || what.Is("ROUTE") || what.Is("EVENT") || what.Is("TRIGGER") || what.Is("MASTER"))
            {
                // Security principals are the stand-in's own logins; full-text needs no catalog in PostgreSQL; Service Broker
                // objects and triggers have no counterpart here.
                _r.NoOp = true;
                return true;
            }
            return false;
        }

        private bool Drop()
        {
            var what = At(1);
            if (what.Is("INDEX"))
            {
                // DROP INDEX name ON table | DROP INDEX table.name
                int k = 2;
                bool ifExists = At(k).Is("IF") && At(k + 1).Is("EXISTS");
                if (ifExists) k += 2;
                string index, table;
                if (At(k + 1).Is("ON")) { index = At(k).V; table = NameAt(k + 2, out _); }
                else
                {
                    var full = NameAt(k, out _).Split('.');
                    index = _t[k + (full.Length - 1) * 2].V;
                    table = string.Join(".", full.Take(full.Length - 1));
                }
                _r.SchemaChange = true;
                // IF EXISTS is always emitted, so dropping a missing index succeeds here. SQL
                // Server raises an error unless the statement itself says IF EXISTS.
                Emit("DROP INDEX IF EXISTS " + IndexName(table, index));
                Finish();
                return true;
            }
            if (what.Is("FUNCTION"))
            {
                int k = 2;
                if (At(k).Is("IF")) k += 2;
                _r.SchemaChange = true;
                // As with indexes, dropping a missing function succeeds here even without IF
                // EXISTS, where SQL Server raises an error.
                Emit("DROP FUNCTION IF EXISTS " + NameAt(k, out _));
                Finish();
                return true;
            }
            if (what.Is("APPLICATION") && At(2).Is("ROLE"))
            {
                Emit("DELETE FROM tds.application_roles WHERE name = " + Param(new Binding { Value = At(3).V, PgType = "text" }));
                Finish();
                return true;
            }
            if (what.Is("PROCEDURE") || what.Is("PROC") || what.Is("USER") || what.Is("LOGIN") || what.Is("ROLE") ||
                what.Is("FULLTEXT") || what.Is("QUEUE") || what.Is("SERVICE") || what.Is("TRIGGER") || what.Is("STATISTICS"))
            {
                _r.NoOp = true;
                return true;
            }
            _r.SchemaChange = true;
            if (what.Is("TABLE") || what.Is("VIEW") || what.Is("SCHEMA"))
            {
                int k = 2;
                Emit("DROP " + what.V.ToUpperInvariant());
                if (At(k).Is("IF")) { Emit("IF EXISTS"); k += 2; }
                Range(k, _t.Count);
                // CASCADE drops the schema's objects along with it, where SQL Server refuses to
                // drop a schema that still holds objects.
                if (what.Is("SCHEMA")) Emit("CASCADE");
                Finish();
                return true;
            }
            return false;
        }

        private static string IndexName(string table, string index)
        {
            var parts = table.Split('.');
            string schema = parts.Length > 1 ? parts[0] + "." : "";
            string bare = parts[parts.Length - 1].Trim('"');
            if (bare.StartsWith("#")) schema = "";
            string name = (bare + "_" + index.ToLowerInvariant());
            // Names are cut to PostgreSQL's 63-character limit, so two long table_index names that
            // share their first 63 characters map to the same index here, though SQL Server keeps
            // them apart.
            if (name.Length > 63) name = name.Substring(0, 63);
            return schema + Quote(name);
        }

        private void CreateIndex(bool unique, int k)
        {
            _r.SchemaChange = true;
            var index = At(k).V;
            if (!At(k + 1).Is("ON")) throw new TsqlException(102, "Incorrect syntax near '" + At(k + 1).V + "'.", 15);
            var table = NameAt(k + 2, out int n);
            int open = n, close = Close(open);
            var indexName = IndexName(table, index);
            // With IF NOT EXISTS, creating an index whose name is already in use on the table
            // succeeds silently, where SQL Server raises an error.
            Emit("CREATE " + (unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + indexName.Substring(indexName.LastIndexOf(".\"", StringComparison.Ordinal) + 1) + " ON " + table + " (");
            bool firstCol = true;
            foreach (var (s, e) in Args(open + 1, close))
            {
                if (!firstCol) Emit(",");
                firstCol = false;
                Range(s, e);
            }
            Emit(")");
            int j = close + 1;
            if (At(j).Is("INCLUDE") && At(j + 1).K == TK.LParen) { int c = Close(j + 1); Emit("INCLUDE"); Range(j + 1, c + 1); j = c + 1; }
            if (At(j).Is("WHERE"))
            {
                int e = j + 1;
                while (e < _t.Count && !At(e).Is("WITH") && !At(e).Is("ON")) e++;
                Range(j, e);
            }
            Finish();
        }

        private void CreateTable(int k)
        {
            _r.SchemaChange = true;
            var nameTok = At(k);
            bool temp = nameTok.K == TK.Temp;
            var table = NameAt(k, out int open);
            _r.Table = table;
            _r.Declared.Add(_t[open - 1].V);
            Emit("CREATE " + (temp ? "TEMP " : "") + "TABLE " + table);
            if (At(open).Is("AS") || At(open).Is("SELECT")) { Range(open, _t.Count); Finish(); return; }
            ColumnList(open, Close(open));
            foreach (var (column, type) in _identityTypes) Emit("; COMMENT ON COLUMN " + table + "." + column + " IS 'tsql." + type + "'");
            Finish();
        }

        /// <summary>Identity columns of a domain type (tinyint): PostgreSQL's identity columns are of its integer types, so the
        /// column is of the domain's base type and a comment keeps its declared type.</summary>
        private readonly List<(string, string)> _identityTypes = new List<(string, string)>();

        /// <summary>A parenthesized list of column definitions and table constraints.</summary>
        public void ColumnList(int open, int close)
        {
            Emit("(");
            bool first = true;
            foreach (var (s, e) in Args(open + 1, close))
            {
                if (s >= e) continue;
                // An inline INDEX definition inside CREATE TABLE is skipped, so no such index is
                // made, unlike SQL Server.
                if (At(s).Is("INDEX")) continue;
                if (!first) Emit(",");
                first = false;
                if (At(s).Is("CONSTRAINT") || At(s).Is("PRIMARY") || At(s).Is("UNIQUE") || At(s).Is("FOREIGN") || At(s).Is("CHECK")) TableConstraint(s, e);
                else ColumnDef(s, e, false);
            }
            Emit(")");
        }

        private void TableConstraint(int s, int e)
        {
            for (int j = s; j < e; j++)
            {
                var t = _t[j];
                if (t.Is("CLUSTERED") || t.Is("NONCLUSTERED")) continue;
                if ((t.Is("PRIMARY") && At(j + 1).Is("KEY")) || t.Is("UNIQUE"))
                {
                    int o = j + 1;
                    while (o < e && _t[o].K != TK.LParen) o++;
                    if (o >= e) { Range(j, o); j = o - 1; continue; }
                    Emit(t.Is("UNIQUE") ? "UNIQUE" : "PRIMARY KEY");
                    int c = Close(o);
                    Emit("(");
                    bool firstCol = true;
                    foreach (var (a, b) in Args(o + 1, c))
                    {
                        if (!firstCol) Emit(",");
                        firstCol = false;
                        Emit(Ident(_t[a]));
                    }
                    Emit(")");
                    j = c;
                    if (At(j + 1).Is("WITH") && At(j + 2).K == TK.LParen) j = Close(j + 2);
                    if (At(j + 1).Is("ON") && j + 2 < e) j += 2;
                    continue;
                }
                if (t.Is("WITH") && At(j + 1).K == TK.LParen) { j = Close(j + 1); continue; }
                // WITH NOCHECK is dropped, so PostgreSQL checks the rows already in the table when
                // the constraint is added. SQL Server with NOCHECK leaves existing rows unchecked.
                if (t.Is("WITH") && (At(j + 1).Is("CHECK") || At(j + 1).Is("NOCHECK"))) { j++; continue; }
                if (t.Is("ON") && !(At(j + 1).Is("DELETE") || At(j + 1).Is("UPDATE"))) { j++; continue; }
                if (t.Is("NOT") && At(j + 1).Is("FOR") && At(j + 2).Is("REPLICATION")) { j += 2; continue; }
                int end = j + 1;
                Range(j, end);
            }
        }

        private void ColumnDef(int s, int e, bool alter)
        {
            var nameTok = _t[s];
            _r.Declared.Add(nameTok.V);
            Emit(Ident(nameTok));
            int j = s + 1;
            // The computed column is always stored, whether PERSISTED is written or not.
            // PostgreSQL also rejects a generation expression that is not immutable, such as one
            // calling GETDATE(), which SQL Server accepts for a column that is not persisted.
            if (At(j).Is("AS"))
            {
                // A computed column.
                Emit("GENERATED ALWAYS AS ("); Range(j + 1, e); Emit(") STORED");
                return;
            }
            var type = TypeAt(j, out j);
            if (type.Pg.StartsWith("tsql.") && _t.Skip(j).Take(e - j).Any(x => x.Is("IDENTITY")))
            {
                Emit(type.PgBase);
                _identityTypes.Add((Ident(nameTok), type.Name));
            }
            else Emit(type.Pg);
            // A rowversion (timestamp) column gets a new value from the database on insert.
            if (type.Name == "timestamp" || type.Name == "rowversion") Emit("DEFAULT tsql.rowversion()");
            for (; j < e; j++)
            {
                var t = _t[j];
                if (t.Is("IDENTITY"))
                {
                    string seed = "1", inc = "1";
                    if (At(j + 1).K == TK.LParen)
                    {
                        int c = Close(j + 1);
                        var a = Args(j + 2, c);
                        seed = string.Concat(_t.Skip(a[0].Item1).Take(a[0].Item2 - a[0].Item1).Select(x => x.V));
                        if (a.Count > 1) inc = string.Concat(_t.Skip(a[1].Item1).Take(a[1].Item2 - a[1].Item1).Select(x => x.V));
                        j = c;
                    }
                    Emit("GENERATED BY DEFAULT AS IDENTITY (START WITH " + seed + " INCREMENT BY " + inc + ")");
                    continue;
                }
                if (t.Is("ROWGUIDCOL") || t.Is("FILESTREAM") || t.Is("SPARSE") || t.Is("CLUSTERED") || t.Is("NONCLUSTERED")) continue;
                if (t.Is("COLLATE")) { j++; continue; }
                if (t.Is("NOT") && At(j + 1).Is("FOR")) { j += 2; continue; }
                if (t.Is("WITH") && At(j + 1).K == TK.LParen) { j = Close(j + 1); continue; }
                if (t.Is("DEFAULT"))
                {
                    int d = j + 1, depth = 0;
                    for (; d < e; d++)
                    {
                        if (_t[d].K == TK.LParen) depth++;
                        else if (_t[d].K == TK.RParen) depth--;
                        if (depth == 0 && d > j + 1 && _t[d - 1].K != TK.Op && _t[d].K != TK.Op && !(_t[d].K == TK.LParen)) break;
                        if (depth == 0 && _t[d].K == TK.RParen) { d++; break; }
                    }
                    if (d > e) d = e;
                    Emit("DEFAULT"); Range(j + 1, d);
                    j = d - 1;
                    continue;
                }
                if (t.Is("ON") && !(At(j + 1).Is("DELETE") || At(j + 1).Is("UPDATE"))) { j++; continue; }
                Range(j, j + 1);
            }
        }

        private void AlterTable(int k)
        {
            _r.SchemaChange = true;
            var table = NameAt(k, out int j);
            _r.Table = table;
            if (At(j).Is("WITH") && (At(j + 1).Is("CHECK") || At(j + 1).Is("NOCHECK"))) j += 2;
            // These forms are no-ops, so a constraint disabled with NOCHECK CONSTRAINT is still
            // enforced here and ENABLE or DISABLE TRIGGER changes nothing, unlike SQL Server.
            if (At(j).Is("CHECK") || At(j).Is("NOCHECK") || At(j).Is("ENABLE") || At(j).Is("DISABLE") || At(j).Is("SET")) { _r.NoOp = true; return; }
            Emit("ALTER TABLE " + table);
            if (At(j).Is("ADD"))
            {
                bool first = true;
                foreach (var (s, e) in Args(j + 1, _t.Count))
                {
                    if (!first) Emit(",");
                    first = false;
                    // ADD CONSTRAINT name DEFAULT (x) FOR column
                    int forAt = -1;
                    for (int q = s; q < e; q++) if (_t[q].Is("FOR") && At(q - 1).K != TK.Word) forAt = q;
                    // The constraint name of an added DEFAULT is not kept; the default is set on
                    // the column directly. A later DROP CONSTRAINT of that name therefore finds no
                    // constraint here, as it would in SQL Server.
                    if (At(s).Is("CONSTRAINT") && At(s + 2).Is("DEFAULT") && forAt > 0)
                    {
                        Emit("ALTER COLUMN " + Ident(At(forAt + 1)) + " SET DEFAULT"); Range(s + 3, forAt);
                        continue;
                    }
                    Emit("ADD");
                    if (At(s).Is("CONSTRAINT") || At(s).Is("PRIMARY") || At(s).Is("UNIQUE") || At(s).Is("FOREIGN") || At(s).Is("CHECK")) TableConstraint(s, e);
                    else ColumnDef(s, e, true);
                }
            }
            else if (At(j).Is("ALTER") && At(j + 1).Is("COLUMN"))
            {
                var col = Ident(At(j + 2));
                var type = TypeAt(j + 3, out int n);
                Emit("ALTER COLUMN " + col + " TYPE " + type.Pg + " USING " + col + "::" + type.Pg);
                // When neither NULL nor NOT NULL follows the type, the column keeps its
                // nullability here. SQL Server's ALTER COLUMN would make it nullable under the
                // default ANSI null setting.
                if (At(n).Is("NOT") && At(n + 1).Is("NULL")) Emit(", ALTER COLUMN " + col + " SET NOT NULL");
                else if (At(n).Is("NULL")) Emit(", ALTER COLUMN " + col + " DROP NOT NULL");
            }
            else if (At(j).Is("DROP"))
            {
                bool first = true;
                int s0 = j + 1;
                // A bare name after DROP is taken as a column, or as whatever kind the item before
                // it named. SQL Server reads a bare name there as a constraint.
                string kind = "COLUMN";
                foreach (var (s, e) in Args(s0, _t.Count))
                {
                    if (!first) Emit(",");
                    first = false;
                    int q = s;
                    if (At(q).Is("COLUMN") || At(q).Is("CONSTRAINT")) { kind = At(q).V.ToUpperInvariant(); q++; }
                    bool ifExists = At(q).Is("IF");
                    if (ifExists) q += 2;
                    Emit("DROP " + kind + (ifExists ? " IF EXISTS " : " ") + Ident(At(q)));
                }
            }
            else Range(j, _t.Count);
            Finish();
        }

        /// <summary>UPDATE alias SET ... FROM table alias JOIN ... WHERE ...: PostgreSQL's UPDATE table alias SET ... FROM ... WHERE.</summary>
        private bool UpdateFrom()
        {
            int k = 1;
            if (At(k).Is("TOP")) k = SkipTop(k);
            var target = NameAt(k, out int setAt);
            if (At(setAt).Is("WITH") && At(setAt + 1).K == TK.LParen) setAt = Close(setAt + 1) + 1;
            if (!At(setAt).Is("SET")) return false;
            int fromAt = TopLevel(setAt + 1, "FROM");
            _r.Table = target;
            if (fromAt < 0)
            {
                Emit("UPDATE " + target + " SET");
                SetList(setAt + 1, TopLevelAny(setAt + 1, "WHERE", "OPTION") is int w && w >= 0 ? w : _t.Count);
                int wAt = TopLevel(setAt + 1, "WHERE");
                if (wAt >= 0) Range(wAt, _t.Count, true);
                Finish();
                return true;
            }
            int whereAt = TopLevel(fromAt + 1, "WHERE");
            int fromEnd = whereAt >= 0 ? whereAt : _t.Count;
            // Find the FROM item that is the target (by alias or by name).
            string targetAlias = _t[setAt - 1].V;
            var sources = FromItems(fromAt + 1, fromEnd);
            var item = sources.FirstOrDefault(x => string.Equals(x.alias, targetAlias, StringComparison.OrdinalIgnoreCase))
                       ?? sources.FirstOrDefault(x => string.Equals(x.name, target, StringComparison.OrdinalIgnoreCase));
            if (item == null) return false;
            Emit("UPDATE " + item.name + (item.alias != null ? " " + Ident(new Tok(TK.Word, item.alias)) : "") + " SET");
            SetList(setAt + 1, fromAt);
            // Every other FROM item becomes a comma item with its ON condition moved into the
            // WHERE, so a LEFT JOIN behaves as an inner join here. Target rows with no match are
            // left untouched, where SQL Server updates them, and DeleteFrom does the same for
            // deletes.
            var others = FromWithout(item, sources, fromAt + 1, fromEnd, out string joinCond);
            if (others.Length > 0) Emit("FROM " + others);
            var cond = new List<string>();
            if (joinCond != null) cond.Add(joinCond);
            if (whereAt >= 0) cond.Add("(" + Sub(whereAt + 1, _t.Count) + ")");
            if (cond.Count > 0) Emit("WHERE " + string.Join(" AND ", cond));
            Finish();
            return true;
        }

        private void SetList(int s, int e)
        {
            bool first = true;
            foreach (var (a, b) in Args(s, e))
            {
                if (!first) Emit(",");
                first = false;
                // column .WRITE (data, offset, length): a part of a varbinary(max) or nvarchar(max) value replaced.
                int w = a;
                while (w + 2 < b && !(_t[w].K == TK.Dot && _t[w + 1].Is("WRITE") && _t[w + 2].K == TK.LParen)) w++;
                if (w + 2 < b)
                {
                    var column = Ident(_t[w - 1]);
                    Emit(column + " = tsql.write(" + column + ",");
                    Range(w + 3, Close(w + 2));
                    Emit(")");
                    continue;
                }
                // PostgreSQL names the column bare: alias.col = ... becomes col = ...
                int eq = a;
                while (eq < b && !(_t[eq].K == TK.Op && _t[eq].V.EndsWith("="))) eq++;
                var col = _t[eq - 1];
                if (_t[a].K == TK.Var)
                {
                    throw new TsqlException(102, "Assigning variables in an UPDATE's SET list is not supported by this SQL Server stand-in.", 15);
                }
                if (_t[eq].V == "=") { Emit(Ident(col) + " ="); Range(eq + 1, b); }
                else { Emit(Ident(col) + " = " + Ident(col) + " " + _t[eq].V.Substring(0, 1) + " ("); Range(eq + 1, b); Emit(")"); }
            }
        }

        private sealed class FromItem { public string name; public string alias; public int start, end; public int joinOn = -1; }

        /// <summary>The table items of a FROM clause: the first one, then each JOIN's table with its ON condition.</summary>
        private List<FromItem> FromItems(int s, int e)
        {
            var items = new List<FromItem>();
            int j = s;
            while (j < e)
            {
                var item = new FromItem { start = j };
                if (At(j).K == TK.LParen) { int c = Close(j); item.name = "(" + Sub(j + 1, c) + ")"; j = c + 1; }
                else item.name = NameAt(j, out j);
                if (At(j).K == TK.LParen) j = Close(j) + 1;
                if (At(j).Is("WITH") && At(j + 1).K == TK.LParen) j = Close(j + 1) + 1;
                if (At(j).Is("AS")) j++;
                if (j < e && At(j).IsName && !IsJoinWord(At(j)) && !At(j).Is("ON")) { item.alias = At(j).V; j++; }
                if (At(j).Is("WITH") && At(j + 1).K == TK.LParen) j = Close(j + 1) + 1;
                if (At(j).Is("ON")) item.joinOn = j;
                int depth = 0;
                while (j < e)
                {
                    if (_t[j].K == TK.LParen) depth++;
                    else if (_t[j].K == TK.RParen) depth--;
                    else if (depth == 0 && (_t[j].K == TK.Comma || IsJoinWord(_t[j]))) break;
                    j++;
                }
                item.end = j;
                items.Add(item);
                while (j < e && (_t[j].K == TK.Comma || IsJoinWord(_t[j]))) j++;
            }
            return items;
        }

        private static bool IsJoinWord(Tok t) => t.Is("JOIN") || t.Is("INNER") || t.Is("LEFT") || t.Is("RIGHT") || t.Is("FULL") || t.Is("CROSS") || t.Is("OUTER");

        /// <summary>The FROM clause without the target item; the target's join condition comes back for the WHERE.</summary>
        private string FromWithout(FromItem target, List<FromItem> items, int s, int e, out string joinCond)
        {
            joinCond = null;
            var parts = new List<string>();
            var first = true;
            foreach (var it in items)
            {
                if (it == target)
                {
                    if (it.joinOn >= 0) joinCond = "(" + Sub(it.joinOn + 1, it.end) + ")";
                    continue;
                }
                // Each other item: as a plain comma item, its ON becoming a WHERE condition, so the order of joins does not matter.
                int onAt = it.joinOn;
                string src = Sub(it.start, onAt >= 0 ? onAt : it.end);
                parts.Add(src);
                if (onAt >= 0)
                {
                    string c = "(" + Sub(onAt + 1, it.end) + ")";
                    joinCond = joinCond == null ? c : joinCond + " AND " + c;
                }
                first = false;
            }
            return string.Join(", ", parts);
        }

        private int TopLevel(int s, string word) => TopLevelAny(s, word);

        private int TopLevelAny(int s, params string[] words)
        {
            int depth = 0;
            for (int j = s; j < _t.Count; j++)
            {
                if (_t[j].K == TK.LParen) depth++;
                else if (_t[j].K == TK.RParen) depth--;
                else if (depth == 0 && words.Any(w => _t[j].Is(w))) return j;
            }
            return -1;
        }

        /// <summary>DELETE [FROM] alias FROM table alias JOIN ...: PostgreSQL's DELETE FROM table alias USING ... WHERE.</summary>
        private bool DeleteFrom()
        {
            int k = 1;
            if (At(k).Is("TOP")) k = SkipTop(k);
            if (At(k).Is("FROM")) k++;
            var target = NameAt(k, out int n);
            _r.Table = target;
            if (At(n).Is("WITH") && At(n + 1).K == TK.LParen) n = Close(n + 1) + 1;
            int fromAt = At(n).Is("FROM") ? n : -1;
            if (fromAt < 0)
            {
                Emit("DELETE FROM " + target);
                Range(n, _t.Count, true);
                Finish();
                return true;
            }
            int whereAt = TopLevel(fromAt + 1, "WHERE");
            int fromEnd = whereAt >= 0 ? whereAt : _t.Count;
            var sources = FromItems(fromAt + 1, fromEnd);
            string alias = _t[n - 1].V;
            var item = sources.FirstOrDefault(x => string.Equals(x.alias, alias, StringComparison.OrdinalIgnoreCase))
                       ?? sources.FirstOrDefault(x => string.Equals(x.name, target, StringComparison.OrdinalIgnoreCase));
            if (item == null) return false;
            Emit("DELETE FROM " + item.name + (item.alias != null ? " " + Ident(new Tok(TK.Word, item.alias)) : ""));
            var others = FromWithout(item, sources, fromAt + 1, fromEnd, out string joinCond);
            if (others.Length > 0) Emit("USING " + others);
            var cond = new List<string>();
            if (joinCond != null) cond.Add(joinCond);
            if (whereAt >= 0) cond.Add("(" + Sub(whereAt + 1, _t.Count) + ")");
            if (cond.Count > 0) Emit("WHERE " + string.Join(" AND ", cond));
            Finish();
            return true;
        }
    }

    /// <summary>Turns SQL Server full-text conditions into PostgreSQL tsquery text.</summary>
    public static class FullTextQuery
    {
        public static string FromFreeText(string text) => string.Join(" | ", Words(text).Select(w => Lexeme(w, false)));

        /// <summary>CONTAINS conditions: "word", "prefix*", "a phrase", FORMSOF(INFLECTIONAL|THESAURUS, w), AND, OR, AND NOT, NEAR.</summary>
        public static string FromContains(string cond)
        {
            var sb = new StringBuilder();
            int i = 0;
            string pendingOp = null;
            bool needOp = false;
            while (i < cond.Length)
            {
                char c = cond[i];
                if (char.IsWhiteSpace(c) || c == ',') { i++; continue; }
                if (c == '(' || c == ')')
                {
                    if (c == '(' && needOp) { sb.Append(pendingOp ?? " & "); pendingOp = null; }
                    sb.Append(c);
                    needOp = c == ')';
                    i++;
                    continue;
                }
                if (c == '&' || c == '|' || c == '!' || c == '~')
                {
                    pendingOp = c == '&' ? " & " : c == '|' ? " | " : c == '!' ? " & !" : " <-> ";
                    i++;
                    continue;
                }
                if (c == '"')
                {
                    int e = cond.IndexOf('"', i + 1);
                    if (e < 0) e = cond.Length;
                    var phrase = cond.Substring(i + 1, e - i - 1);
                    i = e + 1;
                    Term(sb, phrase, ref needOp, ref pendingOp);
                    continue;
                }
                int st = i;
                while (i < cond.Length && !char.IsWhiteSpace(cond[i]) && cond[i] != '(' && cond[i] != ')' && cond[i] != ',' && cond[i] != '"') i++;
                var word = cond.Substring(st, i - st);
                switch (word.ToUpperInvariant())
                {
                    case "AND": pendingOp = " & "; continue;
                    case "OR": pendingOp = " | "; continue;
                    case "NOT": pendingOp = pendingOp == " & " || pendingOp == null ? " & !" : pendingOp + "!"; continue;
                    // NEAR maps onto <->, which matches only when the second word directly follows
                    // the first. SQL Server's NEAR also matches words further apart and in either
                    // order.
                    case "NEAR": pendingOp = " <-> "; continue;
                    case "FORMSOF":
                        {
                            // FORMSOF(INFLECTIONAL | THESAURUS, term, ...): the English stemmer stands for the inflected forms.
                            int open = cond.IndexOf('(', i), close = cond.IndexOf(')', open + 1);
                            if (open < 0 || close < 0) { i = cond.Length; continue; }
                            var parts = cond.Substring(open + 1, close - open - 1).Split(',').Skip(1).Select(p => p.Trim().Trim('"')).Where(p => p.Length > 0).ToList();
                            i = close + 1;
                            Term(sb, string.Join(" ", parts), ref needOp, ref pendingOp, " | ");
                            continue;
                        }
                    case "ISABOUT":
                        // ISABOUT's weights are dropped: its terms are joined by OR and only
                        // decide whether a row matches, not how it ranks as in SQL Server.
                        pendingOp = pendingOp ?? " | ";
                        continue;
                }
                Term(sb, word, ref needOp, ref pendingOp);
            }
            var q = sb.ToString().Trim();
            // An empty condition gives a query that matches no row, where SQL Server raises an
            // error for an empty full-text predicate.
            return q.Length == 0 ? "''" : q;
        }

        private static void Term(StringBuilder sb, string text, ref bool needOp, ref string pendingOp, string join = " <-> ")
        {
            var words = Words(text).ToList();
            if (words.Count == 0) return;
            bool prefix = text.TrimEnd().EndsWith("*");
            if (needOp) sb.Append(pendingOp ?? " & ");
            pendingOp = null;
            var lexemes = words.Select((w, k) => Lexeme(w, prefix && k == words.Count - 1)).ToList();
            sb.Append(lexemes.Count == 1 ? lexemes[0] : "(" + string.Join(join, lexemes) + ")");
            needOp = true;
        }

        private static IEnumerable<string> Words(string text) =>
            new string(text.Select(ch => char.IsLetterOrDigit(ch) ? ch : ' ').ToArray()).Split(' ', StringSplitOptions.RemoveEmptyEntries);

        private static string Lexeme(string word, bool prefix) => "'" + word.ToLowerInvariant().Replace("'", "''") + "'" + (prefix ? ":*" : "");
    }
}
