/*
 * Builds a fixed array of input assistant categories for expression entry when the class is first
 * used. It asks the component manager singleton for one instance per category GUID and casts each
 * instance to IInputAssistantCategory.
 */
namespace PELTELOR.ElreVia.VisualEditor
{
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.Core.Commands;
	using PELTELOR.ElreVia.InputAssistant;


	internal abstract class CommonInputAssistantCategories
	{
		protected CommonInputAssistantCategories() { }

		/// <summary>
		/// The array keeps the order written here, from global variables and enumerations to scalar
		/// library variables. Any cast throws if a created instance does not implement the
		/// interface.
		/// </summary>
		public static readonly IInputAssistantCategory[] ExpressionCategories = new IInputAssistantCategory[]
			{
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.GlobalVariables),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.Enumerations),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.GlobalConstants),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.STOperators),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.ConversionOperators),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.ProjectPrograms),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.LibraryPrograms),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.ProjectFunctions),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.LibraryFunctions),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.ScalarProjectVariables),
				(IInputAssistantCategory)ComponentManager.Singleton.CreateInstance(InputAssistantGuids.ScalarLibraryVariables),
			};
	}
}
