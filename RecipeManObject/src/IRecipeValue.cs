/*
 * Describes one recipe value: a type class, with the content held as a string.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[PELTELOR.ElreVia.Core.Components.ReleasedInterface]
	public interface IRecipeValue
	{
		TypeClass Type
		{
			get;
		}

		string Value
		{
			get; 
			set;
		}
	}
}
