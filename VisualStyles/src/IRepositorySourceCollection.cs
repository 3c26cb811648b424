using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Ordered by priority, where index 0 is searched first. Changes here only affect the model
	/// until a store call persists them.
	/// </summary>
	[ReleasedInterface]
	public interface IRepositorySourceCollection : IEnumerable<IRepositorySource>
	{
		int Count { get; }
		/// <summary>
		/// The index is a priority position, so it can shift after a move or a remove.
		/// </summary>
		IRepositorySource this[int nIndex] { get; }

		/// <summary>
		/// Creates a new visual styles repository source
		/// NOTE: does not persist the new source
		/// </summary>
		/// <param name="stName">Name of the source (must not cause a double name on this model, can be null for apply default name)
		/// This name will be used as Windows registry subkey if the repository is not internal</param>
		/// <param name="stRootFolder">Root folder of the source, where visual style definition files are looked up. Must
		/// be an existing directory</param>
		/// <param name="bInternal">Indicator for an internal system wide source on the client machine that users are not
		/// allowed to remove</param>
		/// <returns>The new source instance created</returns>
		IRepositorySource AddRepositorySource(string stName, string stRootFolder, bool bInternal);

		/// <summary>
		/// Removes the given repository source from the model
		/// NOTE: does not change the persistence, model just synchronized to persistence (if you want to change the persisted data, make store
		///       call after call to this method.
		/// </summary>
		/// <param name="src">Source to remove</param>
		/// <param name="bDestroy">If true, then the persisted data (and e.g. Windows registry data) is really destroyed and not only the instance of the repository
		/// source contained in the set instance is removed. If false, just the instance is removed, i.e. after another call to load, this repository source would be
		/// usable again</param>
		void RemoveRepositorySource(IRepositorySource src, bool bDestroy);

		/// <summary>
		/// Moves the given source to the new index, which specifies the priority
		/// If the given source has been moved to the top (index 0), then when resolving a visual style
		/// with this source the style will be first searched on this repository source, before the
		/// hierarchy of the other sources is processed.
		/// NOTE: does not change the persistence, model just synchronized to persistence (if you want to change the persisted data, make store
		///       call after call to this method.
		/// </summary>
		/// <param name="src">The source to move (must be contained in the set instance)</param>
		/// <param name="iNewIndex">The new priority index - must not be zero, since the global repository is used at first and has always the
		/// higher priority</param>
		void MoveRepositorySource(IRepositorySource src, int iNewIndex);

	}
}
