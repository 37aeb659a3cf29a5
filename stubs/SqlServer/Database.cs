// Stand-in for SQL Server, for this project's tests and tries (not a product).
// Database side: one SQLite file per catalog (created from the schema file), statement execution, result typing.
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}

enum ColType { Int1, Int2, Int4, Int8, Bit, Float, Decimal, DateTime, NVarChar, VarBinary, Guid }

sealed class Col
{
    public string Name = "";
    public ColType Type;
    public byte Prec = 18, Scale;
    public bool Plp;
}

sealed class ResultSet
{
    public List<Col> Cols = new();
    public List<object[]> Rows = new();
}

sealed class Outcome
{
    public ResultSet Rs;
    public long Count = -1;   // rows affected / selected, -1 = no count
    public ushort CurCmd;     // DONE CurCmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
}

static class Catalogs
{
    public static string DataDir = "data";
    public static string DefaultSchema;
    public static readonly Dictionary<string, string> Schemas = new(StringComparer.OrdinalIgnoreCase);
    static readonly ConcurrentDictionary<string, object> Locks = new(StringComparer.OrdinalIgnoreCase);

    public static SqliteConnection Open(string catalog)
    {
        if (catalog.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || catalog.Contains("..")) throw new SqlError(4060, $"Cannot open database \"{catalog}\" requested by the login. The login failed.");
        Directory.CreateDirectory(DataDir);
        string file;
        lock (Locks.GetOrAdd(catalog, _ => new object()))
        {
            file = Directory.GetFiles(DataDir, "*.db").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), catalog, StringComparison.OrdinalIgnoreCase))
                   ?? Path.Combine(DataDir, catalog + ".db");
            // A catalog with no file yet is created on first open from its schema file, or
            // DefaultSchema, or left empty. SQL Server instead fails the login with error 4060 for
            // a database that does not exist.
            if (!File.Exists(file)) Create(catalog, file);
        }
        var c = OpenFile(file);
        Database.Run(c, "PRAGMA journal_mode=WAL");
        return c;
    }

    static SqliteConnection OpenFile(string path)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        c.Open();
        SqlFunctions.Register(c);
        raw.sqlite3_busy_timeout(c.Handle, 20000);
        return c;
    }

    static void Create(string catalog, string file)
    {
        string schema = Schemas.TryGetValue(catalog, out var s) ? s : DefaultSchema;
        string tmp = file + ".creating";
        File.Delete(tmp);
        try
        {
            using (var c = OpenFile(tmp))
            {
                if (schema != null) RunScript(c, File.ReadAllText(schema), schema);
            }
            File.Move(tmp, file);
            Program.Debug($"created catalog {catalog} in {file}" + (schema != null ? $" from {schema}" : " (empty, no schema file)"));
        }
        catch (Exception ex)
        {
            File.Delete(tmp);
            Program.Info($"schema for catalog {catalog} failed: {ex.Message}");
            throw new SqlError(4060, $"Cannot open database \"{catalog}\": its schema {schema} failed: {ex.Message}");
        }
    }

    /// <summary>Runs a T-SQL script (batches separated by GO lines) in one SQLite transaction.</summary>
    public static void RunScript(SqliteConnection c, string text, string name)
    {
        Database.Run(c, "BEGIN");
        foreach (var batch in Regex.Split(text, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            foreach (var st in Translator.Split(Translator.Parse(batch)))
            {
                var w = st[0].Kind == TK.Ident ? st[0].Bare.ToLowerInvariant() : "";
                // Unlike SQL Server, SET, USE, PRINT, BEGIN, COMMIT and stray GO statements in a
                // schema script are skipped rather than run, and all batches of the script run
                // inside one SQLite transaction.
                if (w is "set" or "use" or "print" or "go" or "begin" or "commit") continue;
                try { Database.Execute(c, st, null); }
                catch (Exception ex) { throw new Exception($"{name}: {ex.Message}"); }
            }
        }
        Database.Run(c, "COMMIT");
    }
}

static class Database
{
    static readonly Dictionary<string, object> NoParams = new();

