// Stand-in for the IDE platform: type information of the compiler.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ITypeInfo3
    {
    }
}
