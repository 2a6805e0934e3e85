/*
 * Builds and runs the web application. It first hands the SQL Server connection string to
 * SqlHelper and loads site settings, then registers the session store, SignalR, the Quartz
 * scheduler factory and the tasks. After building, it exposes the HTTP context accessor statically
 * and maps the notification hub.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using EvreTix.SQLDAL;
using EvreTix.Components;
using EvreTix.BLL.SYS;
using Microsoft.AspNetCore.Http;
using Quartz;
using Quartz.Impl;
using EvreTix.Extend.QuartzNET.Extensions;
using EvreTix.Extend.SignalR;

namespace EvreTix
{
    /// <summary>
    /// 后台程序入口: 读取配置(数据库连接交给数据访问帮助类), 注册会话, SignalR 与计划任务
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
            // This must be set before anything touches the database through SqlHelper.
            SqlHelper.ConnectionString = builder.Configuration.GetConnectionString("SqlServer");
            SiteConfig.Load(builder.Configuration);
            builder.Services.AddHttpContextAccessor();
            builder.Services.AddDistributedMemoryCache();
            builder.Services.AddSession();
            builder.Services.AddSignalR();
            builder.Services.AddSingleton<ISchedulerFactory, StdSchedulerFactory>();
            builder.Services.InitailTasks();
            WebApplication app = builder.Build();
            // The accessor can only be resolved once Build has created the service provider.
            HttpContextHolder.Accessor = app.Services.GetRequiredService<IHttpContextAccessor>();
            // Session middleware is added before the hub is mapped, so the hub's requests pass
            // through it.
            app.UseSession();
            app.MapHub<NotificationHub>("/notificationHub");
            return app;
        }
    }
}
