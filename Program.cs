using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace EvreTix
{
    /// <summary>
    /// 后台程序入口: 读取配置, 注册会话与SignalR
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            BuildApp(args).Run();
        }

        public static WebApplication BuildApp(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Services.AddDistributedMemoryCache();
            builder.Services.AddSession();
            builder.Services.AddSignalR();
            WebApplication app = builder.Build();
            app.UseSession();
            return app;
        }
    }
}
