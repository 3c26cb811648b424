/*
 * Cancelable arguments for RepositorySourceMoving: a non-null source with its old and new priority
 * index.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class RepositorySourceMovingEventArgs : CancelEventArgs
	{
		private IRepositorySource _src;
		private int _iNewIndex;
		private int _iOldIndex;

		/// <summary>
		/// The old index comes before the new one, while the moved arguments take only the new
		/// index.
		/// </summary>
		public RepositorySourceMovingEventArgs(IRepositorySource src, int iOldIndex, int iNewIndex)
		{
			if (src == null)
				throw new ArgumentNullException("src");

			_src = src;
			_iNewIndex = iNewIndex;
			_iOldIndex = iOldIndex;
		}

		public IRepositorySource RepositorySource
		{
			get { return _src; }
		}

		public int NewIndex
		{
			get { return _iNewIndex; }
		}

		public int OldIndex
		{
			get { return _iOldIndex; }
		}


	}
}
