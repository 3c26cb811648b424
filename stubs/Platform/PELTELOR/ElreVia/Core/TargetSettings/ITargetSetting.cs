// Stand-in for the IDE platform: one target setting of a device: its name and value.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSetting
    {
        string Name { get; }

        object DefaultValue { get; }
    }
}
