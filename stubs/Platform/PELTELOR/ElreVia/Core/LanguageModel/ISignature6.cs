// Stand-in for the IDE platform: a later version of the signature interface.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISignature6 : ISignature4
    {
    }
}
