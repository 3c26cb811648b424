// Stand-in for the IDE platform: the converter manager; no converter is installed here.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectConverterFactoryManager : IProjectConverterFactoryManager
    {
        public IProjectConverterFactory[] Factories { get; } = new IProjectConverterFactory[0];
    }
}
