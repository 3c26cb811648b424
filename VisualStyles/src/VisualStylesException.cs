/*
 * Base of the repository exceptions here, derived from ApplicationException, with message and
 * inner-exception constructors.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class VisualStylesException : ApplicationException
	{
		public VisualStylesException()
			: base()
		{ }

		public VisualStylesException(string stMsg)
			: base(stMsg)
		{ }

		public VisualStylesException(string stMsg, Exception inner)
			: base(stMsg, inner)
		{ }

	}
}
