// Stand-in for the IDE platform: the scope of the IEC compiler in which a back end looks up signatures.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IScope
    {
        ISignature[] FindSignature(string stName);
    }
}
