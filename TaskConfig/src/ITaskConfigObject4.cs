using System.Collections.Generic;

namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The task configuration with its system events and their handlers.</summary>
    public interface ITaskConfigObject4 : ITaskConfigObject2
    {
        List<ISysEvent> SystemEventList { get; set; }
    }
}
