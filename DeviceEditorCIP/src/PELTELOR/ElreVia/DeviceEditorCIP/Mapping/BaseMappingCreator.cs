using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Mapping
{
    /// <summary>
    /// Creates the I/O channel parameters of a connection in a connector's host parameter set:
    /// inputs from 0x10010000 on, outputs from 0x10020000 on.
    /// </summary>
    public abstract class BaseMappingCreator
    {
        private const long PARAMETERID_BASECHANNELINPUT = 0x10010000;
        private const long PARAMETERID_BASECHANNELOUTPUT = 0x10020000;

        /// <summary>Creates the channels of a connection without fill bytes.</summary>
        public void CreateMapping(IConnector connector, EthernetIPConnection connection, ref long lLastInputChannel, ref long lLastOutputChannel)
        {
            CreateMapping(connector, connection, ref lLastInputChannel, ref lLastOutputChannel, false);
        }

        public abstract void CreateMapping(IConnector connector, EthernetIPConnection connection, ref long lLastInputChannel, ref long lLastOutputChannel, bool bCreateFillBytes);

        /// <summary>Input or output by the range that the parameter id lies in; None outside both.</summary>
        protected ChannelType GetChannelType(long lParameterId)
        {
            if ((lParameterId & ~0xFFFFL) == PARAMETERID_BASECHANNELINPUT)
                return ChannelType.Input;
            if ((lParameterId & ~0xFFFFL) == PARAMETERID_BASECHANNELOUTPUT)
                return ChannelType.Output;
            return ChannelType.None;
        }

        /// <summary>
        /// Puts a channel parameter of the type under the id. A parameter of the same type that is
        /// there already stays, with its I/O mapping, and takes the name; one of another type is
        /// replaced.
        /// </summary>
        protected bool AddChannelMappingParameter(IConnector connector, long lParameterId, string stBaseType, string stType, string stName, ChannelType channelType, AccessRight offlineRights, EthernetIPConnection connection)
        {
            IParameterSet2 set = (IParameterSet2)connector.HostParameterSet;
            IParameter existing = set.GetParameter(lParameterId);
            if (existing != null && existing.GetTypeString() == stType && existing.ChannelType == channelType)
                (existing as IDataElement4)?.SetName(set.StringTable.CreateStringRef(string.Empty, string.Empty, stName));
            else
            {
                if (existing != null)
                    set.RemoveParameter(lParameterId);
                existing = set.AddParameter(lParameterId, set.StringTable.CreateStringRef(string.Empty, string.Empty, stName), set.StringTable.CreateStringRef(string.Empty, string.Empty, string.Empty),
                    AccessRight.Read, offlineRights, channelType, stType, null);
            }
            // The connection that the channel belongs to (its assembly parameters are read back by it).
            if (existing is IParameter13 parameter13)
                parameter13.DriverSpecific = connection.usConnectionNumber.ToString();
            return true;
        }
    }
}
