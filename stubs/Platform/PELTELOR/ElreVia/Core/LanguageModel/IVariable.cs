// Stand-in for the IDE platform: a variable of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariable
    {
        string Name { get; }
    }
}
