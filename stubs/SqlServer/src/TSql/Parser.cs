// Stand-in for Microsoft SQL Server: parses a T-SQL batch into statements. Control flow, variables, procedures,
// transactions and messages are kept as nodes that the interpreter runs; every other statement stays a token
// list that the translator turns into PostgreSQL.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn.TSql
{
    public abstract class Stmt { public int Line; }
    public sealed class SqlStmt : Stmt { public List<Tok> Toks; }
    public sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
    public sealed class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
    public sealed class VarDecl { public string Name; public TsType Type; public List<Tok> Init; public List<Tok> TableDef; }
    public sealed class DeclareStmt : Stmt { public List<VarDecl> Vars = new List<VarDecl>(); }
    public sealed class SetVarStmt : Stmt { public string Var, Op; public List<Tok> Expr; }
    public sealed class SetOptionStmt : Stmt { public List<Tok> Toks; }
    public sealed class ReturnStmt : Stmt { public List<Tok> Expr; }
    public sealed class ExecArg { public string Name; public List<Tok> Value; public bool Output; }
    public sealed class ExecStmt : Stmt { public string ReturnVar; public string Proc; public List<Tok> Dynamic; public List<ExecArg> Args = new List<ExecArg>(); }
    public sealed class TranStmt : Stmt { public string Kind, Name; }
    public sealed class RaiseStmt : Stmt { public List<List<Tok>> Args; public bool Throw; }
    public sealed class PrintStmt : Stmt { public List<Tok> Expr; }
    public sealed class TryStmt : Stmt { public Stmt Try, Catch; }
    public sealed class LoopJumpStmt : Stmt { public bool Break; }
    public sealed class ProcParam { public string Name; public TsType Type; public List<Tok> Default; public bool Output; }
    public sealed class CreateProcStmt : Stmt { public string Name; public bool Alter; public List<ProcParam> Params = new List<ProcParam>(); public Stmt Body; public string Source; }
    public sealed class UseStmt : Stmt { public string Database; }
    public sealed class DatabaseStmt : Stmt { public string Kind, Name; public List<Tok> Toks; }

    public sealed class Parser
    {
        private static readonly HashSet<string> StatementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "WHILE", "BEGIN", "END", "ELSE", "RETURN", "EXEC", "EXECUTE",
            "PRINT", "RAISERROR", "THROW", "CREATE", "DROP", "ALTER", "TRUNCATE", "BREAK", "CONTINUE", "COMMIT", "ROLLBACK", "SAVE",
            "GOTO", "USE", "MERGE", "WAITFOR", "GRANT", "DENY", "REVOKE", "DBCC", "BACKUP", "RESTORE", "WITH"
        };

        private readonly List<Tok> _t;
        private int _p;

        public Parser(List<Tok> tokens) { _t = tokens; }

        /// <summary>Splits a request's text into the batches between GO lines.</summary>
        public static List<string> SplitBatches(string text)
        {
            var batches = new List<string>();
            var current = new System.Text.StringBuilder();
            foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
            {
                var trimmed = line.Trim();
                // The count after GO is ignored here: "GO 3" ends the batch once, whereas sqlcmd
                // and Management Studio run the batch before it that many times.
                if (trimmed.Equals("GO", StringComparison.OrdinalIgnoreCase) || trimmed.StartsWith("GO ", StringComparison.OrdinalIgnoreCase) && trimmed.Substring(3).Trim().All(char.IsDigit))
                {
                    batches.Add(current.ToString());
                    current.Clear();
                }
                else current.Append(line).Append('\n');
            }
            batches.Add(current.ToString());
            return batches.Where(b => b.Trim().Length > 0).ToList();
        }

        public static BlockStmt ParseBatch(string text)
        {
            var p = new Parser(Lexer.Lex(text));
            var block = new BlockStmt();
            while (true)
            {
                p.SkipSemis();
                if (p.Peek.K == TK.End) break;
                block.Body.Add(p.Statement(text));
            }
            return block;
        }

        private Tok Peek => _t[_p];
        private Tok PeekAt(int n) => _t[Math.Min(_p + n, _t.Count - 1)];
        private Tok Next() => _t[_p < _t.Count - 1 ? _p++ : _p];
        private void SkipSemis() { while (Peek.K == TK.Semi) _p++; }
        private bool Accept(string word) { if (Peek.Is(word)) { _p++; return true; } return false; }

        private void Expect(string word)
        {
            if (!Accept(word)) throw Syntax();
        }

        private TsqlException Syntax() => new TsqlException(102, "Incorrect syntax near '" + (Peek.K == TK.End ? "end of batch" : Peek.V) + "'.", 15);

        private Stmt Statement(string source)
        {
            SkipSemis();
            var first = Peek;
            int line = first.Line;
            Stmt s = StatementCore(source);
            s.Line = line;
            return s;
        }

        private Stmt StatementCore(string source)
        {
            var t = Peek;
            if (t.Is("BEGIN"))
            {
                if (PeekAt(1).Is("TRAN") || PeekAt(1).Is("TRANSACTION") || PeekAt(1).Is("DISTRIBUTED"))
                {
                    // BEGIN DISTRIBUTED TRAN gives the same node as BEGIN TRAN, because TranStmt
                    // has no field for DISTRIBUTED. Nothing downstream can tell the two apart,
                    // unlike SQL Server, which starts a distributed transaction.
                    _p++; Accept("DISTRIBUTED"); _p++;
                    return new TranStmt { Kind = "BEGIN", Name = OptionalTranName() };
                }
                if (PeekAt(1).Is("TRY"))
                {
                    _p += 2;
                    var tryBlock = BlockUntil("TRY");
                    Expect("BEGIN"); Expect("CATCH");
                    var catchBlock = BlockUntil("CATCH");
                    return new TryStmt { Try = tryBlock, Catch = catchBlock };
                }
                _p++;
                return BlockUntil(null);
            }
            if (t.Is("IF"))
            {
                _p++;
                var s = new IfStmt { Cond = Expression(false) };
                s.Then = Statement(source);
                SkipSemis();
                if (Accept("ELSE")) s.Else = Statement(source);
                return s;
            }
            if (t.Is("WHILE"))
            {
                _p++;
                return new WhileStmt { Cond = Expression(false), Body = Statement(source) };
            }
            if (t.Is("DECLARE") && !(PeekAt(2).Is("CURSOR"))) return Declare();
            if (t.Is("SET") && PeekAt(1).K == TK.Var && PeekAt(2).K == TK.Op && PeekAt(2).V.EndsWith("="))
            {
                _p++;
                var s = new SetVarStmt { Var = Next().V, Op = Next().V };
                s.Expr = Expression(false);
                return s;
            }
            if (t.Is("SET")) { _p++; return new SetOptionStmt { Toks = Rest() }; }
            if (t.Is("RETURN"))
            {
                _p++;
                var s = new ReturnStmt();
                if (!(Peek.K == TK.End || Peek.K == TK.Semi || IsStatementWord(Peek))) s.Expr = Expression(false);
                return s;
            }
            if (t.Is("EXEC") || t.Is("EXECUTE")) { _p++; return Exec(); }
            if (t.Is("BREAK") || t.Is("CONTINUE")) { _p++; return new LoopJumpStmt { Break = t.Is("BREAK") }; }
            if (t.Is("COMMIT") || t.Is("ROLLBACK") || t.Is("SAVE"))
            {
                _p++;
                bool tranWord = Accept("TRAN") || Accept("TRANSACTION") || Accept("WORK");
                return new TranStmt { Kind = t.V.ToUpperInvariant(), Name = tranWord ? OptionalTranName() : null };
            }
            if (t.Is("RAISERROR") || t.Is("THROW"))
            {
                _p++;
                var args = new List<List<Tok>>();
                bool paren = Peek.K == TK.LParen;
                if (paren) _p++;
                if (paren || t.Is("THROW") && !(Peek.K == TK.Semi || Peek.K == TK.End || IsStatementWord(Peek)))
                {
                    while (true)
                    {
                        args.Add(Expression(true));
                        if (Peek.K == TK.Comma) { _p++; continue; }
                        break;
                    }
                }
                if (paren && Peek.K == TK.RParen) _p++;
                // The WITH options are read and dropped, and RaiseStmt keeps none of them. In SQL
                // Server, LOG writes the message to the error log, NOWAIT sends it at once and
                // SETERROR sets @@ERROR.
                if (Accept("WITH")) { while (Peek.Is("NOWAIT") || Peek.Is("LOG") || Peek.Is("SETERROR") || Peek.K == TK.Comma) _p++; }
                return new RaiseStmt { Args = args, Throw = t.Is("THROW") };
            }
            if (t.Is("PRINT")) { _p++; return new PrintStmt { Expr = Expression(false) }; }
            if (t.Is("USE")) { _p++; return new UseStmt { Database = Next().V }; }
            if ((t.Is("CREATE") || t.Is("ALTER")) && (PeekAt(1).Is("PROC") || PeekAt(1).Is("PROCEDURE"))) return CreateProc(source);
            if ((t.Is("CREATE") || t.Is("ALTER") || t.Is("DROP")) && PeekAt(1).Is("DATABASE"))
            {
                _p += 2;
                var kind = t.V.ToUpperInvariant();
                if (kind == "DROP" && Peek.Is("IF")) _p += 2;
                var name = Next().V;
                // Options run to the next statement; ROLLBACK after WITH is an option (WITH ROLLBACK IMMEDIATE).
                var toks = new List<Tok>();
                while (Peek.K != TK.End && Peek.K != TK.Semi && !(IsStatementWord(Peek) && !(toks.Count > 0 && toks[toks.Count - 1].Is("WITH")) && !Peek.Is("WITH") && !Peek.Is("SET")))
                    toks.Add(Next());
                return new DatabaseStmt { Kind = kind, Name = name, Toks = toks };
            }
            if ((t.Is("CREATE") || t.Is("ALTER")) && (PeekAt(1).Is("FUNCTION") || PeekAt(1).Is("TRIGGER") || PeekAt(1).Is("VIEW")))
            {
                var toks = new List<Tok>();
                while (Peek.K != TK.End) toks.Add(Next());
                return new SqlStmt { Toks = toks };
            }
            if (Peek.IsName && PeekAt(1).IsOp(":") && _p + 2 < _t.Count) { _p += 2; return new BlockStmt(); }
            return new SqlStmt { Toks = Rest() };
        }

        private string OptionalTranName()
        {
            if (Peek.K == TK.Var || (Peek.IsName && !IsStatementWord(Peek))) return Next().V;
            return null;
        }

        private BlockStmt BlockUntil(string endWord)
        {
            var block = new BlockStmt();
            while (true)
            {
                SkipSemis();
                if (Peek.K == TK.End) throw Syntax();
                if (Peek.Is("END") && (endWord == null || PeekAt(1).Is(endWord)))
                {
                    _p++;
                    if (endWord != null) _p++;
                    return block;
                }
                block.Body.Add(Statement(null));
            }
        }

        private DeclareStmt Declare()
        {
            _p++;
            var s = new DeclareStmt();
            while (true)
            {
                var v = new VarDecl { Name = Next().V };
                Accept("AS");
                if (Peek.Is("TABLE"))
                {
                    _p++;
                    v.TableDef = Parenthesized();
                }
                else
                {
                    v.Type = ParseType();
                    if (Peek.IsOp("=")) { _p++; v.Init = Expression(true); }
                }
                s.Vars.Add(v);
                if (Peek.K == TK.Comma && PeekAt(1).K == TK.Var) { _p++; continue; }
                return s;
            }
        }

        /// <summary>A type name with its optional (length | max | precision, scale).</summary>
        public TsType ParseType()
        {
            var name = Next().V;
            if (Peek.K == TK.Dot) { _p++; name = Next().V; }
            if (name.Equals("double", StringComparison.OrdinalIgnoreCase) && Peek.Is("PRECISION")) { _p++; name = "float"; }
            int a = 0, b = 0;
            if (Peek.K == TK.LParen)
            {
                _p++;
                var x = Next();
                a = x.Is("max") ? -1 : int.Parse(x.V);
                if (Peek.K == TK.Comma) { _p++; b = int.Parse(Next().V); }
                if (Peek.K == TK.RParen) _p++;
            }
            return new TsType(name, a, b);
        }

        private List<Tok> Parenthesized()
        {
            var toks = new List<Tok>();
            int depth = 0;
            do
            {
                var t = Next();
                if (t.K == TK.LParen) depth++;
                else if (t.K == TK.RParen) depth--;
                toks.Add(t);
            } while (depth > 0 && Peek.K != TK.End);
            return toks;
        }

        private ExecStmt Exec()
        {
            var s = new ExecStmt();
            if (Peek.K == TK.LParen)
            {
                _p++;
                var expr = new List<Tok>();
                int depth = 0;
                while (Peek.K != TK.End && !(depth == 0 && Peek.K == TK.RParen))
                {
                    if (Peek.K == TK.LParen) depth++;
                    if (Peek.K == TK.RParen) depth--;
                    expr.Add(Next());
                }
                _p++;
                s.Dynamic = expr;
                return s;
            }
            if (Peek.K == TK.Var && PeekAt(1).IsOp("=")) { s.ReturnVar = Next().V; _p++; }
            var name = new List<string> { Next().V };
            while (Peek.K == TK.Dot)
            {
                _p++;
                if (Peek.K == TK.Dot) { name.Add(""); continue; }
                name.Add(Next().V);
            }
            s.Proc = string.Join(".", name);
            while (!(Peek.K == TK.End || Peek.K == TK.Semi || IsStatementWord(Peek) && !Peek.Is("DEFAULT")))
            {
                var arg = new ExecArg();
                if (Peek.K == TK.Var && PeekAt(1).IsOp("=")) { arg.Name = Next().V; _p++; }
                arg.Value = Expression(true, true);
                if (Accept("OUTPUT") || Accept("OUT")) arg.Output = true;
                s.Args.Add(arg);
                if (Peek.K == TK.Comma) { _p++; continue; }
                break;
            }
            if (Peek.Is("WITH") && PeekAt(1).Is("RECOMPILE")) _p += 2;
            return s;
        }

        private CreateProcStmt CreateProc(string source)
        {
            int startTok = _p;
            var s = new CreateProcStmt { Alter = Peek.Is("ALTER") };
            _p += 2;
            var name = new List<string> { Next().V };
            while (Peek.K == TK.Dot) { _p++; name.Add(Next().V); }
            s.Name = string.Join(".", name);
            // A procedure number (name;1) is skipped and not kept in Name, so numbered procedures
            // that SQL Server tells apart share one name here.
            if (Peek.K == TK.Semi) { _p++; Next(); }
            bool paren = Peek.K == TK.LParen;
            if (paren) _p++;
            while (Peek.K == TK.Var)
            {
                var prm = new ProcParam { Name = Next().V };
                Accept("AS");
                prm.Type = ParseType();
                Accept("VARYING");
                if (Peek.IsOp("=")) { _p++; prm.Default = Expression(true, true); }
                if (Accept("OUTPUT") || Accept("OUT")) prm.Output = true;
                Accept("READONLY");
                s.Params.Add(prm);
                if (Peek.K == TK.Comma) _p++;
            }
            if (paren && Peek.K == TK.RParen) _p++;
            // The options after WITH, such as EXECUTE AS, RECOMPILE or ENCRYPTION, are skipped
            // token by token and kept nowhere in the node. In SQL Server, EXECUTE AS sets the
            // security context the body runs under.
            if (Accept("WITH")) { while (!Peek.Is("AS") && Peek.K != TK.End) _p++; }
            Expect("AS");
            var body = new BlockStmt();
            while (true)
            {
                SkipSemis();
                if (Peek.K == TK.End) break;
                body.Body.Add(Statement(source));
            }
            s.Body = body;
            return s;
        }

        private List<Tok> Rest()
        {
            var toks = new List<Tok>();
            int depth = 0, caseDepth = 0;
            string head = Peek.V.ToUpperInvariant();
            bool withHead = head == "WITH", mainSeen = false, insertSourceSeen = false, updateSetSeen = false, viewSelectSeen = false;
            while (Peek.K != TK.End)
            {
                var t = Peek;
                if (toks.Count > 0 && depth == 0 && caseDepth == 0)
                {
                    if (t.K == TK.Semi) break;
                    if (IsStatementWord(t) && !Continues(t, toks, head, withHead, ref mainSeen, ref insertSourceSeen, ref updateSetSeen, ref viewSelectSeen)) break;
                }
                if (t.K == TK.LParen) depth++;
                else if (t.K == TK.RParen) depth--;
                else if (t.Is("CASE")) caseDepth++;
                else if (t.Is("END") && caseDepth > 0) caseDepth--;
                toks.Add(Next());
            }
            return toks;
        }

        private static bool Continues(Tok t, List<Tok> toks, string head, bool withHead, ref bool mainSeen, ref bool insertSourceSeen, ref bool updateSetSeen, ref bool viewSelectSeen)
        {
            var prev = toks[toks.Count - 1];
            string w = t.V.ToUpperInvariant();
            bool isInsert = head == "INSERT" || withHead && toks.Any(x => x.Is("INSERT"));
            bool isUpdate = head == "UPDATE" || withHead && toks.Any(x => x.Is("UPDATE"));
            // INSERT ... VALUES (...) has its source already: a SELECT or EXEC after it starts the next statement.
            if (isInsert && toks.Any(x => x.Is("VALUES"))) insertSourceSeen = true;
            // GRANT SELECT, INSERT, ... ON ...: the permissions are words of the statement.
            if ((head == "GRANT" || head == "DENY" || head == "REVOKE") && (prev.K == TK.Comma || prev.Is(head)) && w != "GRANT" && w != "DENY" && w != "REVOKE") return true;
            switch (w)
            {
                case "SELECT":
                    if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) return true;
                    if (isInsert && !insertSourceSeen) { insertSourceSeen = true; return true; }
                    if (withHead && !mainSeen) { mainSeen = true; return true; }
                    if ((head == "CREATE" || head == "ALTER") && !viewSelectSeen && prev.Is("AS")) { viewSelectSeen = true; return true; }
                    return false;
                case "EXEC": case "EXECUTE":
                    if (isInsert && !insertSourceSeen) { insertSourceSeen = true; return true; }
                    return false;
                case "INSERT": case "UPDATE": case "DELETE": case "MERGE":
                    if (prev.Is("ON") || prev.Is("FOR") || prev.Is("AFTER") || prev.K == TK.Comma && (w == "UPDATE" || w == "DELETE" || w == "INSERT")) return true;
                    if (withHead && !mainSeen) { mainSeen = true; return true; }
                    return false;
                case "SET":
                    if (prev.Is("DELETE") || prev.Is("UPDATE")) return true;
                    if (isUpdate && !updateSetSeen) { updateSetSeen = true; return true; }
                    return false;
                case "IF": return prev.Is("TABLE") || prev.Is("VIEW") || prev.Is("INDEX") || prev.Is("SCHEMA") || prev.Is("PROCEDURE") || prev.Is("COLUMN") || prev.Is("CONSTRAINT");
                case "DROP": case "ALTER": case "CREATE":
                    return head == "ALTER" || head == "CREATE" && toks.Count > 1 && toks[1].Is("SCHEMA");
                case "WITH": return true;
                case "GRANT": case "DENY": case "REVOKE": return head == "CREATE" && toks.Count > 1 && toks[1].Is("SCHEMA");
                default: return false;
            }
        }

        private static bool IsStatementWord(Tok t) => t.K == TK.Word && StatementWords.Contains(t.V);

        /// <summary>An expression: up to a depth-0 statement word, semicolon or (when stopAtComma) comma.</summary>
        private List<Tok> Expression(bool stopAtComma, bool execArg = false)
        {
            var toks = new List<Tok>();
            int depth = 0, caseDepth = 0;
            while (Peek.K != TK.End)
            {
                var t = Peek;
                if (depth == 0 && caseDepth == 0)
                {
                    if (t.K == TK.Semi || t.K == TK.RParen) break;
                    if (stopAtComma && t.K == TK.Comma) break;
                    if (toks.Count > 0 && IsStatementWord(t) && !t.Is("WITH")) break;
                    if (toks.Count > 0 && t.Is("WITH") && !(PeekAt(1).K == TK.LParen)) break;
                    if (execArg && (t.Is("OUTPUT") || t.Is("OUT") || t.Is("AS") || t.Is("READONLY"))) break;
                }
                if (t.K == TK.LParen) depth++;
                else if (t.K == TK.RParen) depth--;
                else if (t.Is("CASE")) caseDepth++;
                else if (t.Is("END") && caseDepth > 0) caseDepth--;
                toks.Add(Next());
            }
            return toks;
        }
    }
}
