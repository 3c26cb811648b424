/*
 * Extends the recipe definition with factories for online access to the controller and for file
 * access.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeDefinitionObject2 : IRecipeDefinitionObject
	{
		IRecipeDefinitionOnlineAccess CreateOnlineAccess();
		IRecipeDefinitionFileAccess CreateFileAccess();
	}
}
