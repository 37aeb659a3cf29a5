// Stand-in for SQL Server, for this project's tests and tries (not a product).
// TDS 7.4 server side: the part that Mono's System.Data.SqlClient sends (PRELOGIN, LOGIN7, SQL batch,
// RPC sp_executesql, transaction manager requests, attention), answered from the SQLite database.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class TdsWriter
{
    public readonly MemoryStream Ms = new();
    public void Byte(int b) => Ms.WriteByte((byte)b);
    public void Bytes(ReadOnlySpan<byte> b) => Ms.Write(b);
    public void UShort(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); Ms.Write(b); }
    public void Int(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); Ms.Write(b); }
    public void Long(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); Ms.Write(b); }
    public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public long Pos => Ms.Position;
    public void PatchUShort(long at, int v) { var buf = Ms.GetBuffer(); buf[at] = (byte)v; buf[at + 1] = (byte)(v >> 8); }
}

sealed class Session
{
    // Chinese_PRC_CI_AS: LCID 0x0804, ignore case/kana/width, sort id 0
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
    static readonly DateTime Base1900 = new(1900, 1, 1);
    static int nextSpid = 51;
    static long nextTx;

    const ushort DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_COUNT = 0x10, DONE_ATTN = 0x20;

    readonly Socket sock;
    readonly NetworkStream net;
    readonly int spid = Interlocked.Increment(ref nextSpid);
    int packetSize = 4096;
    SqliteConnection db;
    string catalog = "master";
    long txId;            // 0 = no open transaction
    bool nocount, fmtonly;

