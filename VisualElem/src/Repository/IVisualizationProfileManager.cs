namespace PELTELOR.ElreVia.VisualElemRepository.Profiles
{
    /// <summary>The visualisation profiles: the one active in the environment and the one the project was saved with.</summary>
    public interface IVisualizationProfileManager
    {
        IVisualizationProfile ActiveProfile { get; }

        IVisualizationProfile LoadedProfile { get; }

        /// <summary>Adds the libraries that the newest profile's visualisations need to the library manager of the application (or of the project).</summary>
        void AddNecessaryLibrariesFromNewestProfile(int nProjectHandle, System.Guid applicationGuid);
    }

    public interface IVisualizationProfile
    {
        string Name { get; }

        /// <summary>An id that changes with the profile and the language model version its libraries expect.</summary>
        long CalculateCompatibilityId();
    }

    public interface IVisualizationProfile3 : IVisualizationProfile
    {
        IVisualizationProfileInfo2 ProfileInfo2 { get; }
    }

    public interface IVisualizationProfileInfo2
    {
        /// <summary>The version of the language model that the profile's libraries expect.</summary>
        IVersionInfo LanguageModelVersionInfo { get; }
    }

    public interface IVersionInfo
    {
        int MajorVersion { get; }

        int MinorVersion { get; }
    }

    public static class VersionInfoExtensions
    {
        /// <summary>Whether the version is MAJOR.MINOR or later.</summary>
        public static bool GE(this IVersionInfo version, int nMajor, int nMinor) =>
            version.MajorVersion > nMajor || (version.MajorVersion == nMajor && version.MinorVersion >= nMinor);
    }
}
