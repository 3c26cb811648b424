// Stand-in for the IDE platform: an expression or statement of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExprement
    {
    }
}
