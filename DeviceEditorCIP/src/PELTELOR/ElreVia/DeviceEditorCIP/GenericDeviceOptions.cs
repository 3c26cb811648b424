using System.Linq;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// The channel options that a device description sets on its connector: a host parameter
    /// named OnlyByteChannels that is TRUE asks for one BYTE channel per byte, never WORDs.
    /// </summary>
    public class GenericDeviceOptions
    {
        public bool _bOnlyByteChannels;

        /// <summary>The connection that a generic connection of the connection dialog starts from.</summary>
        public EthernetIPConnection _genericconnection = NewGenericConnection();

        private static EthernetIPConnection NewGenericConnection()
        {
            EthernetIPConnection connection = new EthernetIPConnection();
            connection.GenericConnection();
            return connection;
        }

        public void ReadGenericeDeviceOptions(IConnector connector)
        {
            IParameter option = connector.HostParameterSet.Cast<IParameter>().FirstOrDefault(p => p.Identifier == "OnlyByteChannels");
            _bOnlyByteChannels = option != null && option.Value.Trim().ToUpperInvariant() == "TRUE";
        }
    }
}
