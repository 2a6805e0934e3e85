/*
 * Loads the database scripts into an in-process SQL engine once for the whole collection and
 * serves it over TCP on the loopback address. Scripts load in ordinal file-name order, and a
 * failing script stops the fixture with its file name in the message. One background thread
 * accepts connections and starts another background thread for each session. Dispose stops the
 * listener, which ends the accept loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using EvreTix.SQLDAL;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvreTix.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in in this process with every script of
    /// 006_EvreTixSQLDAL/Database/ and points the data helpers at it.
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        /// <summary>
        /// Kept as a field so that Dispose can stop it.
        /// </summary>
        private readonly TcpListener listener;

        public DatabaseFixture()
        {
            // Makes the legacy code-page encodings available through Encoding.GetEncoding, which
            // .NET Core does not provide by default.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            // The caller's source folder, tests/EvreTix.Tests, with two levels up giving the
            // repository root that holds 006_EvreTixSQLDAL.
            string root = Path.GetFullPath(Path.Combine(SourceDirectory(), "..", ".."));
            Engine engine = new Engine(null);
            string[] scripts = Directory.GetFiles(Path.Combine(root, "006_EvreTixSQLDAL", "Database"), "*.sql");
            // Ordinal sorting fixes the load order by file name, so a script can use objects
            // created by scripts that sort before it.
            Array.Sort(scripts, StringComparer.Ordinal);
            foreach (string file in scripts)
            {
                try
                {
                    engine.LoadScript(File.ReadAllText(file));
                }
                catch (SqlError e)
                {
                    // Rethrows with the script's name so that a load failure points at its file.
                    throw new InvalidOperationException(Path.GetFileName(file) + ": " + e.Message);
                }
            }
            // Port 0 lets the operating system choose a free port, which is read back below.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // The loop ends only when AcceptTcpClient throws after listener.Stop; the
                    // SocketException is caught so the thread exits quietly.
                    while (true)
                    {
                        Session session = new Session(listener.AcceptTcpClient(), engine);
                        // Each connection runs on its own background thread, so a session neither
                        // blocks the accept loop nor keeps the process alive.
                        new Thread(session.Run) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Encrypt=False keeps the client from asking the server for TLS.
            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=EvreTix;User ID=sa;Password=evretix;Encrypt=False";
            // SqlHelper.ConnectionString is static, so every BLL call in the test process uses
            // this engine from here on.
            SqlHelper.ConnectionString = ConnectionString;
        }

        /// <summary>
        /// The stand-in's connection string; a host started by a test gets it as its setting.
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// The default path is filled with the calling source file's path at build time, so the
        /// result depends on that source tree existing.
        /// </summary>
        private static string SourceDirectory([CallerFilePath] string path = "")
        {
            return Path.GetDirectoryName(path);
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>
    /// Binds DatabaseFixture to the "Database" name used by the test classes' Collection
    /// attributes.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
