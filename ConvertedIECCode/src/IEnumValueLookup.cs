namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>Maps the members of the converted IEC enumerations, by name, to their values.</summary>
    public interface IEnumValueLookup
    {
        /// <summary>The value of stEnumTypeName.stEnumValue, or null when the name is unknown.</summary>
        object GetEnumValue(string stEnumTypeName, string stEnumValue);
    }

    /// <summary>A lookup that also asks the lookups of extension assemblies.</summary>
    public interface IEnumValueLookup2 : IEnumValueLookup
    {
        void AddExtensionInstance(string stExtension, IEnumValueLookup enumValueLookup);
    }
}
