// Stand-in for the IDE platform: a later version of the signature interface, with its comment.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISignature3 : ISignature2
    {
        string Comment { get; }
    }
}
