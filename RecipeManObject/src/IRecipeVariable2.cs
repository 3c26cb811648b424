/*
 * Extends the recipe variable with a read-write comment.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeVariable2 : IRecipeVariable
	{
		string Comment
		{
			get;
			set;
		}
	}
}
