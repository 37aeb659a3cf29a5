// Stand-in for SQL Server, for this project's tests and tries (not a product).
// Translator: splits T-SQL batches into statements and rewrites the T-SQL the ERP sends into SQLite SQL.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Turns T-SQL text into SQLite SQL in stages. Parse tokenizes the text into a tree in which each
/// parenthesized part becomes a Group token holding its own list. Split then cuts the tokens into
/// statements at semicolons or at keywords that begin a new statement. Rewrite maps each
/// statement's names, functions, TOP and + onto SQLite forms, and Render turns the tokens back into
/// text. CreateTable, ColumnDef and SqliteType turn schema statements into SQLite column
/// definitions, encoding the declared T-SQL type in the column type name. The output calls
/// functions such as tplus, tconvert and tdateadd and the collations TSQL and TSQLDATE, which
/// SQLite does not provide itself.
/// </summary>
enum TK { Ident, Str, Num, Op, Comma, Dot, Semi, Group }

sealed class Tok
{
    public TK Kind;
    public string Text;          // identifier/operator/literal text as SQLite should see it
    public List<Tok> Items;      // for Group: the tokens between ( and )
    public Tok(TK k, string t, List<Tok> items = null) { Kind = k; Text = t; Items = items; }
    public bool Is(string word) => (Kind == TK.Ident) && string.Equals(Bare, word, StringComparison.OrdinalIgnoreCase) && !Text.StartsWith("[");
    public bool IsOp(string op) => Kind == TK.Op && Text == op;
    /// <summary>Identifier without [brackets] or "quotes".</summary>
    public string Bare => Kind == TK.Ident && Text.Length > 1 && (Text[0] == '[' || Text[0] == '"') ? Text.Substring(1, Text.Length - 2).Replace("]]", "]") : Text;
    public override string ToString() => Translator.Render(new List<Tok> { this });
}

static class Translator
{
    // ---------------------------------------------------------------- tokenizer
    public static List<Tok> Parse(string sql)
    {
        int pos = 0;
        var list = ParseList(sql, ref pos, false);
        return list;
    }

