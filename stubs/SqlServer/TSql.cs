// Part of the plain stand-in for SQL Server (see Program.cs): T-SQL tokens, statements, and their rewriting into SQLite.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    internal enum TokKind { Ident, QIdent, Var, SysVar, Str, Num, Op }

    internal sealed class Token
    {
        public TokKind Kind;
        public string Text;

        public Token(TokKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public bool Is(string word)
        {
            return Kind == TokKind.Ident && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsOp(string op)
        {
            return Kind == TokKind.Op && Text == op;
        }

        public bool IsName
        {
            get { return Kind == TokKind.Ident || Kind == TokKind.QIdent; }
        }
    }

    /// <summary>One T-SQL statement: a plain one (Toks), a BEGIN..END block, or an IF.</summary>
    internal sealed class Stmt
    {
        public List<Token> Toks;
        public List<Stmt> Block;
        public List<Token> Cond;
        public Stmt Then, Else;
    }

    /// <summary>An expression of a select list (not a plain column), with its alias.</summary>
    internal sealed class SelItem
    {
        public List<Token> Expr;
        public string Alias;
    }

    internal static class TSql
    {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "insert", "update", "delete", "set", "declare", "if", "else", "begin", "end",
            "exec", "execute", "return", "create", "alter", "drop", "while", "print"
        };

        static readonly HashSet<string> ClauseWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "from", "where", "group", "order", "having", "union", "into", "limit"
        };

        // words SQLite reserves that T-SQL code may use as plain column names
        static readonly HashSet<string> SqliteOnlyWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "limit", "glob", "regexp", "notnull", "isnull"
        };

        public static List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2;
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    list.Add(new Token(TokKind.Str, Quoted(s, ref i, '\'')));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    list.Add(new Token(TokKind.QIdent, Quoted(s, ref i, c == '[' ? ']' : '"')));
                    continue;
                }
                // A binary literal such as 0x1F is not one token here: 0 becomes a number and x1F
                // a name, while SQL Server reads it as a varbinary constant.
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (i < n && s[i] == '.')
                    {
                        i++;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    if (i + 1 < n && (s[i] == 'e' || s[i] == 'E')
                        && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    list.Add(new Token(TokKind.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (c == '@' || c == '_' || c == '#' || char.IsLetter(c))
                {
                    int st = i++;
                    if (c == '@' && i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#' || s[i] == '@')) i++;
                    string w = s.Substring(st, i - st);
                    list.Add(new Token(w.StartsWith("@@") ? TokKind.SysVar : c == '@' ? TokKind.Var : TokKind.Ident, w));
                    continue;
                }
                // Compound operators such as += and the T-SQL !< and !> are split into
                // single-character tokens, while SQL Server reads each of them as one operator.
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||")
                {
                    list.Add(new Token(TokKind.Op, two));
                    i += 2;
                    continue;
                }
                list.Add(new Token(TokKind.Op, c.ToString()));
                i++;
            }
            return list;
        }

        static string Quoted(string s, ref int i, char close)
        {
            var sb = new StringBuilder();
            i++;
            // A string or bracketed name with no closing quote simply ends at the end of the text,
            // while SQL Server rejects it as an unclosed quotation mark.
            while (i < s.Length)
            {
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close)
                    {
                        sb.Append(close);
                        i += 2;
                        continue;
                    }
                    i++;
                    break;
                }
                sb.Append(s[i++]);
            }
            return sb.ToString();
        }

        // ---------------------------------------------------------------- statements

        public static List<Stmt> Parse(List<Token> toks)
        {
            int p = 0;
            var list = new List<Stmt>();
            while (true)
            {
                SkipSemis(toks, ref p);
                if (p >= toks.Count) break;
                list.Add(Statement(toks, ref p));
            }
            return list;
        }

        static void SkipSemis(List<Token> t, ref int p)
        {
            while (p < t.Count && t[p].IsOp(";")) p++;
        }

        static Stmt Statement(List<Token> t, ref int p)
        {
            SkipSemis(t, ref p);
            if (p >= t.Count) throw new SqlError("Incorrect syntax near the end of the batch.", 102);
            Token k = t[p++];
            if (k.Is("begin"))
            {
                var block = new List<Stmt>();
                while (true)
                {
                    SkipSemis(t, ref p);
                    if (p >= t.Count) throw new SqlError("Incorrect syntax: BEGIN without END.", 102);
                    if (t[p].Is("end"))
                    {
                        p++;
                        break;
                    }
                    block.Add(Statement(t, ref p));
                }
                return new Stmt { Block = block };
            }
            if (k.Is("if"))
            {
                var s = new Stmt { Cond = Collect(t, ref p, null) };
                s.Then = Statement(t, ref p);
                SkipSemis(t, ref p);
                if (p < t.Count && t[p].Is("else"))
                {
                    p++;
                    s.Else = Statement(t, ref p);
                }
                return s;
            }
            var toks = new List<Token> { k };
            toks.AddRange(Collect(t, ref p, k));
            return new Stmt { Toks = toks };
        }

        /// <summary>Tokens up to the end of the statement: ';' or the keyword that starts the next one.</summary>
        static List<Token> Collect(List<Token> t, ref int p, Token first)
        {
            var r = new List<Token>();
            int depth = 0, cases = 0;
            bool insert = first != null && first.Is("insert"), update = first != null && first.Is("update");
            bool values = false, set = false;
            while (p < t.Count)
            {
                Token x = t[p];
                if (depth == 0 && x.IsOp(";")) break;
                if (depth == 0 && cases == 0 && x.Kind == TokKind.Ident && Starters.Contains(x.Text))
                {
                    bool goesOn = false;
                    if (x.Is("select"))
                    {
                        Token prev = r.Count > 0 ? r[r.Count - 1] : null;
                        goesOn = (prev != null && (prev.Is("as") || prev.Is("union") || prev.Is("all"))) || (insert && !values);
                    }
                    else if (x.Is("set"))
                    {
                        goesOn = update && !set;
                    }
                    if (!goesOn) break;
                }
                if (x.IsOp("(")) depth++;
                else if (x.IsOp(")")) depth--;
                else if (x.Is("case")) cases++;
                else if (x.Is("end") && cases > 0) cases--;
                if (depth == 0 && x.Is("values")) values = true;
                if (depth == 0 && x.Is("set")) set = true;
                r.Add(x);
                p++;
            }
            return r;
        }

        // ---------------------------------------------------------------- T-SQL -> SQLite

        /// <summary>
        /// Rewrites one statement's tokens into SQLite text. isStrVar tells whether a variable holds
        /// a string (for '+'); items, when given, receives the expressions of the top select list.
        /// isDateCol tells whether a name is a date column: a string compared with one is read as a
        /// date, as SQL Server does.
        /// </summary>
        public static string ToSqlite(List<Token> src, Func<string, bool> isStrVar, List<SelItem> items, Func<string, bool> isDateCol = null)
        {
            var t = new List<Token>();
            var dates = new HashSet<int>();
            for (int i = 0; i < src.Count; i++)
            {
                Token x = src[i];
                Token next = i + 1 < src.Count ? src[i + 1] : null;
                // A value is read as a date only when it is a string or variable right after a
                // date column's comparison operator, or a BETWEEN bound; SQL Server also converts
                // a string on the left, as in 'x' < col.
                if (isDateCol != null && x.IsName && next != null && isDateCol(x.Text))
                {
                    if (next.Is("between"))
                    {
                        dates.Add(i + 2);
                        for (int m = i + 2, d = 0; m < src.Count; m++)
                        {
                            if (src[m].IsOp("(")) d++;
                            else if (src[m].IsOp(")")) d--;
                            else if (d == 0 && src[m].Is("and"))
                            {
                                dates.Add(m + 1);
                                break;
                            }
                        }
                    }
                    else if (next.Kind == TokKind.Op && "=<>!".IndexOf(next.Text[0]) >= 0)
                    {
                        dates.Add(i + 2);
                    }
                }
                if (dates.Contains(i) && (x.Kind == TokKind.Var || x.Kind == TokKind.Str))
                {
                    t.Add(new Token(TokKind.Ident, "todate"));
                    t.Add(new Token(TokKind.Op, "("));
                    t.Add(x);
                    t.Add(new Token(TokKind.Op, ")"));
                    continue;
                }
                if (x.IsName && x.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.IsOp("."))
                {
                    i++;
                    continue;
                }
                // @@IDENTITY and SCOPE_IDENTITY() both become the connection's one identity value,
                // while in SQL Server SCOPE_IDENTITY() leaves out values set in other scopes such
                // as triggers.
                if (x.Kind == TokKind.SysVar && x.Text.Equals("@@identity", StringComparison.OrdinalIgnoreCase))
                {
                    t.Add(new Token(TokKind.Var, Ctx.IdentityVar));
                    continue;
                }
                if (x.Is("scope_identity") && next != null && next.IsOp("(") && i + 2 < src.Count && src[i + 2].IsOp(")"))
                {
                    t.Add(new Token(TokKind.Var, Ctx.IdentityVar));
                    i += 2;
                    continue;
                }
                if ((x.Is("datediff") || x.Is("dateadd")) && next != null && next.IsOp("(") && i + 2 < src.Count && src[i + 2].Kind == TokKind.Ident)
                {
                    t.Add(x);
                    t.Add(next);
                    t.Add(new Token(TokKind.Str, src[i + 2].Text.ToLowerInvariant()));
                    i += 2;
                    continue;
                }
                t.Add(x);
                if (x.Is("delete") && next != null && !next.Is("from"))
                    t.Add(new Token(TokKind.Ident, "FROM"));
            }

            var o = new List<Token>();
            var limits = new List<KeyValuePair<int, List<Token>>>();
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                Token x = t[i];
                if (x.IsOp("("))
                {
                    depth++;
                }
                else if (x.IsOp(")"))
                {
                    EmitLimit(o, limits, depth);
                    depth--;
                }
                else if (x.Is("select"))
                {
                    o.Add(x);
                    int j = i + 1;
                    if (j < t.Count && (t[j].Is("distinct") || t[j].Is("all"))) o.Add(t[j++]);
                    if (j < t.Count && t[j].Is("top"))
                    {
                        var lim = new List<Token>();
                        j++;
                        if (j < t.Count && t[j].IsOp("("))
                        {
                            int d = 0;
                            do
                            {
                                if (t[j].IsOp("(")) d++;
                                else if (t[j].IsOp(")")) d--;
                                lim.Add(t[j++]);
                            }
                            while (d > 0 && j < t.Count);
                        }
                        else if (j < t.Count)
                        {
                            lim.Add(t[j++]);
                        }
                        // PERCENT is dropped, so TOP 10 PERCENT gives at most 10 rows, where SQL
                        // Server gives ten percent of the rows.
                        if (j < t.Count && t[j].Is("percent")) j++;
                        limits.Add(new KeyValuePair<int, List<Token>>(depth, lim));
                    }
                    i = j - 1;
                    continue;
                }
                else if (x.IsOp("+") && IsStringConcat(t, i, isStrVar))
                {
                    o.Add(new Token(TokKind.Op, "||"));
                    continue;
                }
                o.Add(x);
            }
            EmitLimit(o, limits, 0);

            if (items != null && o.Count > 0 && o[0].Is("select")) SelectItems(o, items);

            var sb = new StringBuilder();
            for (int i = 0; i < o.Count; i++)
            {
                Token x = o[i];
                if (sb.Length > 0) sb.Append(' ');
                if (x.Kind == TokKind.Str) sb.Append('\'').Append(x.Text.Replace("'", "''")).Append('\'');
                else if (x.Kind == TokKind.QIdent || (x.Kind == TokKind.Ident && SqliteOnlyWords.Contains(x.Text) && !(i + 1 < o.Count && o[i + 1].IsOp("("))))
                    sb.Append('"').Append(x.Text.Replace("\"", "\"\"")).Append('"');
                else sb.Append(x.Text);
            }
            return sb.ToString();
        }

        static void EmitLimit(List<Token> o, List<KeyValuePair<int, List<Token>>> limits, int depth)
        {
            for (int k = limits.Count - 1; k >= 0; k--)
            {
                if (limits[k].Key != depth) continue;
                o.Add(new Token(TokKind.Op, "LIMIT"));
                o.AddRange(limits[k].Value);
                limits.RemoveAt(k);
                return;
            }
        }

        /// <summary>'+' joins strings when a side is a string literal or CAST(.. AS char type), or both sides are string variables.</summary>
        static bool IsStringConcat(List<Token> t, int i, Func<string, bool> isStrVar)
        {
            // '+' is turned into || by syntax alone, so two string columns joined with '+' stay an
            // addition in SQLite, while SQL Server picks concatenation from the operands' types.
            Token a = i > 0 ? t[i - 1] : null, b = i + 1 < t.Count ? t[i + 1] : null;
            if (a == null || b == null) return false;
            if (a.Kind == TokKind.Str || b.Kind == TokKind.Str) return true;
            if (a.IsOp(")"))
            {
                int d = 0, m = i - 1;
                for (; m >= 0; m--)
                {
                    if (t[m].IsOp(")")) d++;
                    else if (t[m].IsOp("(") && --d == 0) break;
                }
                if (m > 0 && t[m - 1].Is("cast") && CastToChar(t, m)) return true;
            }
            if (b.Is("cast") && i + 2 < t.Count && CastToChar(t, i + 2)) return true;
            return a.Kind == TokKind.Var && b.Kind == TokKind.Var && isStrVar(a.Text) && isStrVar(b.Text);
        }

        static bool CastToChar(List<Token> t, int open)
        {
            int d = 0;
            for (int m = open; m < t.Count; m++)
            {
                if (t[m].IsOp("(")) d++;
                else if (t[m].IsOp(")") && --d == 0) return false;
                else if (d == 1 && t[m].Is("as") && m + 1 < t.Count && IsCharType(t[m + 1].Text)) return true;
            }
            return false;
        }

        public static bool IsCharType(string type)
        {
            string s = type.ToLowerInvariant();
            return s.Contains("char") || s.Contains("text");
        }

        static void SelectItems(List<Token> o, List<SelItem> items)
        {
            int j = 1;
            if (j < o.Count && (o[j].Is("distinct") || o[j].Is("all"))) j++;
            var cur = new List<Token>();
            int d = 0;
            for (; j <= o.Count; j++)
            {
                Token y = j < o.Count ? o[j] : null;
                if (y == null || (d == 0 && (y.IsOp(",") || y.Text == "LIMIT" || (y.Kind == TokKind.Ident && ClauseWords.Contains(y.Text)))))
                {
                    AddItem(cur, items);
                    cur = new List<Token>();
                    if (y == null || !y.IsOp(",")) break;
                    continue;
                }
                if (y.IsOp("(")) d++;
                else if (y.IsOp(")")) d--;
                cur.Add(y);
            }
        }

        static void AddItem(List<Token> cur, List<SelItem> items)
        {
            if (cur.Count == 0 || cur[cur.Count - 1].IsOp("*")) return;
            string alias = null;
            int n = cur.Count;
            if (n >= 2 && cur[n - 1].IsName && !cur[n - 1].Is("end"))
            {
                Token prev = cur[n - 2];
                if (prev.Is("as"))
                {
                    alias = cur[n - 1].Text;
                    cur.RemoveRange(n - 2, 2);
                }
                else if (prev.IsOp(")") || prev.IsName || prev.Kind == TokKind.Str || prev.Kind == TokKind.Num || prev.Kind == TokKind.Var)
                {
                    alias = cur[n - 1].Text;
                    cur.RemoveAt(n - 1);
                }
            }
            while (cur.Count > 2 && cur[0].IsOp("(") && cur[cur.Count - 1].IsOp(")") && Closes(cur, 0) == cur.Count - 1)
                cur = cur.GetRange(1, cur.Count - 2);
            bool column = cur.Count > 0 && cur[cur.Count - 1].IsName;
            for (int k = 0; k < cur.Count && column; k++)
                column = k % 2 == 0 ? cur[k].IsName : cur[k].IsOp(".");
            if (column) return;
            items.Add(new SelItem { Expr = cur, Alias = alias });
        }

        /// <summary>Index of the ')' matching the '(' at open.</summary>
        public static int Closes(List<Token> t, int open)
        {
            int d = 0;
            for (int m = open; m < t.Count; m++)
            {
                if (t[m].IsOp("(")) d++;
                else if (t[m].IsOp(")") && --d == 0) return m;
            }
            return -1;
        }
    }
}
