// Part of the SQL Server stand-in (see Program.cs): runs the T-SQL that the DAL sends, and the schema and seed
// scripts, on SQLite. It interprets the control flow (IF/ELSE, BEGIN...END, DECLARE, SELECT @v = ..., BEGIN TRAN,
// MERGE, OUTPUT inserted.X) and translates the rest of each statement (TOP, GETDATE, DATEADD, ISNULL, N'...', dbo.,
// STRING_AGG, STRING_SPLIT, SCOPE_IDENTITY, NVARCHAR(MAX), IDENTITY) into SQLite SQL.
using System.Globalization;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>
/// Tokenizes a T-SQL batch, parses the tokens into IF, BEGIN...END block, DECLARE, transaction and
/// plain statements, and runs them one by one against a SQLite file. Control flow is interpreted in
/// C#, while each plain statement's tokens are rewritten into SQLite SQL text, bound by name to the
/// batch's variable dictionary, and executed. Query results are retyped as SQL Server column types
/// and handed to the caller's sink, together with a DONE command code and a row count. The
/// connection, the BEGIN TRAN nesting depth and the client-transaction flag persist across batches.
/// A failed batch rolls back an open batch-level transaction unless the client started one.
/// </summary>
public enum TokKind { Word, Var, Str, Num, Sym }

public sealed class Tok
{
    public TokKind Kind;
    public string Text;
    public bool Is(string word) => (Kind == TokKind.Word || Kind == TokKind.Sym) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public override string ToString() => Kind == TokKind.Str ? "'" + Text.Replace("'", "''") + "'" : Text;
}

/// <summary>A column of a result set with the SQL Server type it goes out as.</summary>
public sealed class ResultColumn
{
    public string Name;
    public string SqlType; // INT, BIGINT, BIT, FLOAT, DECIMAL, DATETIME, NVARCHAR, VARBINARY
    public byte Scale;
}

public sealed class ResultSet
{
    public List<ResultColumn> Columns = new();
    public List<object[]> Rows = new();
}

/// <summary>What one statement produced: maybe a result set, and the DONE token's command and count.</summary>
public sealed class StatementResult
{
    public ResultSet Rows;
    public ushort Command; // 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
    public long Count;
}

public sealed class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}

