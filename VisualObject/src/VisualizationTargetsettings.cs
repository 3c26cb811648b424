using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The visualisation target settings (section "visualization") of the device that an object
    /// belongs to, or of a device description; a device that does not set one gets the default.
    /// </summary>
    public class VisualizationTargetsettings
    {
        public VisualizationTargetsettings(IMetaObjectStub mos)
        {
        }

        public VisualizationTargetsettings(IDeviceIdentification identification)
        {
        }

        private static IRegisteredTargetSetting Setting(string stName, object defaultValue)
        {
            ITargetSettingsProvider provider = (ITargetSettingsProvider)Core.Components.ComponentManager.Singleton.GetSystemInstance(typeof(ITargetSettingsProvider).FullName);
            return provider.GetSetting("visualization\\" + stName, defaultValue);
        }

        private static bool Bool(string stName, bool bDefault)
        {
            return Setting(stName, bDefault).GetBoolValue(null);
        }

        private static int Int(string stName, int nDefault)
        {
            return Setting(stName, nDefault).GetIntValue(null);
        }

        public ByteOrder ByteOrderDevice
        {
            get { return Bool("byte_order_big_endian", false) ? ByteOrder.BigEndian : ByteOrder.LittleEndian; }
        }

        public bool SupportsVisualizationInPlc => Bool("visu_in_plc", true);

        public bool SupportsTargetVisualization => Bool("targetvisu", true);

        public bool SupportsWebVisualization => Bool("webvisu", true);

        public bool InsertTargetVisuByDefault => Bool("insert_targetvisu", true);

        public bool InsertWebVisuByDefault => Bool("insert_webvisu", true);

        public bool SupportsLocalVisualizationFiles => Bool("local_visu_files", false);

        public bool TranferFilesToPlc => Bool("transfer_files_to_plc", true);

        public bool SupportsTargetVisualizationAntialiasing => Bool("targetvisu_antialiasing", false);

        /// <summary>Whether the device's target visualisation is the reduced one.</summary>
        public bool TargetVisuLight => Bool("targetvisu_light", false);

        /// <summary>The element properties the light target visualisation lacks, keyed "ElementName.PropertyId" (a list separated by '|').</summary>
        public Hashtable NotSupportedElementProperties
        {
            get
            {
                Hashtable ht = new Hashtable();
                foreach (string st in Setting("not_supported_element_properties", string.Empty).GetStringValue(null).Split('|'))
                {
                    if (st.Length > 0)
                        ht[st] = true;
                }
                return ht;
            }
        }

        /// <summary>-1: unlimited.</summary>
        public int MaxNumOfPolygonPoints => Int("max_polygon_points", -1);

        public int MaxNumOfPolylinePoints => Int("max_polyline_points", -1);

        /// <summary>The colours of the target display ('|'-separated, as 0xRRGGBB), or null when it names none.</summary>
        public IVisualTargetColors TargetColors
        {
            get
            {
                string st = Setting("target_colors", string.Empty).GetStringValue(null);
                return st.Length == 0 ? null : new VisualTargetColorValues(st, true);
            }
        }

        public Size TargetDisplaySize => new Size(Int("display_width", 0), Int("display_height", 0));

        /// <summary>The visual style that a new visualisation manager gets.</summary>
        public string DefaultStyle => Setting("default_style", string.Empty).GetStringValue(null);
    }
}
