/*
 * Describes a lower and an upper bound, both held as strings, for a variable of a given type
 * class.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[PELTELOR.ElreVia.Core.Components.ReleasedInterface]
	public interface IRecipeVariableBoundaries
	{
		TypeClass Type
		{
			get;
		}

		string LowerBound
		{
			get;
			set;
		}

		string UpperBound
		{
			get;
			set;
		}
	}
}
