// Stand-in for SQL Server, for this project's tests and tries (not a product).
// T-SQL functions and comparison rules registered on each SQLite connection.
using System.Collections.Concurrent;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class SqlFunctions
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public static void Register(SqliteConnection c)
    {
        // Orders by UTF-16 code value with case folded after trimming trailing spaces. A SQL
        // Server collation such as Chinese_PRC_CI_AS orders by linguistic rules instead, so sorted
        // non-ASCII text can come out in a different order.
        c.CreateCollation("TSQL", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        c.CreateCollation("TSQLDATE", CompareDates);
        c.CreateFunction("tplus", (object a, object b) => Plus(a, b), true);
        c.CreateFunction("tlen", (object a) => IsNull(a) ? null : (object)(long)Str(a).TrimEnd(' ').Length, true);
        c.CreateFunction("tleft", (object a, object n) => IsNull(a) || IsNull(n) ? null : Left(Str(a), (int)ToLong(n)), true);
        c.CreateFunction("tright", (object a, object n) => IsNull(a) || IsNull(n) ? null : Right(Str(a), (int)ToLong(n)), true);
        c.CreateFunction("charindex", (object a, object b) => CharIndex(a, b, 1), true);
        c.CreateFunction("charindex", (object a, object b, object s) => CharIndex(a, b, IsNull(s) ? 1 : ToLong(s)), true);
        c.CreateFunction("tint", (object a) => IsNull(a) ? null : (object)ToLong(a), true);
        c.CreateFunction("treal", (object a) => IsNull(a) ? null : (object)ToDouble(a), true);
        c.CreateFunction("tconvert", (string t, object a) => Convert(t, a, null), true);
        c.CreateFunction("tconvert", (string t, object a, object style) => Convert(t, a, style), true);
        c.CreateFunction("tdatediff", (string u, object a, object b) => DateDiff(u, a, b), true);
        c.CreateFunction("tdateadd", (string u, object n, object d) => IsNull(n) || !TryDate(d, out var dt) ? null : Fmt(DateAdd(u, ToLong(n), dt)), true);
        c.CreateFunction("tdatepart", (string u, object d) => TryDate(d, out var dt) ? DatePart(u, dt) : null, true);
        // Gives the number as text, for example '1' for January, where SQL Server's DATENAME gives
        // names such as January or Sunday for month and weekday.
        c.CreateFunction("tdatename", (string u, object d) => TryDate(d, out var dt) ? DatePart(u, dt)?.ToString() : null, true);
        c.CreateFunction("year", (object d) => TryDate(d, out var dt) ? (object)(long)dt.Year : null, true);
        c.CreateFunction("month", (object d) => TryDate(d, out var dt) ? (object)(long)dt.Month : null, true);
        c.CreateFunction("day", (object d) => TryDate(d, out var dt) ? (object)(long)dt.Day : null, true);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("getutcdate", () => DateTime.UtcNow.ToString(DateFormat, Inv), false);
        c.CreateFunction("isnumeric", (object a) => IsNull(a) ? 0L : a is long or double ? 1L : double.TryParse(Str(a), NumberStyles.Float, Inv, out _) ? 1L : 0L, true);
        c.CreateFunction("ceiling", (object a) => IsNull(a) ? null : a is long ? a : (object)Math.Ceiling(ToDouble(a)), true);
        c.CreateFunction("floor", (object a) => IsNull(a) ? null : a is long ? a : (object)Math.Floor(ToDouble(a)), true);
        // Always returns a float, while SQL Server's POWER keeps the type of its first argument,
        // so POWER(2, -1) is 0 there and 0.5 here.
        c.CreateFunction("power", (object a, object b) => IsNull(a) || IsNull(b) ? null : (object)Math.Pow(ToDouble(a), ToDouble(b)), true);
    }

    public static bool IsNull(object o) => o == null || o is DBNull;
    public static string Str(object o) => o switch
    {
        string s => s,
        double d => d.ToString("R", Inv),
        byte[] b => System.Text.Encoding.Unicode.GetString(b),
        _ => System.Convert.ToString(o, Inv)
    };
    public static string Fmt(DateTime d) => d.ToString(DateFormat, Inv);

    static object Left(string s, int n) => n < 0 ? throw new Exception("Invalid length parameter passed to the left function.") : s.Length <= n ? s : s.Substring(0, n);
    static object Right(string s, int n) => n < 0 ? throw new Exception("Invalid length parameter passed to the right function.") : s.Length <= n ? s : s.Substring(s.Length - n);
    static object CharIndex(object a, object b, long start)
    {
        if (IsNull(a) || IsNull(b)) return null;
        string s = Str(b), f = Str(a);
        int st = (int)Math.Max(0, start - 1);
        if (st > s.Length) return 0L;
        return (long)(s.IndexOf(f, st, StringComparison.OrdinalIgnoreCase) + 1);
    }

    public static long ToLong(object o)
    {
        switch (o)
        {
            case long l: return l;
            case double d: return (long)Math.Truncate(d);
            case byte[]: throw new Exception("Conversion of binary data to int is not supported.");
        }
        var s = Str(o).Trim();
        if (s.Length == 0) return 0;
        if (long.TryParse(s, NumberStyles.Integer, Inv, out var r)) return r;
        // Text such as '1.5' truncates to 1 here, while SQL Server fails to convert it to int.
        if (double.TryParse(s, NumberStyles.Float, Inv, out var dd)) return (long)Math.Truncate(dd);
        throw new Exception($"Conversion failed when converting the nvarchar value '{s}' to data type int.");
    }

    public static double ToDouble(object o)
    {
        switch (o)
        {
            case long l: return l;
            case double d: return d;
        }
        var s = Str(o).Trim();
        if (s.Length == 0) return 0;
        if (double.TryParse(s, NumberStyles.Float, Inv, out var r)) return r;
        throw new Exception($"Error converting data type nvarchar '{s}' to numeric.");
    }

    static bool TryNumber(object o, out object n)
    {
        n = null;
        if (o is long or double) { n = o; return true; }
        var s = Str(o).Trim();
        if (long.TryParse(s, NumberStyles.Integer, Inv, out var l)) { n = l; return true; }
        if (double.TryParse(s, NumberStyles.Float, Inv, out var d)) { n = d; return true; }
        return false;
    }

    /// <summary>T-SQL "+": string + string concatenates, otherwise numbers add (strings converted), datetime + number adds days.</summary>
    static object Plus(object a, object b)
    {
        if (IsNull(a) || IsNull(b)) return null;
        if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
        if (a is string sa && b is string sb)
        {
            // Two date-like texts are added as datetimes, with the second counted from 1900-01-01,
            // where SQL Server concatenates two character values.
            if (LooksLikeDate(sa) && LooksLikeDate(sb) && TryDate(sa, out var da) && TryDate(sb, out var db)) return Fmt(da + (db - Base1900));
            return sa + sb;
        }
        if (a is string s1) { if (TryNumber(s1, out var n1)) a = n1; else if (TryDate(s1, out var d1)) return Fmt(d1.AddDays(ToDouble(b))); else throw new Exception($"Conversion failed when converting the nvarchar value '{s1}' to a number."); }
        if (b is string s2) { if (TryNumber(s2, out var n2)) b = n2; else if (TryDate(s2, out var d2)) return Fmt(d2.AddDays(ToDouble(a))); else throw new Exception($"Conversion failed when converting the nvarchar value '{s2}' to a number."); }
        // Overflow falls back to float here, where SQL Server raises an arithmetic overflow error.
        if (a is long la && b is long lb) { try { return checked(la + lb); } catch (OverflowException) { return (double)la + lb; } }
        return ToDouble(a) + ToDouble(b);
    }

    static bool LooksLikeDate(string s) => s.Length >= 8 && (s.Contains('-') || s.Contains('/') || s.Contains(':')) && char.IsDigit(s[0]);

    static object Convert(string type, object a, object style)
    {
        if (IsNull(a)) return null;
        type = (type ?? "").ToLowerInvariant().Replace(" ", "");
        string bt = type.Split('(')[0];
        int len = -1;
        var m = System.Text.RegularExpressions.Regex.Match(type, @"\((\d+)\)");
        if (m.Success) len = int.Parse(m.Groups[1].Value);
        switch (bt)
        {
            // There is no range check and no folding for bit, so CONVERT(bit, 5) gives 5 here and
            // 1 in SQL Server.
            case "int": case "bigint": case "smallint": case "tinyint": case "bit": return ToLong(a);
            // There is no rounding to the declared scale, so CONVERT(decimal(10,2), 1.234) stays
            // 1.234 here, where SQL Server gives 1.23.
            case "float": case "real": case "decimal": case "numeric": case "money": case "smallmoney": return ToDouble(a);
            case "datetime": case "smalldatetime": case "datetime2":
                if (a is long or double) return Fmt(Base1900.AddDays(ToDouble(a)));
                if (Str(a).Trim().Length == 0) return Fmt(Base1900);
                return TryDate(a, out var d) ? Fmt(d) : throw new Exception($"Conversion failed when converting date and/or time from character string '{Str(a)}'.");
            // A number counts days from 1900-01-01 here, where SQL Server rejects an explicit
            // conversion from int to date.
            case "date":
                if (Str(a).Trim().Length == 0) return Fmt(Base1900);
                return TryDate(a, out var dd) ? Fmt(dd.Date) : throw new Exception($"Conversion failed when converting date and/or time from character string '{Str(a)}'.");
        }
        string s;
        if (!IsNull(style) && a is string sv && TryDate(sv, out var dt))
        {
            // Style 126 puts a space between date and time here, while SQL Server's ISO 8601 style
            // 126 puts a T there.
            string f = ToLong(style) switch
            {
                120 or 20 => "yyyy-MM-dd HH:mm:ss", 121 or 21 or 126 => "yyyy-MM-dd HH:mm:ss.fff", 23 => "yyyy-MM-dd", 112 => "yyyyMMdd",
                111 => "yyyy/MM/dd", 102 => "yyyy.MM.dd", 108 or 8 or 24 => "HH:mm:ss", 101 => "MM/dd/yyyy", 103 => "dd/MM/yyyy", 110 => "MM-dd-yyyy", 114 => "HH:mm:ss:fff",
                _ => DateFormat
            };
            s = dt.ToString(f, Inv);
        }
        else s = a is byte[] bytes ? System.Text.Encoding.Unicode.GetString(bytes) : Str(a);
        if (len < 0 && (bt.Contains("char")) && !type.Contains("max") && !type.Contains("(")) len = 30;
        return len >= 0 && s.Length > len ? s.Substring(0, len) : s;
    }

    static object DateDiff(string u, object a, object b)
    {
        if (!TryDate(a, out var x) || !TryDate(b, out var y)) return null;
        // An unlisted unit is taken as day here, and likewise in DateAdd and DatePart, where SQL
        // Server rejects an unrecognised datepart.
        return (long)(u switch
        {
            "year" or "yy" or "yyyy" => y.Year - x.Year,
            "quarter" or "qq" or "q" => (y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3,
            "month" or "mm" or "m" => (y.Year - x.Year) * 12 + y.Month - x.Month,
            "week" or "wk" or "ww" => ((y.Date.AddDays(-(int)y.DayOfWeek)) - (x.Date.AddDays(-(int)x.DayOfWeek))).Days / 7,
            "hour" or "hh" => (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
            "minute" or "mi" or "n" => (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
            "second" or "ss" or "s" => (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
            "millisecond" or "ms" => (long)(Trunc(y, TimeSpan.TicksPerMillisecond) - Trunc(x, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond,
            _ => (y.Date - x.Date).Days,
        });
    }
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    static DateTime DateAdd(string u, long n, DateTime d) => u switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n),
        "quarter" or "qq" or "q" => d.AddMonths((int)n * 3),
        "month" or "mm" or "m" => d.AddMonths((int)n),
        "week" or "wk" or "ww" => d.AddDays(n * 7),
        "hour" or "hh" => d.AddHours(n),
        "minute" or "mi" or "n" => d.AddMinutes(n),
        "second" or "ss" or "s" => d.AddSeconds(n),
        "millisecond" or "ms" => d.AddMilliseconds(n),
        _ => d.AddDays(n),
    };

    static object DatePart(string u, DateTime d) => (long)(u switch
    {
        "year" or "yy" or "yyyy" => d.Year,
        "quarter" or "qq" or "q" => (d.Month - 1) / 3 + 1,
        "month" or "mm" or "m" => d.Month,
        "dayofyear" or "dy" or "y" => d.DayOfYear,
        "week" or "wk" or "ww" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "weekday" or "dw" => (int)d.DayOfWeek + 1,
        "hour" or "hh" => d.Hour,
        "minute" or "mi" or "n" => d.Minute,
        "second" or "ss" or "s" => d.Second,
        "millisecond" or "ms" => d.Millisecond,
        _ => d.Day,
    });

    // ------------------------------------------------------------ dates stored as text
    static readonly ConcurrentDictionary<string, long> DateCache = new();

    public static bool TryDate(object o, out DateTime d)
    {
        d = default;
        if (IsNull(o)) return false;
        if (o is long or double) { d = Base1900.AddDays(ToDouble(o)); return true; }
        if (TryDateTicks(Str(o), out long t)) { d = new DateTime(t); return true; }
        return false;
    }

    /// <summary>Parses the date/time texts SQL Server accepts (the usual ones); '' is 1900-01-01 as in SQL Server.</summary>
    public static bool TryDateTicks(string s, out long ticks)
    {
        if (DateCache.TryGetValue(s, out ticks)) return ticks >= 0;
        bool ok = ParseDate(s.Trim(), out var d);
        ticks = ok ? d.Ticks : -1;
        if (DateCache.Count > 200000) DateCache.Clear();
        DateCache[s] = ticks;
        return ok;
    }

    static bool ParseDate(string s, out DateTime d)
    {
        d = default;
        if (s.Length == 0) { d = Base1900; return true; }
        int i = 0;
        int Num(int maxDigits) { int st = i, v = 0; while (i < s.Length && i - st < maxDigits && char.IsDigit(s[i])) v = v * 10 + (s[i++] - '0'); return i == st ? -1 : v; }
        try
        {
            int y, mo, da;
            if (s.Length >= 8 && s.Take(8).All(char.IsDigit) && (s.Length == 8 || s[8] == ' ' || s[8] == 'T'))
            { y = int.Parse(s[..4]); mo = int.Parse(s.Substring(4, 2)); da = int.Parse(s.Substring(6, 2)); i = 8; }
            else if (s.Length >= 3 && char.IsDigit(s[0]) && (s.IndexOf(':') is int ci && ci > 0 && ci <= 2) && !s.Contains('-') && !s.Contains('/'))
            { y = 1900; mo = 1; da = 1; i = 0; return ParseTime(s, ref i, new DateTime(1900, 1, 1), out d); }
            else
            {
                y = Num(4);
                if (y < 0 || i - 0 != 4 || i >= s.Length || (s[i] != '-' && s[i] != '/' && s[i] != '.')) return FallbackParse(s, out d);
                char sep = s[i++]; mo = Num(2);
                if (mo < 0 || i >= s.Length || s[i] != sep) return FallbackParse(s, out d);
                i++; da = Num(2);
                if (da < 0) return FallbackParse(s, out d);
            }
            var date = new DateTime(y, mo, da);
            if (i == s.Length) { d = date; return true; }
            if (s[i] != ' ' && s[i] != 'T') return FallbackParse(s, out d);
            while (i < s.Length && (s[i] == ' ' || s[i] == 'T')) i++;
            if (i == s.Length) { d = date; return true; }
            return ParseTime(s, ref i, date, out d) || FallbackParse(s, out d);
        }
        catch (ArgumentOutOfRangeException) { return false; }
    }

    static bool ParseTime(string s, ref int i, DateTime date, out DateTime d)
    {
        d = default;
        int st = i;
        int Num(ref int p, int maxDigits) { int b = p, v = 0; while (p < s.Length && p - b < maxDigits && char.IsDigit(s[p])) v = v * 10 + (s[p++] - '0'); return p == b ? -1 : v; }
        int h = Num(ref i, 2); if (h < 0 || i >= s.Length || s[i] != ':') return false;
        i++; int mi = Num(ref i, 2); if (mi < 0) return false;
        int sec = 0; double frac = 0;
        if (i < s.Length && s[i] == ':') { i++; sec = Num(ref i, 2); if (sec < 0) return false; }
        if (i < s.Length && (s[i] == '.' || s[i] == ':') && sec >= 0)
        {
            int fs = ++i; while (i < s.Length && char.IsDigit(s[i])) i++;
            if (i > fs) frac = double.Parse("0." + s.Substring(fs, i - fs), Inv);
        }
        var rest = s.Substring(i).Trim().ToUpperInvariant();
        if (rest == "PM" && h < 12) h += 12; else if (rest == "AM" && h == 12) h = 0;
        else if (rest.Length > 0 && rest != "AM" && rest != "PM" && rest != "Z") return false;
        if (h > 23 || mi > 59 || sec > 59) return false;
        d = date.AddHours(h).AddMinutes(mi).AddSeconds(sec).AddTicks((long)Math.Round(frac * TimeSpan.TicksPerSecond));
        return true;
    }

    static bool FallbackParse(string s, out DateTime d) =>
        DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d) ||
        DateTime.TryParse(s, CultureInfo.GetCultureInfo("zh-CN"), DateTimeStyles.AllowWhiteSpaces, out d);

    /// <summary>Collation for datetime columns: compares as dates whatever text format was stored or given.</summary>
    static int CompareDates(string a, string b)
    {
        bool pa = TryDateTicks(a, out var ta), pb = TryDateTicks(b, out var tb);
        if (pa && pb) return ta.CompareTo(tb);
        if (pa) return -1;
        if (pb) return 1;
        return string.CompareOrdinal(a, b);
    }
}
