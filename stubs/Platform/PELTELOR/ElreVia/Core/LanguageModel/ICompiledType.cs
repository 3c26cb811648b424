// Stand-in for the IDE platform: a data type as the compiler resolved it.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledType
    {
        TypeClass Class { get; }
        bool IsInteger { get; }
    }
}
