using System.Collections.Generic;

namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The target's task limits with the system events that it raises.</summary>
    public interface ITargetTaskInfo6 : ITargetTaskInfo4
    {
        ICollection<ISysEvent> SystemEventList { get; }

        /// <summary>The libraries that an application with system events needs.</summary>
        ICollection<string> SystemEventLibraries { get; }
    }
}
