using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>What the cross-reference view searches: a variable of a signature, or a signature.</summary>
    public class SearchEntry
    {
        public SearchEntry(ISignature6 signature, IVariable4 variable)
        {
            Signature = signature;
            Variable = variable;
        }

        public ISignature6 Signature { get; }

        public IVariable4 Variable { get; }

        public override string ToString() => Variable == null ? Signature.OrgName : Signature.OrgName + "." + Variable.OrgName;
    }
}
