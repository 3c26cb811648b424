using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The task configuration of an application; its tasks are the objects below it.</summary>
    public interface ITaskConfigObject : IObject
    {
    }
}
