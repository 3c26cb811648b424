using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The tasks that use an I/O channel of a device.</summary>
    [ReleasedInterface]
    public interface IIOTaskUsage
    {
        IParameter Parameter { get; }

        IEnumerable<ITaskInfo> UsedTasks { get; }
    }

    /// <summary>A task of an application, as the task usage names it.</summary>
    [ReleasedInterface]
    public interface ITaskInfo
    {
        System.Guid TaskGuid { get; }
    }
}
