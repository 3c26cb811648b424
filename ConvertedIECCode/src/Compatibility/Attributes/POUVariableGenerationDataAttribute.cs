using System;

namespace PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes
{
    /// <summary>Marks a parameter of a converted POU with its IEC declaration kind.</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class POUVariableGenerationDataAttribute : Attribute
    {
        public POUVariableGenerationDataAttribute(POUVariableKind kind)
        {
            Kind = kind;
        }

        public POUVariableKind Kind { get; }
    }
}
