namespace EvreTix.Extend.SignalR
{
    /// <summary>
    /// 通知类型
    /// </summary>
    public enum NotificationType
    {
        Default
    }
}
