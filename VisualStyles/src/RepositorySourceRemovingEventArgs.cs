/*
 * Cancelable arguments for RepositorySourceRemoving that carry the source; the constructor throws
 * ArgumentNullException when it is null.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class RepositorySourceRemovingEventArgs : CancelEventArgs
	{
		private IRepositorySource _src;

		public RepositorySourceRemovingEventArgs(IRepositorySource src)
		{
			if (src == null)
				throw new ArgumentNullException("src");

			_src = src;
		}

		public IRepositorySource RepositorySource
		{
			get { return _src; }
		}

	}
}