    public static void Run(SqliteConnection c, string sql)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>Executes one T-SQL statement (not a transaction or SET statement).</summary>
    public static Outcome Execute(SqliteConnection c, List<Tok> st, IDictionary<string, object> prms, bool fmtOnly = false)
    {
        prms ??= NoParams;
        string w = st[0].Kind == TK.Ident ? st[0].Bare.ToLowerInvariant() : "";
        string w2 = st.Count > 1 && st[1].Kind == TK.Ident ? st[1].Bare.ToLowerInvariant() : "";
        string tsql = Translator.Render(st);
        try
        {
            switch (w)
            {
                case "select": case "with":
                    return RunSql(c, Translator.Render(Translator.Rewrite(st)), prms, 0xC1, fmtOnly, w == "select" ? TypeHints(st) : null);
                case "insert": case "update": case "delete": case "truncate":
                    if (fmtOnly) return new Outcome();
                    return RunSql(c, Translator.Render(Translator.Rewrite(st)), prms, (ushort)(w == "insert" ? 0xC3 : w == "update" ? 0xC5 : 0xC4), false);
                case "create":
                    if (w2 == "table") return RunSql(c, Translator.CreateTable(st), prms, 0, false);
                    if (w2 == "view")
                    {
                        int asIdx = st.FindIndex(x => x.Is("as"));
                        return RunSql(c, "CREATE VIEW " + Translator.Render(Translator.Rewrite(st.GetRange(2, asIdx - 2))) + " AS " +
                                         Translator.Render(Translator.Rewrite(st.GetRange(asIdx + 1, st.Count - asIdx - 1))), prms, 0, false);
                    }
                    if (w2 is "index" or "unique" or "clustered" or "nonclustered")
                    {
                        var l = st.Where(x => !x.Is("clustered") && !x.Is("nonclustered")).ToList();
                        int g = l.FindIndex(x => x.Kind == TK.Group);
                        if (g >= 0) l = l.GetRange(0, g + 1);
                        return RunSql(c, Translator.Render(Translator.Rewrite(l)), prms, 0, false);
                    }
                    break;
                case "drop":
                    return RunSql(c, Translator.Render(Translator.Rewrite(st)), prms, 0, false);
                case "alter":
                    int addIdx = st.FindIndex(x => x.Is("add"));
                    if (w2 == "table" && addIdx > 2)
                    {
                        var def = st.GetRange(addIdx + 1, st.Count - addIdx - 1);
                        if (def.Count > 0 && def[0].Is("column")) def.RemoveAt(0);
                        return RunSql(c, "ALTER TABLE " + Translator.Render(Translator.Rewrite(st.GetRange(2, addIdx - 2))) + " ADD COLUMN " + Translator.ColumnDef(def), prms, 0, false);
                    }
                    break;
            }
            // Statements of any other kind, such as EXEC, DECLARE, IF or CREATE PROCEDURE, end
            // here with error 2812, a number SQL Server raises only for a stored procedure it
            // cannot find.
            throw new SqlError(2812, $"The SQL Server stand-in does not support this statement: {Clip(tsql)}");
        }
        catch (SqlError e) when (e.Number != 2812 && e.Number != 4060)
        {
            throw new SqlError(e.Number, e.Message + " SQL: " + Clip(tsql));
        }
        catch (SqliteException e)
        {
            // Every SqliteException surfaces as error 245, a number SQL Server uses for conversion
            // failures, whatever SQLite actually reported.
            throw new SqlError(245, e.Message + " SQL: " + Clip(tsql));
        }
    }

    static string Clip(string s) => s.Length > 2000 ? s.Substring(0, 2000) + "..." : s;

