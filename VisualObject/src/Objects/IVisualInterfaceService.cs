namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>The variables of a visualisation's interface (082's visual interface types of a converted library ask it).</summary>
	public interface IVisualInterfaceService
	{
		void Initialize(IVisualObject visualObject);

		IVisualInterfaceVariable[] GetVariables(int nFlags);
	}

	public interface IVisualInterfaceVariable
	{
		string Name { get; }

		string Type { get; }

		PELTELOR.ElreVia.Core.LanguageModel.Operator VariableType { get; }
	}

}
