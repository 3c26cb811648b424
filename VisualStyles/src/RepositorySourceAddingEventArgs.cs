/*
 * Cancelable arguments for RepositorySourceAdding that carry the new source's name; the
 * constructor rejects a null name.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class RepositorySourceAddingEventArgs : CancelEventArgs
	{
		private string _stRepName;

		public RepositorySourceAddingEventArgs(string stRepName)
		{
			if (stRepName == null)
				throw new ArgumentNullException("stRepName");

			_stRepName = stRepName;
		}

		public string RepositoryName
		{
			get { return _stRepName; }
		}
	}
}
