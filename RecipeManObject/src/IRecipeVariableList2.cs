using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	/// <summary>
	/// Provides access to Variables with Ids an including functions manipulating its ids.
	/// </summary>
	[ReleasedInterface]
	public interface IRecipeVariableList2 : IRecipeVariableList
	{
		/// <summary>
		/// Sets the Id used by GetVariableById and Remove(int).
		/// </summary>
		void SetVariableId(IRecipeVariable variable, int id);
		/// <summary>
		/// Returns the variable as IRecipeVariable3 so the caller gets its Id.
		/// </summary>
		IRecipeVariable3 InsertVariableAt(IRecipeVariable var, int iInsertIndex);

		/// <summary>
		/// Removes by Id, not by position.
		/// </summary>
		void Remove(int id);
		IRecipeVariable3 GetVariableById(int id);
	}
}
