// Stand-in for the IDE platform: a POU that the IEC compiler compiles.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledPOU
    {
        string Name { get; }
    }
}
