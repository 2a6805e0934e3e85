// Part of the plain stand-in for SQL Server (see Program.cs): tables, stored procedures and statements run on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    internal sealed class SqlError : Exception
    {
        public int Number;

        public SqlError(string message, int number = 50000) : base(message)
        {
            Number = number;
        }
    }

    internal sealed class Var
    {
        public string Type;
        public object Value;
    }

    /// <summary>What one statement gave back: a result set (Cols, Rows) or a row count.</summary>
    internal sealed class Output
    {
        public List<Col> Cols;
        public List<object[]> Rows;
        public long Count;
        public byte Cmd;
    }

    internal sealed class Col
    {
        public string Name;
        public ColType Type;
    }

    internal sealed class Ctx
    {
        /// <summary>The variable that @@IDENTITY and SCOPE_IDENTITY() read: the connection's last identity value.</summary>
        public const string IdentityVar = "@__identity";

        public Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public List<Output> Out = new List<Output>();
        public bool Returned;
        public int Status;

        public Ctx() : this(new Var { Type = "numeric(38,0)" })
        {
        }

        public Ctx(Var identity)
        {
            Vars[IdentityVar] = identity;
        }

        public Var Identity
        {
            get { return Vars[IdentityVar]; }
        }
    }

    internal sealed class RpcParam
    {
        public string Name;
        public string Type;
        public object Value;
        public bool Output;
        public bool IsDefault;
    }

    internal sealed class Proc
    {
        public List<ProcParam> Params = new List<ProcParam>();
        public List<Stmt> Body;
    }

    internal sealed class ProcParam
    {
        public string Name, Type;
        public object Default;
        public bool Output;
    }

    internal sealed class Engine
    {
        readonly SqliteConnection conn;
        readonly sqlite3 db;
        // table -> column -> declared SQL Server type
        readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Proc> procs = new Dictionary<string, Proc>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> identityTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Engine(string dataFile)
        {
            conn = new SqliteConnection("Data Source=" + (dataFile ?? ":memory:"));
            conn.Open();
            db = conn.Handle;
            Functions.Register(conn);
        }

        /// <summary>Runs a schema script the way sqlcmd would: batches split on GO lines.</summary>
        public void LoadScript(string text)
        {
            // This only matches a bare GO line. A GO followed by a repeat count is not treated as
            // a separator, whereas sqlcmd runs the batch that many times.
            foreach (string batch in Regex.Split(text, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                List<Token> t = TSql.Tokenize(batch);
                if (t.Count == 0) continue;
                if (t.Count > 1 && (t[0].Is("create") || t[0].Is("alter")) && (t[1].Is("proc") || t[1].Is("procedure")))
                    DefineProc(t);
                else
                    RunBlock(TSql.Parse(t), new Ctx());
            }
        }

        /// <summary>A SQL batch, or sp_executesql's statement with its parameter declarations.</summary>
        public void RunText(Ctx ctx, string sql, string paramDecl, List<RpcParam> ps)
        {
            if (!string.IsNullOrEmpty(paramDecl))
            {
                List<Token> d = TSql.Tokenize(paramDecl);
                int p = 0;
                while (p < d.Count)
                {
                    string name = d[p++].Text;
                    ctx.Vars[name] = new Var { Type = ReadType(d, ref p) };
                    while (p < d.Count && !d[p].IsOp(",")) p++;
                    p++;
                }
            }
            foreach (RpcParam rp in ps)
            {
                Var v;
                if (!ctx.Vars.TryGetValue(rp.Name, out v)) ctx.Vars[rp.Name] = v = new Var { Type = rp.Type };
                v.Value = rp.Value;
            }
            RunBlock(TSql.Parse(TSql.Tokenize(sql)), ctx);
        }

        public void CallProc(Ctx ctx, string name, List<RpcParam> ps)
        {
            List<Token> nt = TSql.Tokenize(name);
            Proc proc;
            // Only the last part of a dotted name is looked up, so a schema prefix is ignored
            // here, unlike SQL Server, which resolves the procedure within that schema.
            if (nt.Count == 0 || !procs.TryGetValue(nt[nt.Count - 1].Text, out proc))
                throw new SqlError("Could not find stored procedure '" + name + "'.", 2812);
            foreach (ProcParam pp in proc.Params)
                ctx.Vars[pp.Name] = new Var { Type = pp.Type, Value = pp.Default };
            // a name sent twice (input and output) takes the output one
            foreach (RpcParam rp in ps.OrderBy(r => r.Output))
            {
                Var v;
                if (!ctx.Vars.TryGetValue(rp.Name, out v))
                    throw new SqlError(rp.Name + " is not a parameter for procedure " + name + ".", 8145);
                if (rp.IsDefault && rp.Value == null && v.Value != null) continue;
                v.Value = rp.Value;
            }
            RunBlock(proc.Body, ctx);
        }

        void DefineProc(List<Token> t)
        {
            int p = 2;
            string name = ReadName(t, ref p);
            var proc = new Proc();
            if (p < t.Count && t[p].IsOp("(")) p++;
            while (p < t.Count && t[p].Kind == TokKind.Var)
            {
                var pp = new ProcParam { Name = t[p++].Text };
                if (t[p].Is("as")) p++;
                pp.Type = ReadType(t, ref p);
                if (t[p].Is("varying")) p++;
                if (t[p].IsOp("="))
                {
                    p++;
                    pp.Default = Literal(t, ref p);
                }
                if (t[p].Is("output") || t[p].Is("out"))
                {
                    pp.Output = true;
                    p++;
                }
                if (t[p].Is("readonly")) p++;
                proc.Params.Add(pp);
                if (t[p].IsOp(",")) p++;
            }
            if (p < t.Count && t[p].IsOp(")")) p++;
            while (p < t.Count && !t[p].Is("as")) p++;
            if (p >= t.Count) throw new SqlError("Incorrect syntax in procedure " + name + ": AS expected.", 102);
            proc.Body = TSql.Parse(t.GetRange(p + 1, t.Count - p - 1));
            // An existing procedure is replaced whether the batch said CREATE or ALTER. SQL Server
            // refuses CREATE for a name that already exists and ALTER for one that does not.
            procs[name] = proc;
        }

        static string ReadName(List<Token> t, ref int p)
        {
            while (p + 1 < t.Count && t[p + 1].IsOp(".")) p += 2;
            return t[p++].Text;
        }

        /// <summary>A type such as int, nvarchar(50), decimal(18,2), varchar(max).</summary>
        static string ReadType(List<Token> t, ref int p)
        {
            string type = t[p++].Text.ToLowerInvariant();
            if (p < t.Count && t[p].IsOp("("))
            {
                int close = TSql.Closes(t, p);
                type += "(" + string.Join(",", t.GetRange(p + 1, close - p - 1).Where(x => !x.IsOp(",")).Select(x => x.Text.ToLowerInvariant())) + ")";
                p = close + 1;
            }
            return type;
        }

        static object Literal(List<Token> t, ref int p)
        {
            bool neg = t[p].IsOp("-");
            if (neg) p++;
            Token x = t[p++];
            if (x.Is("null")) return null;
            if (x.Kind == TokKind.Str) return x.Text;
            if (x.Kind == TokKind.Num)
            {
                string s = (neg ? "-" : "") + x.Text;
                long l;
                if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
                return double.Parse(s, CultureInfo.InvariantCulture);
            }
            throw new SqlError("Incorrect syntax near '" + x.Text + "'.", 102);
        }

        // ---------------------------------------------------------------- execution

        public void RunBlock(List<Stmt> list, Ctx ctx)
        {
            foreach (Stmt s in list)
            {
                Exec(s, ctx);
                if (ctx.Returned) return;
            }
        }

        void Exec(Stmt s, Ctx ctx)
        {
            if (s.Block != null)
            {
                RunBlock(s.Block, ctx);
                return;
            }
            if (s.Cond != null)
            {
                var cond = new List<Token> { Id("CASE"), Id("WHEN") };
                cond.AddRange(s.Cond);
                cond.AddRange(new[] { Id("THEN"), new Token(TokKind.Num, "1"), Id("ELSE"), new Token(TokKind.Num, "0"), Id("END") });
                if (Convert.ToInt64(Scalar(cond, ctx)) != 0) Exec(s.Then, ctx);
                else if (s.Else != null) Exec(s.Else, ctx);
                return;
            }
            List<Token> t = s.Toks;
            Token k = t[0];
            if (k.Is("set"))
            {
                // SET NOCOUNT ON and other options: nothing to do
                if (t.Count > 2 && t[1].Kind == TokKind.Var && t[2].IsOp("="))
                    Assign(ctx, t[1].Text, Scalar(t.GetRange(3, t.Count - 3), ctx));
                return;
            }
            if (k.Is("declare"))
            {
                Declare(t, ctx);
                return;
            }
            if (k.Is("select") && t.Count > 2 && t[1].Kind == TokKind.Var && t[2].IsOp("="))
            {
                SelectAssign(t, ctx);
                return;
            }
            if (k.Is("exec") || k.Is("execute"))
            {
                // EXEC is accepted only with a parenthesized string. EXEC of a procedure by name
                // inside a batch or procedure fails here, though SQL Server runs it.
                if (t.Count < 2 || !t[1].IsOp("(")) throw new SqlError("Only EXEC('...') of built SQL is supported here.", 102);
                string sql = Convert.ToString(Scalar(t.GetRange(1, t.Count - 1), ctx), CultureInfo.InvariantCulture);
                // The child context shares the identity variable. So after EXEC('INSERT ...'),
                // SCOPE_IDENTITY() here returns the inner insert's value, while in SQL Server it
                // only reflects inserts made in its own scope.
                RunBlock(TSql.Parse(TSql.Tokenize(sql ?? "")), new Ctx(ctx.Identity) { Out = ctx.Out });
                return;
            }
            if (k.Is("return"))
            {
                ctx.Status = t.Count > 1 ? Convert.ToInt32(Scalar(t.GetRange(1, t.Count - 1), ctx)) : 0;
                ctx.Returned = true;
                return;
            }
            if (k.Is("create") && t.Count > 1 && t[1].Is("table"))
            {
                CreateTable(t);
                return;
            }
            Run(t, ctx);
        }

        static Token Id(string s)
        {
            return new Token(TokKind.Ident, s);
        }

        static void Assign(Ctx ctx, string name, object value)
        {
            Var v;
            if (!ctx.Vars.TryGetValue(name, out v)) throw new SqlError("Must declare the scalar variable \"" + name + "\".", 137);
            v.Value = value;
        }

        void Declare(List<Token> t, Ctx ctx)
        {
            int p = 1;
            while (p < t.Count)
            {
                string name = t[p++].Text;
                if (t[p].Is("as")) p++;
                var v = new Var { Type = ReadType(t, ref p) };
                if (p < t.Count && t[p].IsOp("="))
                {
                    int st = ++p, d = 0;
                    for (; p < t.Count && !(d == 0 && t[p].IsOp(",")); p++)
                    {
                        if (t[p].IsOp("(")) d++;
                        else if (t[p].IsOp(")")) d--;
                    }
                    v.Value = Scalar(t.GetRange(st, p - st), ctx);
                }
                ctx.Vars[name] = v;
                if (p < t.Count && t[p].IsOp(",")) p++;
            }
        }

        /// <summary>SELECT @a = expr, @b = expr [FROM ...]: the last row's values are assigned.</summary>
        void SelectAssign(List<Token> t, Ctx ctx)
        {
            var names = new List<string>();
            var q = new List<Token> { t[0] };
            int p = 1, d = 0;
            while (p < t.Count)
            {
                Token x = t[p];
                if (d == 0 && x.IsOp(","))
                {
                    q.Add(x);
                    p++;
                    continue;
                }
                if (d == 0 && x.Kind == TokKind.Var && p + 1 < t.Count && t[p + 1].IsOp("=") && (q.Count == 1 || q[q.Count - 1].IsOp(",")))
                {
                    names.Add(x.Text);
                    p += 2;
                    continue;
                }
                if (d == 0 && x.Kind == TokKind.Ident && (x.Is("from") || x.Is("where") || x.Is("group") || x.Is("order"))) break;
                if (x.IsOp("(")) d++;
                else if (x.IsOp(")")) d--;
                q.Add(x);
                p++;
            }
            q.AddRange(t.GetRange(p, t.Count - p));
            QueryResult r = Query(TSql.ToSqlite(q, n => IsStrVar(ctx, n), null, DateColumn(q)), ctx);
            if (r.Rows.Count == 0) return;
            object[] last = r.Rows[r.Rows.Count - 1];
            for (int i = 0; i < names.Count; i++) Assign(ctx, names[i], last[i]);
        }

        object Scalar(List<Token> expr, Ctx ctx)
        {
            var q = new List<Token> { Id("SELECT") };
            q.AddRange(expr);
            QueryResult r = Query(TSql.ToSqlite(q, n => IsStrVar(ctx, n), null, DateColumn(q)), ctx);
            return r.Rows.Count > 0 && r.Rows[0].Length > 0 ? r.Rows[0][0] : null;
        }

        /// <summary>Tells whether a name is a date column of a table that the statement names.</summary>
        Func<string, bool> DateColumn(List<Token> t)
        {
            var named = t.Where(x => x.IsName && tables.ContainsKey(x.Text)).Select(x => tables[x.Text]).ToList();
            return c => named.Any(tc =>
            {
                string type;
                return tc.TryGetValue(c, out type) && type.Contains("date");
            });
        }

        static bool IsStrVar(Ctx ctx, string name)
        {
            Var v;
            if (!ctx.Vars.TryGetValue(name, out v)) return false;
            return v.Type != null ? TSql.IsCharType(v.Type) : v.Value is string;
        }

        /// <summary>A plain statement: run on SQLite, giving a result set or a row count.</summary>
        void Run(List<Token> t, Ctx ctx)
        {
            var items = new List<SelItem>();
            string sql = TSql.ToSqlite(t, n => IsStrVar(ctx, n), items, DateColumn(t));
            QueryResult r = Query(sql, ctx);
            if (r.Names != null)
            {
                var cols = new List<Col>();
                int e = 0;
                for (int i = 0; i < r.Names.Length; i++)
                {
                    var c = new Col { Name = r.Names[i] };
                    Dictionary<string, string> tc;
                    string type;
                    if (r.Tables[i] != null && tables.TryGetValue(r.Tables[i], out tc) && tc.TryGetValue(r.Origins[i], out type))
                    {
                        c.Type = ColType.FromSql(type);
                    }
                    else if (r.Tables[i] == null && e < items.Count)
                    {
                        SelItem it = items[e++];
                        c.Name = it.Alias ?? "";
                        Var v;
                        c.Type = it.Expr.Count == 1 && it.Expr[0].Kind == TokKind.Var && ctx.Vars.TryGetValue(it.Expr[0].Text, out v) && v.Type != null
                            ? ColType.FromSql(v.Type) : Hint(it.Expr, t);
                    }
                    else if (r.Tables[i] == null && !Regex.IsMatch(c.Name, @"^[\p{L}_][\p{L}\p{N}_]*$"))
                    {
                        c.Name = "";
                    }
                    if (c.Type == null) c.Type = Infer(r.Rows, i);
                    cols.Add(c);
                }
                ctx.Out.Add(new Output { Cols = cols, Rows = r.Rows });
            }
            else if (t[0].Is("insert") || t[0].Is("update") || t[0].Is("delete"))
            {
                if (t[0].Is("insert"))
                {
                    int p = t[1].Is("into") ? 2 : 1;
                    ctx.Identity.Value = r.Changes > 0 && identityTables.Contains(ReadName(t, ref p)) ? (object)raw.sqlite3_last_insert_rowid(db) : null;
                }
                // A row count is produced for every INSERT, UPDATE and DELETE, even after SET
                // NOCOUNT ON, which in SQL Server suppresses these counts.
                ctx.Out.Add(new Output { Count = r.Changes, Cmd = (byte)(t[0].Is("insert") ? 0xC3 : t[0].Is("update") ? 0xC5 : 0xC4) });
            }
        }

        /// <summary>SQL Server's type for a select-list expression, where it can be told from the text.</summary>
        ColType Hint(List<Token> e, List<Token> stmt)
        {
            if (e.Count < 3 || e[0].Kind != TokKind.Ident || !e[1].IsOp("(") || TSql.Closes(e, 1) != e.Count - 1) return null;
            switch (e[0].Text.ToLowerInvariant())
            {
                case "count": case "datediff": case "year": case "month": case "day": return ColType.FromSql("int");
                case "getdate": case "dateadd": return ColType.FromSql("datetime");
                case "newid": return ColType.FromSql("uniqueidentifier");
                case "sum": case "avg": case "max": case "min":
                    string col = e[e.Count - 2].Text, type = null;
                    foreach (Token x in stmt)
                    {
                        Dictionary<string, string> tc;
                        if (x.IsName && tables.TryGetValue(x.Text, out tc) && tc.TryGetValue(col, out type)) break;
                    }
                    if (type == null) return null;
                    bool total = e[0].Is("sum") || e[0].Is("avg");
                    if (total && (type == "bit" || type == "tinyint" || type == "smallint")) type = "int";
                    if (total && (type.StartsWith("decimal") || type.StartsWith("numeric")))
                    {
                        ColType dt = ColType.FromSql(type);
                        // SUM and AVG both get the column's own scale here. SQL Server gives AVG
                        // over decimal(p, s) a scale of at least 6.
                        type = "decimal(38," + dt.Scale + ")";
                    }
                    return ColType.FromSql(type);
            }
            return null;
        }

        static ColType Infer(List<object[]> rows, int i)
        {
            bool dbl = false, str = false, bin = false, big = false;
            foreach (object[] r in rows)
            {
                object v = r[i];
                if (v is long)
                {
                    big |= (long)v > int.MaxValue || (long)v < int.MinValue;
                }
                else if (v is double) dbl = true;
                else if (v is string) str = true;
                else if (v is byte[]) bin = true;
            }
            return ColType.FromSql(str ? "nvarchar(max)" : bin ? "varbinary(max)" : dbl ? "float" : big ? "bigint" : "int");
        }

        // ---------------------------------------------------------------- CREATE TABLE

        void CreateTable(List<Token> t)
        {
            int p = 2;
            string name = ReadName(t, ref p);
            if (p >= t.Count || !t[p].IsOp("(")) throw new SqlError("Incorrect syntax in CREATE TABLE " + name + ".", 102);
            int close = TSql.Closes(t, p);
            var parts = new List<List<Token>>();
            var cur = new List<Token>();
            int d = 0;
            for (int i = p + 1; i < close; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) d--;
                if (d == 0 && t[i].IsOp(","))
                {
                    parts.Add(cur);
                    cur = new List<Token>();
                    continue;
                }
                cur.Add(t[i]);
            }
            parts.Add(cur);

            var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var defs = new List<string>();
            string identity = null;
            List<string> pk = null;
            foreach (List<Token> part in parts)
            {
                List<Token> it = part;
                if (it.Count == 0) continue;
                if (it[0].Is("constraint")) it = it.GetRange(2, it.Count - 2);
                if (it[0].Is("primary"))
                {
                    int open = it.FindIndex(x => x.IsOp("("));
                    pk = it.GetRange(open + 1, TSql.Closes(it, open) - open - 1).Where(x => x.IsName && !x.Is("asc") && !x.Is("desc")).Select(x => x.Text).ToList();
                    continue;
                }
                // UNIQUE, FOREIGN KEY, CHECK and INDEX clauses are dropped, so SQLite never
                // enforces them, whereas SQL Server would.
                if (it[0].Is("unique") || it[0].Is("foreign") || it[0].Is("check") || it[0].Is("index")) continue;

                string cname = it[0].Text;
                int q = 1;
                string type = ReadType(it, ref q);
                bool ident = false, notNull = false;
                string def = null;
                while (q < it.Count)
                {
                    Token x = it[q];
                    if (x.Is("identity"))
                    {
                        ident = true;
                        q++;
                        // The seed and increment of IDENTITY(seed, increment) are skipped.
                        // SQLite's AUTOINCREMENT starts at 1 and steps by 1, while SQL Server
                        // starts at the seed and steps by the increment.
                        if (q < it.Count && it[q].IsOp("(")) q = TSql.Closes(it, q) + 1;
                    }
                    else if (x.Is("not") && q + 1 < it.Count && it[q + 1].Is("null"))
                    {
                        notNull = true;
                        q += 2;
                    }
                    else if (x.Is("default"))
                    {
                        int st = ++q;
                        if (it[q].IsOp("-")) q++;
                        if (it[q].Kind == TokKind.Ident && q + 1 < it.Count && it[q + 1].IsOp("(")) q++;
                        q = it[q].IsOp("(") ? TSql.Closes(it, q) + 1 : q + 1;
                        def = TSql.ToSqlite(it.GetRange(st, q - st), n => false, null);
                    }
                    else if (x.Is("primary"))
                    {
                        pk = new List<string> { cname };
                        q += 2;
                    }
                    else if (x.Is("collate"))
                    {
                        // A column's own COLLATE clause is skipped. SQL Server would compare the
                        // column under that collation.
                        q += 2;
                    }
                    else
                    {
                        q++;
                    }
                }
                cols[cname] = type;
                string sqlite = "\"" + cname + "\" ";
                if (ident)
                {
                    sqlite += "INTEGER PRIMARY KEY AUTOINCREMENT";
                    identity = cname;
                }
                else
                {
                    string baseType = type.Split('(')[0];
                    // Every character column gets NOCASE, which folds only ASCII letters.
                    // Comparisons of other letters therefore stay case-sensitive here, while SQL
                    // Server's case-insensitive collations fold them too.
                    sqlite += baseType + (TSql.IsCharType(baseType) ? " COLLATE NOCASE" : "") + (notNull ? " NOT NULL" : "") + (def != null ? " DEFAULT (" + def + ")" : "");
                }
                defs.Add(sqlite);
            }
            if (pk != null && !(pk.Count == 1 && pk[0].Equals(identity, StringComparison.OrdinalIgnoreCase)))
                defs.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(c => "\"" + c + "\"")) + ")");
            tables[name] = cols;
            if (identity != null) identityTables.Add(name);
            // IF NOT EXISTS leaves an existing table untouched, though the column map above is
            // still replaced. SQL Server instead raises an error for a table that already exists.
            Query("CREATE TABLE IF NOT EXISTS \"" + name + "\" (" + string.Join(", ", defs) + ")", new Ctx());
        }

        // ---------------------------------------------------------------- SQLite

        sealed class QueryResult
        {
            public string[] Names, Tables, Origins;
            public List<object[]> Rows = new List<object[]>();
            public long Changes;
        }

        QueryResult Query(string sql, Ctx ctx)
        {
            sqlite3_stmt st;
            string tail;
            var r = new QueryResult();
            if (raw.sqlite3_prepare_v2(db, sql, out st, out tail) != raw.SQLITE_OK) throw Fail(sql);
            if (st == null || st.IsInvalid) return r;
            try
            {
                int np = raw.sqlite3_bind_parameter_count(st);
                for (int i = 1; i <= np; i++)
                {
                    string pn = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                    Var v;
                    if (!ctx.Vars.TryGetValue(pn, out v)) throw new SqlError("Must declare the scalar variable \"" + pn + "\".", 137);
                    Bind(st, i, v.Value);
                }
                int nc = raw.sqlite3_column_count(st);
                if (nc > 0)
                {
                    r.Names = new string[nc];
                    r.Tables = new string[nc];
                    r.Origins = new string[nc];
                    for (int i = 0; i < nc; i++)
                    {
                        r.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                        string table = raw.sqlite3_column_table_name(st, i).utf8_to_string();
                        r.Tables[i] = string.IsNullOrEmpty(table) ? null : table;
                        r.Origins[i] = raw.sqlite3_column_origin_name(st, i).utf8_to_string();
                    }
                }
                int rc;
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var row = new object[nc];
                    for (int i = 0; i < nc; i++)
                    {
                        switch (raw.sqlite3_column_type(st, i))
                        {
                            case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                            case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                            case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                            case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                        }
                    }
                    r.Rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Fail(sql);
                r.Changes = raw.sqlite3_changes(db);
            }
            finally
            {
                raw.sqlite3_finalize(st);
            }
            return r;
        }

        SqlError Fail(string sql)
        {
            return new SqlError(raw.sqlite3_errmsg(db).utf8_to_string() + " [in: " + sql + "]");
        }

        /// <summary>
        /// Decimal values are bound as SQLite doubles, so they lose the exactness that SQL Server's
        /// decimal keeps. Dates and GUIDs are bound as text.
        /// </summary>
        static void Bind(sqlite3_stmt st, int i, object v)
        {
            if (v == null || v is DBNull) raw.sqlite3_bind_null(st, i);
            else if (v is bool) raw.sqlite3_bind_int64(st, i, (bool)v ? 1 : 0);
            else if (v is long || v is int || v is short || v is byte) raw.sqlite3_bind_int64(st, i, Convert.ToInt64(v));
            else if (v is double || v is float || v is decimal) raw.sqlite3_bind_double(st, i, Convert.ToDouble(v));
            else if (v is DateTime) raw.sqlite3_bind_text(st, i, Functions.Format((DateTime)v));
            else if (v is Guid) raw.sqlite3_bind_text(st, i, v.ToString().ToUpperInvariant());
            else if (v is byte[]) raw.sqlite3_bind_blob(st, i, (byte[])v);
            else raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>T-SQL functions that SQLite lacks; dates are kept as 'yyyy-MM-dd HH:mm:ss.fff' text.</summary>
    internal static class Functions
    {
        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("getdate", () => Format(DateTime.Now));
            c.CreateFunction("todate", (object d) =>
            {
                DateTime x;
                return ToDate(d, out x) ? Format(x) : d;
            });
            c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            c.CreateFunction("year", (object d) => Date(d, x => x.Year));
            c.CreateFunction("month", (object d) => Date(d, x => x.Month));
            c.CreateFunction("day", (object d) => Date(d, x => x.Day));
            c.CreateFunction("datediff", (string part, object a, object b) =>
            {
                DateTime x, y;
                if (!ToDate(a, out x) || !ToDate(b, out y)) return null;
                switch (Part(part))
                {
                    case "year": return (object)(long)(y.Year - x.Year);
                    case "quarter": return (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3);
                    case "month": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                    case "week": return (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).Days / 7);
                    case "day": return (long)(y.Date - x.Date).Days;
                    case "hour": return y.Ticks / TimeSpan.TicksPerHour - x.Ticks / TimeSpan.TicksPerHour;
                    case "minute": return y.Ticks / TimeSpan.TicksPerMinute - x.Ticks / TimeSpan.TicksPerMinute;
                    case "second": return y.Ticks / TimeSpan.TicksPerSecond - x.Ticks / TimeSpan.TicksPerSecond;
                    default: return y.Ticks / TimeSpan.TicksPerMillisecond - x.Ticks / TimeSpan.TicksPerMillisecond;
                }
            });
            c.CreateFunction("dateadd", (string part, object n, object d) =>
            {
                DateTime x;
                if (n == null || !ToDate(d, out x)) return null;
                int k = (int)Convert.ToDouble(n, CultureInfo.InvariantCulture);
                switch (Part(part))
                {
                    case "year": x = x.AddYears(k); break;
                    case "quarter": x = x.AddMonths(3 * k); break;
                    case "month": x = x.AddMonths(k); break;
                    case "week": x = x.AddDays(7 * k); break;
                    case "day": x = x.AddDays(k); break;
                    case "hour": x = x.AddHours(k); break;
                    case "minute": x = x.AddMinutes(k); break;
                    case "second": x = x.AddSeconds(k); break;
                    default: x = x.AddMilliseconds(k); break;
                }
                return Format(x);
            });
        }

        public static string Format(DateTime d)
        {
            // Full milliseconds are kept. SQL Server's datetime type rounds times to steps of
            // about 3 ms (.000, .003, .007).
            return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        public static bool ToDate(object o, out DateTime d)
        {
            d = default(DateTime);
            if (o is DateTime)
            {
                d = (DateTime)o;
                return true;
            }
            string s = o as string;
            // SQL Server reads an empty or blank string as 1900-01-01 00:00
            if (s != null && s.Trim().Length == 0)
            {
                d = new DateTime(1900, 1, 1);
                return true;
            }
            return s != null && (DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d));
        }

        static object Date(object o, Func<DateTime, int> part)
        {
            DateTime d;
            return ToDate(o, out d) ? (object)(long)part(d) : null;
        }

        static string Part(string p)
        {
            switch ((p ?? "").ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "week": case "wk": case "ww": return "week";
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": case "weekday": case "dw": case "w": return "day";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "ms";
            }
            throw new ArgumentException("'" + p + "' is not a recognized datepart option.");
        }
    }
}
