using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using EvreTix.SQLDAL;

namespace EvreTix
{
    /// <summary>
    /// 后台程序入口: 读取配置(数据库连接交给数据访问帮助类), 注册会话与SignalR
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
            SqlHelper.ConnectionString = builder.Configuration.GetConnectionString("SqlServer");
            builder.Services.AddDistributedMemoryCache();
            builder.Services.AddSession();
            builder.Services.AddSignalR();
            WebApplication app = builder.Build();
            app.UseSession();
            return app;
        }
    }
}
