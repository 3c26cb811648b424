/*
 * Adds read access to the storage settings on top of the base recipe manager object.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeManObject2 : IRecipeManObject, IObject
	{
		IRecipeManagerStorageSettings StorageSettings
		{
			get;
		}
	}
}
