using System;

namespace PELTELOR.ElreVia.TaskConfigUtilities
{
    /// <summary>Changes the tasks of one task configuration.</summary>
    public interface ITaskConfigUtilities
    {
        void Initialize(int nProjectHandle, Guid taskConfigGuid);

        /// <summary>Adds a cyclic task that calls the POU, with the interval in milliseconds.</summary>
        void AddTask(string stPouName, string stTaskName, string stComment, int nIntervalMs, bool bWatchdog);
    }
}
