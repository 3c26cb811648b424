using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository
{
    /// <summary>
    /// The installed elements: the element blocks of the visualisation library, by their type names (the function block that the
    /// generated element factory, 034's __VisuElementFactory, makes an element from), each named by its kind where the visual
    /// editor places it as one (Rectangle, Frame, Trace, ...; a kind of the same block as another is named by the first).
    /// No complex input (input configuration) is installed. The repository manager (137), the system instance, adds the
    /// elements installed in its folder.
    /// </summary>
    [TypeGuid("{3C8E5A71-2F4B-4D96-B1A7-6E0D9C2F8B43}")]
    public class VisualElementRepository : IVisualElementRepository
    {
        /// <summary>The kinds that the visual editor places and the element block of each.</summary>
        private static readonly string[,] s_kinds =
        {
            { "Rectangle", "VisuFbElemSimple" }, { "RoundRect", "VisuFbElemSimple" }, { "Ellipse", "VisuFbElemSimple" },
            { "Line", "VisuFbElemLine" }, { "Polygon", "VisuFbElemPolygon" }, { "Polyline", "VisuFbElemPolygon" },
            { "Bezier", "VisuFbElemPolygon" }, { "Image", "VisuFbElemImage" }, { "Label", "VisuFbLabel" },
            { "Button", "VisuFbElemButton" }, { "TextField", "VisuFbElemTextField" }, { "Lamp", "VisuFbElemLamp" },
            { "Switch", "VisuFbElemPushSwitch" }, { "Meter", "VisuFbElemMeter" }, { "BarDisplay", "VisuFbElemBarDisplay" },
            { "Slider", "VisuFbElemSlider" }, { "Frame", "VisuFbFrame" }, { "Table", "VisuFbElemTable" },
            { "Trace", "VisuFbElemRuntimeTrace" }, { "Trace", "VisuFbElemTrace" }, { "Trend", "VisuFbElemTrend" }, { "XYChart", "VisuFbElemXYChart" },
            { "AlarmTable", "VisuFbElemAlarmTable" }, { "Group", "VisuFbGroup" }
        };

        private static readonly HashSet<string> s_elements = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "visufbframe", "visufbelemsimple", "visufbelempolygon", "visufbgroup", "visufbelemline", "visufbelembutton",
            "visufbelemimage", "visufbtabcontrol", "visufbelempie", "visufbgroupbox", "visufbelembardisplay",
            "visufbelembardisplayimage", "visufbelemmeter90", "visufbelemmeter180", "visufbelemmeter360", "visufbelemmeter",
            "visufbelempotentiometer360", "visufbelempotentiometer", "visufbhistogram", "visufbelemdipswitch", "visufbelemlamp",
            "visufbelempowerswitch", "visufbelempushswitch", "visufbelempushswitchled", "visufbelemrockerswitch",
            "visufbelemrotaryswitch", "visufbimageswitcher", "visufbwaitingcube", "visufbwaitingflower", "visufbelemtable",
            "visufbelemscrollbar", "visufbelemtextfield", "visufbcheckbox", "visufblabel", "visufbprogressbar",
            "visufbradiobutton", "visufbcomboboxinteger", "visufbelemslider", "visufbelemspincontrol",
            "visufbeleminvisibleinput", "visufbcomboboxarray", "visufbelemtexteditor", "visufbelemruntimetrace", "visufbelemtrace",
            "visufbelemtrend", "visufbelemlegenddisplayer", "visufbnativeelement", "visufbwebbrowser", "visufbelemalarmtable",
            "visufbelemalarmbanner", "visufbcamdisplayer", "visufb3dpathviewelement", "visufbanalogclockelement",
            "visufbelemdaterangeselector", "visufbelemtimeselector", "visufbcalendarelement", "visufbdatetimepicker",
            "visufbelemxychart"
        };

        public virtual IVisualElementInformation FindInstalledElement(string stTypeName)
        {
            return stTypeName != null && s_elements.Contains(stTypeName) ? new ElementInformation(KindOf(stTypeName) ?? stTypeName, stTypeName) : null;
        }

        public IVisualElementInputInformation FindInstalledInput(string stImplementationName)
        {
            return null;
        }

        /// <summary>Each kind with its block, then the blocks of no kind, named by their type names.</summary>
        public virtual IVisualElementIdentification[] AllInstalledElements =>
            Enumerable.Range(0, s_kinds.GetLength(0)).Select(i => new ElementInformation(s_kinds[i, 0], s_kinds[i, 1]))
            .Concat(s_elements.Where(st => KindOf(st) == null).Select(st => new ElementInformation(st, st))).ToArray();

        /// <summary>The first kind whose block is of the type name, or null.</summary>
        private static string KindOf(string stTypeName) =>
            Enumerable.Range(0, s_kinds.GetLength(0)).Where(i => string.Equals(s_kinds[i, 1], stTypeName, StringComparison.OrdinalIgnoreCase)).Select(i => s_kinds[i, 0]).FirstOrDefault();

        private class ElementInformation : IVisualElementIdentification
        {
            public ElementInformation(string stName, string stTypeName)
            {
                Name = stName;
                TypeName = stTypeName;
            }

            public string TypeName { get; }

            /// <summary>The element's kind, or its type name where it is no kind of the visual editor's.</summary>
            public string Name { get; }

            public IRepositorySource Source => null;
        }
    }
}
