using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter that is written to the device at download or left out of it.
    /// </summary>
    [ReleasedInterface]
    public interface IParameter4 : IParameter
    {
        void SetDownload(bool bDownload);
    }
}
