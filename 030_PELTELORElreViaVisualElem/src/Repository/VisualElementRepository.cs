using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository
{
    /// <summary>
    /// The installed elements: the element kinds of the visualisation library that the visual
    /// editor places. No complex input (input configuration) is installed. The repository manager (137), the
    /// system instance, adds the elements installed in its folder.
    /// </summary>
    [TypeGuid("{3C8E5A71-2F4B-4D96-B1A7-6E0D9C2F8B43}")]
    public class VisualElementRepository : IVisualElementRepository
    {
        private static readonly HashSet<string> s_elements = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Rectangle", "RoundRect", "Ellipse", "Line", "Polygon", "Polyline", "Bezier", "Image", "Label", "Button",
            "TextField", "Lamp", "Switch", "Meter", "BarDisplay", "Slider", "Frame", "Table", "Trace", "Trend", "XYChart",
            "AlarmTable", "Group",
            // The library's element blocks, by the type names that the generated element factory (034's __VisuElementFactory)
            // makes them from: the offline renderer paints them by running their code.
            "visufbframe", "visufbelemsimple", "visufbelempolygon", "visufbgroup", "visufbelemline", "visufbelembutton",
            "visufbelemimage", "visufbtabcontrol", "visufbelempie", "visufbgroupbox", "visufbelembardisplay",
            "visufbelembardisplayimage", "visufbelemmeter90", "visufbelemmeter180", "visufbelemmeter360", "visufbelemmeter",
            "visufbelempotentiometer360", "visufbelempotentiometer", "visufbhistogram", "visufbelemdipswitch", "visufbelemlamp",
            "visufbelempowerswitch", "visufbelempushswitch", "visufbelempushswitchled", "visufbelemrockerswitch",
            "visufbelemrotaryswitch", "visufbimageswitcher", "visufbwaitingcube", "visufbwaitingflower", "visufbelemtable",
            "visufbelemscrollbar", "visufbelemtextfield", "visufbcheckbox", "visufblabel", "visufbprogressbar",
            "visufbradiobutton", "visufbcomboboxinteger", "visufbelemslider", "visufbelemspincontrol",
            "visufbeleminvisibleinput", "visufbcomboboxarray", "visufbelemtexteditor", "visufbelemruntimetrace",
            "visufbelemtrend", "visufbelemlegenddisplayer", "visufbnativeelement", "visufbwebbrowser", "visufbelemalarmtable",
            "visufbelemalarmbanner", "visufbcamdisplayer", "visufb3dpathviewelement", "visufbanalogclockelement",
            "visufbelemdaterangeselector", "visufbelemtimeselector", "visufbcalendarelement", "visufbdatetimepicker",
            "visufbelemxychart"
        };

        public virtual IVisualElementInformation FindInstalledElement(string stTypeName)
        {
            return stTypeName != null && s_elements.Contains(stTypeName) ? new ElementInformation(stTypeName) : null;
        }

        public IVisualElementInputInformation FindInstalledInput(string stImplementationName)
        {
            return null;
        }

        public virtual IVisualElementIdentification[] AllInstalledElements => s_elements.Select(st => (IVisualElementIdentification)new ElementInformation(st)).ToArray();

        private class ElementInformation : IVisualElementIdentification
        {
            public ElementInformation(string stTypeName)
            {
                TypeName = stTypeName;
            }

            public string TypeName { get; }

            /// <summary>The repository knows its elements by their type names only.</summary>
            public string Name => TypeName;

            public IRepositorySource Source => null;
        }
    }
}
