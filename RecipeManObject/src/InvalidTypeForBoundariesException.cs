/*
 * Reports boundaries that do not fit a variable's type, keeping both the boundaries that were
 * given and boundaries built for the variable.
 */
using System;

namespace PELTELOR.ElreVia.RecipeManObject
{
	public class InvalidTypeForBoundariesException : System.Exception
	{
		IRecipeVariableBoundaries _provided;
		IRecipeVariableBoundaries _wanted;

		public InvalidTypeForBoundariesException(IRecipeVariableBoundaries provided, IRecipeVariable var)
		{
			_provided = provided;
			// The wanted boundaries are made by the variable's own CreateBoundaries when the
			// exception is built, so var must not be null.
			_wanted = var.CreateBoundaries();
		}

		public IRecipeVariableBoundaries ProvidedBoundaries
		{
			get
			{
				return _provided;
			}
		}

		public IRecipeVariableBoundaries WantedBoundaries
		{
			get
			{
				return _wanted;
			}
		}

		public override string ToString()
		{
			return string.Format("Provided Boundaries of Type {0} but requested Type {1}", _provided.LowerBound.GetType(), _wanted.LowerBound.GetType());
		}
	}
}
