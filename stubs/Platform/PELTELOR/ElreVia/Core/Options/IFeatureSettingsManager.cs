// Stand-in for the IDE platform: tells whether a feature is on, as the feature settings say.
namespace PELTELOR.ElreVia.Core.Options
{
    public interface IFeatureSettingsManager
    {
        bool GetFeatureSettingValue(string stGroupId, string stFeatureId, bool bDefault);
    }
}
