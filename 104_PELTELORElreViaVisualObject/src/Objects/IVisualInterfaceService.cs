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

	/// <summary>The visual profiles (082 asks it for the visualisation libraries of the newest profile).</summary>
	public interface IVisualProfileManager
	{
		void AddNecessaryLibrariesFromNewestProfile(int nProjectHandle, System.Guid applicationGuid);
	}
}
