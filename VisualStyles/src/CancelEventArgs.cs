/*
 * Base for cancelable event arguments: Cancel stores a non-null exception in CancelException,
 * which stays null until then.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public abstract class CancelEventArgs : EventArgs
	{
		private Exception _ex;

		public Exception CancelException
		{
			get { return _ex; }
		}

		public void Cancel(Exception ex)
		{
			if (ex == null)
				throw new ArgumentNullException("ex");

			_ex = ex;
		}
	}
}
