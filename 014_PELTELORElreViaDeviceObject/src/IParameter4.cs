using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter that is written to the device at download or left out of it.
    /// </summary>
    [ReleasedInterface]
    public interface IParameter4 : IParameter
    {
        /// <summary>Whether the parameter is written to the device at download.</summary>
        bool Download { get; }

        void SetDownload(bool bDownload);
    }
}
