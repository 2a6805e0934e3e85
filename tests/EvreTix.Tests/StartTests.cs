/*
 * Starts the real web host on a free loopback port against the shared test database, sends one
 * HTTP request to its root and stops it again; the database fixture supplies the connection
 * string, which is passed as a command-line override.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class StartTests
    {
        private readonly DatabaseFixture db;

        public StartTests(DatabaseFixture db)
        {
            this.db = db;
        }

        public static int FreePort()
        {
            // Port 0 lets the operating system pick an unused port; the listener is stopped at
            // once so the host can bind that same number.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public async Task HostStartsAndAnswersHttp()
        {
            int port = FreePort();
            WebApplication app = Program.BuildApp(new[] { "--urls", "http://127.0.0.1:" + port, "--ConnectionStrings:SqlServer=" + db.ConnectionString });
            await app.StartAsync();
            try
            {
                using HttpClient client = new HttpClient();
                HttpResponseMessage res = await client.GetAsync("http://127.0.0.1:" + port + "/");
                Assert.Equal(HttpStatusCode.NotFound, res.StatusCode);
            }
            finally
            {
                await app.StopAsync();
            }
        }
    }
}
