/*
 * Runs the library's special controls and meters inside a VisualizationHost and checks what they
 * show and write. Place builds an element from the factory with a fixed 200 x 150 box at 100,100
 * and the shared bSwitch variable, then puts it on a registered page. Cycles are run before any
 * check, and clicks are posted through the host's pointer queue. Click and Snapshot both depend on
 * that placement: the click lands inside the box and the snapshot covers it.
 */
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
    /// The special controls and meters as the host runs them: each element made by the factory, set up through its
    /// SetValuesGeneric ids as a generated page sets it (X, Y, width, height, the variable), on a registered page, cycled
    /// by the host, its variable served by the host's online manager.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// The host's variable that each placed element is bound to. Tests set it in host.Variables
        /// before placing the element.
        /// </summary>
        private const string VARIABLE = "PLC_PRG.bSwitch";

        private static object Place(VisualizationHost host, string stTypeName)
        {
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            object element = new __VisuElementFactory().CreateElement(stTypeName, context);
            // The ids are X, Y, width, height and the variable, as the summary lists. So the
            // element covers 100..300 by 100..250.
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 100 }, { 2422045748L, 200 }, { 2134141914L, 150 }, { 743958181L, VARIABLE } };
            // Animation instances are created before the values are set, the same order a
            // generated page's constructor uses.
            element.GetType().GetMethod("CreateAnimationInstances").Invoke(element, new object[] { values, context });
            element.GetType().GetMethod("SetValuesGeneric").Invoke(element, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add((IVisualElementIEC)element, context);
            page.Register(context);
            return element;
        }

        private static Bitmap Snapshot(VisualizationHost host)
        {
            // 201 x 151 rather than 200 x 150, so the element's right and bottom edge pixels are
            // included.
            return host.Picture.Clone(new Rectangle(100, 100, 201, 151), host.Picture.PixelFormat);
        }

        private static bool Same(Bitmap first, Bitmap second)
        {
            // Compares pixel by pixel and returns at the first difference. It assumes both bitmaps
            // have the same size, which two snapshots of the same host always do.
            for (int x = 0; x < first.Width; x++)
                for (int y = 0; y < first.Height; y++)
                    if (first.GetPixel(x, y) != second.GetPixel(x, y))
                        return false;
            return true;
        }

        [Theory]
        [InlineData(true, "-On")]
        [InlineData(false, "-Off")]
        public void TheLampShowsItsVariablesState(bool bValue, string stImage)
        {
            VisualizationHost host = new VisualizationHost();
            host.Variables[VARIABLE] = bValue;
            G.visuelemsspecialcontrols.StatusControl lamp = (G.visuelemsspecialcontrols.StatusControl)Place(host, "visufbelemlamp");
            // Three cycles let the lamp read its variable and choose its image before ActiveText
            // is checked.
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.EndsWith(stImage, lamp.ActiveText.GetString());
        }

        [Fact]
        public void EachClickOnThePushSwitchTogglesItsVariableAndItsImage()
        {
            VisualizationHost host = new VisualizationHost();
            host.Variables[VARIABLE] = false;
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuinputs.ToggleInputElement input = new G.visuinputs.ToggleInputElement(context);
            // The push switch passes its clicks to this toggle input. The input writes its own
            // variable bInput, separate from the switch's bSwitch.
            input.Behavior = (G.visuinputs.ToggleInput)new __PublicObjectFactory().CreateComplexInput("visu_toggleinput", context);
            host.Variables["PLC_PRG.bInput"] = false;
            ((G.visuinputs.ToggleInputVariable)input.Behavior).SetValuesGeneric(new Hashtable { { 1186196937L, "PLC_PRG.bInput" } });
            G.visuelemsspecialcontrols.PushSwitchElement pushSwitch = (G.visuelemsspecialcontrols.PushSwitchElement)Place(host, "visufbelempushswitch");
            pushSwitch.SetValuesGeneric(new Hashtable { { 2831247615L, input } });
            // One cycle before clicking, so the page is live when the pointer events arrive.
            host.RunCycle();
            Click(host);
            // The first click sets both variables to true. The second click turns bSwitch back off
            // and switches the image to "-Off".
            Assert.Equal(true, host.Variables[VARIABLE]);
            Assert.Equal(true, host.Variables["PLC_PRG.bInput"]);
            Assert.EndsWith("-On", pushSwitch.ActiveText.GetString());
            Click(host);
            Assert.Equal(false, host.Variables[VARIABLE]);
            Assert.EndsWith("-Off", pushSwitch.ActiveText.GetString());
        }

        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(false, true, false)]
        public void AHiddenOrInputDisabledLibraryButtonPassesNoClickToItsInput(bool bHidden, bool bInputDisabled, bool bToggled)
        {
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.bInput"] = false;
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            // The library button needs the MnVisuElements extension, so it is registered before
            // the button is built.
            context.AddExtensionInstance("MnVisuElements", new G.__GlobalContextMnVisuElements(context));
            G.visuinputs.ToggleInputElement input = new G.visuinputs.ToggleInputElement(context);
            input.Behavior = (G.visuinputs.ToggleInput)new __PublicObjectFactory().CreateComplexInput("visu_toggleinput", context);
            ((G.visuinputs.ToggleInputVariable)input.Behavior).SetValuesGeneric(new Hashtable { { 1186196937L, "PLC_PRG.bInput" } });
            G.mnvisuelem.Bvw button = new G.mnvisuelem.Bvw(context);
            button.SetValuesGeneric(new Hashtable { { 1649127785L, 100 }, { 357335551L, 100 }, { 2422045748L, 200 }, { 2134141914L, 150 }, { 2831247615L, input } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(button, context);
            page.Register(context);
            // IsEnabled takes bHidden and IsFocused takes bInputDisabled, as the test is set up.
            // In the InlineData cases, only the row with both false toggles bInput.
            button.bxm.IsEnabled = bHidden;
            button.bxm.IsFocused = bInputDisabled;
            host.RunCycle();
            Click(host);
            Assert.Equal(bToggled, host.Variables["PLC_PRG.bInput"]);
        }

        private static void Click(VisualizationHost host)
        {
            // 150,150 lies inside every placed element. A cycle follows each post so the host
            // processes the event.
            host.PostPointer(VisualizationHost.EventMouseDown, 150, 150);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 150, 150);
            host.RunCycle();
            // A second cycle after the release, before the caller checks the variables or the
            // image.
            host.RunCycle();
        }

        [Fact]
        public void TheWaitingCubeMovesOnEachStep()
        {
            VisualizationHost host = new VisualizationHost();
            G.visuelemsspecialcontrols.WaitingCube cube = (G.visuelemsspecialcontrols.WaitingCube)Place(host, "visufbwaitingcube");
            // A period of zero lets the cube advance on every cycle.
            cube.TimerPeriod = 0;
            host.RunCycle();
            // Two cycles draw the cube. Then one more cycle must change the snapshot.
            host.RunCycle();
            Bitmap before = Snapshot(host);
            host.RunCycle();
            Assert.False(Same(before, Snapshot(host)));
        }
    }
}
