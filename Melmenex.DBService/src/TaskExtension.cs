/*
 * Adds timeouts to tasks by racing each task against Task.Delay. The task's result is returned if
 * the task finishes first. TimeoutException is thrown when the delay finishes first, including
 * when the token cancels the delay.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
    public static class TaskExtension
    {
        /// <summary>
        /// 给一个任务设置过期取消
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task">需要控制的任务</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="token">取消指令</param>
        /// <returns></returns>
        public static async Task<T> ExecuteAsync<T>(this Task<T> task, TimeSpan timeout, CancellationToken token)
        {
            var completedTask = await Task.WhenAny(task, Task.Delay(timeout, token));
            // The fault is checked before the race winner, so a faulted task rethrows its
            // AggregateException as is, without unwrapping the inner exception.
            if (task.Status == TaskStatus.Faulted)
            {
                throw task.Exception;
            }
            if (completedTask == task)
            {
                return task.Result;
            }
            // The losing task is not stopped; it keeps running after the timeout is thrown.
            throw new TimeoutException();
        }

        /// <summary>
        /// 给一个任务设置过期取消
        /// </summary>
        /// <param name="task">需要控制的任务</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="token">取消指令</param>
        /// <returns></returns>
        public static async Task ExecuteAsync(this Task task, TimeSpan timeout, CancellationToken token)
        {
            var completedTask = await Task.WhenAny(task, Task.Delay(timeout, token));
            if (task.Status == TaskStatus.Faulted)
            {
                throw task.Exception;
            }
            if (completedTask != task)
            {
                throw new TimeoutException();
            }
        }
    }
}
