/*
 * Declares the variable list contract and the delegates for its change notifications. The list
 * offers add, remove, position and index lookup. It publishes events when a variable is added or
 * removed, each carrying the matching argument type from VariableEventArgs.
 */
using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	/// <summary>
	/// Each handler receives the sender and an argument object that holds the list and the variable
	/// involved.
	/// </summary>
	public delegate void VariableAddedEventHandler(object sender, VariableAddedEventArgs args);
	public delegate void VariableInsertedEventHandler(object sender, VariableInsertedEventArgs args);
	public delegate void VariableRemovedEventHandler(object sender, VariableRemovedEventArgs args);

	[ReleasedInterface]
	public interface IRecipeVariableList : ICollection
	{
		void Add(IRecipeVariable var);
		void Remove(IRecipeVariable var);

		IRecipeVariable this[int iIndex]
		{
			get;
		}

		int IndexOf(IRecipeVariable var);

		/// <summary>
		/// Only add and remove events are declared here; the inserted handler has no event on this
		/// interface.
		/// </summary>
		event VariableAddedEventHandler VariableAdded;
		event VariableRemovedEventHandler VariableRemoved;
	}
}
