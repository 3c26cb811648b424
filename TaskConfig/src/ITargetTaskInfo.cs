namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>What a device allows for tasks.</summary>
    public interface ITargetTaskInfo
    {
        int MaxNumOfTasks { get; }
    }
}
