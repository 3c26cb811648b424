using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.SymbolConfigObject
{
	/// <summary>
	/// A program or global variable list whose variables can be configured for symbolic access.
	/// </summary>
	public interface ISymbolConfigSignature
	{
		string Name { get; }

		/// <summary>The library that declares it; null in the project.</summary>
		string LibraryId { get; }

		IVariable[] Variables { get; }
	}
}
