// Stand-in for Microsoft SQL Server: splits T-SQL text into tokens (comments dropped).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn.TSql
{
    public enum TK { Word, QIdent, Var, Temp, Str, Num, Bin, Op, LParen, RParen, Comma, Semi, Dot, End }

    public sealed class Tok
    {
        public TK K;
        /// <summary>The token's value: a word as written, a string's or bracketed name's content, an operator.</summary>
        public string V;
        public int Line;
        public bool Unicode;

        public Tok(TK k, string v, int line = 0) { K = k; V = v; Line = line; }
        public bool Is(string word) => K == TK.Word && string.Equals(V, word, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => K == TK.Op && V == op;
        public bool IsName => K == TK.Word || K == TK.QIdent;
        public override string ToString() => K == TK.Str ? "'" + V.Replace("'", "''") + "'" : K == TK.QIdent ? "[" + V + "]" : V;
    }

    public static class Lexer
    {
        public static List<Tok> Lex(string s)
        {
            var list = new List<Tok>();
            int i = 0, line = 1, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (c == '\n') { line++; i++; continue; }
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                        else { if (s[i] == '\n') line++; i++; }
                    } while (depth > 0 && i < n);
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
                {
                    i++;
                    list.Add(new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\'', ref line), line) { Unicode = true });
                    continue;
                }
                if (c == '\'') { list.Add(new Tok(TK.Str, ReadQuoted(s, ref i, '\'', '\'', ref line), line)); continue; }
                if (c == '[') { list.Add(new Tok(TK.QIdent, ReadQuoted(s, ref i, '[', ']', ref line), line)); continue; }
                if (c == '"') { list.Add(new Tok(TK.QIdent, ReadQuoted(s, ref i, '"', '"', ref line), line)); continue; }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int st = i; i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    list.Add(new Tok(TK.Bin, s.Substring(st + 2, i - st - 2), line));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    list.Add(new Tok(TK.Num, s.Substring(st, i - st), line));
                    continue;
                }
                if (c == '@' || c == '#' || IsWordStart(c))
                {
                    int st = i; i++;
                    while (i < n && IsWordPart(s[i])) i++;
                    string w = s.Substring(st, i - st);
                    list.Add(new Tok(c == '@' ? TK.Var : c == '#' ? TK.Temp : TK.Word, w, line));
                    continue;
                }
                switch (c)
                {
                    case '(': list.Add(new Tok(TK.LParen, "(", line)); i++; continue;
                    case ')': list.Add(new Tok(TK.RParen, ")", line)); i++; continue;
                    case ',': list.Add(new Tok(TK.Comma, ",", line)); i++; continue;
                    case ';': list.Add(new Tok(TK.Semi, ";", line)); i++; continue;
                    case '.': list.Add(new Tok(TK.Dot, ".", line)); i++; continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "::")
                {
                    list.Add(new Tok(TK.Op, two, line)); i += 2; continue;
                }
                list.Add(new Tok(TK.Op, c.ToString(), line));
                i++;
            }
            list.Add(new Tok(TK.End, "", line));
            return list;
        }

        private static bool IsWordStart(char c) => char.IsLetter(c) || c == '_';
        private static bool IsWordPart(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

        private static string ReadQuoted(string s, ref int i, char open, char close, ref int line)
        {
            var sb = new StringBuilder();
            i++;
            while (i < s.Length)
            {
                char c = s[i];
                if (c == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                if (c == '\n') line++;
                sb.Append(c);
                i++;
            }
            throw new TsqlException(105, "Unclosed quotation mark after the character string '" + sb + "'.");
        }
    }

    public sealed class TsqlException : Exception
    {
        public readonly int Number;
        public readonly byte Severity;
        public readonly int State;
        public TsqlException(int number, string message, byte severity = 16, int state = 1) : base(message) { Number = number; Severity = severity; State = state; }
    }
}
