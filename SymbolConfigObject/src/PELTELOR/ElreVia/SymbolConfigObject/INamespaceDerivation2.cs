/*
 * Adds a namespace query that takes a library id and returns the namespace as string parts.
 */
namespace PELTELOR.ElreVia.SymbolConfigObject
{
	public interface INamespaceDerivation2 : INamespaceDerivation
	{
		string[] GetNamespace(string stLibraryId, bool bFlag);
	}
}
