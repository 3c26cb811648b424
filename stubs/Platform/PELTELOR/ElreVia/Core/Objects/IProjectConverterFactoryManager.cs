// Stand-in for the IDE platform: the converters of projects and libraries of other formats.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IProjectConverterFactoryManager
    {
        IProjectConverterFactory[] Factories { get; }
    }
}
