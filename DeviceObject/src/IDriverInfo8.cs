using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDriverInfo8 : IDriverInfo
    {
        /// <summary>Whether the device's diagnosis code is generated (the application composer switches it on).</summary>
        bool EnableDiagnosis { get; set; }
    }
}
