/*
 * Adds a factory for the object's namespace derivation.
 */
namespace PELTELOR.ElreVia.SymbolConfigObject
{
	public interface ISymbolConfigObject4 : ISymbolConfigObject
	{
		INamespaceDerivation CreateNamespaceDerivation();
	}
}
