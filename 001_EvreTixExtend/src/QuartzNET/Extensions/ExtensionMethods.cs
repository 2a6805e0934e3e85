/*
 * Loads stored tasks into the Quartz scheduler at startup and builds the job keys, job details and
 * triggers that ScheduleTaskHandler also uses. InitailTasks reads the available tasks from the
 * database and schedules the in-progress ones, but only when the scheduler holds no jobs yet.
 * Every identity is derived from a task's ID and Title, so a job, its regular trigger and its
 * start-now trigger stay linked by name.
 */
using Microsoft.Extensions.DependencyInjection;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using EvreTix.Extend.QuartzNET.Utils;
using Evretix.Extend.QuartzNET.Utils;

namespace EvreTix.Extend.QuartzNET.Extensions
{
    /// <summary>
    /// 拓展方法类
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// 初始化调度队列 使用方法放在StartUp/config->Service里面调用
        /// </summary>
        /// <param name="services"></param>
        /// <returns></returns>
        public static IServiceCollection InitailTasks(this IServiceCollection services)
        {
            //从依赖注入容器中获得所需服务
            var factory = services.BuildServiceProvider().GetService<ISchedulerFactory>();
            // The async scheduler calls are waited on with Result, so this method runs
            // synchronously.
            var scheduler = factory.GetScheduler().Result;
            var jobkeys = scheduler.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<JobKey>.AnyGroup()).Result;

            //出现异常说明当前链接目标数据库还未创建任务数据表 此时直接忽略异常
            try
            {
                var dbhandler = new ScheduleTaskHandler(factory);
                // Tasks are loaded only into a scheduler with no jobs, so a scheduler that already
                // holds jobs does not get duplicates.
                if (jobkeys.Count == 0)
                {
                    // GetAll(true) first saves unavailable in-progress tasks as finished, then
                    // returns only the available ones.
                    var taskList = dbhandler.GetAll(true).Result;
                    scheduler.Start();
                    foreach (var task in taskList)
                    {
                        switch (task.TaskStatus)
                        {
                            // Only in-progress tasks get a job and a trigger; finished, paused and
                            // error tasks stay unscheduled.
                            case TaskStatus.InProgress:
                                scheduler.ScheduleJob(task.BuildTaskDetail(), task.BuildTrigger());
                                break;
                            case TaskStatus.Finished:
                                break;
                            case TaskStatus.Paused:
                                break;
                            case TaskStatus.Error:
                                break;
                        }
                    }
                    Console.WriteLine($"从数据库中加载{taskList.Count()}条定时任务");
                }
            }
            catch { }

            return services;
        }

        /// <summary>
        /// 通过任务获得Jobkey 用于计划任务细节
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        internal static JobKey GetJobKey(this QuartzNetModel task)
        {
            // The key name is ID.Title in the default group; for example, ID 7 titled Backup gives
            // 7.Backup, so renaming a task changes its key.
            return new JobKey($"{task.ID}.{task.Title}");
        }

        /// <summary>
        /// 根据任务模型构建任务细节
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        internal static IJobDetail BuildTaskDetail(this QuartzNetModel task)
        {
            Dictionary<string, string> map = new Dictionary<string, string>
            {
                { "ID",task.ID.ToString() },
                {"Title",task.Title }
            };
            // The job class is QuartzNetModel itself, and its data map carries the ID and Title as
            // strings.
            var taskDetail = JobBuilder.Create<QuartzNetModel>()
              .WithIdentity(task.GetJobKey())
              .WithDescription(task.Desc)
              .SetJobData(new JobDataMap(map))
              .Build();
            return taskDetail;
        }

        /// <summary>
        /// 根据任务模型的属性构建出触发器
        /// 当前的任务计划未到触发时间时将顺延到下一个可触发目标
        /// </summary>
        /// <param name="task"></param>
        /// <param name="doExecuteMissFire"></param>
        /// <returns></returns>
        internal static ITrigger BuildTrigger(this QuartzNetModel task, bool doExecuteMissFire = false)
        {
            // A start time already in the past is moved to the next fire time, or to EndTime when
            // there is none, and the task object itself is changed.
            if (!doExecuteMissFire && task.ExecuteAt< DateTime.Now)
            {
                task.ExecuteAt = task.GetNextFireTime() ?? task.EndTime;
            }

            // Times 0 with a positive Interval repeats forever until EndTime.
            if (task.Times == 0 && task.Interval > 0)
            {
                return TriggerBuilder.Create()
                    .ForJob(task.GetJobKey())
                    .WithDescription(task.Desc)
                    .WithIdentity($"{task.ID}.{task.Title}.Trigger")
                    .StartAt(task.ExecuteAt)
                    .EndAt(task.EndTime)
                    .WithSimpleSchedule(s =>
                    {
                        s.WithInterval(task.TimeInterval)
                        .RepeatForever()
                        .WithMisfireHandlingInstructionIgnoreMisfires();
                    }).Build();
            }
            else//只执行一次：设置成0次重复，间隔为1秒钟
            {
                // A non-positive Interval means one run, with Times and Interval both set to 1 on
                // the task. Otherwise the task runs Times times; for example, Times 3 gives a
                // repeat count of 2, so three runs in all.
                if (task.Interval <= 0)
                {
                    task.Times = 1;
                    task.Interval = 1;
                }

                // ForJob receives the same ID.Title name that GetJobKey builds.
                return TriggerBuilder.Create()
                    .ForJob($"{task.ID}.{task.Title}")
                    .WithDescription(task.Desc)
                    .WithIdentity($"{task.ID}.{task.Title}.Trigger")
                    .StartAt(task.ExecuteAt)
                    .EndAt(task.EndTime)
                    .WithSimpleSchedule(s =>
                    {
                        s.WithInterval(task.TimeInterval)
                        .WithRepeatCount(task.Times - 1)
                        .WithMisfireHandlingInstructionIgnoreMisfires();
                    }).Build();
            }
        }

        /// <summary>
        /// 构建立即执行的触发器
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        internal static ITrigger BuildStartNowTrigger(this QuartzNetModel task)
        {
            // The separate .StartNow identity keeps this trigger apart from the regular .Trigger
            // one on the same job.
            return TriggerBuilder.Create()
                .ForJob(task.GetJobKey())
                .WithDescription(task.Desc)
                .WithIdentity($"{task.ID}.{task.Title}.StartNow")
                .StartNow()
                .Build();
        }
    }
}
