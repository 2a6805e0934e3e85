/*
 * Starts the whole web app once for this test class on a free loopback port and checks its SignalR
 * notification hub from real clients. Host starts the app before the tests and stops it after
 * them, and each test opens its own connections to HubUrl. Connect feeds the "Notify" callback
 * into a channel that the tests read in arrival order, so a "marker" message sent last proves that
 * nothing else arrived before it.
 */
using System;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.SignalR.Client;
using EvreTix.Extend.SignalR;
using EvreTix.SQLDAL;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class NotificationTests : IClassFixture<NotificationTests.Host>
    {
        /// <summary>
        /// 测试类共用一个启动的后台
        /// </summary>
        public class Host : IAsyncLifetime
        {
            public WebApplication App;
            public string HubUrl;

            public async Task InitializeAsync()
            {
                string url = "http://127.0.0.1:" + StartTests.FreePort();
                HubUrl = url + "/notificationHub";
                // The command-line arguments set the listen URL and the SqlServer connection
                // string, so the app uses the test database.
                App = Program.BuildApp(new[] { "--urls", url, "--ConnectionStrings:SqlServer=" + SqlHelper.ConnectionString });
                await App.StartAsync();
            }

            public async Task DisposeAsync()
            {
                await App.StopAsync();
                await App.DisposeAsync();
            }
        }

        private readonly string hubUrl;

        public NotificationTests(Host host)
        {
            hubUrl = host.HubUrl;
        }

        /// <summary>
        /// 连接通知中心, 收到的通知按到达顺序交给 next() 读取
        /// </summary>
        private async Task<Func<Task<Notification>>> Connect(HubConnection conn)
        {
            Channel<Notification> received = Channel.CreateUnbounded<Notification>();
            // The handler is registered before StartAsync, so a notification sent right after
            // connecting cannot be missed; TryWrite on this unbounded channel, which is never
            // completed, always succeeds.
            conn.On<Notification>("Notify", n => { received.Writer.TryWrite(n); });
            await conn.StartAsync();
            // Each call takes the next queued notification, or fails with a timeout if none comes
            // within ten seconds.
            return async () => await received.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(10));
        }

        [Fact]
        public async Task ClientGetsMessageToAllAndToItsGroup()
        {
            await using HubConnection conn = new HubConnectionBuilder().WithUrl(hubUrl).Build();
            Func<Task<Notification>> next = await Connect(conn);

            // With an empty group name the message still reaches this client, and the escaped
            // content arrives decoded: "hello%20all" becomes "hello all".
            await conn.InvokeAsync("SendToGroup", "", "everyone", "hello%20all");
            Notification n = await next();
            Assert.Equal("everyone", n.Title);
            Assert.Equal("hello all", n.Content);

            // This client is not signed in, and a message to the "Anonymous" group still reaches
            // it.
            await conn.InvokeAsync("SendToGroup", "Anonymous", "guests", "hi");
            n = await next();
            Assert.Equal("guests", n.Title);
            Assert.Equal("hi", n.Content);
        }

        [Fact]
        public async Task MessageToAnotherGroupDoesNotArrive()
        {
            await using HubConnection conn = new HubConnectionBuilder().WithUrl(hubUrl).Build();
            Func<Task<Notification>> next = await Connect(conn);

            await conn.InvokeAsync("SendToGroup", "Admin", "admins only", "x");
            // The marker is sent to all clients after the "Admin" message; had the admin message
            // been delivered here, next() would have returned it first.
            await conn.InvokeAsync("SendToGroup", "", "marker", "m");
            Assert.Equal("marker", (await next()).Title);
        }

        [Fact]
        public async Task AddNotificationAnswersOnlyTheCaller()
        {
            await using HubConnection a = new HubConnectionBuilder().WithUrl(hubUrl).Build();
            await using HubConnection b = new HubConnectionBuilder().WithUrl(hubUrl).Build();
            Func<Task<Notification>> nextA = await Connect(a);
            Func<Task<Notification>> nextB = await Connect(b);

            await a.InvokeAsync("AddNotification", "mine", "a%2Bb");
            Notification n = await nextA();
            Assert.Equal("mine", n.Title);
            Assert.Equal("a+b", n.Content);

            // B's first notification must be the marker, which shows that the "mine" reply went
            // only to a.
            await b.InvokeAsync("SendToGroup", "", "marker", "m");
            Assert.Equal("marker", (await nextB()).Title);
        }
    }
}
