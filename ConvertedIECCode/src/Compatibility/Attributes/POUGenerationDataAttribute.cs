using System;

namespace PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes
{
    /// <summary>Marks a method as a converted IEC POU.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class POUGenerationDataAttribute : Attribute
    {
    }
}
