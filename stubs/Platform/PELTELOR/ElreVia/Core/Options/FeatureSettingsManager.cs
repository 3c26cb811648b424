// Stand-in for the IDE platform: the feature settings manager (system instance). The profile in use is the one that the user
// option FeatureSettings/Profile names, else the recommended one; a feature is on or off as that
// profile says, else as the caller's default.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Options
{
    [TypeGuid("{D7E41B08-3C5A-4F92-8E16-A9B0C2D4F537}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Options.IFeatureSettingsManager")]
    public class FeatureSettingsManager : IFeatureSettingsManager
    {
        private const string KEY = "FeatureSettings";
        private const string VALUE = "Profile";

        public IList<IFeatureSettingsProfile> Profiles
        {
            get
            {
                ComponentManager cm = ComponentManager.Singleton;
                return cm.GetTypeGuids(typeof(IFeatureSettingsProfile)).Select(g => cm.CreateInstance<IFeatureSettingsProfile>(g)).OrderBy(p => p.Name).ToList();
            }
        }

        public IFeatureSettingsProfile ActiveProfile
        {
            get
            {
                IList<IFeatureSettingsProfile> profiles = Profiles;
                IOptionKey key = SystemInstances.OptionStorage?.GetRootKey(OptionRoot.User).CreateSubKey(KEY);
                string stName = key != null && key.HasValue(VALUE, typeof(string)) ? (string)key[VALUE] : null;
                return profiles.FirstOrDefault(p => p.Name == stName) ?? profiles.FirstOrDefault(p => p.Recommended) ?? profiles.FirstOrDefault();
            }
        }

        public void SetActiveProfile(string stName)
        {
            if (!Profiles.Any(p => string.Equals(p.Name, stName, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Unknown feature settings profile: " + stName);
            IOptionStorage storage = SystemInstances.OptionStorage ?? throw new InvalidOperationException("No option storage is loaded.");
            storage.GetRootKey(OptionRoot.User).CreateSubKey(KEY)[VALUE] = Profiles.First(p => string.Equals(p.Name, stName, StringComparison.OrdinalIgnoreCase)).Name;
        }

        public bool GetFeatureSettingValue(string stGroupId, string stFeatureId, bool bDefault)
        {
            return ActiveProfile?.InitializeFeatureSettingValue(stGroupId, stFeatureId) ?? bDefault;
        }
    }
}
