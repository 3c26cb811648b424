/*
 * Describes a named recipe whose values can be read but not replaced as an array.
 */
namespace PELTELOR.ElreVia.RecipeManObject
{
	[PELTELOR.ElreVia.Core.Components.ReleasedInterface]
	public interface IRecipe
	{
		string Name
		{
			get;
			set;
		}

		IRecipeValue[] RecipeValues
		{
			get;
		}
	}
}
