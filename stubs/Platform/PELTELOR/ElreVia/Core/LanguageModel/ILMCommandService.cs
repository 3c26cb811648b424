// Stand-in for the IDE platform: the compiler's commands.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMCommandService
    {
    }
}
