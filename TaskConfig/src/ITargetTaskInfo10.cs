namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The target's task limits with whether it has more than one core.</summary>
    public interface ITargetTaskInfo10 : ITargetTaskInfo9
    {
        bool MultiCore { get; }
    }
}
