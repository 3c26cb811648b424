/*
 * Adds a read-write flag, RecipesInPlc, on top of the second manager interface.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeManObject3 : IRecipeManObject2, IRecipeManObject
	{
		bool RecipesInPlc
		{
			get;
			set;
		}
	}
}