public sealed class TSqlEngine : IDisposable
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    private const string Now = "(STRFTIME('%Y-%m-%d %H:%M:%f','now','localtime'))";
    private readonly SqliteConnection _db;
    private int _batchTranDepth;
    public bool InClientTransaction { get; private set; }

    public TSqlEngine(string file)
    {
        _db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
        _db.Open();
        Exec("PRAGMA busy_timeout=30000");
        LoadDecimalScales();
        _db.CreateFunction("DATEADD_DAY", (object days, object date) => date is null or DBNull || days is null or DBNull
            ? null : ParseDate(date.ToString()).AddDays(Convert.ToDouble(days, CultureInfo.InvariantCulture)).ToString(DateFormat, CultureInfo.InvariantCulture));
        _db.CreateFunction("SPLIT_JSON", (object text, object sep) => text is null or DBNull
            ? null : JsonSerializer.Serialize(text.ToString().Split(sep.ToString())));
    }

    // Microsoft.Data.Sqlite reports a declared type without its size, so the scale of each DECIMAL column is
    // read from the schema, by column name.
    private readonly Dictionary<string, byte> _decimalScales = new(StringComparer.OrdinalIgnoreCase);

    private void LoadDecimalScales()
    {
        using var cmd = _db.CreateCommand();
        cmd.CommandText = "SELECT p.name, p.type FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table'";
        using var reader = cmd.ExecuteReader();
        while (reader.Read())
        {
            string type = reader.GetString(1);
            int comma = type.IndexOf(',');
            if (comma > 0 && (type.StartsWith("DECIMAL", StringComparison.OrdinalIgnoreCase) || type.StartsWith("NUMERIC", StringComparison.OrdinalIgnoreCase)))
                _decimalScales[reader.GetString(0)] = byte.Parse(type.Substring(comma + 1).TrimEnd(')', ' '), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Creates the database from the project's scripts when the file is new.</summary>
    public static void CreateIfMissing(string file, string scriptDir)
    {
        if (File.Exists(file)) return;
        string temp = file + ".new";
        File.Delete(temp);
        using (var engine = new TSqlEngine(temp))
        {
            engine.Exec("PRAGMA journal_mode=WAL");
            foreach (string script in Directory.GetFiles(scriptDir, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
            {
                engine.Execute(File.ReadAllText(script), new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), _ => { });
            }
        }
        SqliteConnection.ClearAllPools();
        File.Move(temp, file);
    }

    public void Dispose() => _db.Dispose();

    private void Exec(string sql)
    {
        using var cmd = _db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    // ---------------------------------------------------------------- transactions requested by the client
    public void BeginClientTransaction()
    {
        Exec("BEGIN IMMEDIATE");
        InClientTransaction = true;
    }

    public void EndClientTransaction(bool commit)
    {
        if (InClientTransaction) Exec(commit ? "COMMIT" : "ROLLBACK");
        InClientTransaction = false;
        _batchTranDepth = 0;
    }

    /// <summary>Rolls back what a pooled connection left open (reset-connection request).</summary>
    public void Reset()
    {
        if (InClientTransaction || _batchTranDepth > 0) Exec("ROLLBACK");
        InClientTransaction = false;
        _batchTranDepth = 0;
    }

    // ---------------------------------------------------------------- batch execution
    /// <summary>Runs a batch; each statement's result goes to sink. Throws SqlError for the failing statement.</summary>
    public void Execute(string sql, Dictionary<string, object> vars, Action<StatementResult> sink)
    {
        var toks = Tokenize(sql);
        int pos = 0;
        try
        {
            while (pos < toks.Count)
            {
                if (toks[pos].Is(";")) { pos++; continue; }
                var stmt = ParseStatement(toks, ref pos);
                Run(stmt, vars, sink);
            }
        }
        catch (Exception)
        {
            if (_batchTranDepth > 0 && !InClientTransaction)
            {
                try { Exec("ROLLBACK"); } catch (SqliteException) { }
                _batchTranDepth = 0;
            }
            throw;
        }
    }

    private abstract class Stmt { }
    private sealed class SimpleStmt : Stmt { public List<Tok> Toks; }
    private sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then; public Stmt Else; }
    private sealed class BlockStmt : Stmt { public List<Stmt> Body = new(); }
    private sealed class DeclareStmt : Stmt { public List<string> Names = new(); }
    private sealed class TranStmt : Stmt { public bool Begin; public bool Rollback; }

    private static readonly HashSet<string> StatementStarts = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "IF", "ELSE", "END", "BEGIN", "DECLARE", "MERGE", "COMMIT", "ROLLBACK", "WITH", "CREATE", "SET" };

    private Stmt ParseStatement(List<Tok> t, ref int pos)
    {
        Tok first = t[pos];
        if (first.Is("IF"))
        {
            pos++;
            var cond = new List<Tok>();
            if (t[pos].Is("NOT") || t[pos].Is("EXISTS") || t[pos].Is("("))
            {
                while (t[pos].Is("NOT") || t[pos].Is("EXISTS")) cond.Add(t[pos++]);
                cond.AddRange(TakeParens(t, ref pos));
            }
            while (pos < t.Count && !(t[pos].Kind == TokKind.Word && StatementStarts.Contains(t[pos].Text))) cond.Add(t[pos++]);
            var stmt = new IfStmt { Cond = cond, Then = ParseStatement(t, ref pos) };
            while (pos < t.Count && t[pos].Is(";")) pos++;
            if (pos < t.Count && t[pos].Is("ELSE"))
            {
                pos++;
                stmt.Else = ParseStatement(t, ref pos);
            }
            return stmt;
        }
        if (first.Is("BEGIN"))
        {
            pos++;
            if (pos < t.Count && (t[pos].Is("TRAN") || t[pos].Is("TRANSACTION")))
            {
                pos++;
                return new TranStmt { Begin = true };
            }
            var block = new BlockStmt();
            while (!t[pos].Is("END"))
            {
                if (t[pos].Is(";")) { pos++; continue; }
                block.Body.Add(ParseStatement(t, ref pos));
            }
            pos++;
            return block;
        }
        if (first.Is("COMMIT") || first.Is("ROLLBACK"))
        {
            pos++;
            if (pos < t.Count && (t[pos].Is("TRAN") || t[pos].Is("TRANSACTION"))) pos++;
            return new TranStmt { Rollback = first.Is("ROLLBACK") };
        }
        if (first.Is("DECLARE"))
        {
            pos++;
            var decl = new DeclareStmt();
            while (pos < t.Count)
            {
                decl.Names.Add(t[pos++].Text);
                while (pos < t.Count && !t[pos].Is(",") && !t[pos].Is(";") && !(t[pos].Kind == TokKind.Word && StatementStarts.Contains(t[pos].Text)))
                {
                    if (t[pos].Is("(")) TakeParens(t, ref pos); else pos++;
                }
                if (pos < t.Count && t[pos].Is(",")) { pos++; continue; }
                break;
            }
            return decl;
        }
        // A plain statement runs to a ';' or to the next statement keyword outside parentheses and CASE.
        var toks = new List<Tok> { t[pos++] };
        int caseDepth = 0;
        bool insideCte = first.Is("WITH"), merge = first.Is("MERGE"), create = first.Is("CREATE");
        bool afterInsertColumns = false;
        while (pos < t.Count)
        {
            Tok k = t[pos];
            if (k.Is(";")) { pos++; break; }
            if (k.Is("("))
            {
                bool wasInsertCols = first.Is("INSERT") && !afterInsertColumns;
                toks.AddRange(TakeParens(t, ref pos));
                afterInsertColumns |= wasInsertCols;
                continue;
            }
            if (k.Is("CASE")) caseDepth++;
            else if (k.Is("END") && caseDepth > 0) { caseDepth--; toks.Add(k); pos++; continue; }
            if (caseDepth == 0 && !merge && !create && k.Kind == TokKind.Word && StatementStarts.Contains(k.Text))
            {
                bool continues = (insideCte && k.Is("SELECT")) || (k.Is("SET") && first.Is("UPDATE"))
                    || (k.Is("SELECT") && first.Is("INSERT") && toks.Count > 2 && !toks.Any(x => x.Is("VALUES")));
                if (!continues || (k.Is("ELSE"))) break;
                if (insideCte) insideCte = false;
            }
            toks.Add(k);
            pos++;
        }
        return new SimpleStmt { Toks = toks };
    }

    private static List<Tok> TakeParens(List<Tok> t, ref int pos)
    {
        var list = new List<Tok>();
        int depth = 0;
        do
        {
            if (t[pos].Is("(")) depth++;
            else if (t[pos].Is(")")) depth--;
            list.Add(t[pos++]);
        } while (depth > 0 && pos < t.Count);
        return list;
    }

    private void Run(Stmt stmt, Dictionary<string, object> vars, Action<StatementResult> sink)
    {
        switch (stmt)
        {
            case IfStmt s:
                var cond = new List<Tok> { W("SELECT"), W("CASE"), W("WHEN") };
                cond.AddRange(s.Cond);
                cond.AddRange(new[] { W("THEN"), N("1"), W("ELSE"), N("0"), W("END") });
                bool yes = Convert.ToInt64(Query(Translate(cond), vars).Rows[0][0]) == 1;
                if (yes) Run(s.Then, vars, sink);
                else if (s.Else != null) Run(s.Else, vars, sink);
                break;
            case BlockStmt b:
                foreach (var inner in b.Body) Run(inner, vars, sink);
                break;
            case DeclareStmt d:
                // Any type or initializer after a declared name was skipped during parsing, so
                // DECLARE @n INT = 5 leaves @n as DBNull here, whereas SQL Server assigns 5.
                foreach (var name in d.Names) vars[name] = DBNull.Value;
                break;
            case TranStmt tr:
                if (tr.Begin)
                {
                    if (_batchTranDepth++ == 0 && !InClientTransaction) Exec("BEGIN IMMEDIATE");
                }
                else if (_batchTranDepth > 0)
                {
                    bool last = tr.Rollback || --_batchTranDepth == 0;
                    if (tr.Rollback) _batchTranDepth = 0;
                    if (last && !InClientTransaction) Exec(tr.Rollback ? "ROLLBACK" : "COMMIT");
                }
                break;
            case SimpleStmt s:
                RunSimple(s.Toks, vars, sink);
                break;
        }
    }

    private static Tok W(string text) => new Tok { Kind = TokKind.Word, Text = text };
    private static Tok N(string text) => new Tok { Kind = TokKind.Num, Text = text };

    private void RunSimple(List<Tok> toks, Dictionary<string, object> vars, Action<StatementResult> sink)
    {
        Tok first = toks[0];
        if (first.Is("CREATE"))
        {
            NonQuery(TranslateDdl(toks), vars);
            return;
        }
        if (first.Is("MERGE"))
        {
            sink(RunMerge(toks, vars));
            return;
        }
        if (first.Is("SELECT") || first.Is("WITH"))
        {
            int p = 1;
            if (first.Is("SELECT") && p < toks.Count && toks[p].Is("TOP")) p = SkipTop(toks, p);
            if (first.Is("SELECT") && p < toks.Count && toks[p].Kind == TokKind.Var && p + 1 < toks.Count && toks[p + 1].Is("="))
            {
                AssignSelect(toks, vars);
                return;
            }
            var rs = Query(Translate(toks), vars);
            sink(new StatementResult { Rows = rs, Command = 0xC1, Count = rs.Rows.Count });
            return;
        }
        if (first.Is("INSERT"))
        {
            int outIdx = toks.FindIndex(x => x.Is("OUTPUT"));
            string outputColumn = null;
            if (outIdx > 0)
            {
                // Only the column named right after OUTPUT inserted. is kept, and it is read back
                // for the single row at last_insert_rowid(), so a multi-row insert yields one
                // output row here. SQL Server returns every listed column for every inserted row.
                outputColumn = toks[outIdx + 3].Text; // OUTPUT inserted . Column
                toks = toks.Take(outIdx).Concat(toks.Skip(outIdx + 4)).ToList();
            }
            long count = NonQuery(Translate(toks), vars);
            ResultSet output = null;
            if (outputColumn != null)
            {
                int tableIdx = toks[1].Is("INTO") ? 2 : 1;
                string table = toks[tableIdx].Is("dbo") ? toks[tableIdx + 2].Text : toks[tableIdx].Text;
                output = Query($"SELECT {outputColumn} FROM {table} WHERE rowid = last_insert_rowid()", vars);
            }
            sink(new StatementResult { Rows = output, Command = 0xC3, Count = count });
            return;
        }
        if (first.Is("UPDATE") || first.Is("DELETE"))
        {
            long count = NonQuery(Translate(toks), vars);
            sink(new StatementResult { Command = (ushort)(first.Is("UPDATE") ? 0xC5 : 0xC4), Count = count });
            return;
        }
        // Any other statement start ends here as error 102, including SET (as in SET NOCOUNT ON or
        // SET @x = 1), which SQL Server accepts.
        throw new SqlError(102, $"Incorrect syntax near '{first.Text}'.");
    }

    private static int SkipTop(List<Tok> toks, int p)
    {
        p++;
        if (toks[p].Is("(")) { TakeParens(toks, ref p); return p; }
        return p + 1;
    }

    /// <summary>SELECT [TOP n] @a = expr [, @b = expr] FROM ...: the variables take the values of the last row.</summary>
    private void AssignSelect(List<Tok> toks, Dictionary<string, object> vars)
    {
        var rewritten = new List<Tok>();
        var names = new List<string>();
        for (int i = 0; i < toks.Count; i++)
        {
            if (toks[i].Kind == TokKind.Var && i + 1 < toks.Count && toks[i + 1].Is("=") && (toks[i - 1].Is("SELECT") || toks[i - 1].Is(",") || toks[i - 1].Is(")") || toks[i - 1].Kind == TokKind.Num))
            {
                names.Add(toks[i].Text);
                i++;
                continue;
            }
            rewritten.Add(toks[i]);
        }
        var rs = Query(Translate(rewritten), vars);
        if (rs.Rows.Count == 0) return;
        var last = rs.Rows[^1];
        for (int i = 0; i < names.Count; i++) vars[names[i]] = last[i];
    }

    /// <summary>MERGE T AS a USING (SELECT e AS c, ...) AS s ON ... WHEN MATCHED THEN UPDATE SET ... WHEN NOT MATCHED THEN INSERT (...) VALUES (...)</summary>
    private StatementResult RunMerge(List<Tok> toks, Dictionary<string, object> vars)
    {
        int p = 1;
        if (toks[p].Is("INTO")) p++;
        if (toks[p].Is("dbo")) p += 2;
        string table = toks[p++].Text;
        if (toks[p].Is("AS")) p++;
        string targetAlias = toks[p++].Text;
        if (!toks[p++].Is("USING")) throw new SqlError(102, "Incorrect syntax near 'MERGE'.");
        var source = TakeParens(toks, ref p);
        if (toks[p].Is("AS")) p++;
        string sourceAlias = toks[p++].Text;
        // source columns: SELECT expr AS name, ...
        var sourceCols = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
        var inner = source.Skip(2).Take(source.Count - 3).ToList();
        foreach (var item in SplitTopLevel(inner, ","))
        {
            int asIdx = item.FindLastIndex(x => x.Is("AS"));
            var expr = new List<Tok> { new Tok { Kind = TokKind.Sym, Text = "(" } };
            expr.AddRange(item.Take(asIdx));
            expr.Add(new Tok { Kind = TokKind.Sym, Text = ")" });
            sourceCols[item[asIdx + 1].Text] = expr;
        }
        List<Tok> Substitute(IEnumerable<Tok> part)
        {
            var list = part.ToList();
            var result = new List<Tok>();
            for (int i = 0; i < list.Count; i++)
            {
                if (i + 2 < list.Count && list[i].Is(sourceAlias) && list[i + 1].Is(".") && sourceCols.TryGetValue(list[i + 2].Text, out var e))
                {
                    result.AddRange(e);
                    i += 2;
                }
                else result.Add(list[i]);
            }
            return result;
        }
        int onIdx = p;
        if (!toks[onIdx].Is("ON")) throw new SqlError(102, "Incorrect syntax near 'USING'.");
        int whenMatched = -1, whenNotMatched = -1;
        for (int i = onIdx; i < toks.Count; i++)
        {
            if (!toks[i].Is("WHEN")) continue;
            if (toks[i + 1].Is("MATCHED")) whenMatched = i; else whenNotMatched = i;
        }
        int condEnd = new[] { whenMatched, whenNotMatched }.Where(x => x > 0).Min();
        var cond = Substitute(toks.Skip(onIdx + 1).Take(condEnd - onIdx - 1));
        var exists = new List<Tok> { W("SELECT"), W("EXISTS"), new Tok { Kind = TokKind.Sym, Text = "(" }, W("SELECT"), N("1"), W("FROM"), W(table), W("AS"), W(targetAlias), W("WHERE") };
        exists.AddRange(cond);
        exists.Add(new Tok { Kind = TokKind.Sym, Text = ")" });
        // Matching is decided once: the ON condition is checked, with the USING select's
        // expressions inlined, against the whole target, and then a single UPDATE or INSERT runs.
        // SQL Server instead matches each source row separately. When neither branch applies, the
        // result is reported as an update of 0 rows.
        bool matched = Convert.ToInt64(Query(Translate(exists), vars).Rows[0][0]) == 1;
        if (matched && whenMatched > 0)
        {
            int start = whenMatched + 3; // WHEN MATCHED THEN
            int end = whenNotMatched > whenMatched ? whenNotMatched : toks.Count;
            var update = new List<Tok> { W("UPDATE"), W(table), W("AS"), W(targetAlias) };
            update.AddRange(Substitute(toks.Skip(start + 1).Take(end - start - 1))); // after UPDATE
            update.Add(W("WHERE"));
            update.AddRange(cond);
            return new StatementResult { Command = 0xC5, Count = NonQuery(Translate(update), vars) };
        }
        if (!matched && whenNotMatched > 0)
        {
            int start = whenNotMatched;
            while (!toks[start].Is("INSERT")) start++;
            int end = whenMatched > whenNotMatched ? whenMatched : toks.Count;
            var insert = new List<Tok> { W("INSERT"), W("INTO"), W(table) };
            insert.AddRange(Substitute(toks.Skip(start + 1).Take(end - start - 1)));
            return new StatementResult { Command = 0xC3, Count = NonQuery(Translate(insert), vars) };
        }
        return new StatementResult { Command = 0xC5, Count = 0 };
    }

    private static List<List<Tok>> SplitTopLevel(List<Tok> toks, string sep)
    {
        var parts = new List<List<Tok>> { new() };
        int depth = 0;
        foreach (var t in toks)
        {
            if (t.Is("(")) depth++;
            if (t.Is(")")) depth--;
            if (depth == 0 && t.Is(sep)) { parts.Add(new()); continue; }
            parts[^1].Add(t);
        }
        return parts;
    }

    // ---------------------------------------------------------------- translation to SQLite
    private static string Translate(List<Tok> toks)
    {
        var sb = new StringBuilder();
        string limit = null;
        for (int i = 0; i < toks.Count; i++)
        {
            Tok t = toks[i];
            if (t.Is("dbo") && i + 1 < toks.Count && toks[i + 1].Is(".")) { i++; continue; }
            if (t.Is("TOP") && i > 0 && (toks[i - 1].Is("SELECT") || toks[i - 1].Is("DISTINCT")) && limit == null && i == 1)
            {
                int p = i + 1;
                if (toks[p].Is("("))
                {
                    var expr = TakeParens(toks, ref p);
                    limit = Translate(expr);
                }
                else limit = toks[p++].Text;
                i = p - 1;
                continue;
            }
            if (t.Kind == TokKind.Word && i + 1 < toks.Count && toks[i + 1].Is("("))
            {
                string fn = t.Text.ToUpperInvariant();
                if (fn == "GETDATE") { sb.Append(Now).Append(' '); i += 2; continue; }
                // last_insert_rowid() gives the rowid of the connection's most recent insert and
                // comes back typed as an integer. SQL Server's SCOPE_IDENTITY is limited to the
                // current scope and returns NUMERIC(38,0).
                if (fn == "SCOPE_IDENTITY") { sb.Append("last_insert_rowid() "); i += 2; continue; }
                if (fn == "ISNULL") { sb.Append("IFNULL "); continue; }
                if (fn == "STRING_AGG") { sb.Append("GROUP_CONCAT "); continue; }
                if (fn == "STRING_SPLIT") { sb.Append("JSON_EACH(SPLIT_JSON "); int p = i + 1; var args = TakeParens(toks, ref p); sb.Append(Translate(args)).Append(") "); i = p - 1; continue; }
                // Only the DAY datepart is rewritten. DATEADD with any other datepart reaches
                // SQLite unchanged and fails there, whereas SQL Server supports them.
                if (fn == "DATEADD" && toks[i + 2].Is("DAY")) { sb.Append("DATEADD_DAY ( "); i += 3; continue; }
            }
            sb.Append(t).Append(' ');
        }
        if (limit != null) sb.Append("LIMIT ").Append(limit);
        return sb.ToString();
    }

    private static string TranslateDdl(List<Tok> toks)
    {
        var sb = new StringBuilder();
        bool identity = false;
        for (int i = 0; i < toks.Count; i++)
        {
            Tok t = toks[i];
            if (t.Is("dbo") && toks[i + 1].Is(".")) { i++; continue; }
            if (t.Is("INT") && i + 1 < toks.Count && toks[i + 1].Is("IDENTITY"))
            {
                sb.Append("INTEGER ");
                int p = i + 2;
                if (toks[p].Is("(")) TakeParens(toks, ref p);
                i = p - 1;
                identity = true;
                continue;
            }
            if (t.Is("KEY") && identity && toks[i - 1].Is("PRIMARY"))
            {
                sb.Append("KEY AUTOINCREMENT ");
                identity = false;
                continue;
            }
            if (t.Is("GETDATE") && toks[i + 1].Is("(")) { sb.Append(Now).Append(' '); i += 2; continue; }
            if (t.Is("(") && i + 2 < toks.Count && toks[i + 1].Is("MAX") && toks[i + 2].Is(")")) { i += 2; continue; }
            sb.Append(t).Append(' ');
            bool textType = t.Is("NVARCHAR") || t.Is("VARCHAR") || t.Is("NCHAR") || t.Is("CHAR");
            if (textType && toks[0].Is("CREATE") && toks[1].Is("TABLE"))
            {
                if (toks[i + 1].Is("("))
                {
                    int p = i + 1;
                    var size = TakeParens(toks, ref p);
                    if (!(size.Count == 3 && size[1].Is("MAX"))) foreach (var s in size) sb.Append(s).Append(' ');
                    i = p - 1;
                }
                sb.Append("COLLATE NOCASE ");
            }
        }
        return sb.ToString();
    }

    // ---------------------------------------------------------------- running SQLite commands
    private SqliteCommand Command(string sql, Dictionary<string, object> vars)
    {
        var cmd = _db.CreateCommand();
        cmd.CommandText = sql;
        foreach (var name in Tokenize(sql).Where(x => x.Kind == TokKind.Var).Select(x => x.Text).Distinct(StringComparer.OrdinalIgnoreCase))
        {
            cmd.Parameters.AddWithValue(name, ToSqlite(vars.TryGetValue(name, out var value) ? value ?? DBNull.Value : DBNull.Value));
        }
        return cmd;
    }

    /// <summary>
    /// Decimal parameters are passed as double, so digits beyond double precision are lost, while
    /// SQL Server keeps decimal values exact.
    /// </summary>
    private static object ToSqlite(object value) => value switch
    {
        DateTime d => d.ToString(DateFormat, CultureInfo.InvariantCulture),
        bool b => b ? 1L : 0L,
        decimal m => (double)m,
        Guid g => g.ToString(),
        _ => value
    };

    private long NonQuery(string sql, Dictionary<string, object> vars)
    {
        try
        {
            using var cmd = Command(sql, vars);
            return cmd.ExecuteNonQuery();
        }
        catch (SqliteException ex) { throw Map(ex, sql); }
    }

    private ResultSet Query(string sql, Dictionary<string, object> vars)
    {
        try
        {
            using var cmd = Command(sql, vars);
            using var reader = cmd.ExecuteReader();
            var rs = new ResultSet();
            var declared = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++) rs.Columns.Add(new ResultColumn { Name = reader.GetName(i) });
            bool first = true;
            while (reader.Read())
            {
                if (first)
                {
                    for (int i = 0; i < reader.FieldCount; i++) declared[i] = DeclaredType(reader, i);
                    first = false;
                }
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rs.Rows.Add(row);
            }
            for (int i = 0; i < rs.Columns.Count; i++) TypeColumn(rs, i, declared[i], _decimalScales);
            return rs;
        }
        catch (SqliteException ex) { throw Map(ex, sql); }
    }

    private static string DeclaredType(SqliteDataReader reader, int i)
    {
        string t = reader.GetDataTypeName(i).ToUpperInvariant();
        // For computed columns SQLite names the storage class of the value: the type then comes from the values.
        return t is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : t;
    }

    /// <summary>Chooses the SQL Server type of a column and converts its values to the matching .NET type.</summary>
    private static void TypeColumn(ResultSet rs, int i, string declared, Dictionary<string, byte> scales)
    {
        var col = rs.Columns[i];
        var values = rs.Rows.Select(r => r[i]).Where(v => v is not DBNull).ToList();
        string type;
        if (declared is "DECIMAL" or "NUMERIC")
        {
            type = "DECIMAL";
            col.Scale = scales.TryGetValue(col.Name, out byte scale) ? scale : (byte)4;
        }
        else if (declared == "BIT") type = "BIT";
        else if (declared is "DATETIME" or "DATE" or "DATETIME2") type = "DATETIME";
        else if (declared == "BIGINT") type = "BIGINT";
        else if (declared is "INT" or "INTEGER" or "SMALLINT" or "TINYINT") type = "INT";
        else if (declared != null && (declared.Contains("CHAR") || declared == "TEXT")) type = "NVARCHAR";
        else if (declared != null && (declared.Contains("BINARY") || declared == "BLOB")) type = "VARBINARY";
        else if (declared is "FLOAT" or "REAL") type = "FLOAT";
        else if (values.Count == 0) type = "NVARCHAR";
        else if (values.All(v => v is long)) type = "INT";
        else if (values.All(v => v is long or double)) type = "FLOAT";
        else if (values.All(v => v is string s && s.Length >= 19 && DateTime.TryParseExact(s, new[] { DateFormat, "yyyy-MM-dd HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))) type = "DATETIME";
        else if (values.All(v => v is byte[])) type = "VARBINARY";
        else type = "NVARCHAR";
        if (type == "INT" && values.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue))) type = "BIGINT";
        col.SqlType = type;
        foreach (var row in rs.Rows)
        {
            object v = row[i];
            if (v is DBNull) continue;
            row[i] = type switch
            {
                "INT" => Convert.ToInt32(v, CultureInfo.InvariantCulture),
                "BIGINT" => Convert.ToInt64(v, CultureInfo.InvariantCulture),
                "BIT" => Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0,
                "FLOAT" => Convert.ToDouble(v, CultureInfo.InvariantCulture),
                "DECIMAL" => Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), col.Scale),
                "DATETIME" => ParseDate(v.ToString()),
                "VARBINARY" => v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString()),
                _ => Convert.ToString(v, CultureInfo.InvariantCulture)
            };
        }
    }

    public static DateTime ParseDate(string s) =>
        DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);

    private static SqlError Map(SqliteException ex, string sql)
    {
        // Every SQLite UNIQUE failure becomes 2627, including failures on unique indexes, for
        // which SQL Server reports 2601. Every other SQLite failure becomes 50000, with the
        // translated SQL appended to the message.
        if (ex.SqliteErrorCode == 19 && ex.Message.Contains("UNIQUE"))
            return new SqlError(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key. " + ex.Message);
        if (ex.SqliteErrorCode == 19 && ex.Message.Contains("NOT NULL"))
            return new SqlError(515, "Cannot insert the value NULL into column; column does not allow nulls. " + ex.Message);
        return new SqlError(50000, ex.Message + " [" + sql + "]");
    }

    // ---------------------------------------------------------------- tokenizer
    public static List<Tok> Tokenize(string sql)
    {
        var list = new List<Tok>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (sql[i] == '\'')
                    {
                        if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                        i++;
                        break;
                    }
                    sb.Append(sql[i++]);
                }
                list.Add(new Tok { Kind = TokKind.Str, Text = sb.ToString() });
                continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '[' || c == '#')
            {
                int s = i;
                if (c == '[')
                {
                    // The first ] closes a bracketed name, so a name containing the ]] escape that
                    // SQL Server accepts is cut short here.
                    int e = sql.IndexOf(']', i);
                    list.Add(new Tok { Kind = TokKind.Word, Text = sql.Substring(i + 1, e - i - 1) });
                    i = e + 1;
                    continue;
                }
                i++;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#')) i++;
                list.Add(new Tok { Kind = c == '@' ? TokKind.Var : TokKind.Word, Text = sql.Substring(s, i - s) });
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                int s = i;
                while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                list.Add(new Tok { Kind = TokKind.Num, Text = sql.Substring(s, i - s) });
                continue;
            }
            string two = i + 1 < n ? sql.Substring(i, 2) : null;
            if (two is "<>" or "!=" or "<=" or ">=" or "||")
            {
                list.Add(new Tok { Kind = TokKind.Sym, Text = two });
                i += 2;
                continue;
            }
            list.Add(new Tok { Kind = TokKind.Sym, Text = c.ToString() });
            i++;
        }
        return list;
    }
}
