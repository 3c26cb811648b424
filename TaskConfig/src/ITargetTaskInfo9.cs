namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The target's task limits with its task groups.</summary>
    public interface ITargetTaskInfo9 : ITargetTaskInfo7
    {
        bool TaskGroupsEditable { get; }
    }
}
