// Stand-in for the IDE platform: the target settings of a device, which the compiler hands to a back end.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettings
    {
        string GetValue(string stName);
        bool GetBoolValue(string stName, bool bDefault);
        string GetStringValue(string stName, string stDefault);

        /// <summary>The settings by section (a setting's name is SECTION.SUBSECTION.NAME).</summary>
        ITargetSectionCollection Sections { get; }
    }
}
