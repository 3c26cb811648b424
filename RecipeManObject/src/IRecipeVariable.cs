using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[PELTELOR.ElreVia.Core.Components.ReleasedInterface]
	public interface IRecipeVariable
	{
		string VariableName
		{
			get;
			set;
		}

		string Name
		{
			get;
			set;
		}

		TypeClass Type
		{
			get;
		}

		string TypeAsString
		{
			get;
		}

		/// <summary>
		/// Returns boundaries of the right type; the only kind the Boundaries setter accepts.
		/// </summary>
		IRecipeVariableBoundaries CreateBoundaries();

		/// <summary>
		/// A variable can either have no boundaries (null) or have boundaries that are valid for the type.
		/// If you assign boundaries, make sure they are compatible (created from CreateBoundaries()).
		/// </summary>
		/// <exception cref="InvalidTypeForBoundariesException">Thrown when the provided Boundaries are not for the current type</exception>
		IRecipeVariableBoundaries Boundaries
		{
			get;
			set;
		}
	}
}
