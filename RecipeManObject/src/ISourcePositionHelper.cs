/*
 * Converts between a long source position and a position description. The description names a
 * recipe or variable and a detail within it.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface ISourcePositionInfo
	{
		IRecipe Recipe
		{
			get;
			set;
		}

		IRecipeVariable Variable
		{
			get;
			set;
		}

		bool RecipeName
		{
			get;
			set;
		}

		int RecipeValueNumber
		{
			get;
			set;
		}

		VariablePositionInfo VariableDetails
		{
			get;
			set;
		}
	}

	/// <summary>
	/// CreateNewPositionInfo gives an empty description to fill in and pass to GetSourcePosition;
	/// GetPositionInfo goes the other way, from a position to a description.
	/// </summary>
	[ReleasedInterface]
	public interface ISourcePositionHelper
	{
		ISourcePositionInfo CreateNewPositionInfo();
		ISourcePositionInfo GetPositionInfo(long lPosition);
		long GetSourcePosition(ISourcePositionInfo info);
	}
}
