/*
 * Supplies the argument objects for variable list change events. The base class stores the changed
 * list and the variable. Its Variable property is protected, so each subclass exposes the variable
 * under its own name: AddedVar, InsertedVariable or RemovedVar. The insert and remove arguments
 * also carry an index, stored exactly as the caller passed it.
 */
using System;

namespace PELTELOR.ElreVia.RecipeManObject
{
	/// <summary>
	/// Both fields are set once in the constructor and exposed only through getters, so an argument
	/// object does not change after it is built.
	/// </summary>
	public class VariableEventArgsBase : System.EventArgs
	{
		IRecipeVariableList _changedList;
		IRecipeVariable _Var;

		public VariableEventArgsBase(IRecipeVariableList varList, IRecipeVariable var)
		{
			_changedList = varList;
			_Var = var;
		}

		public IRecipeVariableList ChangedList
		{
			get
			{
				return _changedList;
			}
		}

		/// <summary>
		/// This property is protected so that handlers read the variable through the name used by
		/// each subclass, not through a shared accessor.
		/// </summary>
		protected IRecipeVariable Variable
		{
			get
			{
				return _Var;
			}
		}
	}

	public class VariableAddedEventArgs : VariableEventArgsBase
	{
		public VariableAddedEventArgs(IRecipeVariableList varList, IRecipeVariable var) : base(varList, var)
		{
		}

		public IRecipeVariable AddedVar
		{
			get
			{
				return Variable;
			}
		}
	}

	/// <summary>
	/// InsertionIndex holds the position given when the argument object was built; this class does
	/// not check it against the list.
	/// </summary>
	public class VariableInsertedEventArgs : VariableEventArgsBase
	{
		int _iInsertionIndex;
		public VariableInsertedEventArgs(IRecipeVariableList varList, IRecipeVariable var, int iInsertionIndex)
			: base(varList, var)
		{
			_iInsertionIndex = iInsertionIndex;
		}

		public IRecipeVariable InsertedVariable
		{
			get
			{
				return Variable;
			}
		}

		public int InsertionIndex
		{
			get
			{
				return _iInsertionIndex;
			}
		}
	}

	/// <summary>
	/// Holds the removed variable together with an index, so a handler can still identify the
	/// variable after it has left the list.
	/// </summary>
	public class VariableRemovedEventArgs : VariableEventArgsBase
	{
		int _iRemovedIndex;

		public VariableRemovedEventArgs(IRecipeVariableList varList, IRecipeVariable removedVar, int iRemovedIndex)
			: base(varList, removedVar)
		{
			_iRemovedIndex = iRemovedIndex;
		}

		public IRecipeVariable RemovedVar
		{
			get
			{
				return Variable;
			}
		}

		/// <summary>
		/// Returns the index supplied to the constructor unchanged; nothing here checks it against
		/// the list's current Count.
		/// </summary>
		public int RemovedVarIndex
		{
			get
			{
				return _iRemovedIndex;
			}
		}
	}
}
