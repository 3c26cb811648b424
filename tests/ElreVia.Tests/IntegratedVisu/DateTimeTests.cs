using System;
using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisuGenerated;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The date/time family as the host runs it: each element made by the factory at 100,50 (300 x 300) on a page, cycled by
    /// the host stand-in, its paint commands drawn into the host's picture, mouse input posted into the client's queue.
    /// </summary>
    public class DateTimeTests
    {
        private static VisualizationHost Run(string stTypeName, out IVisualElementIEC element)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            element = new __VisuElementFactory().CreateElement(stTypeName, context);
            G.visuelembase.ShapePoint position = ((G.visuelembase.PositionedVisualElement)element).Position;
            position.X = 100;
            position.Y = 50;
            position.Extra1 = 300;
            position.Extra2 = 300;
            ElementPage page = new ElementPage("Page", context);
            page.Add(element, context);
            page.Register(context);
            Cycles(host);
            return host;
        }

        private static void Cycles(VisualizationHost host)
        {
            for (int i = 0; i < 5; i++)
                host.RunCycle();
        }

        /// <summary>The pixels of the area that are not white.</summary>
        private static int Drawn(Bitmap picture, Rectangle area)
        {
            int nDrawn = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (picture.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        nDrawn++;
            return nDrawn;
        }

        [Fact]
        public void TheAnalogClockDrawsItsFaceAndHandsForItsTimeInItsRectangle()
        {
            // No variable is bound and the system time is not chosen: the clock shows its default time, 12:15:30.
            IVisualElementIEC clock;
            Bitmap picture = Run("visufbanalogclockelement", out clock).Picture;
            // Its scale-mode zoom (commands 37/45) puts the clock's own square into the element's rectangle: the centre
            // at 250,200, the minute ticks on the circle, nothing outside the rectangle.
            Assert.True(Drawn(picture, new Rectangle(245, 50, 10, 12)) > 0, "the tick at 12");
            Assert.True(Drawn(picture, new Rectangle(245, 195, 10, 10)) > 0, "the centre");
            Assert.Equal(0, Drawn(picture, new Rectangle(0, 0, 100, 768)));
            // The second hand points down to 30 s, the minute hand right to 15 min, the hour hand up; the lower left
            // quarter near the centre stays empty.
            Assert.True(Drawn(picture, new Rectangle(245, 260, 10, 20)) > 0, "the second hand");
            Assert.True(Drawn(picture, new Rectangle(290, 195, 20, 10)) > 0, "the minute hand");
            Assert.True(Drawn(picture, new Rectangle(250, 150, 10, 20)) > 0, "the hour hand");
            Assert.Equal(0, Drawn(picture, new Rectangle(190, 210, 50, 50)));
        }

        [Fact]
        public void TheCalendarDrawsTheMonthAndSelectsTheDayClicked()
        {
            // The calendar shows the current month, weeks from Monday, in six rows of 300/7 wide cells below its header.
            DateTime today = DateTime.Today;
            int nDay = today.Day == 15 ? 16 : 15;
            int nCell = ((int)new DateTime(today.Year, today.Month, 1).DayOfWeek + 6) % 7 + nDay - 1;
            Point cell = new Point(100 + (int)((nCell % 7 + 0.5) * 300 / 7), 132 + (int)((nCell / 7 + 0.5) * 218 / 6));
            IVisualElementIEC calendar;
            VisualizationHost host = Run("visufbcalendarelement", out calendar);
            Assert.True(Drawn(host.Picture, new Rectangle(cell.X - 10, cell.Y - 6, 20, 12)) > 0, "the day's number");
            // The header is a control face (command 41) in the control colour.
            Assert.Equal(unchecked((int)0xFFD4D0C8), host.Picture.GetPixel(150, 60).ToArgb());
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(cell.X - 16, cell.Y).ToArgb());
            host.PostPointer(VisualizationHost.EventMouseDown, cell.X, cell.Y);
            host.PostPointer(VisualizationHost.EventMouseUp, cell.X, cell.Y);
            Cycles(host);
            Assert.NotEqual(Color.White.ToArgb(), host.Picture.GetPixel(cell.X - 16, cell.Y).ToArgb());
        }
    
        [Theory]
        [InlineData((short)20, true)]
        [InlineData((short)29, false)]
        public void ThePickerShowsItsVariableInTheCellsOfItsFormatOnlyWhenTheVariablesTypeIsKnown(short sType, bool bShown)
        {
            // The picker bound through its SetValuesGeneric ids (X, Y, width, height, the variable) with no format: for a
            // DATE_AND_TIME (20) it takes "dd.MM.yyyy HH:mm:ss" and draws its cells in the field left of the arrow; with no
            // type code (29) it waits and draws no cell. (Left of x 226 lies its dropdown calendar, painted at 0,0 unopened.)
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.dtValue"] = 1700000000.0;
            host.VariableTypes["PLC_PRG.dtValue"] = sType;
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            object picker = new __VisuElementFactory().CreateElement("visufbdatetimepicker", context);
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 300 }, { 2134141914L, 40 }, { 2234502574L, "PLC_PRG.dtValue" } };
            picker.GetType().GetMethod("CreateAnimationInstances").Invoke(picker, new object[] { values, context });
            picker.GetType().GetMethod("SetValuesGeneric").Invoke(picker, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add((IVisualElementIEC)picker, context);
            page.Register(context);
            Cycles(host);
            int nText = 0;
            for (int x = 230; x < 355; x++)
                for (int y = 55; y < 85; y++)
                    if (host.Picture.GetPixel(x, y).R < 100)
                        nText++;
            Assert.Equal(bShown, nText > 0);
        }

        /// <summary>The picker bound as the page binds it (X, Y, width, height, the variable) to PLC_PRG.dtValue, a
        /// DATE_AND_TIME (20) holding the seconds given, at 100,50 (300 x 40, the arrow at 360..400), cycled.</summary>
        private static VisualizationHost Picker(double fSeconds)
        {
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.dtValue"] = fSeconds;
            host.VariableTypes["PLC_PRG.dtValue"] = 20;
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            object picker = new __VisuElementFactory().CreateElement("visufbdatetimepicker", context);
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 300 }, { 2134141914L, 40 }, { 2234502574L, "PLC_PRG.dtValue" } };
            picker.GetType().GetMethod("CreateAnimationInstances").Invoke(picker, new object[] { values, context });
            picker.GetType().GetMethod("SetValuesGeneric").Invoke(picker, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add((IVisualElementIEC)picker, context);
            page.Register(context);
            Cycles(host);
            return host;
        }

        [Fact]
        public void ThePickerShowsTheDateOfItsVariable()
        {
            // 14.11.2023 22:13:20 and 25.12.2024 05:07:09: the cells (x 226..360, left of them lies the dropdown
            // calendar painted unopened) show each value's parts, so the two fields differ; read as 0 both showed
            // 00.00.0000 00:00:00.
            Bitmap first = Picker(1700000000).Picture;
            Bitmap second = Picker(1735103229).Picture;
            int nDiffering = 0;
            for (int x = 226; x < 360; x++)
                for (int y = 55; y < 85; y++)
                    if (first.GetPixel(x, y) != second.GetPixel(x, y))
                        nDiffering++;
            Assert.True(nDiffering > 0);
        }

        [Fact]
        public void ThePickerKeepsTheWholeTextBeforeTheFirstFieldOfItsFormat()
        {
            // "On: dd.MM.yyyy": the text before the day is a cell of its own, all 4 characters of it and as wide as them.
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.dtValue"] = 1700000000.0;
            host.VariableTypes["PLC_PRG.dtValue"] = 20;
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemsdatetime.DateTimeElement6 picker = (G.visuelemsdatetime.DateTimeElement6)new __VisuElementFactory().CreateElement("visufbdatetimepicker", context);
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 300 }, { 2134141914L, 40 },
                { 2234502574L, "PLC_PRG.dtValue" }, { 1880513200L, "On: dd.MM.yyyy" } };
            picker.CreateAnimationInstances(values, context);
            picker.SetValuesGeneric(values);
            ElementPage page = new ElementPage("Page", context);
            page.Add(picker, context);
            page.Register(context);
            Cycles(host);
            Assert.Equal("On: ", picker.Cells[0].Text.GetString());
            Assert.Equal(4, picker.Cells[0].Alignment);
        }

        [Fact]
        public void ThePickersDropdownOpensOnTheArrowAndWritesTheDayClicked()
        {
            // A click on the arrow opens the calendar of 14.11.2023 below the field (at 175,91; weeks from Monday, cells 32 x 27
            // from 175,151); a click on the 20th (Monday of the fourth row) writes 20.11.2023 22:13:20, 6 days on.
            VisualizationHost host = Picker(1700000000);
            host.PostPointer(VisualizationHost.EventMouseDown, 380, 70);
            host.PostPointer(VisualizationHost.EventMouseUp, 380, 70);
            Cycles(host);
            host.PostPointer(VisualizationHost.EventMouseDown, 191, 246);
            host.PostPointer(VisualizationHost.EventMouseUp, 191, 246);
            Cycles(host);
            Assert.Equal(1700000000.0 + 6 * 86400, host.Variables["PLC_PRG.dtValue"]);
        }
    
        [Fact]
        public void TheTimeSelectorDrawsItsEntriesAndWritesTheEntryClicked()
        {
            // The time selector bound as a page binds it (X, Y, width, height, its variable, the entries' list and count,
            // its label): a label, then one 36 x 36 button per entry from x 142 on, each showing its value; a click on
            // the second writes its value into the variable.
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.tRange"] = 0L;
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            object selector = new __VisuElementFactory().CreateElement("visufbelemtimeselector", context);
            G.visuelemsdatetime.TimeStruct[] entries = new G.visuelemsdatetime.TimeStruct[3];
            for (int i = 0; i < 3; i++)
                entries[i] = new G.visuelemsdatetime.TimeStruct(context) { yqc = 60 * (i + 1) };
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 400 }, { 2134141914L, 40 },
                { 2378846979L, "PLC_PRG.tRange" }, { 1219111895L, entries }, { 1481464116L, 3 }, { 677259794L, "Range" } };
            selector.GetType().GetMethod("CreateAnimationInstances").Invoke(selector, new object[] { values, context });
            selector.GetType().GetMethod("SetValuesGeneric").Invoke(selector, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add((IVisualElementIEC)selector, context);
            page.Register(context);
            Cycles(host);
            Assert.True(Drawn(host.Picture, new Rectangle(215, 62, 30, 16)) > 0, "the third entry's value");
            host.PostPointer(VisualizationHost.EventMouseDown, 195, 70);
            host.PostPointer(VisualizationHost.EventMouseUp, 195, 70);
            Cycles(host);
            Assert.Equal(120L, Convert.ToInt64(host.Variables["PLC_PRG.tRange"]));
        }

        /// <summary>The range selector bound as a page binds it (X, Y, width, height, the date and time formats, the trend it
        /// serves) at 100,50 (600 x 80), its limits and view range handed as the trend hands them (milliseconds since 1970):
        /// one day from the start given, its second hour selected; cycled.</summary>
        private static VisualizationHost RangeSelector(long lStart, out G.visuelemtrace.TrendElement trend)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemsdatetime.DateRangeSelector selector = (G.visuelemsdatetime.DateRangeSelector)new __VisuElementFactory().CreateElement("visufbelemdaterangeselector", context);
            trend = (G.visuelemtrace.TrendElement)new __VisuElementFactory().CreateElement("visufbelemtrend", context);
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 600 }, { 2134141914L, 80 },
                { 758368661L, "dd.MM.yyyy" }, { 2423372160L, "HH:mm" }, { 533630894L, trend } };
            selector.CreateAnimationInstances(values, context);
            selector.SetValuesGeneric(values);
            ElementPage page = new ElementPage("Page", context);
            page.Add(selector, context);
            page.Register(context);
            selector.SetRangeLimits(lStart, lStart + 86400000L, true, context);
            selector.SetViewRange(lStart + 3600000L, lStart + 7200000L, false, context);
            Cycles(host);
            return host;
        }

        [Fact]
        public void TheDateRangeSelectorDrawsTheDatesOfItsRangeAndHandsTheRangeMovedToItsTrend()
        {
            // Its axis (x 220..580, y 50..90) labels the hours with their dates, the host splitting the time stamps
            // (VisuFctConvertHighResToDate): a day later the ticks stand at the same places but the labels differ (with the
            // dates read as 0 both days showed the same labels). A click on its step button (">") moves the selection on
            // and hands the new range, as wide as before, to the trend.
            G.visuelemtrace.TrendElement trend;
            long lStart = 1700000000000L;
            Bitmap second = RangeSelector(lStart + 86400000L, out trend).Picture;
            VisualizationHost host = RangeSelector(lStart, out trend);
            int nDiffering = 0;
            for (int x = 225; x < 575; x++)
                for (int y = 57; y < 85; y++)
                    if (host.Picture.GetPixel(x, y) != second.GetPixel(x, y))
                        nDiffering++;
            Assert.True(nDiffering > 0);
            Assert.Equal(lStart + 3600000L, trend.PendingScrollStart);
            host.PostPointer(VisualizationHost.EventMouseDown, 598, 110);
            host.PostPointer(VisualizationHost.EventMouseUp, 598, 110);
            Cycles(host);
            Assert.True(trend.PendingScrollStart > lStart + 3600000L);
            Assert.Equal(3600000L, trend.PendingScrollEnd - trend.PendingScrollStart);
        }

        [Fact]
        public void AClockAndACalendarOnOnePageFitThePaintBuffer()
        {
            // The host's Memory.PaintbufferSize: in 20000 bytes (the runtime's default) the cycle overflows and the writer
            // drops the calendar's last days. The calendar at 400,50 draws the 28th in its cell.
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            ElementPage page = new ElementPage("Page", context);
            foreach (string stTypeName in new[] { "visufbanalogclockelement", "visufbcalendarelement" })
            {
                IVisualElementIEC element = new __VisuElementFactory().CreateElement(stTypeName, context);
                G.visuelembase.ShapePoint position = ((G.visuelembase.PositionedVisualElement)element).Position;
                position.X = (short)(stTypeName == "visufbcalendarelement" ? 400 : 50);
                position.Y = 50;
                position.Extra1 = 300;
                position.Extra2 = 300;
                page.Add(element, context);
            }
            page.Register(context);
            Cycles(host);
            DateTime today = DateTime.Today;
            int nCell = ((int)new DateTime(today.Year, today.Month, 1).DayOfWeek + 6) % 7 + 27;
            Point cell = new Point(400 + (int)((nCell % 7 + 0.5) * 300 / 7), 132 + (int)((nCell / 7 + 0.5) * 218 / 6));
            Assert.True(Drawn(host.Picture, new Rectangle(cell.X - 10, cell.Y - 6, 20, 12)) > 0, "the 28th");
        }
    }
}
