// Stand-in for SQL Server, for this project's tests and tries (not a product): a TDS 7.4 listener on
// 127.0.0.1 that keeps each catalog in a SQLite file and translates the T-SQL the ERP sends.
//
//   dotnet run --project stubs/SqlServer -- --port 1433 --data /tmp/erpdb --schema db/schema.sql [--schema UFDATA=file.sql] [--log]
//
//   --port N            TCP port on 127.0.0.1 (default 1433)
//   --data DIR          folder with one SQLite file per catalog, DIR/<Initial Catalog>.db (default ./data)
//   --schema FILE       T-SQL script that creates a catalog the first time it is opened (any catalog)
//   --schema NAME=FILE  script for the catalog NAME only (may be repeated)
//   --log               log each batch/RPC and its SQLite translation to stderr (or SQLSERVER_STANDIN_LOG=1)
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    public static bool Verbose;

    public static void Info(string msg) => Console.Error.WriteLine("sqlserver-standin: " + msg);
    public static void Debug(string msg) { if (Verbose) Console.Error.WriteLine("sqlserver-standin: " + msg); }

    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        SQLitePCL.Batteries_V2.Init();
        int port = 1433;
        Verbose = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG") is string v && v != "" && v != "0";
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException($"{a} needs a value");
            switch (a)
            {
                case "--port": port = int.Parse(Next()); break;
                case "--data": Catalogs.DataDir = Next(); break;
                case "--schema":
                {
                    string s = Next();
                    int eq = s.IndexOf('=');
                    if (eq > 0 && !File.Exists(s)) Catalogs.Schemas[s.Substring(0, eq)] = Path.GetFullPath(s.Substring(eq + 1));
                    else Catalogs.DefaultSchema = Path.GetFullPath(s);
                    break;
                }
                case "--log": Verbose = true; break;
                case "-h": case "--help":
                    Console.WriteLine("usage: SqlServer --port 1433 --data DIR --schema FILE [--schema NAME=FILE] [--log]");
                    return 0;
                default: Info($"unknown argument {a}"); return 2;
            }
        }
        foreach (var f in Catalogs.Schemas.Values.Append(Catalogs.DefaultSchema).Where(f => f != null))
            if (!File.Exists(f)) { Info($"schema file {f} not found"); return 2; }

        var listener = new TcpListener(IPAddress.Loopback, port);
        try { listener.Start(256); }
        catch (SocketException e) { Info($"cannot listen on 127.0.0.1:{port}: {e.Message}"); return 1; }
        Info($"listening on 127.0.0.1:{port}, data in {Path.GetFullPath(Catalogs.DataDir)}");
        while (true)
        {
            var s = listener.AcceptSocket();
            s.NoDelay = true;
            new Thread(() => new Session(s).Run()) { IsBackground = true }.Start();
        }
    }
}