    public Session(Socket s) { sock = s; net = new NetworkStream(s, true); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if (type < 0) break;
                if ((status & 0x08) != 0 && (status & 0x10) == 0) { Program.Debug($"[{spid}] reset connection"); ResetConnection(); }
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(payload)) return; break;
                    case 0x01: Batch(payload); break;
                    case 0x03: Rpc(payload); break;
                    case 0x0E: TransactionManager(payload); break;
                    case 0x06: { Program.Debug($"[{spid}] attention"); var w = new TdsWriter(); Done(w, 0xFD, DONE_ATTN, 0, 0); Send(w); break; }
                    // Any other packet type, such as bulk load, closes the connection, where SQL
                    // Server accepts it.
                    default: Program.Info($"[{spid}] unsupported packet type {type}, closing"); return;
                }
            }
        }
        catch (Exception ex) when (ex is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception ex) { Program.Info($"[{spid}] session failed: {ex}"); }
        finally
        {
            try { if (txId != 0) Database.Run(db, "ROLLBACK"); } catch { }
            db?.Dispose();
            try { net.Dispose(); } catch { }
        }
    }

    // ------------------------------------------------------------ packets
    (int type, int status, byte[] payload) ReadMessage()
    {
        var body = new MemoryStream();
        var hdr = new byte[8];
        int type = -1, status = 0, first = -1;
        while (true)
        {
            if (!ReadExactly(hdr, 8)) return (-1, 0, null);
            type = hdr[0]; status = hdr[1];
            if (first < 0) first = status;
            int len = BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2));
            var buf = new byte[Math.Max(0, len - 8)];
            if (!ReadExactly(buf, buf.Length)) return (-1, 0, null);
            body.Write(buf);
            if ((status & 0x01) != 0 || type == 0x06) break;
        }
        return (type, first, body.ToArray());
    }

    bool ReadExactly(byte[] b, int n)
    {
        int got = 0;
        while (got < n) { int r = net.Read(b, got, n - got); if (r <= 0) return false; got += r; }
        return true;
    }

    void Send(TdsWriter w)
    {
        var data = w.Ms.ToArray();
        int max = packetSize - 8, off = 0, id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = 0x04; pkt[1] = (byte)(off + n >= data.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)(n + 8));
            BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(4), (ushort)spid);
            pkt[6] = (byte)id++;
            Array.Copy(data, off, pkt, 8, n);
            net.Write(pkt);
            off += n;
        } while (off < data.Length);
        net.Flush();
    }

    // ------------------------------------------------------------ login
    void PreLogin()
    {
        var w = new TdsWriter();
        // options: VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator
        int off = 5 * 5 + 1;
        (int tok, int len)[] opts = { (0, 6), (1, 1), (2, 1), (3, 4), (4, 1) };
        foreach (var (tok, len) in opts) { w.Byte(tok); w.Byte(off >> 8); w.Byte(off); w.Byte(0); w.Byte(len); off += len; }
        w.Byte(0xFF);
        w.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 });  // 15.0.2000
        // Encryption is always declined, so no TLS handshake follows and the login, password
        // included, travels unencrypted; SQL Server offers at least login encryption.
        w.Byte(2);                                       // ENCRYPT_NOT_SUP
        w.Byte(0);                                       // instance: ok
        w.Int(spid);
        w.Byte(0);                                       // MARS off
        Send(w);
    }

    bool Login(byte[] p)
    {
        uint tdsVersion = BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(4));
        int ps = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(8));
        packetSize = ps < 512 || ps > 32767 ? 4096 : ps;
        string Field(int at) { int o = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at)), n = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2)); return o + n * 2 <= p.Length ? Encoding.Unicode.GetString(p, o, n * 2) : ""; }
        // The password is never read, so any user name and password log in, where SQL Server
        // authenticates them.
        string user = Field(40), app = Field(48), database = Field(68);
        bool featureExt = (p[27] & 0x10) != 0;
        if (!string.IsNullOrEmpty(database)) catalog = database;
        var w = new TdsWriter();
        try { db = Catalogs.Open(catalog); }
        catch (Exception ex)
        {
            Error(w, ex is SqlError se ? se.Number : 4060, ex.Message, 14);
            Done(w, 0xFD, DONE_ERROR, 0, 0);
            Send(w);
            return false;
        }
        Program.Debug($"[{spid}] login user={user} app={app} catalog={catalog}");
        EnvChange(w, 1, Str(catalog), Str("master"));
        EnvChange(w, 7, Collation, Array.Empty<byte>(), true);
        EnvChange(w, 2, Str("us_english"), Str(""));
        // LOGINACK
        w.Byte(0xAD);
        string prog = "Microsoft SQL Server";
        w.UShort(1 + 4 + 1 + prog.Length * 2 + 4);
        w.Byte(1);
        uint v = tdsVersion > 0x74000004 || tdsVersion < 0x72000000 ? 0x74000004 : tdsVersion;
        w.Byte((int)(v >> 24)); w.Byte((int)(v >> 16)); w.Byte((int)(v >> 8)); w.Byte((int)v);
        w.BVarChar(prog);
        w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        EnvChange(w, 4, Str(packetSize.ToString()), Str("4096"));
        if (featureExt) w.Byte(0xAE); if (featureExt) w.Byte(0xFF);
        Done(w, 0xFD, 0, 0, 0);
        Send(w);
        return true;
    }

    static byte[] Str(string s) => Encoding.Unicode.GetBytes(s);

    static void EnvChange(TdsWriter w, int type, byte[] newV, byte[] oldV, bool binary = false)
    {
        // B_VARCHAR values carry a char count, B_VARBYTE values a byte count
        w.Byte(0xE3);
        w.UShort(1 + 1 + newV.Length + 1 + oldV.Length);
        w.Byte(type);
        w.Byte(binary ? newV.Length : newV.Length / 2); w.Bytes(newV);
        w.Byte(binary ? oldV.Length : oldV.Length / 2); w.Bytes(oldV);
    }

    void ResetConnection()
    {
        if (txId != 0) { try { Database.Run(db, "ROLLBACK"); } catch { } txId = 0; }
        nocount = fmtonly = false;
    }

    // ------------------------------------------------------------ requests
    static int SkipAllHeaders(byte[] p) => p.Length >= 4 ? (int)BinaryPrimitives.ReadUInt32LittleEndian(p) : 0;

    void Batch(byte[] p)
    {
        int off = SkipAllHeaders(p);
        string text = Encoding.Unicode.GetString(p, off, p.Length - off);
        Program.Debug($"[{spid}] batch: {text}");
        var w = new TdsWriter();
        RunStatements(w, text, null, false, true);
        Send(w);
    }

    /// <summary>Runs each statement of a T-SQL text, writing results and DONE (or DONEINPROC) tokens; false after an error.</summary>
    bool RunStatements(TdsWriter w, string text, Dictionary<string, object> prms, bool inProc, bool lastIsFinal)
    {
        byte doneTok = (byte)(inProc ? 0xFF : 0xFD);
        List<List<Tok>> stmts;
        try { stmts = Translator.Split(Translator.Parse(text)); }
        catch (Exception ex) { Error(w, 102, "Incorrect syntax: " + ex.Message); Done(w, doneTok, (ushort)(DONE_ERROR | (lastIsFinal ? 0 : DONE_MORE)), 0, 0); return false; }
        if (stmts.Count == 0) { Done(w, doneTok, (ushort)(lastIsFinal ? 0 : DONE_MORE), 0, 0); return true; }
        for (int k = 0; k < stmts.Count; k++)
        {
            bool last = k == stmts.Count - 1 && lastIsFinal;
            ushort more = last ? (ushort)0 : DONE_MORE;
            try
            {
                var o = Statement(w, stmts[k], prms);
                if (o.Rs != null) WriteResult(w, o.Rs);
                ushort status = more;
                if (o.Count >= 0 && !nocount) status |= DONE_COUNT;
                Done(w, doneTok, status, o.CurCmd, o.Count < 0 ? 0 : o.Count);
            }
            catch (Exception ex)
            {
                int num = ex is SqlError se ? se.Number : 50000;
                string msg = ex is SqlError ? ex.Message : ex.Message + " SQL: " + Translator.Render(stmts[k]);
                Program.Debug($"[{spid}] error {num}: {msg}");
                Error(w, num, msg);
                Done(w, doneTok, (ushort)(DONE_ERROR | (lastIsFinal ? 0 : DONE_MORE)), 0, 0);
                // Stops at the first failing statement, whereas SQL Server runs on after
                // statement-level errors such as a constraint violation unless XACT_ABORT is on.
                return false;
            }
        }
        return true;
    }

    /// <summary>One statement: transaction and SET statements here, the rest in the database.</summary>
    Outcome Statement(TdsWriter w, List<Tok> st, Dictionary<string, object> prms)
    {
        string first = st[0].Kind == TK.Ident ? st[0].Bare.ToLowerInvariant() : "";
        string second = st.Count > 1 && st[1].Kind == TK.Ident ? st[1].Bare.ToLowerInvariant() : "";
        switch (first)
        {
            case "begin" when second is "tran" or "transaction" or "":
                BeginTx(w); return new Outcome();
            case "commit":
                EndTx(w, true); return new Outcome();
            case "rollback":
                // ROLLBACK TRAN with a name always rolls back to a savepoint of that name; in SQL
                // Server, the name of the outer transaction rolls the whole transaction back.
                if (st.Count > 2 && second is "tran" or "transaction") { Database.Run(db, "ROLLBACK TO " + Translator.Render(st.GetRange(2, 1))); return new Outcome(); }
                EndTx(w, false); return new Outcome();
            case "save":
                Database.Run(db, "SAVEPOINT " + Translator.Render(st.GetRange(2, Math.Min(1, st.Count - 2)))); return new Outcome();
            // Only NOCOUNT and FMTONLY take effect here; any other SET, such as DATEFIRST,
            // DATEFORMAT or XACT_ABORT, is accepted and ignored.
            case "set":
            {
                bool on = st.Count > 2 && st[^1].Is("on");
                if (second == "nocount") nocount = on;
                if (second == "fmtonly") fmtonly = on;
                return new Outcome();
            }
            // USE does not switch catalog and PRINT sends no message, unlike SQL Server, which
            // answers USE with a database change and PRINT with an informational message.
            case "use": case "print":
                return new Outcome();
        }
        return Database.Execute(db, st, prms, fmtonly);
    }

    void BeginTx(TdsWriter w)
    {
        // SQL Server nests BEGIN TRANSACTION by raising @@TRANCOUNT, while here a second BEGIN
        // fails.
        if (txId != 0) throw new SqlError(50000, "The SQL Server stand-in does not support nested transactions.");
        // BEGIN IMMEDIATE takes SQLite's write lock on the whole catalog file, so another
        // connection's write transaction on the same file waits or fails as busy. SQL Server locks
        // rows or pages instead.
        Database.Run(db, "BEGIN IMMEDIATE");
        txId = Interlocked.Increment(ref nextTx);
        var d = new byte[8]; BinaryPrimitives.WriteInt64LittleEndian(d, txId);
        EnvChange(w, 8, d, Array.Empty<byte>(), true);
    }

    void EndTx(TdsWriter w, bool commit)
    {
        if (txId == 0)
        {
            if (commit) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        }
        Database.Run(db, commit ? "COMMIT" : "ROLLBACK");
        var d = new byte[8]; BinaryPrimitives.WriteInt64LittleEndian(d, txId);
        txId = 0;
        EnvChange(w, commit ? 9 : 10, Array.Empty<byte>(), d, true);
    }

    void TransactionManager(byte[] p)
    {
        int pos = SkipAllHeaders(p);
        int req = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos)); pos += 2;
        string BVar() { int n = p[pos++]; var s = Encoding.Unicode.GetString(p, pos, n * 2); pos += n * 2; return s; }
        var w = new TdsWriter();
        Program.Debug($"[{spid}] transaction request {req}");
        try
        {
            switch (req)
            {
                case 5: pos++; BVar(); BeginTx(w); break;                        // TM_BEGIN_XACT
                case 7: case 8:                                                    // TM_COMMIT_XACT / TM_ROLLBACK_XACT
                {
                    string name = pos < p.Length ? BVar() : "";
                    int flags = pos < p.Length ? p[pos++] : 0;
                    if (req == 8 && name.Length > 0 && txId != 0) Database.Run(db, "ROLLBACK TO \"" + name.Replace("\"", "\"\"") + "\"");
                    else EndTx(w, req == 7);
                    if ((flags & 1) != 0) BeginTx(w);
                    break;
                }
                case 9: Database.Run(db, "SAVEPOINT \"" + BVar().Replace("\"", "\"\"") + "\""); break;  // TM_SAVE_XACT
                default: throw new SqlError(50000, $"The SQL Server stand-in does not support transaction manager request {req}.");
            }
            Done(w, 0xFD, 0, 0, 0);
        }
        catch (Exception ex)
        {
            Error(w, ex is SqlError se ? se.Number : 50000, ex.Message);
            Done(w, 0xFD, DONE_ERROR, 0, 0);
        }
        Send(w);
    }

    void Rpc(byte[] p)
    {
        int pos = SkipAllHeaders(p);
        var w = new TdsWriter();
        while (pos < p.Length)
        {
            string proc; int nameLen = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos)); pos += 2;
            if (nameLen == 0xFFFF) { int id = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos)); pos += 2; proc = id == 10 ? "sp_executesql" : "procid " + id; }
            else { proc = Encoding.Unicode.GetString(p, pos, nameLen * 2); pos += nameLen * 2; }
            pos += 2; // option flags
            var args = new List<(string name, object value)>();
            string parseError = null;
            try
            {
                while (pos < p.Length && p[pos] != 0xFF && p[pos] != 0xFE)
                {
                    int n = p[pos++]; string name = Encoding.Unicode.GetString(p, pos, n * 2); pos += n * 2;
                    pos++; // status flags
                    args.Add((name, TdsValues.Read(p, ref pos)));
                }
            }
            catch (Exception ex) { parseError = ex.Message; pos = p.Length; }
            bool lastRpc = pos >= p.Length - 1;
            if (pos < p.Length) pos++; // batch separator
            ushort more = lastRpc ? (ushort)0 : DONE_MORE;
            bool ok;
            if (parseError != null) { Error(w, 8016, "The SQL Server stand-in could not read an RPC parameter: " + parseError); ok = false; }
            else if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || proc.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string text = args.Count > 0 ? args[0].value as string ?? "" : "";
                var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // The parameter definitions in the second argument are skipped, so values keep the
                // type the client sent rather than the declared type. OUTPUT parameters also get
                // none of the RETURNVALUE tokens SQL Server sends.
                foreach (var (name, value) in args.Skip(2)) prms[name.StartsWith("@") ? name : "@" + name] = TdsValues.ToSqlite(value);
                if (Program.Verbose) Program.Debug($"[{spid}] rpc: {text} | " + string.Join(", ", prms.Select(kv => kv.Key + "=" + (kv.Value is byte[] b ? $"<{b.Length} bytes>" : kv.Value ?? "NULL"))));
                ok = RunStatements(w, text, prms, true, false);
            }
            else { Error(w, 2812, $"Could not find stored procedure '{proc}'. (The SQL Server stand-in runs only sp_executesql.)"); ok = false; }
            // RETURNSTATUS, DONEPROC
            w.Byte(0x79); w.Int(ok ? 0 : -6);
            Done(w, 0xFE, (ushort)(more | (ok ? 0 : DONE_ERROR)), 0xE0, 0);
        }
        Send(w);
    }

    // ------------------------------------------------------------ tokens
    static void Done(TdsWriter w, byte token, ushort status, ushort curCmd, long count)
    {
        w.Byte(token); w.UShort(status); w.UShort(curCmd); w.Long(count);
    }

    void Error(TdsWriter w, int number, string msg, int cls = 16)
    {
        if (msg.Length > 4000) msg = msg.Substring(0, 4000);
        // Server name, procedure and line (always 1) are fixed, where SQL Server reports its
        // instance name, the procedure and the failing line.
        string server = "STANDIN", proc = "";
        w.Byte(0xAA);
        w.UShort(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4);
        w.Int(number); w.Byte(1); w.Byte(cls);
        w.UsVarChar(msg); w.BVarChar(server); w.BVarChar(proc); w.Int(1);
    }

    void WriteResult(TdsWriter w, ResultSet rs)
    {
        w.Byte(0x81); w.UShort(rs.Cols.Count);
        foreach (var c in rs.Cols)
        {
            w.Int(0);           // user type
            // Every column is flagged nullable, where SQL Server reports each column's real
            // nullability.
            w.UShort(0x0009);   // nullable, updatable unknown
            switch (c.Type)
            {
                case ColType.Int1: w.Byte(0x26); w.Byte(1); break;
                case ColType.Int2: w.Byte(0x26); w.Byte(2); break;
                case ColType.Int4: w.Byte(0x26); w.Byte(4); break;
                case ColType.Int8: w.Byte(0x26); w.Byte(8); break;
                case ColType.Bit: w.Byte(0x68); w.Byte(1); break;
                case ColType.Float: w.Byte(0x6D); w.Byte(8); break;
                case ColType.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(c.Prec); w.Byte(c.Scale); break;
                case ColType.DateTime: w.Byte(0x6F); w.Byte(8); break;
                case ColType.Guid: w.Byte(0x24); w.Byte(16); break;
                case ColType.VarBinary: w.Byte(0xA5); w.UShort(0xFFFF); break;
                // Strings go out as nvarchar(4000) or nvarchar(max) with the fixed collation,
                // never as the varchar, nchar or text types SQL Server would send for such
                // columns.
                default: w.Byte(0xE7); w.UShort(c.Plp ? 0xFFFF : 8000); w.Bytes(Collation); break;
            }
            w.BVarChar(c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name);
        }
        foreach (var row in rs.Rows)
        {
            w.Byte(0xD1);
            for (int i = 0; i < rs.Cols.Count; i++) WriteValue(w, rs.Cols[i], row[i]);
        }
    }

    static void WriteValue(TdsWriter w, Col c, object v)
    {
        switch (c.Type)
        {
            case ColType.Int1: case ColType.Int2: case ColType.Int4: case ColType.Int8:
            {
                long? l = v == null ? null : TryLong(v);
                if (l == null) { w.Byte(0); return; }
                int size = c.Type switch { ColType.Int1 => 1, ColType.Int2 => 2, ColType.Int4 => 4, _ => 8 };
                w.Byte(size);
                if (size == 1) w.Byte((int)l); else if (size == 2) w.UShort((int)l); else if (size == 4) w.Int((int)l); else w.Long(l.Value);
                return;
            }
            case ColType.Bit:
            {
                long? l = v switch { null => null, string s when s.Equals("true", StringComparison.OrdinalIgnoreCase) => 1, string s when s.Equals("false", StringComparison.OrdinalIgnoreCase) => 0, _ => TryLong(v) };
                if (l == null) w.Byte(0); else { w.Byte(1); w.Byte(l != 0 ? 1 : 0); }
                return;
            }
            case ColType.Float:
            {
                double? d = v == null ? null : TryDouble(v);
                if (d == null) w.Byte(0); else { w.Byte(8); w.Long(BitConverter.DoubleToInt64Bits(d.Value)); }
                return;
            }
            case ColType.Decimal:
            {
                // Decimals pass through double, so values beyond about 15 significant digits lose
                // digits, unlike SQL Server's exact decimal.
                double? d = v == null ? null : TryDouble(v);
                BigInteger mag;
                try { mag = d == null ? default : new BigInteger(Math.Round((decimal)Math.Abs(d.Value) * Pow10(c.Scale))); }
                catch (OverflowException) { d = null; mag = default; }
                if (d == null) { w.Byte(0); return; }
                w.Byte(17); w.Byte(d.Value < 0 && !mag.IsZero ? 0 : 1);
                var bytes = new byte[16]; mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.Bytes(bytes);
                return;
            }
            case ColType.DateTime:
            {
                DateTime dt;
                if (v == null || !SqlFunctions.TryDate(v, out dt) || dt.Year < 1753) { w.Byte(0); return; }
                int days = (dt.Date - Base1900).Days;
                long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3);
                if (ticks >= 25920000) { days++; ticks = 0; }
                w.Byte(8); w.Int(days); w.Int((int)ticks);
                return;
            }
            case ColType.Guid:
                if (v == null || !Guid.TryParse(SqlFunctions.Str(v), out var g)) { w.Byte(0); return; }
                w.Byte(16); w.Bytes(g.ToByteArray());
                return;
            case ColType.VarBinary:
            {
                if (v == null) { w.Long(-1); return; }
                var b = v as byte[] ?? Encoding.UTF8.GetBytes(SqlFunctions.Str(v));
                w.Long(b.Length);
                if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
                w.Int(0);
                return;
            }
            default:
            {
                if (v == null) { if (c.Plp) w.Long(-1); else w.UShort(0xFFFF); return; }
                var b = Encoding.Unicode.GetBytes(v is byte[] bb ? Convert.ToBase64String(bb) : SqlFunctions.Str(v));
                if (c.Plp) { w.Long(b.Length); if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); } w.Int(0); }
                else { w.UShort(b.Length); w.Bytes(b); }
                return;
            }
        }
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

    static long? TryLong(object v)
    {
        try { return SqlFunctions.ToLong(v); } catch { return null; }
    }
    static double? TryDouble(object v)
    {
        try { return SqlFunctions.ToDouble(v); } catch { return null; }
    }
}

