namespace Evretix.Extend.QuartzNET.Utils
{
    /// <summary>
    /// 任务状态: 进行中, 已完成, 已暂停, 出错
    /// </summary>
    public enum TaskStatus
    {
        InProgress,
        Finished,
        Paused,
        Error
    }
}
