// Stand-in for the IDE platform: the converter manager; its one converter is the legacy library converter.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectConverterFactoryManager : IProjectConverterFactoryManager
    {
        public IProjectConverterFactory[] Factories { get; } = { new LegacyLibraryConverterFactory() };
    }
}
