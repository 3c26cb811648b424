namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The target's task limits with its watchdog limits.</summary>
    public interface ITargetTaskInfo7 : ITargetTaskInfo6
    {
        uint WatchDogTimeMax { get; }
        int MaxWatchDogSensitivity { get; }
    }
}
