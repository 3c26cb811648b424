// Stand-in for the IDE platform: a global variable list that a plug-in hands to the language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMGlobVarlist
    {
        ISequenceStatement Interface { get; set; }

        bool InhibitOnlineChange { get; set; }

        System.Guid ObjectGuid { get; set; }
    }
}
