/*
 * Describes an ordered collection of recipes with add, remove, index lookup and position-based
 * reading.
 */
using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeList : ICollection
	{
		void Add(IRecipe recipe);
		void Remove(IRecipe recipe);

		IRecipe this[int iIndex]
		{
			get;
		}

		int IndexOf(IRecipe recipe);
	}
}
