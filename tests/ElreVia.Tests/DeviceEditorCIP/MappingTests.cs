/*
 * Maps I/O channels from a connection's sizes into a connector's host parameters, and removes them
 * again. Input ids start at 0x10010000 and output ids at 0x10020000. The creators advance both
 * by-ref counters to one past the last id they used, and RemoveChannel renumbers the channels that
 * follow a removed one.
 */
using System.Linq;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceEditorCIP.Mapping;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>The I/O channels that the CIP device editor maps from a connection's sizes.</summary>
    public class MappingTests
    {
        /// <summary>
        /// A T→O size of 5 bytes gives three inputs (word, word, byte, from 2+2+1) and moves lInput
        /// to 0x10010003. An O→T size of 2 gives two byte outputs and moves lOutput to 0x10020002;
        /// the second output is named Output2.
        /// </summary>
        [Fact]
        public void InputBytesPairIntoWordsAndOutputsStayBytes()
        {
            IConnector connector = ElreVia.Tests.Devices.Devices.Add("\"Demo IO Module\"").Connectors[0];
            EthernetIPConnection connection = EdsTests.Read(EdsTests.Adapter).ConnectionManager.Connections[0];
            connection.uiTOSize = 5;
            connection.uiOTSize = 2;
            long lInput = 0x10010000, lOutput = 0x10020000;

            new SingleTypeMappingCreator().CreateMapping(connector, connection, ref lInput, ref lOutput);

            Assert.Equal(0x10010003, lInput);
            Assert.Equal(0x10020002, lOutput);
            IParameter[] inputs = Enumerable.Range(0, 3).Select(i => connector.HostParameterSet.GetParameter(0x10010000 + i)).ToArray();
            Assert.Equal(new[] { "Input1", "Input2", "Input3" }, inputs.Select(p => p.Identifier));
            Assert.Equal(new[] { "localTypes:TBitFieldWord", "localTypes:TBitFieldWord", "localTypes:TBitFieldByte" }, inputs.Select(p => p.GetTypeString()));
            Assert.All(inputs, p => Assert.Equal(ChannelType.Input, p.ChannelType));
            IParameter output = connector.HostParameterSet.GetParameter(0x10020001);
            Assert.Equal("Output2", output.Identifier);
            Assert.Equal("localTypes:TBitFieldByte", output.GetTypeString());
            Assert.Equal(ChannelType.Output, output.ChannelType);
        }

        /// <summary>
        /// Removing 0x10020000 moves the next channel into the freed id instead of leaving a gap.
        /// The last id 0x10020002 and the entries at 0x10060002 and 0x10080002 end up absent
        /// together.
        /// </summary>
        [Fact]
        public void ARemovedChannelTakesItsStructuresAlongAndTheChannelsAfterItMoveDown()
        {
            IConnector connector = EthernetIPDeviceTests.AdapterBelowScannerWithBusTask("4");
            EthernetIPConnection connection = EdsTests.Read(EdsTests.Adapter).ConnectionManager.Connections[0];
            long lInput = 0x10010000, lOutput = 0x10020000;
            CIPParameterMappingCreator creator = new CIPParameterMappingCreator();
            creator.CreateMapping(connector, connection, ref lInput, ref lOutput, false);
            string stSecond = connector.HostParameterSet.GetParameter(0x10020001).Identifier;

            creator.RemoveChannel(connector, 0x10020000);

            Assert.Equal(stSecond, connector.HostParameterSet.GetParameter(0x10020000).Identifier);
            Assert.False(connector.HostParameterSet.Contains(0x10020002));
            Assert.False(connector.HostParameterSet.Contains(0x10060002));
            Assert.False(connector.HostParameterSet.Contains(0x10080002));
        }
    }
}
