/*
 * Holds one scheduled task row and also acts as the Quartz job that runs it. B_QuartzNetTask loads
 * and saves these models. GetNextFireTime works out the next run from ExecuteAt, Interval, Times
 * and EndTime, and IsAvailable only checks that result. When Quartz fires the job, Execute reloads
 * the row by the ID in the job data, appends a timestamped line to Log, marks the task InProgress
 * and saves it back.
 */
using System;
using System.Threading.Tasks;
using Quartz;
using EvreTix.BLL.QuartzNet;

namespace Evretix.Extend.QuartzNET.Utils
{
    /// <summary>
    /// 定时任务: 任务表中的一条记录, 也是调度器执行的作业
    /// </summary>
    [DisallowConcurrentExecution]
    public class QuartzNetModel : IJob
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// 任务状态的数值, 见TaskStatus
        /// </summary>
        public int Status { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// 执行记录
        /// </summary>
        public string Log { get; set; }
        /// <summary>
        /// 首次执行时间
        /// </summary>
        public DateTimeOffset ExecuteAt { get; set; }
        /// <summary>
        /// 执行间隔(秒), 不大于0时只执行一次
        /// </summary>
        public int Interval { get; set; }
        /// <summary>
        /// 执行次数, 为0时按间隔一直执行到结束时间
        /// </summary>
        public int Times { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTimeOffset EndTime { get; set; }

        /// <summary>
        /// Status stores the enum as its int value. A Status of 0 reads as InProgress, and
        /// out-of-range ints are cast without any check.
        /// </summary>
        public TaskStatus TaskStatus
        {
            get { return (TaskStatus)Status; }
            set { Status = (int)value; }
        }
        public TimeSpan TimeInterval
        {
            get { return TimeSpan.FromSeconds(Interval); }
        }

        public QuartzNetModel() { }
        public QuartzNetModel(QuartzNetModel task)
        {
            ID = task.ID;
            Title = task.Title;
            Desc = task.Desc;
            Type = task.Type;
            Status = task.Status;
            Content = task.Content;
            Log = task.Log;
            ExecuteAt = task.ExecuteAt;
            Interval = task.Interval;
            Times = task.Times;
            EndTime = task.EndTime;
        }

        /// <summary>
        /// 从现在起还会执行时为真
        /// </summary>
        public bool IsAvailable()
        {
            return GetNextFireTime() != null;
        }

        /// <summary>
        /// 从现在起的下一次执行时间, 不再执行时为空
        /// </summary>
        public DateTimeOffset? GetNextFireTime()
        {
            DateTimeOffset now = DateTimeOffset.Now;
            DateTimeOffset next = ExecuteAt;
            if (next < now && Interval > 0)
            {
                // This is the number of whole intervals needed to reach now, rounded up, so next
                // lands on the first slot not before now. Example: ExecuteAt 10:00, Interval 60
                // and now 10:02:30 give ceil(150/60)=3 and next 10:03. With Times 3, the runs at
                // 10:00, 10:01 and 10:02 have used up the count, so null is returned.
                long count = (long)Math.Ceiling((now - ExecuteAt).TotalSeconds / Interval);
                if (Times > 0 && count >= Times)
                    return null;
                next = ExecuteAt.AddSeconds(count * Interval);
            }
            // This test covers a one-off task whose time has passed (Interval not positive) and
            // any slot that falls after EndTime.
            if (next < now || next > EndTime)
                return null;
            return next;
        }

        /// <summary>
        /// 调度器触发时执行: 在任务的执行记录中写入本次执行, 正在执行的任务为进行中
        /// </summary>
        public Task Execute(IJobExecutionContext context)
        {
            B_QuartzNetTask bll = new B_QuartzNetTask();
            // Reads the stored row fresh, using the "ID" entry of the merged job data, which must
            // hold the task ID as a string. If no row is found, nothing is written.
            QuartzNetModel task = bll.SelReturnModel(Convert.ToInt32(context.MergedJobDataMap.GetString("ID")));
            if (task != null)
            {
                task.Log += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " 执行\r\n";
                task.TaskStatus = TaskStatus.InProgress;
                bll.Update(task);
            }
            return Task.CompletedTask;
        }
    }
}