    static List<Tok> ParseList(string s, ref int i, bool inGroup)
    {
        var list = new List<Tok>();
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
            if (c == '(') { i++; list.Add(new Tok(TK.Group, "()", ParseList(s, ref i, true))); continue; }
            if (c == ')') { i++; if (inGroup) return list; continue; }
            if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'')
            {
                var sb = new StringBuilder("'"); i++;
                while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append("''"); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                list.Add(new Tok(TK.Str, sb.Append('\'').ToString())); continue;
            }
            if (c == '[') { int st = i++; while (i < s.Length) { if (s[i] == ']') { if (i + 1 < s.Length && s[i + 1] == ']') { i += 2; continue; } i++; break; } i++; } list.Add(new Tok(TK.Ident, s.Substring(st, i - st))); continue; }
            if (c == '"') { int st = i++; while (i < s.Length && s[i] != '"') i++; i++; list.Add(new Tok(TK.Ident, s.Substring(st, Math.Min(i, s.Length) - st))); continue; }
            if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
            {
                int st = i; while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < s.Length && char.IsDigit(s[i + 2])))) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                list.Add(new Tok(TK.Num, s.Substring(st, i - st))); continue;
            }
            if (IsIdentChar(c) || c == '@' || c == '#')
            {
                int st = i++; while (i < s.Length && (IsIdentChar(s[i]) || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                list.Add(new Tok(TK.Ident, s.Substring(st, i - st))); continue;
            }
            if (c == ',') { list.Add(new Tok(TK.Comma, ",")); i++; continue; }
            if (c == '.') { list.Add(new Tok(TK.Dot, ".")); i++; continue; }
            if (c == ';') { list.Add(new Tok(TK.Semi, ";")); i++; continue; }
            string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            if (two is "<>" or "!=" or ">=" or "<=" or "!<" or "!>" or "||")
            {
                list.Add(new Tok(TK.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two)); i += 2; continue;
            }
            list.Add(new Tok(TK.Op, c.ToString())); i++;
        }
        return list;
    }

    static bool IsIdentChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c > 127;

    public static string Render(List<Tok> toks)
    {
        var sb = new StringBuilder();
        Tok prev = null;
        foreach (var t in toks)
        {
            bool glue = prev != null && (t.Kind == TK.Dot || prev.Kind == TK.Dot || t.Kind == TK.Comma || (t.Kind == TK.Group && prev.Kind == TK.Ident && !IsKeyword(prev)));
            if (sb.Length > 0 && !glue) sb.Append(' ');
            if (t.Kind == TK.Group) sb.Append('(').Append(Render(t.Items)).Append(')');
            else sb.Append(t.Text);
            prev = t;
        }
        return sb.ToString();
    }

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase) {
        "select","from","where","and","or","not","as","on","join","left","right","inner","outer","cross","full","group","by","order","having",
        "union","all","except","intersect","case","when","then","else","end","set","values","into","in","is","null","like","between","desc","asc",
        "limit","distinct","top","insert","update","delete","exists","with","create","table","view","drop","if","begin","commit","rollback",
        "tran","transaction","declare","exec","execute","truncate","alter","add","escape","collate","percent","ties","over","partition","using","default" };
    static bool IsKeyword(Tok t) => t.Kind == TK.Ident && !t.Text.StartsWith("[") && Keywords.Contains(t.Text);

    // ---------------------------------------------------------------- statement splitting
    static readonly HashSet<string> StmtStart = new(StringComparer.OrdinalIgnoreCase) {
        "select","insert","update","delete","create","drop","alter","if","declare","set","begin","commit","rollback","truncate","exec","execute","use","print","with","save","while","return","go" };

    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>();
        var cur = new List<Tok>();
        void Flush() { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); }
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            if (t.Kind == TK.Semi) { Flush(); continue; }
            if (cur.Count > 0 && t.Kind == TK.Ident && !t.Text.StartsWith("[") && StmtStart.Contains(t.Text) && StartsNew(cur, t, toks, i)) Flush();
            cur.Add(t);
        }
        Flush();
        return res;
    }

    static bool StartsNew(List<Tok> cur, Tok t, List<Tok> all, int idx)
    {
        var first = cur[0];
        var prev = cur[^1];
        string w = t.Text.ToLowerInvariant();
        bool HasTop(string kw) => cur.Any(x => x.Is(kw));
        switch (w)
        {
            case "select":
                if (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect") || prev.Is("as")) return false;
                if (first.Is("insert") && !HasTop("values") && !HasTop("select")) return false;
                if ((first.Is("create") || first.Is("alter")) && !HasTop("select")) return false;
                if (first.Is("with") && !HasTop("select")) return false;
                if (first.Is("if") || first.Is("while")) return false;
                return true;
            case "set":
                if (first.Is("update") && !HasTop("set")) return false;
                if (first.Is("if") || first.Is("while")) return false;
                return true;
            case "with":
                // table hints: "from t with (nolock)"; CTEs are only a statement start at the very top
                return idx + 1 < all.Count && all[idx + 1].Kind == TK.Ident && !all[idx + 1].Is("ties");
            case "begin":
                return !(prev.Is("case"));
            case "commit": case "rollback":
                return true;
            case "insert": case "update": case "delete":
                return true;
            case "go": return true;
            default:
                if (first.Is("if") || first.Is("while")) return false;
                return true;
        }
    }

    // ---------------------------------------------------------------- expression translation
    /// <summary>Rewrites one statement's tokens (recursively) from T-SQL into SQLite.</summary>
    public static List<Tok> Rewrite(List<Tok> toks)
    {
        var o = new List<Tok>();
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            Tok next = i + 1 < toks.Count ? toks[i + 1] : null;
            if (t.Kind == TK.Group) { o.Add(new Tok(TK.Group, "()", Rewrite(t.Items))); continue; }
            if (t.Kind != TK.Ident) { o.Add(t); continue; }

            // multi-part names: [db].[dbo].[t] / db..t / dbo.t -> t
            if (next?.Kind == TK.Dot && i + 2 < toks.Count)
            {
                if (i + 4 < toks.Count && toks[i + 2].Kind == TK.Ident && toks[i + 3].Kind == TK.Dot && toks[i + 4].Kind == TK.Ident) { o.Add(toks[i + 4]); i += 4; continue; }
                if (toks[i + 2].Kind == TK.Dot && i + 3 < toks.Count && toks[i + 3].Kind == TK.Ident) { o.Add(toks[i + 3]); i += 3; continue; }
                if (t.Bare.Equals("dbo", StringComparison.OrdinalIgnoreCase) && toks[i + 2].Kind == TK.Ident) { i++; continue; /* drop "dbo." */ }
            }

            if (t.Text.StartsWith("@@"))
            {
                string v = t.Text.ToLowerInvariant();
                if (v == "@@identity") { o.Add(new Tok(TK.Ident, "last_insert_rowid")); o.Add(new Tok(TK.Group, "()", new List<Tok>())); continue; }
                if (v == "@@rowcount") { o.Add(new Tok(TK.Ident, "changes")); o.Add(new Tok(TK.Group, "()", new List<Tok>())); continue; }
                // @@TRANCOUNT always gives 0 here, unlike SQL Server, where it counts the
                // session's open transactions.
                if (v == "@@trancount") { o.Add(new Tok(TK.Num, "0")); continue; }
                // @@VERSION gives this fixed string rather than the server's real version text.
                if (v == "@@version") { o.Add(new Tok(TK.Str, "'Microsoft SQL Server (stand-in on SQLite)'")); continue; }
            }

            // table hints
            if (t.Is("with") && next?.Kind == TK.Group && next.Items.Count > 0 && next.Items.All(x => x.Kind == TK.Comma || x.Is("nolock") || x.Is("rowlock") || x.Is("updlock") || x.Is("readpast") || x.Is("holdlock") || x.Is("tablock") || x.Is("readuncommitted") || x.Is("paglock") || x.Is("xlock")))
            { i++; continue; }
            // Locking hints such as NOLOCK are removed here and in the step above, so SQL Server's
            // locking behaviour for them does not apply.
            if (next?.Kind == TK.Group && next.Items.Count == 1 && next.Items[0].Is("nolock")) { o.Add(t); i++; continue; }

            // SQL Server's TRUNCATE TABLE resets the identity seed, but the DELETE FROM written
            // here leaves it as it was.
            if (t.Is("truncate") && next != null && next.Is("table")) { o.Add(new Tok(TK.Ident, "DELETE")); o.Add(new Tok(TK.Ident, "FROM")); i++; continue; }

            if (next?.Kind == TK.Group && !IsKeyword(t) || (next?.Kind == TK.Group && (t.Is("left") || t.Is("right"))))
            {
                var f = RewriteCall(t, next.Items);
                if (f != null) { o.AddRange(f); i++; continue; }
            }
            o.Add(t);
        }
        o = RewriteTop(o);
        o = RewritePlus(o);
        return o;
    }

    static Tok Call(string name, params List<Tok>[] args)
    {
        var items = new List<Tok>();
        for (int i = 0; i < args.Length; i++) { if (i > 0) items.Add(new Tok(TK.Comma, ",")); items.AddRange(args[i]); }
        return new Tok(TK.Group, "()", items);
    }
    static List<Tok> Fn(string name, params List<Tok>[] args) => new() { new Tok(TK.Ident, name), Call(name, args) };
    static List<Tok> StrTok(string s) => new() { new Tok(TK.Str, "'" + s.Replace("'", "''") + "'") };

    public static List<List<Tok>> SplitArgs(List<Tok> items)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>();
        foreach (var t in items) { if (t.Kind == TK.Comma) { res.Add(cur); cur = new List<Tok>(); } else cur.Add(t); }
        if (cur.Count > 0 || res.Count > 0) res.Add(cur);
        return res;
    }

    /// <summary>Returns replacement tokens for function call name(args), or null to keep it.</summary>
    static List<Tok> RewriteCall(Tok name, List<Tok> rawArgs)
    {
        string n = name.Text.ToLowerInvariant();
        switch (n)
        {
            case "isnull": return Fn("ifnull", Rewrite(rawArgs));
            case "getdate": case "current_timestamp": case "sysdatetime":
                // Gives the local time as text to the millisecond, not a datetime value as SQL
                // Server does.
                return StrftimeNow();
            case "substring": return Fn("substr", Rewrite(rawArgs));
            case "left": return Fn("tleft", Rewrite(rawArgs));
            case "right": return Fn("tright", Rewrite(rawArgs));
            case "len": return Fn("tlen", Rewrite(rawArgs));
            case "count_big": return Fn("count", Rewrite(rawArgs));
            // IDENT_CURRENT's table argument is ignored, and both calls give SQLite's last
            // inserted rowid on the connection. SQL Server's IDENT_CURRENT reports the last
            // identity of the named table from any session.
            case "scope_identity": case "ident_current": return Fn("last_insert_rowid");
            case "datediff": case "dateadd": case "datepart": case "datename":
            {
                var a = SplitArgs(rawArgs);
                if (a.Count < 2) return null;
                var args = new List<List<Tok>> { StrTok(Render(a[0]).Trim('\'').ToLowerInvariant()) };
                for (int k = 1; k < a.Count; k++) args.Add(Rewrite(a[k]));
                return n == "dateadd" ? DateCollated(Fn("t" + n, args.ToArray())) : Fn("t" + n, args.ToArray());
            }
            case "convert":
            {
                var a = SplitArgs(rawArgs);
                if (a.Count < 2) return null;
                var type = Render(a[0]);
                var val = Rewrite(a[1]);
                if (a.Count >= 3) return Fn("tconvert", StrTok(type.ToLowerInvariant()), val, Rewrite(a[2]));
                return CastTo(val, type);
            }
            case "cast":
            {
                int asIdx = rawArgs.FindLastIndex(x => x.Is("as"));
                if (asIdx < 0) return null;
                return CastTo(Rewrite(rawArgs.GetRange(0, asIdx)), Render(rawArgs.GetRange(asIdx + 1, rawArgs.Count - asIdx - 1)));
            }
        }
        return null;
    }

    static List<Tok> DateCollated(List<Tok> e) => new() { new Tok(TK.Group, "()", new List<Tok>(e) { new Tok(TK.Ident, "COLLATE"), new Tok(TK.Ident, "TSQLDATE") }) };

    static List<Tok> StrftimeNow() => Fn("strftime", StrTok("%Y-%m-%d %H:%M:%f"), StrTok("now"), StrTok("localtime"));

    static List<Tok> CastTo(List<Tok> val, string type)
    {
        string t = type.ToLowerInvariant().Replace(" ", "");
        string baseT = t.Split('(')[0];
        switch (baseT)
        {
            case "int": case "bigint": case "smallint": case "tinyint": case "bit":
                return Fn("tint", val);
            case "float": case "real": case "double":
                return Fn("treal", val);
            case "decimal": case "numeric": case "money": case "smallmoney":
            {
                int scale = baseT.Contains("money") ? 4 : 0;
                var m = System.Text.RegularExpressions.Regex.Match(t, @"\(\d+,(\d+)\)");
                if (m.Success) scale = int.Parse(m.Groups[1].Value);
                // Gives a rounded floating-point value rather than SQL Server's exact fixed-point
                // number. With no scale given, decimal and numeric round to 0 places and money to
                // 4.
                return Fn("round", Fn("treal", val), new List<Tok> { new Tok(TK.Num, scale.ToString()) });
            }
            case "datetime": case "smalldatetime": case "datetime2": case "date":
                return DateCollated(Fn("tconvert", StrTok(baseT), val));
            default:
                return Fn("tconvert", StrTok(t), val);
        }
    }

    /// <summary>SELECT [DISTINCT] TOP n ... -> SELECT ... LIMIT n (at the end of that select in this list).</summary>
    static List<Tok> RewriteTop(List<Tok> toks)
    {
        for (int i = 0; i < toks.Count; i++)
        {
            if (!toks[i].Is("select")) continue;
            int j = i + 1;
            if (j < toks.Count && (toks[j].Is("distinct") || toks[j].Is("all"))) j++;
            if (j + 1 < toks.Count && toks[j].Is("top"))
            {
                var cnt = toks[j + 1];
                var limit = cnt.Kind == TK.Group ? new Tok(TK.Group, "()", cnt.Items) : cnt;
                int rm = 2;
                bool percent = j + rm < toks.Count && toks[j + rm].Is("percent");
                if (percent) rm++;
                if (j + rm + 1 < toks.Count && toks[j + rm].Is("with") && toks[j + rm + 1].Is("ties")) rm += 2;
                // TOP n PERCENT returns every row here, unlike SQL Server, which returns that
                // share of the rows. WITH TIES is dropped, so the extra tied rows SQL Server would
                // add are not returned.
                toks.RemoveRange(j, rm);
                if (percent) continue; // TOP n PERCENT (views: TOP 100 PERCENT ... ORDER BY): all rows
                // end of this select: next top-level union/except/intersect or end of list
                int end = toks.Count;
                for (int k = j; k < toks.Count; k++) if (toks[k].Is("union") || toks[k].Is("except") || toks[k].Is("intersect")) { end = k; break; }
                toks.Insert(end, new Tok(TK.Ident, "LIMIT"));
                toks.Insert(end + 1, limit);
            }
        }
        return toks;
    }

    static readonly HashSet<string> PlusBoundary = new(StringComparer.OrdinalIgnoreCase) {
        "select","from","where","and","or","not","as","on","join","left","right","inner","outer","cross","full","group","by","order","having",
        "union","all","except","intersect","case","when","then","else","end","set","values","into","in","is","like","between","desc","asc",
        "limit","distinct","top","insert","update","delete","exists","escape","collate","with","default","create","view","table","returning" };

    static bool IsBoundary(Tok t) => t.Kind == TK.Comma || t.Kind == TK.Semi ||
        (t.Kind == TK.Op && t.Text is "=" or "<" or ">" or "<>" or "!=" or ">=" or "<=" or "&" or "|" or "^" or "||" or "~") ||
        (t.Kind == TK.Ident && !t.Text.StartsWith("[") && PlusBoundary.Contains(t.Text));

    static bool IsOperand(Tok t) => t.Kind is TK.Ident or TK.Str or TK.Num or TK.Group;

    /// <summary>a + b (T-SQL: numeric add or string concatenation) -> tplus(a, b), decided per value at run time.</summary>
    static List<Tok> RewritePlus(List<Tok> toks)
    {
        if (!toks.Any(t => t.IsOp("+"))) return toks;
        var o = new List<Tok>();
        int i = 0;
        while (i < toks.Count)
        {
            if (IsBoundary(toks[i])) { o.Add(toks[i]); i++; continue; }
            int j = i;
            while (j < toks.Count && !IsBoundary(toks[j])) j++;
            o.AddRange(RewriteSegment(toks.GetRange(i, j - i)));
            i = j;
        }
        return o;
    }

    static List<Tok> RewriteSegment(List<Tok> seg)
    {
        // split into terms at binary + and -
        var terms = new List<List<Tok>>(); var ops = new List<string>(); var cur = new List<Tok>();
        for (int k = 0; k < seg.Count; k++)
        {
            var t = seg[k];
            bool binary = (t.IsOp("+") || t.IsOp("-")) && cur.Count > 0 && IsOperand(cur[^1]);
            if (binary) { terms.Add(cur); ops.Add(t.Text); cur = new List<Tok>(); }
            else cur.Add(t);
        }
        terms.Add(cur);
        if (!ops.Contains("+") || terms.Any(x => x.Count == 0)) return seg;
        List<Tok> acc = terms[0];
        for (int k = 0; k < ops.Count; k++)
        {
            if (ops[k] == "+") acc = Fn("tplus", acc, terms[k + 1]);
            else { var l = new List<Tok>(acc) { new Tok(TK.Op, "-") }; l.AddRange(terms[k + 1]); acc = new List<Tok> { new Tok(TK.Group, "()", l) }; }
        }
        return acc;
    }

    // ---------------------------------------------------------------- DDL (schema file)
    /// <summary>CREATE TABLE in T-SQL -> SQLite, keeping the declared type in a name SQLite gives the right affinity.</summary>
    public static string CreateTable(List<Tok> stmt)
    {
        int gi = stmt.FindIndex(t => t.Kind == TK.Group);
        if (gi < 0) throw new Exception("CREATE TABLE without column list");
        string name = Render(Rewrite(stmt.GetRange(2, gi - 2)));
        var defs = SplitArgs(stmt[gi].Items);
        bool hasIdentity = defs.Any(d => d.Any(x => x.Is("identity")));
        var cols = new List<string>();
        foreach (var d in defs)
        {
            if (d.Count == 0) continue;
            if (d[0].Is("constraint")) d.RemoveRange(0, Math.Min(2, d.Count));
            if (d.Count == 0) continue;
            if (d[0].Is("primary") || d[0].Is("unique"))
            {
                var g = d.FirstOrDefault(x => x.Kind == TK.Group);
                if (g == null) continue;
                var colsList = string.Join(",", SplitArgs(g.Items).Select(c => c[0].Text));
                // When a column has IDENTITY, a PRIMARY KEY table constraint becomes UNIQUE here,
                // because that column itself becomes the INTEGER PRIMARY KEY.
                cols.Add((d[0].Is("primary") && !hasIdentity ? "PRIMARY KEY" : "UNIQUE") + " (" + colsList + ")");
                continue;
            }
            // FOREIGN KEY, CHECK and INDEX entries are dropped, so SQL Server's enforcement of
            // them does not happen.
            if (d[0].Is("foreign") || d[0].Is("check") || d[0].Is("index")) continue;
            cols.Add(ColumnDef(d));
        }
        return "CREATE TABLE " + name + " (" + string.Join(", ", cols) + ")";
    }

    public static string ColumnDef(List<Tok> d)
    {
        var sb = new StringBuilder(d[0].Text.StartsWith("[") || d[0].Text.StartsWith("\"") ? d[0].Text : "[" + d[0].Text + "]");
        int i = 1;
        string type = "";
        if (i < d.Count && d[i].Kind == TK.Ident && !d[i].Is("identity") && !d[i].Is("primary") && !d[i].Is("not") && !d[i].Is("null") && !d[i].Is("default") && !d[i].Is("constraint"))
        {
            type = d[i].Bare.ToLowerInvariant(); i++;
            if (i < d.Count && d[i].Kind == TK.Group) { type += "(" + Render(d[i].Items).Replace(" ", "").ToLowerInvariant() + ")"; i++; }
        }
        bool identity = false, pk = false, notNull = false; string def = null;
        for (; i < d.Count; i++)
        {
            var t = d[i];
            if (t.Is("identity")) { identity = true; if (i + 1 < d.Count && d[i + 1].Kind == TK.Group) i++; }
            else if (t.Is("primary")) { pk = true; if (i + 1 < d.Count && d[i + 1].Is("key")) i++; }
            else if (t.Is("not") && i + 1 < d.Count && d[i + 1].Is("null")) { notNull = true; i++; }
            else if (t.Is("constraint")) i++;
            else if (t.Is("default") && i + 1 < d.Count)
            {
                var e = new List<Tok> { d[++i] };
                if (d[i].Kind == TK.Ident && i + 1 < d.Count && d[i + 1].Kind == TK.Group) e.Add(d[++i]);
                else if (d[i].IsOp("-") && i + 1 < d.Count) e.Add(d[++i]);
                def = Render(Rewrite(e));
            }
        }
        string baseT = type.Split('(')[0];
        string sqliteType = SqliteType(type);
        if (identity) { sb.Append(" INTEGER PRIMARY KEY AUTOINCREMENT"); return sb.ToString(); }
        sb.Append(' ').Append(sqliteType);
        if (pk) sb.Append(" PRIMARY KEY");
        if (notNull) sb.Append(" NOT NULL");
        if (def != null) sb.Append(" DEFAULT (").Append(def).Append(')');
        if (sqliteType.StartsWith("TEXT_date") || sqliteType == "TEXT_smalldatetime") sb.Append(" COLLATE TSQLDATE");
        else if (baseT.Contains("char") || baseT.Contains("text") || baseT == "sysname" || baseT == "uniqueidentifier") sb.Append(" COLLATE TSQL");
        return sb.ToString();
    }

    /// <summary>Declared T-SQL type -> SQLite column type name (affinity right, T-SQL type kept for the result metadata).</summary>
    public static string SqliteType(string type)
    {
        string baseT = type.Split('(')[0];
        var m = System.Text.RegularExpressions.Regex.Match(type, @"\((\d+)(?:,(\d+))?\)");
        switch (baseT)
        {
            case "int": case "integer": case "bigint": case "smallint": case "tinyint": case "bit": return baseT;
            case "float": case "real": return baseT;
            case "decimal": case "numeric":
                return "REAL_" + baseT + "_" + (m.Success ? m.Groups[1].Value : "18") + "_" + (m.Success && m.Groups[2].Success ? m.Groups[2].Value : "0");
            case "money": return "REAL_money";
            case "smallmoney": return "REAL_smallmoney";
            case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": return "TEXT_" + baseT;
            case "image": case "varbinary": case "binary": case "timestamp": case "rowversion": return "BLOB_" + baseT;
            case "uniqueidentifier": case "xml": case "time": case "sql_variant": return "TEXT_" + baseT;
            case "sysname": return "nvarchar(128)";
            case "": return "TEXT";
            default:
                if (baseT.Contains("char") || baseT.Contains("text")) return baseT + (m.Success ? "(" + m.Groups[1].Value + ")" : type.Contains("max") ? "_max" : "");
                return "TEXT_" + baseT;
        }
    }
}
