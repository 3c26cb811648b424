// Stand-in for the IDE platform: a direct (%I, %Q, %M) address of the language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDirectVariable
    {
    }
}
