// Stand-in for the IDE platform: a setting of a device description, with its name and default value.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSetting
    {
        string Name { get; }

        object DefaultValue { get; }
    }
}
