/*
 * Derives from VisualStylesException and is the base of the invalid-definition exception; its
 * constructors forward their arguments unchanged.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class VisualStylesRepositoryException : VisualStylesException
	{
		public VisualStylesRepositoryException()
			: base()
		{ }

		public VisualStylesRepositoryException(string stMsg)
			: base(stMsg)
		{ }

		public VisualStylesRepositoryException(string stMsg, Exception inner)
			: base(stMsg, inner)
		{ }
	}
}
