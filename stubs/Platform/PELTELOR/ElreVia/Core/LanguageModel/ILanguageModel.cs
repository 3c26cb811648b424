// Stand-in for the IDE platform: the language model of one object: its variable lists and POUs.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModel
    {
        void AddGlobalVariableList(ILMGlobVarlist varlist);

        void AddPou(ILMPOU pou);

        /// <summary>The library references of a library manager object's model.</summary>
        ILMLibraryList LMLibraryList { get; set; }
    }
}
