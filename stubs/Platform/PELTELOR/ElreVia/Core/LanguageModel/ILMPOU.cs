// Stand-in for the IDE platform: a POU that a plug-in hands to the language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMPOU
    {
        System.Guid POUGuid { get; }

        System.Guid ParentObjectGuid { get; set; }

        System.Guid MessageGuid { get; set; }

        ISequenceStatement Interface { get; set; }

        ISequenceStatement Body { get; set; }

        bool InhibitOnlineChange { get; set; }
    }
}
