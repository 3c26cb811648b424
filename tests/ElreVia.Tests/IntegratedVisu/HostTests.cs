using System.Drawing;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisuGenerated;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The host stand-in's side of a cycle: the regions that the cycle repaints are cleared before the elements draw, and the
    /// requests that the generated code waits for are answered in the event queue as it reads them.
    /// </summary>
    public class HostTests
    {
        /// <summary>An element that asks for the offsets of a text's characters (AppendTextRecord) while it paints and reads
        /// the host's answer (the bve event) with the element base's ReadWordArray, as the text field and the XY chart do.</summary>
        private class TextRecordElement : G.visuelembase.VisualisationElement
        {
            private G.visuelembase.ClientData2 _data;
            private short _offset = -1;
            public readonly short[] Answer = new short[4];
            public bool Read;

            public TextRecordElement(IGlobalContext context) : base(context) { }

            public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
            {
                _data = (G.visuelembase.ClientData2)clientData;
                return false;
            }

            public override bool Paint(long flags, IGlobalContext GlobalContext)
            {
                if (flags == 3 && _offset < 0)
                    _offset = _data.GlobalData.ChartMath.AppendTextRecord(new G.visuelembase.FontSettings(GlobalContext), "Wil".ToCharArray(), false, _data, GlobalContext);
                return false;
            }

            public override bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
            {
                Read |= ((G.__GlobalContext)GlobalContext).Visuelembase.ReadWordArray(_data, (G.cmpvisuhandler.VisuEvent)inputEvent, _offset, Answer, 4, GlobalContext);
                return false;
            }
        }

        [Fact]
        public void ClearsTheRegionsThatTheCycleRepaints()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelems.VisualElement rectangle = (G.visuelems.VisualElement)new __VisuElementFactory().CreateElement("visufbelemsimple", context);
            rectangle.GeometryData.X = 100;
            rectangle.GeometryData.Y = 50;
            rectangle.GeometryData.Extra1 = 200;
            rectangle.GeometryData.Extra2 = 100;
            rectangle.ValueSnapshot.NormalColors.SecondaryColor = 0xFFFF0000L;
            ElementPage page = new ElementPage("Page", context);
            page.Add(rectangle, context);
            page.Register(context);
            // The new client's first cycle repaints its whole area (the client size event that the host posts invalidates it).
            host.Picture.SetPixel(400, 100, Color.Blue);
            host.RunCycle();
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(400, 100).ToArgb());
            // What stood in the element's area before (its update area reaches one pixel around what it draws); moved down by
            // one, the element repaints its old and new areas only.
            host.Picture.SetPixel(300, 100, Color.Blue);
            host.Picture.SetPixel(400, 100, Color.Blue);
            rectangle.GeometryData.Y = 51;
            rectangle.SetPosition2(0, 0, context);
            host.RunCycle();
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(200, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(300, 100).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), host.Picture.GetPixel(400, 100).ToArgb());
        }

        [Fact]
        public void AnswersTheTextRecordsAsTheElementReadsThem()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            TextRecordElement element = new TextRecordElement(context);
            ElementPage page = new ElementPage("Page", context);
            page.Add(element, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.True(element.Read);
            // The right edges grow with each character; the last word is the text's height.
            Assert.True(0 < element.Answer[0] && element.Answer[0] < element.Answer[1] && element.Answer[1] < element.Answer[2]);
            Assert.True(element.Answer[3] > 0);
        }

        /// <summary>The client cursor takes the handle of each event's client, whatever it took before: the host's one client
        /// is 0, an event of no client (all bits set) has none.</summary>
        [Fact]
        public void TheClientCursorFetchesTheClientOfEachEvent()
        {
            G.__GlobalContext context = (G.__GlobalContext)new VisualizationHost().GlobalContext;
            G.visuelembase.ClientCursor cursor = new G.visuelembase.ClientCursor(context);
            cursor.RefreshClient(context);
            cursor.Current = new G.cmpvisuhandler.VisuEvent(context) { ClientId = 0 };
            cursor.RefreshClient(context);
            Assert.Equal(0, cursor.ClientHandle);
            Assert.NotNull(cursor.Client);
            cursor.Current = new G.cmpvisuhandler.VisuEvent(context);
            cursor.RefreshClient(context);
            Assert.Equal(-1, cursor.ClientHandle);
            Assert.Null(cursor.Client);
        }
    }
}
