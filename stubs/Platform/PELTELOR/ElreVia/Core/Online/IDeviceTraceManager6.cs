// Stand-in for the IDE platform: the trace manager of a controller, which runs trace packets.
using System.Threading.Tasks;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IDeviceTraceManager6
    {
        bool IsConnected { get; }

        void StartPacket(ITraceMgrPacket3 packet);

        void StopPacket(ITraceMgrPacket3 packet);

        TriggerState GetState(ITraceMgrPacket3 packet);

        /// <summary>Hands the packet the samples recorded after the time stamp; true when there were any.</summary>
        Task<bool> LoadPacketRawAsync(ITraceMgrPacket3 packet, ulong ulPacketTimeStamp);
    }
}
