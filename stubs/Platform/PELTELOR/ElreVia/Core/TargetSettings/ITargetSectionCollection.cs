// Stand-in for the IDE platform: the sections of a device's target settings by name.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSectionCollection
    {
        /// <summary>The section of that name, or null.</summary>
        ITargetSection this[string stName] { get; }
    }
}
