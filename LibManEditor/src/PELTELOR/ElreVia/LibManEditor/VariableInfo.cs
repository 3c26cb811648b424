using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// A variable together with the signature it was inherited from.
	/// </summary>
	internal class VariableInfo
	{
		/// <summary>
		/// The tree node reads this without a null check, so it must be set.
		/// </summary>
		public readonly IVariable Variable;
		internal readonly string InheritedFrom;
		internal readonly ISignature InheritedFromSignature;
		public IExpression ExpInitialValue;

		public VariableInfo(IVariable variable, string stInheritedFrom, ISignature inheritedFromSignature = null)
		{
			Variable = variable;
			InheritedFrom = stInheritedFrom;
			InheritedFromSignature = inheritedFromSignature;
			ExpInitialValue = variable.Initial;
		}
	} //class VariableInfo
}//namespace
