// Stand-in for the IDE platform: a feature-settings profile that switches IDE features on or off.
namespace PELTELOR.ElreVia.Core.Options
{
    public interface IFeatureSettingsProfile
    {
        string Name { get; }

        string Description { get; }

        bool? InitializeFeatureSettingValue(string stGroupId, string stFeatureId);

        bool Recommended { get; }
    }
}
