// Stand-in for the IDE platform: an object that adds attributes to the signature of its owner.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISignatureAttribute
    {
    }
}
