namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>What a device allows for tasks: its cycle times, system tick and watchdog.</summary>
    public interface ITargetTaskInfo4 : ITargetTaskInfo
    {
        bool SupportExtendedWatchdog { get; }
        /// <summary>The shortest cycle time in µs; 0 for no limit.</summary>
        uint CycleTimeMin { get; }
        /// <summary>The longest cycle time in µs; int.MaxValue for no limit.</summary>
        uint CycleTimeMax { get; }
        string SystemTick { get; }
    }
}
