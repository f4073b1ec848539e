/*
 * Starts a separate SQL Server process from the newest built SqlServer.dll on a free port. The
 * process is given a database file in a new temporary folder, the schema script and podaci.sql to
 * load. Prijava.KonText's server part is then rewritten so the program and Upit both reach that
 * process. The constructor returns only once the port accepts a connection. Dispose kills the
 * process and deletes the folder with everything tests wrote into it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace almeFen.Tests
{
    /// <summary>
    /// The SQL Server stand-in on a free port, with a new database holding the schema and the rows
    /// of podaci.sql; the program's connection string is pointed at it.
    /// </summary>
    public sealed class Baza : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "almeFen-" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public Baza()
        {
            Directory.CreateDirectory(Folder);
            // Port 0 lets the operating system pick a free port. The listener is stopped at once
            // so the server process can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // More than one build may exist under bin, so the most recently written SqlServer.dll
            // is taken.
            string stub = Directory.GetFiles(Path.Combine(Root, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            server = Process.Start(new ProcessStartInfo("dotnet", string.Join(" ", new[] {
                stub, port.ToString(), Path.Combine(Folder, "OVNAK12.db"),
                Path.Combine(Root, "src", "OVNAK12.sql"), Path.Combine(Root, "tests", "almeFen.Tests", "podaci.sql") }.Select(a => "\"" + a + "\"")))
            { UseShellExecute = false });
            // Polls every 100 ms for up to 100 retries, about 10 s. After that, or once the
            // process has exited, the filter no longer matches and the SocketException propagates,
            // failing the fixture.
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) when (i < 100 && !server.HasExited) { Thread.Sleep(100); }
            }
            Prijava.KonText = Regex.Replace(Prijava.KonText, "server=[^;]*", "server=127.0.0.1," + port);
        }

        public DataTable Upit(string sql)
        {
            var tablica = new DataTable();
            using (var adapter = new SqlDataAdapter(sql, Prijava.KonText))
                adapter.Fill(tablica);
            return tablica;
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Folder, true);
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "src", "OVNAK12.sql"))) dir = dir.Parent;
            return dir.FullName;
        }
    }
}
