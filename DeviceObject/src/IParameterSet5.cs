using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter set that collects many changes into one update (callers test for it and
    /// change the set without it otherwise).
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSet5 : IParameterSet2
    {
        void BeginUpdate();

        void EndUpdate();
    }
}
