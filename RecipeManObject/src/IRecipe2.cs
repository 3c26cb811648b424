/*
 * Extends IRecipe with a read-only integer Id for lookups.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipe2 : IRecipe
	{
		int Id
		{
			get;
		}
	}
}