/// <summary>Reads typed RPC parameter values (TYPE_INFO + value) and maps them onto SQLite values.</summary>
static class TdsValues
{
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public static object ToSqlite(object v) => v switch
    {
        null => null,
        bool b => b ? 1L : 0L,
        byte or short or int or long => Convert.ToInt64(v),
        float f => (double)f,
        decimal m => (double)m,
        DateTime d => SqlFunctions.Fmt(d),
        DateTimeOffset o => SqlFunctions.Fmt(o.DateTime),
        TimeSpan t => t.ToString(@"hh\:mm\:ss\.fff"),
        Guid g => g.ToString().ToUpperInvariant(),
        _ => v
    };

    public static object Read(byte[] p, ref int pos)
    {
        byte t = p[pos++];
        int i = pos;
        switch (t)
        {
            case 0x1F: return null;
            case 0x30: pos += 1; return p[i];
            case 0x32: pos += 1; return p[i] != 0;
            case 0x34: pos += 2; return BinaryPrimitives.ReadInt16LittleEndian(p.AsSpan(i));
            case 0x38: pos += 4; return BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(i));
            case 0x7F: pos += 8; return BinaryPrimitives.ReadInt64LittleEndian(p.AsSpan(i));
            case 0x3B: pos += 4; return BinaryPrimitives.ReadSingleLittleEndian(p.AsSpan(i));
            case 0x3E: pos += 8; return BinaryPrimitives.ReadDoubleLittleEndian(p.AsSpan(i));
            case 0x3C: pos += 8; return Money(p, i, 8);
            case 0x7A: pos += 4; return Money(p, i, 4);
            case 0x3D: pos += 8; return DateTime8(p, i);
            case 0x3A: pos += 4; return SmallDateTime(p, i);
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                pos++; // max length
                int len = p[pos++]; i = pos; pos += len;
                if (len == 0) return null;
                switch (t)
                {
                    case 0x26: return len switch { 1 => (object)p[i], 2 => BinaryPrimitives.ReadInt16LittleEndian(p.AsSpan(i)), 4 => BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(i)), _ => BinaryPrimitives.ReadInt64LittleEndian(p.AsSpan(i)) };
                    case 0x68: return p[i] != 0;
                    case 0x6D: return len == 4 ? BinaryPrimitives.ReadSingleLittleEndian(p.AsSpan(i)) : BinaryPrimitives.ReadDoubleLittleEndian(p.AsSpan(i));
                    case 0x6E: return Money(p, i, len);
                    case 0x6F: return len == 4 ? SmallDateTime(p, i) : DateTime8(p, i);
                    default: return new Guid(p.AsSpan(i, 16));
                }
            }
            case 0x6A: case 0x6C:
            {
                pos++; int scale = p[pos + 1]; pos += 2;
                int len = p[pos++]; i = pos; pos += len;
                if (len == 0) return null;
                var mag = new BigInteger(p.AsSpan(i + 1, len - 1), isUnsigned: true);
                if (p[i] == 0) mag = -mag;
                try { return (decimal)mag / Pow10(scale); } catch (OverflowException) { return (double)mag / Math.Pow(10, scale); }
            }
            case 0x28: // DATEN
            {
                int len = p[pos++]; i = pos; pos += len;
                return len == 0 ? null : DateTime.MinValue.AddDays(Int24(p, i));
            }
            case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
            {
                int scale = p[pos++]; int len = p[pos++]; i = pos; pos += len;
                if (len == 0) return null;
                int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long units = 0; for (int k = tlen - 1; k >= 0; k--) units = (units << 8) | p[i + k];
                var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                if (t == 0x29) return time;
                var d = DateTime.MinValue.AddDays(Int24(p, i + tlen)) + time;
                // The value becomes a local DateTime and its offset is dropped, so two values for
                // the same instant with different offsets compare as different, where SQL Server
                // compares them by UTC instant.
                if (t == 0x2B) d = d.AddMinutes(BinaryPrimitives.ReadInt16LittleEndian(p.AsSpan(i + tlen + 3)));
                return d;
            }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
            {
                int max = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos)); pos += 2;
                byte[] coll = null;
                if (t is 0xA7 or 0xAF or 0xE7 or 0xEF) { coll = p.AsSpan(pos, 5).ToArray(); pos += 5; }
                byte[] data;
                if (max == 0xFFFF) data = Plp(p, ref pos);
                else
                {
                    int len = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos)); pos += 2;
                    if (len == 0xFFFF) data = null; else { data = p.AsSpan(pos, len).ToArray(); pos += len; }
                }
                return Decode(t, data, coll);
            }
            case 0x23: case 0x63: case 0x22: // TEXT, NTEXT, IMAGE
            {
                pos += 4;
                byte[] coll = null;
                if (t != 0x22) { coll = p.AsSpan(pos, 5).ToArray(); pos += 5; }
                int len = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(pos)); pos += 4;
                if (len < 0) return null;
                var data = p.AsSpan(pos, len).ToArray(); pos += len;
                return Decode(t, data, coll);
            }
            case 0xF1: // XML
            {
                if (p[pos++] != 0) { pos += 1 + p[pos] * 2; pos += 1 + p[pos] * 2; int n = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos)); pos += 2 + n * 2; }
                var data = Plp(p, ref pos);
                return data == null ? null : Encoding.Unicode.GetString(data);
            }
            default:
                throw new NotSupportedException($"parameter type 0x{t:X2}");
        }
    }

    static object Decode(byte t, byte[] data, byte[] coll)
    {
        if (data == null) return null;
        switch (t)
        {
            case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(data);
            case 0xA7: case 0xAF: case 0x23:
                int lcid = coll == null ? 0 : (coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16);
                try { return Encoding.GetEncoding(new CultureInfo(lcid == 0 ? 0x0804 : lcid).TextInfo.ANSICodePage).GetString(data); }
                catch { return Encoding.GetEncoding(936).GetString(data); }
            default: return data;
        }
    }

    static byte[] Plp(byte[] p, ref int pos)
    {
        ulong total = BinaryPrimitives.ReadUInt64LittleEndian(p.AsSpan(pos)); pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int n = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(pos)); pos += 4;
            if (n == 0) break;
            ms.Write(p, pos, n); pos += n;
        }
        return ms.ToArray();
    }

    static int Int24(byte[] p, int i) => p[i] | p[i + 1] << 8 | p[i + 2] << 16;
    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

    static decimal Money(byte[] p, int i, int len)
    {
        long v = len == 4 ? BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(i))
            : ((long)BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(i)) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(i + 4));
        return v / 10000m;
    }

    static DateTime DateTime8(byte[] p, int i)
    {
        int days = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(i));
        uint ticks = BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(i + 4));
        return Base1900.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
    }

    static DateTime SmallDateTime(byte[] p, int i) =>
        Base1900.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(i))).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(i + 2)));
}
