using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Visualization;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// A project's visualisation run in the host from the batch commands: its elements become a registered page of
    /// elements made by the generated factory, and the host's cycles draw them at their places in their colours.
    /// </summary>
    [Collection("TextEditing")]
    public class PageRunTests
    {
        /// <summary>A new application of the project with a visualisation (the IDE started): the application's name.</summary>
        private static string NewApplication()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            return stApp;
        }

        /// <summary>Runs the application's visualisation for three cycles from the batch: the picture that it saved.</summary>
        private static Bitmap Run(string stApp)
        {
            string stFile = Path.Combine(Path.GetTempPath(), stApp + ".png");
            Host.Batch("visu run " + stApp + "/Visualization 3 " + stFile);
            Bitmap picture;
            using (Bitmap saved = new Bitmap(stFile))
                picture = new Bitmap(saved);
            File.Delete(stFile);
            return picture;
        }

        [Fact]
        public void RunningAVisualisationDrawsItsElementsAtTheirPlacesInTheirColours()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemSimple R1 100 50 200 100");
            Host.Batch("visu property " + stApp + "/Visualization R1 FillColor 16#FFFF0000");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemSimple R2 400 50 100 100");
            Host.Batch("visu property " + stApp + "/Visualization R2 FillColor 16#FF00FF00");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbComboBoxInteger C1 100 200 120 60");

            using (Bitmap picture = Run(stApp))
            {
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(200, 100).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), picture.GetPixel(450, 100).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(350, 100).ToArgb());
                // The combo box placed through its own SetValuesGeneric ids: its drop-down arrow at its right side.
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(190, 230).ToArgb());
            }
        }

        /// <summary>An element added by its kind (Frame, Rectangle, Table, Trace) is of its element block, which the run draws:
        /// the frame's outline, the rectangle's fill, the table's face and the trace's plot area.</summary>
        [Fact]
        public void ElementsAddedByTheirKindAreDrawnAsTheirElementBlocks()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization Frame F1 10 10 200 100");
            Host.Batch("visu element " + stApp + "/Visualization Rectangle R1 250 10 200 100");
            Host.Batch("visu property " + stApp + "/Visualization R1 FillColor 16#FFFF0000");
            Host.Batch("visu element " + stApp + "/Visualization Table T1 10 150 300 150");
            Host.Batch("visu element " + stApp + "/Visualization Trace TR1 350 150 400 250");

            using (Bitmap picture = Run(stApp))
            {
                Assert.NotEqual(Color.White.ToArgb(), picture.GetPixel(10, 60).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(350, 60).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), picture.GetPixel(160, 225).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), picture.GetPixel(550, 300).ToArgb());
            }
        }

        /// <summary>A member set by its value id to TRUE reaches the element as a BOOL: the group box draws its frame with its
        /// frame flag (394923068), which it reads only as a BOOL.</summary>
        [Fact]
        public void AGroupBoxDrawsItsFrameWhenItsFrameFlagIsSetToTrue()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization VisuFbGroupBox G1 100 50 200 100");
            Host.Batch("visu property " + stApp + "/Visualization G1 394923068 TRUE");

            using (Bitmap picture = Run(stApp))
            {
                // The frame's foot, white inside it.
                Assert.Contains(Enumerable.Range(140, 15), y => picture.GetPixel(200, y).ToArgb() == unchecked((int)0xFF6A6864));
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(200, 100).ToArgb());
            }
        }

        /// <summary>A member set by its value id to an IEC hexadecimal literal reaches the element as its number: the group box
        /// draws its frame in the colour 16#FF0000FF (2341735680), which it parses from text only in decimal.</summary>
        [Fact]
        public void AGroupBoxDrawsItsFrameInTheColourGivenAsAnIecHexadecimalLiteral()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization VisuFbGroupBox G1 100 50 200 100");
            Host.Batch("visu property " + stApp + "/Visualization G1 394923068 TRUE");
            Host.Batch("visu property " + stApp + "/Visualization G1 2341735680 16#FF0000FF");

            using (Bitmap picture = Run(stApp))
                Assert.Contains(Enumerable.Range(140, 15), y => picture.GetPixel(200, y).ToArgb() == unchecked((int)0xFF00007F));
        }

        /// <summary>A polygon draws the project element's points (no batch command sets them: set on the element through the
        /// object manager as the batch commands do): filled inside its edges, white outside them in its rectangle.</summary>
        [Fact]
        public void APolygonDrawsTheProjectElementsPoints()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemPolygon P1 100 50 200 100");
            Host.Batch("visu property " + stApp + "/Visualization P1 2812299069 4294901760");
            Host.Batch("visu property " + stApp + "/Visualization P1 494569607 4278190335");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, Ide.Find(stApp + "/Visualization"));
            ((IVisualObject)mo.Object).VisualElemList.OfType<GenericVisualElem>().Single(e => e.InstanceName == "P1").Points =
                new[] { new Point(100, 50), new Point(300, 50), new Point(200, 150) };
            SystemInstances.ObjectMgr.SetObject(mo, true, null);

            using (Bitmap picture = Run(stApp))
            {
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(200, 80).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(200, 50).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(120, 130).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(280, 130).ToArgb());
            }
        }

        [Fact]
        public void TheAlarmTableRunsWithTheHostsAlarmTableCallAndDrawsItsFaceAtItsPlace()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemAlarmTable A1 100 50 300 150");

            using (Bitmap picture = Run(stApp))
            {
                // With no alarm raised, the table's face in its rectangle, white beside it.
                Assert.Equal(unchecked((int)0xFFD4D0C8), picture.GetPixel(250, 125).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(450, 125).ToArgb());
            }
        }

        [Fact]
        public void TheXYChartRunsWithTheHostsDataProviderAndDrawsItsAxesAtItsPlace()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemXYChart X1 100 50 400 300");
            // The chart's font (its labels, whose size sets the axes' places), a face that this machine has.
            Host.Batch("visu property " + stApp + "/Visualization X1 109613752 \"DejaVu Sans\"");

            using (Bitmap picture = Run(stApp))
            {
                // The X axis along the plot's foot and the Y axis at its left side (the default range 0..100), white beside the chart.
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(300, 324).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(119, 200).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(550, 200).ToArgb());
            }
        }

        [Fact]
        public void TheTraceAndTheTrendRunWithTheTraceManagerAndDrawTheirDiagramsAtTheirPlaces()
        {
            string stApp = NewApplication(), stTrace = Ide.Unique("Trace");
            Host.Batch("object addbelow " + stApp + " Trace " + stTrace + " \"\" \"\" PLC_PRG.rLevel");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemRuntimeTrace T1 100 50 400 250");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemTrend T2 550 50 400 250");
            Host.Batch("visu property " + stApp + "/Visualization T2 Trace " + stTrace + ".Record");

            using (Bitmap picture = Run(stApp))
            {
                // Handed the trace manager (no trace object: no variable), the element takes its trace path and lays out its diagram: the plot area, its
                // Y axis at the left and its time axis at the foot, white beside the element.
                Assert.Equal(unchecked((int)0xFFF5F5DC), picture.GetPixel(300, 175).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(160, 175).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(300, 294).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(525, 175).ToArgb());
                // The trend, bound to a trace of one variable and moved on by the trace manager's answers, lays out its diagram
                // too (before: nothing; the host holds no value of the variable, so no curve).
                Assert.Equal(unchecked((int)0xFFF5F5DC), picture.GetPixel(750, 175).ToArgb());
            }
        }

        /// <summary>A runtime trace registered by visu run, its cursor on: resting on the plot, the pointer shows the tooltip with a
        /// line for each variable of the trace's record (the count that visu run hands it), the value recorded there.</summary>
        [Fact]
        public void TheTraceThatVisuRunRegistersShowsItsRecordsVariableInItsTooltip()
        {
            string stApp = NewApplication(), stTrace = Ide.Unique("Trace");
            Host.Batch("object addbelow " + stApp + " Trace " + stTrace + " \"\" \"\" PLC_PRG.rLevel");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemRuntimeTrace T1 100 50 400 250");
            Host.Batch("visu property " + stApp + "/Visualization T1 Trace " + stTrace + ".Record");
            Host.Batch("visu property " + stApp + "/Visualization T1 84403240 TRUE");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(Ide.Project, Ide.Find(stApp + "/Visualization"));
            VisualizationHost host = new VisualizationHost();
            RunVisualizationCommand.RegisterPage((IVisualObject)mo.Object, mo.Name, (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)host.GlobalContext, host.Variables);
            for (int i = 0; i < 4; i++)
            {
                host.Variables["PLC_PRG.rLevel"] = 50;
                host.RunCycle();
                System.Threading.Thread.Sleep(20);
            }
            host.Variables.Remove("PLC_PRG.rLevel");
            host.RunCycle();
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 300, 150);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 300, 160);
            host.RunCycle();
            System.Threading.Thread.Sleep(250);
            host.RunCycle();
            // The tooltip's box at the pointer holds two lines: the cursor's time and the variable's (before: the time alone).
            Assert.Equal(Color.LightYellow.ToArgb(), host.Picture.GetPixel(301, 160 + 2 * SystemFonts.DefaultFont.Height).ToArgb());
        }

        /// <summary>A trend registered by visu run, its cursor on and its legend displayer bound: the trend hands the legend its
        /// variables' values at the cursor for each of its lines (the count that visu run hands it), and the legend writes the
        /// value after the variable's name.</summary>
        [Fact]
        public void TheTrendThatVisuRunRegistersHandsItsLegendTheValuesOfItsRecordsVariable()
        {
            string stApp = NewApplication(), stTrace = Ide.Unique("Trace");
            Host.Batch("object addbelow " + stApp + " Trace " + stTrace + " \"\" \"\" PLC_PRG.rLevel");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemTrend T2 50 40 400 300");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemLegendDisplayer L1 50 360 300 100");
            Host.Batch("visu property " + stApp + "/Visualization T2 Trace " + stTrace + ".Record");
            Host.Batch("visu property " + stApp + "/Visualization T2 84403240 TRUE");
            Host.Batch("visu property " + stApp + "/Visualization T2 1350601281 L1");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(Ide.Project, Ide.Find(stApp + "/Visualization"));
            VisualizationHost host = new VisualizationHost();
            RunVisualizationCommand.RegisterPage((IVisualObject)mo.Object, mo.Name, (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)host.GlobalContext, host.Variables);
            for (int i = 0; i < 10; i++)
            {
                host.Variables["PLC_PRG.rLevel"] = 50;
                host.RunCycle();
                System.Threading.Thread.Sleep(50);
            }
            // Scrolled back half a second (as a date range selector sets its range), the trend's window ends before its data: the
            // cursor, at the window's end, takes the values there.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)host.GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TrendElement trend = ((ElementPage)context.Visuelembase.Commands.Component.VisuList.GetVisualization(0, context)).GetElementArray(new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0), context).OfType<PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TrendElement>().Single();
            host.Variables.Remove("PLC_PRG.rLevel");
            host.RunCycle();
            trend.SetRange(trend.ViewRange.rvw - 10200000, trend.ViewRange.rvw - 200000, context);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 425, 200);
            for (int i = 0; i < 5; i++)
            {
                host.RunCycle();
                System.Threading.Thread.Sleep(50);
            }
            // The legend's entry: the line, the name and ": 50" after it (before: the name alone, ending at x 176).
            Assert.Contains(Enumerable.Range(180, 40), x => Enumerable.Range(402, 16).Any(y => host.Picture.GetPixel(x, y).R < 128));
        }

        /// <summary>An image element named by its image's value id shows the picture that the project's image pool holds
        /// under that id, stretched over its rectangle.</summary>
        [Fact]
        public void AnImageElementDrawsThePicturesOfTheProjectsImagePool()
        {
            string stApp = NewApplication(), stImage = Path.Combine(Path.GetTempPath(), stApp + "_logo.png");
            using (Bitmap logo = new Bitmap(4, 4))
            {
                using (Graphics graphics = Graphics.FromImage(logo))
                    graphics.Clear(Color.Blue);
                logo.Save(stImage, ImageFormat.Png);
            }
            Guid poolGuid = SystemInstances.ObjectMgr.AddObject(Ide.Project, Ide.Find(stApp), Guid.NewGuid(), new ImagePoolObject(), "Images", -1);
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, poolGuid);
            ((IImagePoolObject3)mo.Object).AddNewItem("Logo", stImage, true, false, AutoUpdateMode.Ignore);
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemImage I1 100 50 80 60");
            Host.Batch("visu property " + stApp + "/Visualization I1 3332245745 'Logo'");

            using (Bitmap picture = Run(stApp))
            {
                Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(140, 80).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(250, 80).ToArgb());
            }
            // The pool goes with its picture: every later run takes the project's image pools.
            SystemInstances.ObjectMgr.RemoveObject(Ide.Project, poolGuid);
            File.Delete(stImage);
        }

        /// <summary>A text field bound to a variable (its caption 390574330, its text variable 2477733581) shows the variable
        /// through the binding that its CreateAnimationInstances makes, as the converter's page calls it: the host holds no
        /// value of the variable, so the field draws no text, not its caption's format "%s".</summary>
        [Fact]
        public void ATextFieldBoundToAVariableDoesNotDrawItsCaptionsFormat()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization visufbelemtextfield F 100 50 200 30");
            Host.Batch("visu property " + stApp + "/Visualization F 390574330 %s");
            Host.Batch("visu property " + stApp + "/Visualization F 2477733581 PLC_PRG.nValue");

            using (Bitmap picture = Run(stApp))
            {
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(100, 65).ToArgb());
                Assert.All(Enumerable.Range(102, 196).SelectMany(x => Enumerable.Range(52, 26).Select(y => picture.GetPixel(x, y).ToArgb())),
                    nColor => Assert.Equal(Color.White.ToArgb(), nColor));
            }
        }

        /// <summary>A text colour (3488306084) set on one label goes into the label's own text style, which its
        /// CreateMultipleUsageInstances makes, as the converter's page calls it: the other label keeps the default style that
        /// the elements share, and draws its caption in black, not in the first one's red.</summary>
        [Fact]
        public void ATextColourSetOnOneLabelDoesNotColourTheOthers()
        {
            string stApp = NewApplication();
            Host.Batch("visu element " + stApp + "/Visualization VisuFbLabel L1 100 50 200 40");
            Host.Batch("visu property " + stApp + "/Visualization L1 390574330 'Hello'");
            Host.Batch("visu property " + stApp + "/Visualization L1 3488306084 16#FFFF0000");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbLabel L2 100 150 200 40");
            Host.Batch("visu property " + stApp + "/Visualization L2 390574330 'World'");

            using (Bitmap picture = Run(stApp))
            {
                Func<int, Color[]> caption = nTop => Enumerable.Range(100, 200).SelectMany(x => Enumerable.Range(nTop, 40).Select(y => picture.GetPixel(x, y))).ToArray();
                Assert.Contains(caption(50), c => c.R > 200 && c.G < 80 && c.B < 80);
                Assert.Contains(caption(150), c => c.R < 80 && c.G < 80 && c.B < 80);
                Assert.DoesNotContain(caption(150), c => c.R > 200 && c.G < 80 && c.B < 80);
            }
        }
    }
}
