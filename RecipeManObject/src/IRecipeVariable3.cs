/*
 * Extends the commented variable with a read-only integer Id.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeVariable3 : IRecipeVariable2
	{
		int Id
		{
			get;
		}
	}
}
