/*
 * Links a recipe variable to its online reference and lets callers pause and resume its
 * monitoring.
 */
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeOnlineVariable
	{
		IOnlineVarRef OnlineVarRef
		{
			get;
		}

		void SuspendMonitoring();
		void ResumeMonitoring();

		IRecipeVariable3 RecipeVariable
		{
			get;
		}
	}
}
