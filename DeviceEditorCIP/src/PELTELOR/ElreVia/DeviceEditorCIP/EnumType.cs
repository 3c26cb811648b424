namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// One entry of a parameter's enumeration ("EnumN" line of the EDS file): a value and its text.
    /// </summary>
    public class EnumType
    {
        public long lEnumValue;

        public string stEnumString;

        /// <summary>Whether the bit is fixed ("FixedN" line of the EDS file) and its fixed value.</summary>
        public bool bFixed;

        public bool bFixedValue;

        public override string ToString()
        {
            return stEnumString;
        }
    }
}
