namespace PELTELOR.ElreVia.SymbolConfigObject
{
	/// <summary>
	/// Works out the namespace of a library (its parts, outermost first); null when the library is
	/// missing.
	/// </summary>
	public interface INamespaceDerivation
	{
		string[] GetNamespace(string stLibraryId);
	}
}
