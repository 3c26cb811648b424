/*
 * Checks that the element factory turns each handled IEC type name into the class its branch
 * creates. It also checks that the name match ignores letter case and that an unknown name gives
 * null. Every name is tried against the global context of one visualisation instance, as the host
 * passes it. Each failure is collected instead of asserted at once: a wrong class, a null or an
 * exception. The single final assertion then reports every broken name in one run.
 */
using System;
using System.Collections.Generic;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisuGenerated;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The element factory (__VisuElementFactory.CreateElement), called as the host calls it: with
    /// the global context of a new visualisation instance.
    /// </summary>
    public class ElementFactoryTests
    {
        /// <summary>Each IEC type name that the factory handles, with the class its branch creates.</summary>
        private static readonly Dictionary<string, Type> Elements = new Dictionary<string, Type>
        {
            { "visufbelemsimple", typeof(G.visuelems.VisualElement) },
            { "visufbframe", typeof(G.visuelems.VisuElement) },
            { "visufbelempolygon", typeof(G.visuelems.VisualElement2) },
            { "visufbgroup", typeof(G.visuelems.GroupElement) },
            { "visufbelemline", typeof(G.visuelems.VisuElement2) },
            { "visufbelembutton", typeof(G.visuelems.ButtonElement) },
            { "visufbelemimage", typeof(G.visuelems.ImageElement) },
            { "visufbtabcontrol", typeof(G.visuelems.TabControlElement) },
            { "visufbelempie", typeof(G.visuelems.LineElement) },
            { "visufbgroupbox", typeof(G.visuelems.GroupBoxElement) },
            { "visufbelembardisplay", typeof(G.visuelemmeter.MeterElement) },
            { "visufbelembardisplayimage", typeof(G.visuelemmeter.VisualMeter) },
            { "visufbelemmeter90", typeof(G.visuelemmeter.MeterElement4) },
            { "visufbelemmeter180", typeof(G.visuelemmeter.MeterElement8) },
            { "visufbelemmeter360", typeof(G.visuelemmeter.MeterVisual) },
            { "visufbelemmeter", typeof(G.visuelemmeter.Meter360Element) },
            { "visufbelempotentiometer360", typeof(G.visuelemmeter.PotentiometerElement) },
            { "visufbelempotentiometer", typeof(G.visuelemmeter.MeterElement10) },
            { "visufbhistogram", typeof(G.visuelemmeter.MeterElement11) },
            { "visufbelemdipswitch", typeof(G.visuelemsspecialcontrols.VisualElement) },
            { "visufbelemlamp", typeof(G.visuelemsspecialcontrols.StatusControl) },
            { "visufbelempowerswitch", typeof(G.visuelemsspecialcontrols.PushButton) },
            { "visufbelempushswitch", typeof(G.visuelemsspecialcontrols.PushSwitchElement) },
            { "visufbelempushswitchled", typeof(G.visuelemsspecialcontrols.PushButton2) },
            { "visufbelemrockerswitch", typeof(G.visuelemsspecialcontrols.SpecialControlElement3) },
            { "visufbelemrotaryswitch", typeof(G.visuelemsspecialcontrols.ArrowElement) },
            { "visufbimageswitcher", typeof(G.visuelemsspecialcontrols.SpecialControl) },
            { "visufbwaitingcube", typeof(G.visuelemsspecialcontrols.WaitingCube) },
            { "visufbwaitingflower", typeof(G.visuelemsspecialcontrols.WaitingFlowerElement) },
            { "visufbelemtable", typeof(G.visuelemswincontrols.TableVisualElement) },
            { "visufbelemscrollbar", typeof(G.visuelemswincontrols.WinControlElement2) },
            { "visufbelemtextfield", typeof(G.visuelemswincontrols.TextFieldElement) },
            { "visufbcheckbox", typeof(G.visuelemswincontrols.StyledVisualElement) },
            { "visufblabel", typeof(G.visuelemswincontrols.TextElement) },
            { "visufbprogressbar", typeof(G.visuelemswincontrols.BarGraphElement) },
            { "visufbradiobutton", typeof(G.visuelemswincontrols.RadioButtonGroup) },
            { "visufbcomboboxinteger", typeof(G.visuelemswincontrols.ComboBoxIntegerElement) },
            { "visufbelemslider", typeof(G.visuelemswincontrols.SliderElement) },
            { "visufbelemspincontrol", typeof(G.visuelemswincontrols.SpinControl) },
            { "visufbeleminvisibleinput", typeof(G.visuelemswincontrols.VisualElement) },
            { "visufbcomboboxarray", typeof(G.visuelemswincontrols.ComboBoxElement) },
            { "visufbelemtexteditor", typeof(G.visuelemtexteditor.TextEditorElement) },
            { "visufbelemruntimetrace", typeof(G.visuelemtrace.TraceElement) },
            { "visufbelemtrend", typeof(G.visuelemtrace.TrendElement) },
            { "visufbelemlegenddisplayer", typeof(G.visuelemtrace.TraceLegendElement) },
            { "visufbnativeelement", typeof(G.visunativecontrol.VisuNativeElement) },
            { "visufbwebbrowser", typeof(G.visunativecontrol.WebBrowserElement) },
            { "visufbelemalarmtable", typeof(G.visuelemsalarm.AlarmTableElement) },
            { "visufbelemalarmbanner", typeof(G.visuelemsalarm.AlarmVisualElement) },
            { "visufbcamdisplayer", typeof(G.visuelemcamdisplayer.CamDisplayerElement) },
            { "visufb3dpathviewelement", typeof(G.visuelem3dpath.PathElement3D) },
            { "visufbanalogclockelement", typeof(G.visuelemsdatetime.AnalogClock) },
            { "visufbelemdaterangeselector", typeof(G.visuelemsdatetime.DateRangeSelector) },
            { "visufbelemtimeselector", typeof(G.visuelemsdatetime.TimeSelectorElement) },
            { "visufbcalendarelement", typeof(G.visuelemsdatetime.DateTimeElement3) },
            { "visufbdatetimepicker", typeof(G.visuelemsdatetime.DateTimeElement6) },
            { "visufbelemxychart", typeof(G.visuelemxychart.XYChartElement) },
        };

        [Fact]
        public void EachHandledTypeNameGivesItsElementClassAndAnUnknownNameGivesNull()
        {
            // A fresh instance supplies the global context that every CreateElement call receives.
            __VisualizationInstanceClass instance = new __VisualizationInstanceClass();
            // The factory is built without a context; the context travels with each CreateElement
            // call.
            __VisuElementFactory factory = new __VisuElementFactory();
            // One line per failing name, so the final assertion can list them all.
            List<string> faults = new List<string>();
            foreach (KeyValuePair<string, Type> entry in Elements)
            {
                try
                {
                    IVisualElementIEC element = factory.CreateElement(entry.Key, instance.GlobalContext);
                    // Compared by exact type, not by assignability, so a name giving a subclass or
                    // base of the expected class is still reported with the class it did give.
                    if (element == null || element.GetType() != entry.Value)
                        faults.Add(entry.Key + " gave " + (element == null ? "null" : element.GetType().FullName));
                }
                catch (Exception exception)
                {
                    // An exception is recorded with its full text and the loop goes on, so one
                    // failing constructor does not hide the remaining names.
                    faults.Add(entry.Key + " threw " + exception);
                }
            }
            // Passes only when no name failed; otherwise the message shows every collected line,
            // one per name.
            Assert.True(faults.Count == 0, string.Join("\n", faults.ToArray()));
            // The mixed-case name differs from the table's "visufbframe" only in letter case and
            // must give the same class.
            Assert.IsType<G.visuelems.VisuElement>(factory.CreateElement("VisuFbFrame", instance.GlobalContext));
            // A name no branch handles yields null rather than throwing.
            Assert.Null(factory.CreateElement("visufbnosuchelement", instance.GlobalContext));
        }
    }
}
