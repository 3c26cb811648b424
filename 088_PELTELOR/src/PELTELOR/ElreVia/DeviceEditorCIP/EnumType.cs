namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// One entry of a parameter's enumeration ("EnumN" line of the EDS file): a value and its text.
    /// </summary>
    public class EnumType
    {
        public long lEnumValue;

        public string stEnumString;

        public override string ToString()
        {
            return stEnumString;
        }
    }
}
