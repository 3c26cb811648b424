/*
 * Extends the recipe list with id-based access. Remove(int) takes an id, while the indexer takes a
 * position.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeList2 : IRecipeList
	{
		void SetRecipeId(IRecipe recipe, int id);
		IRecipe2 GetRecipeById(int id);
		void Remove(int id);

		IRecipe2 InsertRecipeAt(IRecipe2 recipe, int iInsertIndex);
	}
}
