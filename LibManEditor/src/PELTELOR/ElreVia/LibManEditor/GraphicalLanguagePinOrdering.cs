using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>The order of a block's pins in the graphical languages: the order of declaration, the inherited ones first.</summary>
	internal static class GraphicalLanguagePinOrdering
	{
		internal static IEnumerable<VariableInfo> OrderVariables(ISignature signature, IList<VariableInfo> variables) => variables;
	}
}
