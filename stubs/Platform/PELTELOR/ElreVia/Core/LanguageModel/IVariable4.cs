// Stand-in for the IDE platform: a later version of the variable interface.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariable4 : IVariable3
    {
    }
}
