using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The property by which an explicit connector object tells its connector's module type.</summary>
    [ReleasedInterface]
    public interface IExplicitConProperty
    {
        int ModuleType { get; }
    }
}
