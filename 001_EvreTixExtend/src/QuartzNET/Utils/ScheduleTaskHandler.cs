/*
 * Keeps scheduled tasks in the database and in the Quartz scheduler in step. Add, update, pause
 * and resume each change the scheduler through the key and trigger builders in ExtensionMethods,
 * then write the task's new status back through B_QuartzNetTask. IsAvailable decides whether a
 * task is scheduled or marked finished. IsTaskInScheduler decides whether an existing job is
 * reused or a new one is created. One scheduler, fetched in the constructor, serves every call.
 */
using Quartz;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using EvreTix.BLL.QuartzNet;
using Evretix.Extend.QuartzNET.Utils;
using TaskStatus = Evretix.Extend.QuartzNET.Utils.TaskStatus;
using static EvreTix.Extend.QuartzNET.Extensions.ExtensionMethods;


namespace EvreTix.Extend.QuartzNET.Utils
{
    /// <summary>
    /// 任务调度帮助类
    /// </summary>
    public class ScheduleTaskHandler
    {
        //任务调度工厂
        private readonly ISchedulerFactory _schedulerFactory;
        //任务调度器
        private IScheduler _scheduler;
        //数据库层处理
        private B_QuartzNetTask _dbHandler;

        public ScheduleTaskHandler(ISchedulerFactory factory)
        {
            _schedulerFactory = factory;
            // The scheduler is fetched synchronously once and reused by every method.
            _scheduler = _schedulerFactory.GetScheduler().Result;
            _dbHandler=new B_QuartzNetTask();
        }


        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public async Task<bool> AddAsync(QuartzNetModel task)
        {
            // Unavailable tasks are rejected before anything is written.
            if (!task.IsAvailable()) return false;
            //1.任务信息写入数据库
            task.TaskStatus = TaskStatus.InProgress;
            // The row is inserted first because its database ID becomes part of the job key; an ID
            // of zero or less means the insert failed.
            var TaskId= _dbHandler.Inset(task);
            if (TaskId <= 0) return false;

            try
            {
                //2.写入任务调度器
                task.ID = TaskId;
                await _scheduler.Start();
                var taskDetail = task.BuildTaskDetail();
                var trigger = task.BuildTrigger();
                await _scheduler.ScheduleJob(taskDetail, trigger);
                return true;
            }
            catch (Exception)
            {
                // If scheduling throws, the new row is deleted, so no stored task is left without
                // a job.
                _dbHandler.DelByID(TaskId);
                return false;
            }
        }


        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<bool> DeleteAsync(int id)
        {
            // The stored task is loaded before its row is deleted, because the job key is built
            // from its ID and Title.
            var task = new QuartzNetModel(_dbHandler.SelReturnModel(id));
            var result = _dbHandler.DelByID(id);
            //无法删除调度器中已经关闭->已经结束的任务
            if (task.IsAvailable())
                await _scheduler.DeleteJob(task.BuildTaskDetail().Key);
            return result;
        }

        /// <summary>
        /// 更新任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public async Task<bool> UpdateAsync(QuartzNetModel task)
        {
            var oldTask = new QuartzNetModel(_dbHandler.SelReturnModel(task.ID));
            // The job is removed under the old key, because a changed title gives the updated task
            // a different key.
            await _scheduler.DeleteJob(oldTask.GetJobKey());
            if (task.IsAvailable())
            {
                var taskDetail = task.BuildTaskDetail();
                var trigger = task.BuildTrigger();
                await _scheduler.ScheduleJob(taskDetail, trigger);
                task.TaskStatus = TaskStatus.InProgress;
            }
            else
            {
                task.TaskStatus = TaskStatus.Finished;
            }
            return _dbHandler.Update(task);
        }

