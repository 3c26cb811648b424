using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDeviceObject11 : IDeviceObject2
    {
        /// <summary>Whether a channel of a bit string type gets one channel element a bit.</summary>
        bool CreateBitChannels { get; set; }
    }
}
