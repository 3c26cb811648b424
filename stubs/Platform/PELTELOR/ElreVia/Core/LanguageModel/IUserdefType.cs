// Stand-in for the IDE platform: a user-defined type of the language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IUserdefType
    {
        int SignatureId { get; }
    }
}
