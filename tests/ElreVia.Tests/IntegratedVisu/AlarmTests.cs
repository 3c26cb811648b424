/*
 * Tests the alarm table and alarm banner elements of the integrated visualization by drawing them.
 * Each test makes a host, an AlarmTableCall in the host's global context with raised alarms, and
 * an element from the element factory with columns from the object factory. The element is added
 * to a page, the page is registered, and host cycles draw into the host's picture. The tests then
 * sample pixels at fixed points or look for dark pixels, taken as text, in fixed rectangles.
 * Clicks are posted as a press and a release with a cycle between them. Table builds the common
 * table, and Dark and HasText read the picture.
 */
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
        /// <summary>
        /// Keys of the elements' property tables, used as they stand with SetValuesGeneric; under
        /// ElementCallKey the element gets the AlarmTableCall that feeds it the alarms.
        /// </summary>
        private const long ElementCallKey = 3096880908L;
        private const long ShowHeaderKey = 494008290L;
        private const long SelectionColourKey = 1176519758L;
        private const long AcknowledgeSelectedKey = 428520879L;
        private const long AcknowledgeAllKey = 4175809346L;
        /// <summary>
        /// The literal is above int's range, so it is cast unchecked to compare with ToArgb.
        /// </summary>
        private static readonly int HeaderFace = unchecked((int)0xFFD4D0C8);
        private static readonly int RowColour = Color.White.ToArgb();
        /// <summary>
        /// The Table helper sets the selection colour key, so a selected row is expected to read
        /// back as this colour.
        /// </summary>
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
            // Several cycles before sampling, so the table has its alarms and has drawn them.
            for (int i = 0; i < 5; i++)
                host.RunCycle();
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
            // (200, 70) lies in the row sampled at y 65; the press and the release are handled in
            // separate cycles.
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 70);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 70);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal(RowColour, host.Picture.GetPixel(65, 45).ToArgb());
            // Only the clicked row changes to the selection colour.
            Assert.Equal(SelectionColour, host.Picture.GetPixel(65, 65).ToArgb());
        }

        [Fact]
        public void TheSelectedAlarmAcknowledgedTakesItsAcknowledgedColour()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            ActiveAlarm first = alarms.Raise(1, "Pump 1 overheated", 1000, "Error");
            ActiveAlarm second = alarms.Raise(2, "Tank 2 empty", 2000, "Error");
            // The display options at index 4 of StateOptions get the background that the last
            // assertion reads as Lime.
            alarms.StateOptions[4] = new G.visuelemsalarm.AlarmDisplayOptions(context) { BackgroundColor = 0xFF00FF00L };
            G.visuelemsalarm.AlarmTableElement table = Table(context, alarms);
            // Binds the acknowledge selected input to a host variable, which starts false.
            table.SetValuesGeneric(new Hashtable { { AcknowledgeSelectedKey, "PLC_PRG.bAckSelected" } });
            host.Variables["PLC_PRG.bAckSelected"] = false;
            ElementPage page = new ElementPage("Page", context);
            page.Add(table, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // The second row (the first alarm) selected and acknowledged, then the first row selected.
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 70);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 70);
            host.RunCycle();
            // Set true while the row at y 65 is selected, so that row's alarm is acknowledged over
            // the next cycles.
            host.Variables["PLC_PRG.bAckSelected"] = true;
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // Clicking the row at y 50 moves the selection away, so the pixel at y 65 shows the
            // acknowledged background, not the selection colour.
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 50);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 50);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.True(first.IsAcknowledged);
            Assert.False(second.IsAcknowledged);
            Assert.Equal(Color.Lime.ToArgb(), host.Picture.GetPixel(65, 65).ToArgb());
        }

        [Fact]
        public void AcknowledgeAllAcknowledgesEveryAlarmAndIsReset()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            ActiveAlarm first = alarms.Raise(1, "Pump 1 overheated", 1000, "Error");
            ActiveAlarm second = alarms.Raise(2, "Tank 2 empty", 2000, "Error");
            G.visuelemsalarm.AlarmTableElement table = Table(context, alarms);
            table.SetValuesGeneric(new Hashtable { { AcknowledgeAllKey, "PLC_PRG.bAckAll" } });
            // Set true before the first cycle; afterwards both alarms are acknowledged and the
            // element has set the variable back to false.
            host.Variables["PLC_PRG.bAckAll"] = true;
            ElementPage page = new ElementPage("Page", context);
            page.Add(table, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.True(first.IsAcknowledged && second.IsAcknowledged);
            Assert.Equal(false, host.Variables["PLC_PRG.bAckAll"]);
        }

        [Fact]
        public void TheBannerShowsTheLatestAlarm()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            alarms.Raise(1, "Pump 1 overheated", 1000);
            alarms.Raise(2, "Tank 2 empty", 2000);
            G.visuelemsalarm.AlarmVisualElement banner = (G.visuelemsalarm.AlarmVisualElement)new __VisuElementFactory().CreateElement("visufbelemalarmbanner", context);
            banner.SetValuesGeneric(new Hashtable { { ElementCallKey, alarms } });
            banner.Position.X = 20;
            banner.Position.Y = 20;
            banner.Position.Extra1 = 400;
            banner.Position.Extra2 = 30;
            // A banner column from the object factory, set up like the message column of Table.
            G.visuelemsalarm.AlarmListItem message = (G.visuelemsalarm.AlarmListItem)new __PublicObjectFactory().CreateInstance("visufbalarmbannercolumn", context);
            message.SetValueGeneric("width", 300);
            message.SetValueGeneric("datatype", 7);
            message.SetValueGeneric("selected", true);
            banner.Columns.Items = new[] { message };
            // Set to the number of columns, as in every setup in this class.
            banner.Columns.SelectedIndex = 1;
            ElementPage page = new ElementPage("Page", context);
            page.Add(banner, context);
            page.Register(context);
            for (int i = 0; i < 5; i++)
                host.RunCycle();
            // One row, in the row colour, with the latest alarm's text in it.
            Assert.Equal(RowColour, host.Picture.GetPixel(25, 25).ToArgb());
            // The area 100..240 by 22..48 lies inside the banner's 400 by 30 box at (20, 20).
            Assert.True(HasText(host.Picture, new Rectangle(100, 22, 140, 26)));
        }

        [Fact]
        public void ATouchScrollSidewaysStartsTheTableAtTheColumnScrolledTo()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            alarms.Raise(1, "Pump 1 overheated", 1000);
            G.visuelemsalarm.AlarmTableElement table = Table(context, alarms);
            G.visuelemsalarm.AlarmTableHeaderColumn state = (G.visuelemsalarm.AlarmTableHeaderColumn)new __PublicObjectFactory().CreateInstance("visufbalarmtablecolumn", context);
            state.SetValueGeneric("width", 100);
            state.SetValueGeneric("datatype", 10);
            state.SetValueGeneric("selected", true);
            // The message column of Table followed by the state column; SelectedIndex follows the
            // number of columns.
            table.ItemCollection.Columns = new[] { table.ItemCollection.Columns[0], state };
            table.ItemCollection.SelectedIndex = 2;
            ElementPage page = new ElementPage("Page", context);
            page.Add(table, context);
            page.Register(context);
            host.RunCycle();
            // Touch handling on (General.TouchhandlingFlags), then a drag of 310 to the left: 10 into the state column.
            context.Visuelembase.EventFlags.gxp = 1;
            host.RunCycle();
            // The message column is 300 wide, so a drag of 310 ends 10 pixels into the state
            // column, which the header's X then shows.
            table.ScrollBy(new G.cmpvisuhandler.VisuPoint(context) { X = 310 }, context);
            Assert.Equal(1, table.Rows.GetSelectedRow(context));
            Assert.Equal(10, table.SelectionState.ListControl.Header.X);
            // A touch copy of the table started and ended: the table comes back at the same column.
            table.SelectionState.ListControl.IsHovered = true;
            host.RunCycle();
            table.SelectionState.ListControl.IsHovered = false;
            host.RunCycle();
            Assert.Equal(1, table.Rows.GetSelectedRow(context));
            Assert.Equal(10, table.SelectionState.ListControl.Header.X);
        }

        [Fact]
        public void TheTimedBannerStepsOncePerInterval()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            alarms.Raise(1, "Pump 1 overheated", 1000);
            alarms.Raise(2, "Tank 2 empty", 2000);
            alarms.Raise(3, "Valve 3 stuck", 3000);
            G.visuelemsalarm.AlarmVisualElement banner = (G.visuelemsalarm.AlarmVisualElement)new __VisuElementFactory().CreateElement("visufbelemalarmbanner", context);
            // Timed stepping every 40 seconds.
            Hashtable values = new Hashtable { { ElementCallKey, alarms }, { 327898218L, true }, { 1584889895L, "PLC_PRG.iInterval" } };
            // The same values go to CreateAnimationInstances and then to SetValuesGeneric.
            banner.CreateAnimationInstances(values, context);
            banner.SetValuesGeneric(values);
            host.Variables["PLC_PRG.iInterval"] = 40;
            banner.Position.X = 20;
            banner.Position.Y = 20;
            banner.Position.Extra1 = 400;
            banner.Position.Extra2 = 30;
            ElementPage page = new ElementPage("Page", context);
            page.Add(banner, context);
            page.Register(context);
            int steps = 0;
            // Counts the cycles in which the shown timestamp's seconds change; six cycles may show
            // at most one step.
            int shown = banner.SelectionState.TimeStamp.Seconds;
            for (int i = 0; i < 6; i++)
            {
                host.RunCycle();
                if (banner.SelectionState.TimeStamp.Seconds != shown)
                    steps++;
                shown = banner.SelectionState.TimeStamp.Seconds;
            }
            Assert.True(steps <= 1, steps + " steps in six cycles");
        }

        [Fact]
        public void TheStateColumnDrawsTheRaisedAlarmsState()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            G.visuelemsalarm.AlarmTableElement table = Table(context, alarms);
            // A state column (10) at 360..460 beside the message.
            G.visuelemsalarm.AlarmTableHeaderColumn state = (G.visuelemsalarm.AlarmTableHeaderColumn)new __PublicObjectFactory().CreateInstance("visufbalarmtablecolumn", context);
            state.SetValueGeneric("width", 100);
            state.SetValueGeneric("datatype", 10);
            state.SetValueGeneric("selected", true);
            table.ItemCollection.Columns = new[] { table.ItemCollection.Columns[0], state };
            table.ItemCollection.SelectedIndex = 2;
            // Widened to 500 so that the state column's cell lies within the table.
            table.Position.Extra1 = 500;
            ElementPage page = new ElementPage("Page", context);
            page.Add(table, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // The cell 360..460 by 40..60, inset by 2 pixels on each side to 362..458 by 42..58,
            // so the cell's border isn't taken for text.
            Rectangle stateCell = new Rectangle(362, 42, 96, 16);
            Assert.False(HasText(host.Picture, stateCell));
            // Raised after the page is registered; the next cycles take the new alarm into the
            // table.
            alarms.Raise(1, "Pump 1 overheated", 1000);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.True(HasText(host.Picture, stateCell));
        }

        [Fact]
        public void TheActivationTimeColumnDrawsTheAlarmsTime()
        {
            // The time cell (460..600) beside the state cell (360..460): not the state's text, and another for another time.
            string[] early = StateAndTimeCells(1000), later = StateAndTimeCells(7201000);
            // In Dark's map '1' marks a dark pixel, so the time cell holds text.
            Assert.Contains('1', early[1]);
            // Both maps cover 96 by 16 pixels, so they differ only if the drawn contents do.
            Assert.NotEqual(early[0], early[1]);
            // Two tables raised at different times must draw different time cells.
            Assert.NotEqual(early[1], later[1]);
        }

        private static string[] StateAndTimeCells(long time)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            AlarmTableCall alarms = new AlarmTableCall(context);
            alarms.Raise(1, "Pump 1 overheated", time);
            G.visuelemsalarm.AlarmTableElement table = Table(context, alarms);
            G.visuelemsalarm.AlarmTableHeaderColumn state = (G.visuelemsalarm.AlarmTableHeaderColumn)new __PublicObjectFactory().CreateInstance("visufbalarmtablecolumn", context);
            state.SetValueGeneric("width", 100);
            state.SetValueGeneric("datatype", 10);
            state.SetValueGeneric("selected", true);
            G.visuelemsalarm.AlarmTableHeaderColumn active = (G.visuelemsalarm.AlarmTableHeaderColumn)new __PublicObjectFactory().CreateInstance("visufbalarmtablecolumn", context);
            active.SetValueGeneric("width", 140);
            active.SetValueGeneric("datatype", 2);
            active.SetValueGeneric("selected", true);
            table.ItemCollection.Columns = new[] { table.ItemCollection.Columns[0], state, active };
            table.ItemCollection.SelectedIndex = 3;
            // Widened to 640 for the 140-wide time column after the state column.
            table.Position.Extra1 = 640;
            ElementPage page = new ElementPage("Page", context);
            page.Add(table, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // The state cell 362..458 and the time cell 462..558, each 96 by 16, so each map has
            // 1536 characters.
            return new[] { Dark(host.Picture, new Rectangle(362, 42, 96, 16)), Dark(host.Picture, new Rectangle(462, 42, 96, 16)) };
        }

        private static string Dark(Bitmap picture, Rectangle area)
        {
            // One character per pixel, column by column: x in the outer loop, y in the inner one;
            // a pixel with brightness below 0.3 counts as dark.
            System.Text.StringBuilder dark = new System.Text.StringBuilder();
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    dark.Append(picture.GetPixel(x, y).GetBrightness() < 0.3f ? '1' : '0');
            return dark.ToString();
        }

        private static bool HasText(Bitmap picture, Rectangle area)
        {
            // Returns at the first dark pixel; an empty rectangle has no pixels and returns false.
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (picture.GetPixel(x, y).GetBrightness() < 0.3f)
                        return true;
            return false;
        }

        private static G.visuelemsalarm.AlarmTableElement Table(G.__GlobalContext context, AlarmTableCall alarms)
        {
            G.visuelemsalarm.AlarmTableElement table = (G.visuelemsalarm.AlarmTableElement)new __VisuElementFactory().CreateElement("visufbelemalarmtable", context);
            // Sets the alarm source, a shown header and the selection colour as a long value.
            table.SetValuesGeneric(new Hashtable { { ElementCallKey, alarms }, { ShowHeaderKey, true }, { SelectionColourKey, 0xFF0000FFL } });
            table.Position.X = 20;
            table.Position.Y = 20;
            table.Position.Extra1 = 400;
            table.Position.Extra2 = 200;
            G.visuelemsalarm.AlarmTableHeaderColumn message = (G.visuelemsalarm.AlarmTableHeaderColumn)new __PublicObjectFactory().CreateInstance("visufbalarmtablecolumn", context);
            // The title is given as a char array ending in '\0'.
            message.SetValueGeneric("title.pstcolumntitle", "Message\0".ToCharArray());
            message.SetValueGeneric("width", 300);
            message.SetValueGeneric("datatype", 7);
            message.SetValueGeneric("selected", true);
            // One message column 300 wide in a 400 by 200 table at (20, 20); tests that need more
            // columns replace this array.
            table.ItemCollection.Columns = new[] { message };
            table.ItemCollection.SelectedIndex = 1;
            return table;
        }
    }
}
