using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.SymbolConfigObject
{
	/// <summary>
	/// The symbol configuration of an application: the variables given symbolic access.
	/// </summary>
	public interface ISymbolConfigObject : IObject
	{
		/// <summary>The namespace of the library; null when the library is missing.</summary>
		string[] CalculateNamespace(string stLibraryId);

		/// <summary>The programs and global variable lists of the application's last build.</summary>
		ISymbolConfigSignature[] GetSignatures();

		/// <summary>The paths (SIGNATURE.VARIABLE) of the configured variables.</summary>
		ICollection<string> SelectedSymbols { get; }
	}
}
