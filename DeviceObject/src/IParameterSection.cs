using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A named group of parameters in a parameter set; sections may hold sections.
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSection
    {
        string Name { get; }
        string Description { get; }

        /// <summary>The section that holds this one; null for a top-level section.</summary>
        IParameterSection Section { get; }
    }
}
