using System;

namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>Marks a converted IEC type as visible from the generic access (visuelems.Jsu).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class VisibleFromGenericAttribute : Attribute
    {
    }
}
