using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter section, version 2.
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSection2 : IParameterSection
    {
        IParameterSection2[] SubSections { get; }

        /// <summary>Adds a section in this one (nIndex -1: at the end).</summary>
        IParameterSection2 AddSubSection(IStringRef name, IStringRef description, int nIndex);

        void RemoveSubSection(IParameterSection section);
    }
}
