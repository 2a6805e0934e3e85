/*
 * Checks scheduled tasks end to end. ScheduleTaskHandler registers tasks with Quartz,
 * B_QuartzNetTask stores them, and each run leaves a line in the task's stored Log. The tests poll
 * that log to follow firing, pausing, resuming, renaming and deletion. They also check that a task
 * past its end is refused, that a run limit is kept, and that stored in-progress tasks are loaded
 * when the services start.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Quartz;
using Quartz.Impl;
using EvreTix.BLL.QuartzNet;
using EvreTix.Extend.QuartzNET.Extensions;
using EvreTix.Extend.QuartzNET.Utils;
using Evretix.Extend.QuartzNET.Utils;
using Xunit;
using TaskStatus = Evretix.Extend.QuartzNET.Utils.TaskStatus;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class ScheduleTaskTests
    {
        private readonly B_QuartzNetTask bll = new B_QuartzNetTask();

        public ScheduleTaskTests(DatabaseFixture fixture)
        {
        }

        private static async Task<bool> WaitFor(Func<bool> done)
        {
            // Polls up to 75 times with 200 ms between checks, so a condition gets about 15
            // seconds before the wait gives up and returns false.
            for (int i = 0; i < 75; i++)
            {
                if (done())
                    return true;
                await Task.Delay(200);
            }
            return false;
        }

        private static int Runs(QuartzNetModel task)
        {
            // Counts the non-empty CRLF-separated lines in Log, one per recorded run.
            return task.Log.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        [Fact]
        public async Task TaskFiresPausesResumesAndIsDeleted()
        {
            ScheduleTaskHandler handler = new ScheduleTaskHandler(new StdSchedulerFactory());
            // Times is 0 here, and the checks after resuming show that the task keeps firing.
            QuartzNetModel task = new QuartzNetModel
            {
                Title = "every second",
                Desc = "test",
                ExecuteAt = DateTimeOffset.Now.AddSeconds(1),
                Interval = 1,
                Times = 0,
                EndTime = DateTimeOffset.Now.AddMinutes(10)
            };
            Assert.True(await handler.AddAsync(task));
            // AddAsync stores the task and writes the new ID back into the model.
            Assert.True(task.ID > 0);
            Assert.True(await WaitFor(() => Runs(bll.SelReturnModel(task.ID)) > 0));

            Assert.True(await handler.PauseAsync(bll.SelReturnModel(task.ID)));
            Assert.Equal(TaskStatus.Paused, bll.SelReturnModel(task.ID).TaskStatus);
            // The first delay lets a run already under way finish before the count is taken; the
            // second spans more than two intervals, in which a running task would have logged.
            await Task.Delay(1500);
            int paused = Runs(bll.SelReturnModel(task.ID));
            await Task.Delay(2500);
            Assert.Equal(paused, Runs(bll.SelReturnModel(task.ID)));

            Assert.True(await handler.ResumeAsync(bll.SelReturnModel(task.ID)));
            Assert.Equal(TaskStatus.InProgress, bll.SelReturnModel(task.ID).TaskStatus);
            Assert.True(await WaitFor(() => Runs(bll.SelReturnModel(task.ID)) > paused));

            // a new title replaces the job under the old one
            QuartzNetModel renamed = bll.SelReturnModel(task.ID);
            renamed.Title = "every second, renamed";
            Assert.True(await handler.UpdateAsync(renamed));
            Assert.True(await handler.IsTaskInScheduler(renamed));
            // The original model still has the old title, and the scheduler no longer finds a job
            // for it.
            Assert.False(await handler.IsTaskInScheduler(task));

            Assert.True(await handler.DeleteAsync(task.ID));
            // DeleteAsync removes the stored row as well as the job, so the lookup returns null.
            Assert.Null(bll.SelReturnModel(task.ID));
            Assert.False(await handler.IsTaskInScheduler(task));
        }

        [Fact]
        public async Task TaskPastItsEndIsRefused()
        {
            ScheduleTaskHandler handler = new ScheduleTaskHandler(new StdSchedulerFactory());
            QuartzNetModel task = new QuartzNetModel
            {
                Title = "too late",
                ExecuteAt = DateTimeOffset.Now.AddHours(-2),
                Interval = 60,
                EndTime = DateTimeOffset.Now.AddHours(-1)
            };
            // An end time already in the past makes AddAsync return false, and no row with that
            // title is stored.
            Assert.False(await handler.AddAsync(task));
            Assert.DoesNotContain(bll.Sel().AsEnumerable(), r => r["Title"].ToString() == "too late");
        }

        [Fact]
        public async Task TaskWithTimesRunsThatOftenThenIsFinished()
        {
            ScheduleTaskHandler handler = new ScheduleTaskHandler(new StdSchedulerFactory());
            QuartzNetModel task = new QuartzNetModel
            {
                Title = "twice",
                ExecuteAt = DateTimeOffset.Now.AddSeconds(1),
                Interval = 1,
                Times = 2,
                EndTime = DateTimeOffset.Now.AddMinutes(10)
            };
            Assert.True(await handler.AddAsync(task));
            Assert.True(await WaitFor(() => Runs(bll.SelReturnModel(task.ID)) == 2));
            // Two more seconds cover two further intervals, so a third run would show up in the
            // count.
            await Task.Delay(2000);
            Assert.Equal(2, Runs(bll.SelReturnModel(task.ID)));

            // The finished task is not among those that GetAll(true) returns, and its stored
            // status is Finished.
            Assert.DoesNotContain(await handler.GetAll(true), t => t.ID == task.ID);
            Assert.Equal(TaskStatus.Finished, bll.SelReturnModel(task.ID).TaskStatus);
        }

        [Fact]
        public async Task TaskInProgressIsScheduledAtStart()
        {
            QuartzNetModel task = new QuartzNetModel
            {
                Title = "stored",
                TaskStatus = TaskStatus.InProgress,
                ExecuteAt = DateTimeOffset.Now.AddSeconds(1),
                Interval = 1,
                EndTime = DateTimeOffset.Now.AddMinutes(10)
            };
            // The row is stored directly as InProgress, bypassing the handler, so only start-up
            // loading can schedule it.
            task.ID = bll.Inset(task);
            // A separately named scheduler instance keeps this test's scheduler apart from the
            // default one that the other tests create.
            StdSchedulerFactory factory = new StdSchedulerFactory(new NameValueCollection { { "quartz.scheduler.instanceName", "StartTest" } });
            ServiceCollection services = new ServiceCollection();
            services.AddSingleton<ISchedulerFactory>(factory);
            // After InitailTasks, the stored task is expected in the scheduler of the registered
            // factory and is expected to start running.
            services.InitailTasks();
            IScheduler scheduler = await factory.GetScheduler();
            try
            {
                Assert.True(await new ScheduleTaskHandler(factory).IsTaskInScheduler(task));
                Assert.True(await WaitFor(() => Runs(bll.SelReturnModel(task.ID)) > 0));
            }
            finally
            {
                // Shutting down stops the task from firing before its row is deleted.
                await scheduler.Shutdown();
                bll.DelByID(task.ID);
            }
        }
    }
}
