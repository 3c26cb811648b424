// Stand-in for the IDE platform: a reference to a variable of an application, as the compiler resolved it.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVarRef
    {
    }
}