    static Outcome RunSql(SqliteConnection c, string sql, IDictionary<string, object> prms, ushort curCmd, bool fmtOnly, List<Col> hints = null)
    {
        var db = c.Handle;
        Program.Debug("  sqlite: " + sql);
        int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt stmt);
        if (rc != raw.SQLITE_OK) throw Fail(db);
        using (stmt)
        {
            int np = raw.sqlite3_bind_parameter_count(stmt);
            for (int i = 1; i <= np; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                if (name == null || !prms.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
                switch (v)
                {
                    case null: case DBNull: raw.sqlite3_bind_null(stmt, i); break;
                    case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                    case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                    case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
                    default: raw.sqlite3_bind_text(stmt, i, v.ToString()); break;
                }
            }
            int ncol = raw.sqlite3_column_count(stmt);
            var outc = new Outcome { CurCmd = curCmd };
            var rows = new List<object[]>();
            while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
            {
                if (fmtOnly) continue;
                var row = new object[ncol];
                for (int i = 0; i < ncol; i++)
                {
                    row[i] = raw.sqlite3_column_type(stmt, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
                        _ => null
                    };
                }
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Fail(db);
            if (ncol > 0)
            {
                var rs = new ResultSet { Rows = rows };
                for (int i = 0; i < ncol; i++)
                    rs.Cols.Add(MakeCol(raw.sqlite3_column_name(stmt, i).utf8_to_string() ?? "", raw.sqlite3_column_decltype(stmt, i).utf8_to_string(), rows, i, sql, hints != null && i < hints.Count ? hints[i] : null));
                outc.Rs = rs;
                outc.Count = rows.Count;
            }
            else if (curCmd is 0xC3 or 0xC4 or 0xC5) outc.Count = raw.sqlite3_changes(db);
            return outc;
        }
    }

    /// <summary>
    /// SQL Server error numbers are picked by matching SQLite's message text, and the SQLite text
    /// stays in the message, which SQL Server's own messages do not carry. An unmatched message
    /// gets 50000, SQL Server's number for user-raised errors.
    /// </summary>
    static SqlError Fail(sqlite3 db)
    {
        string msg = raw.sqlite3_errmsg(db).utf8_to_string() ?? "SQLite error";
        Match m;
        if ((m = Regex.Match(msg, @"^no such table: (?:\w+\.)?(.+)$")).Success) return new SqlError(208, $"Invalid object name '{m.Groups[1].Value}'. (SQLite: {msg})");
        if ((m = Regex.Match(msg, @"^no such column: (.+)$")).Success) return new SqlError(207, $"Invalid column name '{m.Groups[1].Value}'. (SQLite: {msg})");
        if (msg.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, $"Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key. (SQLite: {msg})");
        if ((m = Regex.Match(msg, @"^NOT NULL constraint failed: (.+)\.(.+)$")).Success) return new SqlError(515, $"Cannot insert the value NULL into column '{m.Groups[2].Value}', table '{m.Groups[1].Value}'; column does not allow nulls. (SQLite: {msg})");
        if (msg.Contains("syntax error") || msg.Contains("incomplete input")) return new SqlError(102, $"Incorrect syntax. (SQLite: {msg})");
        if (msg.Contains("database is locked")) return new SqlError(1222, $"Lock request time out period exceeded. (SQLite: {msg})");
        if (msg.StartsWith("no such function")) return new SqlError(195, $"Not a recognized built-in function. (SQLite: {msg})");
        return new SqlError(50000, msg);
    }

    // ------------------------------------------------------------ result column types
    static readonly Regex ExprName = new(@"^\d|[()+\-*/'.,=<>| ]");

    static Col MakeCol(string name, string decl, List<object[]> rows, int i, string sql, Col hint)
    {
        var col = new Col { Name = name };
        string d = decl?.ToLowerInvariant();
        // an expression without alias has no name in SQL Server (DataTable calls it Column1)
        if (d == null && ExprName.IsMatch(name) && !sql.Contains("[" + name + "]") && !sql.Contains("'" + name + "'") && !sql.Contains("\"" + name + "\"")) col.Name = "";
        if (d == null && hint != null)
        {
            col.Type = hint.Type; col.Prec = hint.Prec; col.Scale = hint.Scale;
            // Unlike SQL Server, whose column types come from the schema alone, the type here can
            // depend on the returned values: a hinted int column holding 3000000000 is reported as
            // bigint.
            if (col.Type == ColType.Int4 && !AllIntsIn(rows, i, int.MinValue, int.MaxValue)) col.Type = ColType.Int8;
        }
        else TypeFromDeclOrValues(col, d, rows, i);
        if (col.Type == ColType.NVarChar) col.Plp = rows.Any(r => r[i] != null && SqlFunctions.Str(r[i]).Length > 4000);
        return col;
    }

    static bool AllIntsIn(List<object[]> rows, int i, long min, long max) => rows.All(r => r[i] is not long l || (l >= min && l <= max));

    /// <summary>Types of the outer select's expression columns as SQL Server would give them (CAST, COUNT, ...), so that
    /// an empty result still gets typed DataTable columns. Null where unknown.</summary>
    static List<Col> TypeHints(List<Tok> st)
    {
        int k = 1;
        if (k < st.Count && (st[k].Is("distinct") || st[k].Is("all"))) k++;
        if (k + 1 < st.Count && st[k].Is("top")) { k += 2; if (k < st.Count && st[k].Is("percent")) k++; }
        var items = new List<List<Tok>> { new() };
        for (; k < st.Count && !st[k].Is("from") && !st[k].Is("into") && !st[k].Is("union") && !st[k].Is("where") && !st[k].Is("order"); k++)
            if (st[k].Kind == TK.Comma) items.Add(new List<Tok>()); else items[^1].Add(st[k]);
        var hints = new List<Col>();
        foreach (var it in items)
        {
            if (it.Count > 0 && it[^1].IsOp("*")) break; // * expands to unknown columns
            int asIdx = it.FindLastIndex(x => x.Is("as"));
            var e = asIdx > 0 ? it.GetRange(0, asIdx) : it.Count >= 2 && it[^1].Kind is TK.Ident or TK.Str && it[^2].Kind is TK.Group or TK.Ident or TK.Str or TK.Num ? it.GetRange(0, it.Count - 1) : it;
            hints.Add(Hint(e));
        }
        return hints;
    }

    static Col Hint(List<Tok> e)
    {
        if (e.Count == 1 && e[0].Kind == TK.Num) return e[0].Text.Contains('.') ? null : new Col { Type = ColType.Int4 };
        if (e.Count != 2 || e[0].Kind != TK.Ident || e[1].Kind != TK.Group) return null;
        var args = Translator.SplitArgs(e[1].Items);
        switch (e[0].Text.ToLowerInvariant())
        {
            case "cast":
                int a = e[1].Items.FindLastIndex(x => x.Is("as"));
                return a < 0 ? null : FromTypeName(Translator.Render(e[1].Items.GetRange(a + 1, e[1].Items.Count - a - 1)));
            case "convert": return args.Count > 0 ? FromTypeName(Translator.Render(args[0])) : null;
            case "count": case "datediff": case "datepart": case "year": case "month": case "day": case "len": case "charindex": return new Col { Type = ColType.Int4 };
            case "count_big": return new Col { Type = ColType.Int8 };
            case "getdate": case "dateadd": return new Col { Type = ColType.DateTime };
            case "isnull": return args.Count > 0 ? Hint(args[0]) : null;
        }
        return null;
    }

    static Col FromTypeName(string type)
    {
        string t = type.ToLowerInvariant().Replace(" ", "");
        var col = new Col();
        TypeFromDeclOrValues(col, Translator.SqliteType(t).ToLowerInvariant(), new List<object[]>(), 0);
        return col;
    }

    static void TypeFromDeclOrValues(Col col, string d, List<object[]> rows, int i)
    {
        bool AllInts(long min, long max) => AllIntsIn(rows, i, min, max);
        // With no declared type and no hint, the type is guessed from the values. All integers
        // within int range give Int4, otherwise Int8. A mix of integers and reals gives Float. No
        // non-null values gives NVarChar, so an empty untyped column reads as text where SQL
        // Server would give its real type.
        if (d == null)
        {
            var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
            if (vals.Count == 0) col.Type = ColType.NVarChar;
            else if (vals.All(v => v is long)) col.Type = AllInts(int.MinValue, int.MaxValue) ? ColType.Int4 : ColType.Int8;
            else if (vals.All(v => v is long or double)) col.Type = ColType.Float;
            else if (vals.All(v => v is byte[])) col.Type = ColType.VarBinary;
            else if (vals.All(v => v is string s && s.Length == 23 && s[4] == '-' && s[10] == ' ' && s[19] == '.' && SqlFunctions.TryDateTicks(s, out _))) col.Type = ColType.DateTime;
            else col.Type = ColType.NVarChar;
        }
        else
        {
            string b = d.Split('(')[0];
            if (b is "text_datetime" or "text_date" or "text_smalldatetime" or "text_datetime2" or "text_datetimeoffset") b = "datetime";
            // A declared smallint or tinyint column whose values fall out of range is widened to
            // Int4, a result SQL Server cannot produce because it rejects such values on insert.
            col.Type = b switch
            {
                "int" or "integer" or "mediumint" => AllInts(int.MinValue, int.MaxValue) ? ColType.Int4 : ColType.Int8,
                "bigint" => ColType.Int8,
                "smallint" => AllInts(short.MinValue, short.MaxValue) ? ColType.Int2 : ColType.Int4,
                "tinyint" => AllInts(0, 255) ? ColType.Int1 : ColType.Int4,
                "bit" or "boolean" => ColType.Bit,
                "float" or "real" or "double" => ColType.Float,
                "datetime" or "date" or "smalldatetime" or "datetime2" => ColType.DateTime,
                "text_uniqueidentifier" => rows.All(r => r[i] == null || Guid.TryParse(SqlFunctions.Str(r[i]), out _)) ? ColType.Guid : ColType.NVarChar,
                _ when b.StartsWith("blob") => ColType.VarBinary,
                _ when b.StartsWith("real_") => ColType.Decimal,
                _ => ColType.NVarChar
            };
            if (col.Type == ColType.Decimal)
            {
                var m = Regex.Match(b, @"_(\d+)_(\d+)$");
                if (m.Success) { col.Prec = (byte)Math.Clamp(int.Parse(m.Groups[1].Value), 1, 38); col.Scale = (byte)Math.Min(int.Parse(m.Groups[2].Value), col.Prec); }
                else if (b.Contains("smallmoney")) { col.Prec = 10; col.Scale = 4; }
                else { col.Prec = 19; col.Scale = 4; }
            }
        }
    }
}
