using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IParameter10 : IParameter3
    {
        /// <summary>The type as the description names it, with its namespace ("std:USINT").</summary>
        string ParamType { get; }
    }
}
