namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The task configuration with what the device allows for tasks.</summary>
    public interface ITaskConfigObject2 : ITaskConfigObject
    {
        /// <summary>The device's task limits, or null when it names none.</summary>
        ITargetTaskInfo GetITargetTaskInfo();
    }
}
