/*
 * Visitor over the two top-level signature kinds, with one Visit overload for each.
 */
namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen {
    internal interface IExportedTopLevelSignatureVisitor
    {
        void Visit(TopLevelSignature topLevelSignature);
        void Visit(StaticVariableSignature topLevelSignature);
    }
}
