using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The alarm family through the host: an alarm table made by the element factory on a page, its columns made by the
    /// object factory, the runtime's alarm table call (the host's stand-in) handing it the active alarms, cycles of the
    /// instance drawn into the host's picture, and clicks posted to the client.
    /// </summary>
    public class AlarmTests
    {
        private const long ElementCallKey = 3096880908L;
        private const long ShowHeaderKey = 494008290L;
        private const long SelectionColourKey = 1176519758L;
        private static readonly int HeaderFace = unchecked((int)0xFFD4D0C8);
        private static readonly int RowColour = Color.White.ToArgb();
        private static readonly int SelectionColour = Color.Blue.ToArgb();

        [Fact]
        public void TheTableDrawsItsHeaderAndARowPerActiveAlarm()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            alarms.Raise(1, "Pump 1 overheated", 1000);
            alarms.Raise(2, "Tank 2 empty", 2000);
            G.visuelemsalarm.AlarmTableElement table = Table(context, alarms);
            ElementPage page = new ElementPage("Page", context);
            page.Add(table, context);
            page.Register(context);
            for (int i = 0; i < 5; i++)
                host.RunCycle();
            host.Picture.Save("/tmp/s17/table.png");
            // The header cell in the face colour, a row for each alarm in the row colour, and no third row.
            Assert.Equal(HeaderFace, host.Picture.GetPixel(70, 24).ToArgb());
            Assert.Equal(RowColour, host.Picture.GetPixel(65, 45).ToArgb());
            Assert.Equal(RowColour, host.Picture.GetPixel(65, 65).ToArgb());
            Assert.NotEqual(RowColour, host.Picture.GetPixel(65, 85).ToArgb());
        }

        [Fact]
        public void AClickOnARowSelectsIt()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            alarms.Raise(1, "Pump 1 overheated", 1000);
            alarms.Raise(2, "Tank 2 empty", 2000);
            G.visuelemsalarm.AlarmTableElement table = Table(context, alarms);
            ElementPage page = new ElementPage("Page", context);
            page.Add(table, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 70);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 70);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            host.Picture.Save("/tmp/s17/click.png");
            Assert.Equal(RowColour, host.Picture.GetPixel(65, 45).ToArgb());
            Assert.Equal(SelectionColour, host.Picture.GetPixel(65, 65).ToArgb());
        }

        private static G.visuelemsalarm.AlarmTableElement Table(G.__GlobalContext context, AlarmTableCall alarms)
        {
            G.visuelemsalarm.AlarmTableElement table = (G.visuelemsalarm.AlarmTableElement)new __VisuElementFactory().CreateElement("visufbelemalarmtable", context);
            table.SetValuesGeneric(new Hashtable { { ElementCallKey, alarms }, { ShowHeaderKey, true }, { SelectionColourKey, 0xFF0000FFL } });
            table.Position.X = 20;
            table.Position.Y = 20;
            table.Position.Extra1 = 400;
            table.Position.Extra2 = 200;
            G.visuelemsalarm.AlarmTableHeaderColumn message = (G.visuelemsalarm.AlarmTableHeaderColumn)new __PublicObjectFactory().CreateInstance("visufbalarmtablecolumn", context);
            message.SetValueGeneric("title.pstcolumntitle", "Message\0".ToCharArray());
            message.SetValueGeneric("width", 300);
            message.SetValueGeneric("datatype", 7);
            message.SetValueGeneric("selected", true);
            table.ItemCollection.Columns = new[] { message };
            table.ItemCollection.SelectedIndex = 1;
            return table;
        }
    }
}
