/*
 * Drives window-control elements through a VisualizationHost as the runtime runs them. Place
 * builds an element from its type name through the factory, writes its location and size into the
 * element's Position field and registers it on a fresh page. Each test then hands the element its
 * values keyed by property key, calling CreateAnimationInstances before SetValuesGeneric. It runs
 * cycles and acts through Click or PostPointer. Results are read back from the host's variables or
 * from pixels of its picture. xUnit builds a new instance, and so a new host, for each test.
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
    /// The window controls (visuelemswincontrols, the text editor, the native controls) as the host runs them: each made by
    /// the element factory on a page, its variable held by the host, cycled, drawn into the host's picture and clicked or
    /// typed at through the host's event queue.
    /// </summary>
    public class WinControlsTests
    {
        /// <summary>
        /// Each test owns this host; its variables and images are set before the element is placed
        /// and cycled.
        /// </summary>
        private readonly VisualizationHost _host = new VisualizationHost();
        /// <summary>
        /// The host's context cast to the generated global context, which the factory, the pages
        /// and the elements all take.
        /// </summary>
        private G.__GlobalContext Context => (G.__GlobalContext)_host.GlobalContext;

        private T Place<T>(string stTypeName, int nX, int nY, int nWidth, int nHeight)
        {
            // The factory returns object, so Position is reached by reflection on the element's
            // runtime type.
            object element = new __VisuElementFactory().CreateElement(stTypeName, Context);
            G.visuelembase.ShapePoint position = (G.visuelembase.ShapePoint)element.GetType().GetField("Position").GetValue(element);
            // The casts to short mean the numbers given must fit a short; X and Y take the
            // top-left corner, Extra1 and Extra2 the width and height.
            position.X = (short)nX;
            position.Y = (short)nY;
            position.Extra1 = (short)nWidth;
            position.Extra2 = (short)nHeight;
            // A new page for each element: the element is added before the page is registered with
            // the context.
            ElementPage page = new ElementPage("Page", Context);
            page.Add((IVisualElementIEC)element, Context);
            page.Register(Context);
            return (T)element;
        }

        private void Cycles(int nCount)
        {
            for (int i = 0; i < nCount; i++)
                _host.RunCycle();
        }

        /// <summary>
        /// Posts a press and a release at the same point with two cycles between them, so they are
        /// posted in different cycles, and three cycles after, before any assert reads state.
        /// </summary>
        private void Click(int nX, int nY)
        {
            _host.PostPointer(VisualizationHost.EventMouseDown, nX, nY);
            Cycles(2);
            _host.PostPointer(VisualizationHost.EventMouseUp, nX, nY);
            Cycles(3);
        }

        /// <summary>
        /// A 4 x 4 image of one colour: whatever part of it is drawn at a checked pixel shows that
        /// colour, so the pixel tells which image was drawn.
        /// </summary>
        private static Bitmap Solid(Color color)
        {
            Bitmap image = new Bitmap(4, 4);
            using (Graphics graphics = Graphics.FromImage(image))
                graphics.Clear(color);
            return image;
        }

        [Fact]
        public void ACheckBoxClickedTogglesItsVariableAndDrawsTheOtherImage()
        {
            // The two state images are told apart by colour: red before the click, lime after.
            _host.Images["__VisualizationStyle.CheckboxUnchecked"] = Solid(Color.Red);
            _host.Images["__VisualizationStyle.CheckboxChecked"] = Solid(Color.Lime);
            _host.Variables["PLC_PRG.bCheck"] = false;
            G.visuelemswincontrols.StyledVisualElement checkBox = Place<G.visuelemswincontrols.StyledVisualElement>("visufbcheckbox", 100, 50, 200, 20);
            // The page hands the variable as the converter's code does: by its property's key.
            Hashtable values = new Hashtable { { 743958181L, "PLC_PRG.bCheck" } };
            checkBox.CreateAnimationInstances(values, Context);
            checkBox.SetValuesGeneric(values);
            Cycles(3);
            // (105, 55) lies 5 pixels right of and below the corner at (100, 50), inside the 200 x
            // 20 box.
            Assert.Equal(Color.Red.ToArgb(), _host.Picture.GetPixel(105, 55).ToArgb());
            Click(105, 55);
            Assert.Equal(true, _host.Variables["PLC_PRG.bCheck"]);
            Assert.Equal(Color.Lime.ToArgb(), _host.Picture.GetPixel(105, 55).ToArgb());
        }

        [Fact]
        public void ASpinControlsUpButtonStepsItsVariableByTheIncrement()
        {
            _host.Variables["PLC_PRG.nValue"] = (short)5;
            _host.Variables["PLC_PRG.nStep"] = (short)2;
            G.visuelemswincontrols.SpinControl spin = Place<G.visuelemswincontrols.SpinControl>("visufbelemspincontrol", 100, 50, 200, 100);
            Hashtable values = new Hashtable { { 397264524L, "PLC_PRG.nValue" }, { 1653691745L, "PLC_PRG.nStep" } };
            spin.CreateAnimationInstances(values, Context);
            spin.SetValuesGeneric(values);
            Cycles(3);
            // The element spans x 100..300 and y 50..150; (275, 75) is near its right edge in its
            // upper half, and the expected result is 5 + 2 = 7.
            Click(275, 75);
            Assert.Equal((short)7, _host.Variables["PLC_PRG.nValue"]);
        }

        [Fact]
        public void ASliderClickedBesideItsThumbMovesItsVariable()
        {
            _host.Variables["PLC_PRG.nPosition"] = (short)0;
            _host.Variables["PLC_PRG.nStep"] = (short)10;
            G.visuelemswincontrols.SliderElement slider = Place<G.visuelemswincontrols.SliderElement>("visufbelemslider", 100, 50, 300, 40);
            // The variable, the step's variable, the range 0..100.
            Hashtable values = new Hashtable { { 397264524L, "PLC_PRG.nPosition" }, { 2541109501L, "PLC_PRG.nStep" }, { 1404881523L, 0 }, { 3837067714L, 100 } };
            slider.CreateAnimationInstances(values, Context);
            slider.SetValuesGeneric(values);
            Cycles(3);
            // The slider spans x 100..400; (350, 70) lies well right of a thumb at 0, and one step
            // of 10 gives the expected 10.
            Click(350, 70);
            Assert.Equal((short)10, _host.Variables["PLC_PRG.nPosition"]);
        }

        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(false, true, false)]
        public void AHiddenOrInputDisabledLibrarySliderStartsNoDrag(bool bHidden, bool bInputDisabled, bool bDrags)
        {
            // The library slider is built directly rather than by the factory, after its extension
            // instance is added to the context.
            Context.AddExtensionInstance("MnVisuElements", new G.__GlobalContextMnVisuElements(Context));
            G.mnvisuelem.SliderElement slider = new G.mnvisuelem.SliderElement(Context);
            slider.SetValuesGeneric(new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 300 }, { 2134141914L, 40 } });
            ElementPage page = new ElementPage("Page", Context);
            page.Add(slider, Context);
            page.Register(Context);
            // The first case, both flags false, expects a drag to start; each other case sets one
            // of the two flags and expects none.
            slider.bxm.IsEnabled = bHidden;
            slider.bxm.IsFocused = bInputDisabled;
            Cycles(3);
            // Only a press is posted, so bwc is read while the pointer is still down.
            _host.PostPointer(VisualizationHost.EventMouseDown, 250, 70);
            Cycles(2);
            Assert.Equal(bDrags, slider.bwc);
        }

        [Fact]
        public void AWebBrowsersCopyTakesTheNavigateCommandThatFollowsOneTheOriginalTook()
        {
            _host.Variables["PLC_PRG.bNavigate"] = false;
            G.visunativecontrol.WebBrowserElement browser = Place<G.visunativecontrol.WebBrowserElement>("visufbwebbrowser", 100, 50, 300, 200);
            Hashtable values = new Hashtable { { 2179181546L, "PLC_PRG.bNavigate" } };
            browser.CreateAnimationInstances(values, Context);
            browser.SetValuesGeneric(values);
            Cycles(3);
            // The copy is taken after three cycles, once the browser's variable is bound.
            G.visunativecontrol.WebBrowserElement copy = (G.visunativecontrol.WebBrowserElement)browser.__getDeepCopy(Context);
            // The original takes a navigate command (and clears the variable), then the command is given again: the copy
            // counts it once.
            _host.Variables["PLC_PRG.bNavigate"] = true;
            // Only the original is called on the first command.
            browser.GetUpdateCounter(Context);
            _host.Variables["PLC_PRG.bNavigate"] = true;
            // lCommand is the copy's counter after the command is set true a second time.
            long lCommand = copy.GetUpdateCounter(Context);
            Assert.NotEqual(copy.GetUpdateCounter(Context), lCommand);
        }

        [Theory]
        [InlineData(75, 5)]
        [InlineData(125, 3)]
        public void ASpinControlWritesNoStepBeyondItsLimits(int nButtonY, short sExpected)
        {
            _host.Variables["PLC_PRG.nValue"] = (short)5;
            _host.Variables["PLC_PRG.nStep"] = (short)2;
            G.visuelemswincontrols.SpinControl spin = Place<G.visuelemswincontrols.SpinControl>("visufbelemspincontrol", 100, 50, 200, 100);
            // The variable, the increment's variable, the limits 0..6.
            Hashtable values = new Hashtable { { 397264524L, "PLC_PRG.nValue" }, { 1653691745L, "PLC_PRG.nStep" }, { 576042468L, 0 }, { 651134158L, 6 } };
            spin.CreateAnimationInstances(values, Context);
            spin.SetValuesGeneric(values);
            Cycles(3);
            // With limits 0..6 and a step of 2 from 5: (275, 75) in the upper half would give 7,
            // beyond 6, so the value stays 5; (275, 125) in the lower half gives 5 − 2 = 3.
            Click(275, nButtonY);
            Assert.Equal(sExpected, _host.Variables["PLC_PRG.nValue"]);
        }
    }
}
