/*
 * Adds the source's new index to the repository source arguments; the index is stored as given.
 */
namespace PELTELOR.ElreVia.VisualStyles
{
	public class RepositorySourceMovedEventArgs : RepositorySourceEventArgs
	{
		private int _iNewIndex;

		public RepositorySourceMovedEventArgs(IRepositorySource src, int iNewIndex)
			: base(src)
		{
			_iNewIndex = iNewIndex;
		}

		public int NewIndex
		{
			get { return _iNewIndex; }
		}
	}
}
