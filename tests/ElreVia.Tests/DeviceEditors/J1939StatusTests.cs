/*
 * Sets connector parameter 1 of a demo J1939 device to 17, opens its editor and checks the single
 * ListView on the J1939 status page, where sub-items 1 and 2 give each value's name and value. A
 * demo IO module gets no page whose name ends in " status".
 */
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>The J1939 control (070) on the status page of a J1939 connector.</summary>
    public class J1939StatusTests : System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        [Fact]
        public void J1939ConnectorGetsAStatusPageWithItsValues()
        {
            DeviceObject device = Devices.Add("\"Demo J1939 ECU\"");
            device.Connectors.OfType<IConnector>().Single().HostParameterSet.GetParameter(1).Value = "17";
            GenericDeviceEditor editor = DeviceEditorPages.Open(device);
            ListView values = DeviceEditorPages.All<ListView>(DeviceEditorPages.Page(editor, "J1939 status").Control).Single();
            Assert.Equal(new[] { "SourceAddress=17", "Baudrate=250", "EngineSpeedSPN=190" },
                values.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "=" + i.SubItems[2].Text));

            Assert.DoesNotContain(DeviceEditorPages.Open(Devices.Add("\"Demo IO Module\"")).Pages, p => p.PageName.EndsWith(" status"));
        }
    }
}
