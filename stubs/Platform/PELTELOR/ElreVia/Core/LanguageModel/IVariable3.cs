// Stand-in for the IDE platform: a later version of the variable interface, with the type as it was
// declared.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariable3 : IVariable2
    {
        IType OriginalType { get; }
    }
}