        /// <summary>
        /// 立即执行
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public async Task<bool> StartNowAsync(QuartzNetModel task)
        {
            var jobDetail = task.BuildTaskDetail();
            var trigger = task.BuildStartNowTrigger();
            await _scheduler.Start();

            // An existing job only receives the extra start-now trigger; otherwise the job is
            // added together with it, because Quartz rejects a job detail whose key already
            // exists.
            if (await IsTaskInScheduler(task))
                await _scheduler.ScheduleJob(trigger);
            else
                await _scheduler.ScheduleJob(jobDetail, trigger);

            // Returns true whenever no exception is thrown.
            return true;
        }

        /// <summary>
        /// 暂停任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public async Task<bool> PauseAsync(QuartzNetModel task)
        {
            if (await IsTaskInScheduler(task))
                await _scheduler.PauseJob(task.GetJobKey());
            // The paused status is saved even when the job is not in the scheduler.
            task.TaskStatus = TaskStatus.Paused;
            return _dbHandler.Update(task);
        }

        /// <summary>
        /// 恢复任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public async Task<bool> ResumeAsync(QuartzNetModel task)
        {
            var availabale = task.IsAvailable();

            // There are four cases. A scheduled available task is resumed, and a scheduled
            // unavailable one is deleted and marked finished. An unscheduled available task gets a
            // new job and trigger, and an unscheduled unavailable one is only marked finished.
            if (await IsTaskInScheduler(task))
            {
                if (availabale)
                {
                    await _scheduler.ResumeJob(task.GetJobKey());
                    task.TaskStatus = TaskStatus.InProgress;
                }
                else
                {
                    await _scheduler.DeleteJob(task.GetJobKey());
                    task.TaskStatus = TaskStatus.Finished;
                }
            }
            else//创建任务细节
            {
                if (availabale)
                {
                    var taskDetail = task.BuildTaskDetail();
                    var trigger = task.BuildTrigger();
                    await _scheduler.ScheduleJob(taskDetail, trigger);
                    task.TaskStatus = TaskStatus.InProgress;
                }
                else
                {
                    task.TaskStatus = TaskStatus.Finished;
                }
            }
            return _dbHandler.Update(task);
        }

        /// <summary>
        /// 获得所有的任务
        /// </summary>
        /// <param name="onlyGetAvailableJob"></param>
        /// <returns></returns>
        public Task<IEnumerable<QuartzNetModel>> GetAll(bool onlyGetAvailableJob = false)
        {
            // Sel is read once here, but Select is deferred, so each enumeration of result builds
            // new model objects from the same rows. That includes the loop below and the filtered
            // sequence that is returned.
            IEnumerable<QuartzNetModel> result = _dbHandler.Sel().AsEnumerable().Select(row => new QuartzNetModel
            {
                ID = Convert.ToInt32(row["ID"]),
                Title = row["Title"].ToString(),
                Desc= row["Desc"].ToString(),
                Type = Convert.ToInt32(row["Type"]),
                Status = Convert.ToInt32(row["Status"]),
                Content= row["Content"].ToString(),
                Log= row["Log"].ToString(),
                ExecuteAt = DateTimeOffset.Parse(row["ExecuteAt"].ToString()),
                Interval = Convert.ToInt32(row["Interval"]),
                Times = Convert.ToInt32(row["Times"]),
                EndTime = DateTimeOffset.Parse(row["EndTime"].ToString())
            });
            //将已经关闭但状态依然为进行中的任务更新为完成
            foreach(var it in result.Where(t => !t.IsAvailable()))
            {
                // Unavailable tasks still marked in progress are saved as finished.
                if (it.TaskStatus == TaskStatus.InProgress)
                {
                    it.TaskStatus = TaskStatus.Finished;
                    _dbHandler.Update(it);
                }
            }
            if (onlyGetAvailableJob)
                return Task.FromResult(result.Where(t => t.IsAvailable()));
            else
                return Task.FromResult(result);
        }

        /// <summary>
        /// 判断任务是否在调度中
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public async Task<bool> IsTaskInScheduler(QuartzNetModel task)
        {
            // Lists the job keys of every group and checks for the task's ID.Title key.
            return (await _scheduler.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<JobKey>.AnyGroup())).Contains(task.GetJobKey());
        }
    }
}
