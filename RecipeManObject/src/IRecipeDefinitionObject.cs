/*
 * Describes a recipe definition that creates variables and recipes and holds them in separate
 * lists. It also exposes a helper that maps source positions.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeDefinitionObject : IObject
	{
		IRecipeVariable CreateVariable();
		IRecipeVariableList Variables { get; }

		IRecipe CreateRecipe(string stName);
		IRecipeList Recipes { get; }

		ISourcePositionHelper SourcePositionHelper { get; }
	}
}
