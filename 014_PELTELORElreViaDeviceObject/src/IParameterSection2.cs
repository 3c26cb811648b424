using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter section, version 2.
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSection2 : IParameterSection
    {
        /// <summary>Adds a section in this one (nIndex -1: at the end).</summary>
        IParameterSection AddSubSection(IStringRef name, IStringRef description, int nIndex);

        void RemoveSubSection(IParameterSection section);

        IParameterSection[] SubSections { get; }
    }
}
