using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ApplicationObject
{
    /// <summary>
    /// An application of a device: the language-model objects below it (POUs, variable lists, tasks)
    /// are compiled together.
    /// </summary>
    public interface IApplicationObject : IObject
    {
    }
}
