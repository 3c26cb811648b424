/*
 * Holds a non-null repository source; used by the added and removed events and as a base for other
 * arguments.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class RepositorySourceEventArgs : EventArgs
	{
		private IRepositorySource _src;

		public RepositorySourceEventArgs(IRepositorySource src)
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
