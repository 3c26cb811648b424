using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	/// <summary>
	/// The recipe manager object; its later versions add the storage settings and where recipes live.
	/// </summary>
	[ReleasedInterface]
	public interface IRecipeManObject
	{
	}
}
