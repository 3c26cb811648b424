/*
 * Stores the generator settings as a persisted object. Each field is marked for serialization
 * under its own key and carries the same storage version as the class. The properties only read
 * and write the fields, and a new object starts from the field initializers.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>The settings of the device-diagnosis generator: the names of the page and the templates, the page size and spacing.</summary>
    [TypeGuid("{5F3A8C16-D94E-4B27-A0C3-1E6B7D28F945}")]
    [StorageVersion("3.5.3.0")]
    public class GenSettings : GenericObject2, IGenSettings
    {
        /// <summary>
        /// Each serialization key equals the matching property name. The template names default to
        /// "AC_DDG_" names: Page, PLC, Bus, Stack, ParentDevice, ChildDevice and Details.
        /// </summary>
        [DefaultSerialization("DDGVisuTemp")] [StorageVersion("3.5.3.0")] private string m_DDGVisuTemp = "AC_DDG_Page";
        [DefaultSerialization("PLCTemp")] [StorageVersion("3.5.3.0")] private string m_PLCTemp = "AC_DDG_PLC";
        [DefaultSerialization("BusTemp")] [StorageVersion("3.5.3.0")] private string m_BusTemp = "AC_DDG_Bus";
        [DefaultSerialization("StackTemp")] [StorageVersion("3.5.3.0")] private string m_StackTemp = "AC_DDG_Stack";
        [DefaultSerialization("ParentDeviceTemp")] [StorageVersion("3.5.3.0")] private string m_ParentDeviceTemp = "AC_DDG_ParentDevice";
        [DefaultSerialization("ChildDeviceTemp")] [StorageVersion("3.5.3.0")] private string m_ChildDeviceTemp = "AC_DDG_ChildDevice";
        [DefaultSerialization("DetailsTemp")] [StorageVersion("3.5.3.0")] private string m_DetailsTemp = "AC_DDG_Details";
        /// <summary>
        /// The page size defaults to 1024 by 768 and the spacing to 20.
        /// </summary>
        [DefaultSerialization("WidthVisu")] [StorageVersion("3.5.3.0")] private int m_WidthVisu = 1024;
        [DefaultSerialization("HeightVisu")] [StorageVersion("3.5.3.0")] private int m_HeightVisu = 768;
        [DefaultSerialization("Spacing")] [StorageVersion("3.5.3.0")] private int m_Spacing = 20;

        /// <summary>
        /// The accessors pass values straight through without checks. Null or empty template names
        /// are kept, and so are zero or negative sizes and spacing.
        /// </summary>
        public string DDGVisuTemp { get { return m_DDGVisuTemp; } set { m_DDGVisuTemp = value; } }
        public string PLCTemp { get { return m_PLCTemp; } set { m_PLCTemp = value; } }
        public string BusTemp { get { return m_BusTemp; } set { m_BusTemp = value; } }
        public string StackTemp { get { return m_StackTemp; } set { m_StackTemp = value; } }
        public string ParentDeviceTemp { get { return m_ParentDeviceTemp; } set { m_ParentDeviceTemp = value; } }
        public string ChildDeviceTemp { get { return m_ChildDeviceTemp; } set { m_ChildDeviceTemp = value; } }
        public string DetailsTemp { get { return m_DetailsTemp; } set { m_DetailsTemp = value; } }
        public int WidthVisu { get { return m_WidthVisu; } set { m_WidthVisu = value; } }
        public int HeightVisu { get { return m_HeightVisu; } set { m_HeightVisu = value; } }
        public int Spacing { get { return m_Spacing; } set { m_Spacing = value; } }

        /// <summary>The settings hold no searchable text.</summary>
        public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
        {
            // Returns null for any position, length or word flag and leaves both ref arguments
            // unchanged.
            return null;
        }
    }
}
