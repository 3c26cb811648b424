using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The parameter version that the device editors ask for.
    /// </summary>
    [ReleasedInterface]
    public interface IParameter16 : IParameter15
    {
        /// <summary>Whether the parameter is written to the device at download.</summary>
        void SetDownload(bool bDownload);

        /// <summary>Sets the online (bOnline) or offline access right.</summary>
        void SetAccessRight(bool bOnline, AccessRight accessRight);
    }
}
