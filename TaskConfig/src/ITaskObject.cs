using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>A task of the task configuration.</summary>
    public interface ITaskObject : IObject
    {
        IPouObjectList POUs { get; }
    }
}
