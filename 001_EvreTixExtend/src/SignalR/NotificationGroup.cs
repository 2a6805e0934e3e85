namespace EvreTix.Extend.SignalR
{
    /// <summary>
    /// 连接所属的分组: 管理员, 会员, 游客
    /// </summary>
    public enum NotificationGroup
    {
        Admin,
        User,
        Anonymous
    }
}
