/*
 * Declares the task limits that a device reports: for each kind of task, whether it is supported
 * and how many tasks of that kind may exist, plus an overall task maximum.
 */
namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>What a device allows for tasks.</summary>
    public interface ITargetTaskInfo
    {
        int MaxNumOfTasks { get; }
        bool SupportInterval { get; }
        bool SupportFreewheeling { get; }
        bool SupportEvent { get; }
        bool SupportExternal { get; }
        bool SupportStatus { get; }
        int MaxIntervalTasks { get; }
        int MaxFreeTasks { get; }
        int MaxEventTasks { get; }
        int MaxExternalEvents { get; }
        int MaxStatusTasks { get; }
    }
}
