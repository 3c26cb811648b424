// Stand-in for the IDE platform: a compiled POU with the checksum of its code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledPOU3 : ICompiledPOU
    {
        uint Checksum { get; }
    }
}
