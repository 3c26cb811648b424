// Stand-in for the IDE platform: a library reference in a language model's library list.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMLibraryInfo
    {
        bool SystemApplication { get; set; }

        ILibParameterTable ParamTable { get; set; }
    }
}
