/*
 * Maps each nonempty direction of a connection to one array channel, TO data as an input and OT
 * data as an output, with one element per byte when the base type is BYTE. Each counter passed by
 * ref advances only when its channel is created, so ids run on across connections.
 */
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Mapping
{
    /// <summary>
    /// Maps a connection's input (TO) and output (OT) data each to one channel, an array of the
    /// base type (BYTE: one element a byte of the connection).
    /// </summary>
    public class ArrayMappingCreator : BaseMappingCreator
    {
        public string ArrayBaseType { get; set; } = "BYTE";

        public override void CreateMapping(IConnector connector, EthernetIPConnection connection, ref long lLastInputChannel, ref long lLastOutputChannel, bool bCreateFillBytes)
        {
            if (connection.uiTOSize > 0)
            {
                // The name numbers the channel from its id's low 16 bits: id 0x10010002 gives
                // "Input3".
                AddArray(connector, connection, lLastInputChannel, "Input" + ((lLastInputChannel & 0xFFFF) + 1), connection.uiTOSize, ChannelType.Input);
                lLastInputChannel++;
            }
            if (connection.uiOTSize > 0)
            {
                AddArray(connector, connection, lLastOutputChannel, "Output" + ((lLastOutputChannel & 0xFFFF) + 1), connection.uiOTSize, ChannelType.Output);
                lLastOutputChannel++;
            }
        }

        private void AddArray(IConnector connector, EthernetIPConnection connection, long lParameterId, string stName, uint uiSize, ChannelType channelType)
        {
            // A size of 4 gives "ARRAY[0..3] OF BYTE"; the size checks above keep uiSize - 1 from
            // wrapping at zero.
            string stBaseType = string.Format("ARRAY[0..{0}] OF {1}", uiSize - 1, ArrayBaseType);
            AddChannelMappingParameter(connector, lParameterId, stBaseType, "std:" + stBaseType, stName, channelType, AccessRight.ReadWrite, connection);
        }
    }
}
