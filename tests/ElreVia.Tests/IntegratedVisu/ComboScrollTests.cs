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
    /// The integer combo box and the scroll bar as the host runs them: made by the element factory on a page, their
    /// variables handed as the converter's page does, cycled, drawn into the host's picture and clicked through the host's
    /// event queue.
    /// </summary>
    public class ComboScrollTests
    {
        private readonly VisualizationHost _host = new VisualizationHost();
        private G.__GlobalContext Context => (G.__GlobalContext)_host.GlobalContext;

        private object Place(string stTypeName, Hashtable values)
        {
            object element = new __VisuElementFactory().CreateElement(stTypeName, Context);
            // Set up before the page initialises it, as a generated page's constructor does.
            element.GetType().GetMethod("CreateAnimationInstances").Invoke(element, new object[] { values, Context });
            element.GetType().GetMethod("SetValuesGeneric").Invoke(element, new object[] { values });
            ElementPage page = new ElementPage("Page", Context);
            page.Add((IVisualElementIEC)element, Context);
            page.Register(Context);
            return element;
        }

        private void Cycles(int nCount)
        {
            for (int i = 0; i < nCount; i++)
                _host.RunCycle();
        }

        private void Click(int nX, int nY)
        {
            _host.PostPointer(VisualizationHost.EventMouseDown, nX, nY);
            Cycles(2);
            _host.PostPointer(VisualizationHost.EventMouseUp, nX, nY);
            Cycles(3);
        }

        [Fact]
        public void AComboBoxOpensItsListBelowItsFieldAndAClickedItemIsWrittenAndClosesIt()
        {
            _host.Variables["PLC_PRG.nValue"] = (short)1;
            // The variable, X, Y, width, height: the field 100,50 200 x 20.
            Place("visufbcomboboxinteger", new Hashtable { { 397264524L, "PLC_PRG.nValue" }, { 1649127785L, 100 }, { 357335551L, 50 },
                { 2422045748L, 200 }, { 2134141914L, 20 } });
            Cycles(3);
            Click(150, 60);
            // The list's frame (its style's grey) runs down the field's left edge below it.
            Assert.Equal(unchecked((int)0xFFC3C4CB), _host.Picture.GetPixel(101, 300).ToArgb());
            // Its rows are 31 high from the field's bottom (70): the third row is item 2.
            Click(150, 70 + 2 * 31 + 15);
            Assert.Equal(2, System.Convert.ToInt32(_host.Variables["PLC_PRG.nValue"]));
            // The list closed: its area is cleared (the dialog's update area, now in client coordinates).
            Assert.Equal(Color.White.ToArgb(), _host.Picture.GetPixel(101, 300).ToArgb());
        }

        [Fact]
        public void AComboBoxsOpenListShowsItsItemTextsInsideItsFrame()
        {
            _host.Variables["PLC_PRG.nValue"] = (short)1;
            Place("visufbcomboboxinteger", new Hashtable { { 397264524L, "PLC_PRG.nValue" }, { 1649127785L, 100 }, { 357335551L, 50 },
                { 2422045748L, 200 }, { 2134141914L, 20 } });
            Cycles(3);
            Click(150, 60);
            // The list's frame (56) is drawn after its rows without a fill (its look's fill flags 1): the item texts "0".."9"
            // stay, each in its row of 31 from the field's bottom (70), dark on the rows' background.
            for (int nRow = 0; nRow < 10; nRow++)
            {
                int nDark = 0;
                for (int nX = 102; nX < 299; nX++)
                    for (int nY = 71 + nRow * 31; nY < 100 + nRow * 31; nY++)
                        if (_host.Picture.GetPixel(nX, nY).GetBrightness() < 0.3f)
                            nDark++;
                Assert.True(nDark > 0, "row " + nRow);
            }
            // The frame itself still runs down the list's left edge.
            Assert.Equal(unchecked((int)0xFFC3C4CB), _host.Picture.GetPixel(101, 300).ToArgb());
        }

        [Fact]
        public void AComboBoxOpensItsListBelowItsFieldWhereItFitsTheClient()
        {
            _host.Variables["PLC_PRG.nValue"] = (short)1;
            // The field at 100,400: its list (311 high) fits below it in the client of 768 (the host's size event);
            // with no client size it opened above it (as there was room above).
            Place("visufbcomboboxinteger", new Hashtable { { 397264524L, "PLC_PRG.nValue" }, { 1649127785L, 100 }, { 357335551L, 400 },
                { 2422045748L, 200 }, { 2134141914L, 20 } });
            Cycles(3);
            Click(150, 410);
            Assert.Equal(unchecked((int)0xFFC3C4CB), _host.Picture.GetPixel(101, 600).ToArgb());
            Assert.Equal(Color.White.ToArgb(), _host.Picture.GetPixel(101, 200).ToArgb());
        }

        [Fact]
        public void AScrollBarDrawsItsPartsAndItsStartArrowStepsItsValue()
        {
            _host.Variables["PLC_PRG.nScroll"] = (short)50;
            // The value, the range 0..100, X, Y, width, height: a horizontal bar 100,50 300 x 20.
            Place("visufbelemscrollbar", new Hashtable { { 1057716461L, "PLC_PRG.nScroll" }, { 270203676L, 0 }, { 1427683486L, 100 },
                { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 300 }, { 2134141914L, 20 } });
            Cycles(3);
            // The track between the arrow buttons, the thumb in its middle at the value 50.
            Color track = _host.Picture.GetPixel(180, 60);
            Assert.NotEqual(Color.White.ToArgb(), track.ToArgb());
            Assert.NotEqual(track.ToArgb(), _host.Picture.GetPixel(250, 60).ToArgb());
            Assert.NotEqual(track.ToArgb(), _host.Picture.GetPixel(110, 60).ToArgb());
            Click(105, 60);
            Assert.Equal(49, System.Convert.ToInt32(_host.Variables["PLC_PRG.nScroll"]));
        }
    }
}
