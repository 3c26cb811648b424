// Stand-in for the IDE platform: the scope of the IEC compiler in which a back end looks up signatures.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IScope
    {
        ISignature[] FindSignature(string stName);
        /// <summary>The signature of the id; null when there is none.</summary>
        ISignature this[int nSignatureId] { get; }
    }
}
