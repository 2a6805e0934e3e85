/*
 * Declares one client call, Notify, which takes a Notification and returns a Task.
 */
using System.Threading.Tasks;

namespace EvreTix.Extend.SignalR
{
    /// <summary>
    /// 通知中心推送给客户端的方法
    /// </summary>
    public interface INotificationsHubClient
    {
        Task Notify(Notification notification);
    }
}
