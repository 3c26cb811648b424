using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.Profiles
{
    /// <summary>The one visualisation profile that is installed: active, and the one projects are loaded with (language model 1.0).</summary>
    [TypeGuid("{9A4D2C68-0E7B-4F15-8C33-B5D1E7A90F26}")]
    [SystemInterface("PELTELOR.ElreVia.VisualElemRepository.Profiles.IVisualizationProfileManager")]
    public class VisualizationProfileManager : IVisualizationProfileManager
    {
        private static readonly Profile s_profile = new Profile();

        public IVisualizationProfile ActiveProfile => s_profile;

        public IVisualizationProfile LoadedProfile => s_profile;

        /// <summary>The one installed profile (the newest) names no libraries of its own: nothing is added.</summary>
        public void AddNecessaryLibrariesFromNewestProfile(int nProjectHandle, System.Guid applicationGuid)
        {
        }

        private class Profile : IVisualizationProfile3, IVisualizationProfileInfo2, IVersionInfo
        {
            public string Name => "ElreVia";

            public IVisualizationProfileInfo2 ProfileInfo2 => this;

            public IVersionInfo LanguageModelVersionInfo => this;

            public int MajorVersion => 1;

            public int MinorVersion => 0;

            public long CalculateCompatibilityId() => System.Linq.Enumerable.Aggregate(Name, 0L, (h, c) => (h * 31 + c) & 0xFFFFFFFF) << 16 | (long)(MajorVersion << 8 | MinorVersion);
        }
    }
}
