/*
 * Pushes notifications over SignalR and puts each connection into two groups: one named by the
 * user or admin ID and one named by the role (admin, user or anonymous) read from the session
 * cache. OnConnectedAsync and OnDisconnectedAsync both resolve identity through GetUserID, so
 * leaving removes the same groups as joining as long as the session still resolves the same way.
 * Incoming messages are URL-decoded before being wrapped in a Notification.
 */
using Microsoft.AspNetCore.SignalR;
using System;
using System.Threading.Tasks;
using System.Web;
using EvreTix.BLL.SYS;
using Microsoft.AspNetCore.Http;

namespace EvreTix.Extend.SignalR
{
    /// <summary>
    /// 仅做消息互动,需全局/管理/用户全能访问,故不支持权限
    /// </summary>
    public class NotificationHub : Hub<INotificationsHubClient>
    {
        public async Task SendToGroup(string group, string title, string message)
        {
            string msg = HttpUtility.UrlDecode(message);
            // A null or blank group broadcasts to every connected client instead of to one group.
            if (string.IsNullOrWhiteSpace(group))
            {
                await Clients.All.Notify(new Notification { Title = title, Content = msg });
            }
            else
            {
                await Clients.Group(group).Notify(new Notification { Title = title, Content = msg });
            }
        }
        public async Task AddNotification(string title, string message)
        {
            string msg = HttpUtility.UrlDecode(message);
            // Sends the decoded message back only to the calling connection.
            await Clients.Client(this.Context.ConnectionId).Notify(new Notification { Title = title, Content = msg });
        }
        public override async Task OnConnectedAsync()
        {
            HttpContext ctx = this.Context.GetHttpContext();
            NotificationGroup group;
            int userId = GetUserID(ctx, out group);
            // Anonymous connections get ID 0, so they all share group "0" besides the Anonymous
            // role group.
            await Groups.AddToGroupAsync(this.Context.ConnectionId, userId.ToString());
            await Groups.AddToGroupAsync(this.Context.ConnectionId, group.ToString());
            await base.OnConnectedAsync();
        }
        public override async Task OnDisconnectedAsync(Exception exception)
        {
            HttpContext ctx = this.Context.GetHttpContext();
            NotificationGroup group;
            int userId = GetUserID(ctx, out group);
            await Groups.RemoveFromGroupAsync(this.Context.ConnectionId, userId.ToString());
            await Groups.RemoveFromGroupAsync(this.Context.ConnectionId, group.ToString());
            await base.OnDisconnectedAsync(exception);
        }
        private int GetUserID(HttpContext context, out NotificationGroup group)
        {
            int userId = 0;
            // The admin lookup is tried first, so a session found in both caches lands in the
            // Admin group with the admin ID.
            var adminMod = ZLCache.AdminGet(context.Session.Id);
            if (adminMod != null)
            {
                group = NotificationGroup.Admin;
                userId = adminMod.AdminId;
            }
            else
            {
                var userMod = ZLCache.GetUser(context.Session.Id);
                if (userMod != null)
                {
                    group = NotificationGroup.User;
                    userId = userMod.UserID;
                }
                else
                {
                    group = NotificationGroup.Anonymous;
                }
            }
            return userId;
        }
    }
}
