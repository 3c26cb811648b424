using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IParameter21 : IParameter16
    {
        /// <summary>Whether an output channel is also read back from the device as an input.</summary>
        bool BidirectionalOutput { get; set; }
    }
}
