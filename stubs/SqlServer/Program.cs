// A plain stand-in for SQL Server, used because SQL Server can't be installed here.
// It listens on 127.0.0.1, speaks the TDS protocol (MS-TDS 7.4) to System.Data.SqlClient without
// encryption, and runs what it receives on SQLite (Microsoft.Data.Sqlite): SQL batches, sp_executesql
// with typed parameters, and the stored procedures that the schema scripts given on its command line
// create. It knows only the T-SQL that this project's data access code sends.
//
// Usage: dotnet run --project stubs/SqlServer -- <port> [--data <file.db>] <schema.sql>...
// Without --data the database lives in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    internal static class Program
    {
        static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: SqlServer <port> [--data <file.db>] <schema.sql>...");
                return 2;
            }
            string data = null;
            var scripts = new List<string>();
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else scripts.Add(args[i]);
            }

            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var engine = new Engine(data);
            foreach (string file in scripts)
            {
                try
                {
                    engine.LoadScript(File.ReadAllText(file));
                }
                catch (SqlError e)
                {
                    Console.Error.WriteLine(file + ": " + e.Message);
                    return 1;
                }
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on " + port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new Session(client, engine);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }
}
