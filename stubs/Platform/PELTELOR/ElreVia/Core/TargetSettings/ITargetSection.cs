// Stand-in for the IDE platform: a section of a device's target settings, with its subsections.
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSection
    {
        ITargetSectionCollection SubSections { get; }

        IEnumerable<ITargetSetting> Settings { get; }
    }
}
