using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>An adapter that takes a varying number of modules.</summary>
    [ReleasedInterface]
    public interface IVarAdapter : IAdapter
    {
    }
}
