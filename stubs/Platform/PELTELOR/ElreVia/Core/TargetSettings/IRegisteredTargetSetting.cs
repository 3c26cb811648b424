// Stand-in for the IDE platform: a target setting that a code generator registered, read from a device's settings.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface IRegisteredTargetSetting
    {
        string Name { get; }
        bool GetBoolValue(ITargetSettings settings);
        int GetIntValue(ITargetSettings settings);
        string GetStringValue(ITargetSettings settings);
    }
}
