// Stand-in for the IDE platform: the language model of one object: its variable lists and POUs.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModel
    {
        void AddGlobalVariableList(ILMGlobVarlist varlist);

        void AddPou(ILMPOU pou);
    }
}
