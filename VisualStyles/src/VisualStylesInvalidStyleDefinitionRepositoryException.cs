/*
 * Narrowest exception here: handlers for VisualStylesRepositoryException or VisualStylesException
 * also catch it, and each constructor forwards its arguments unchanged.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class VisualStylesInvalidStyleDefinitionRepositoryException : VisualStylesRepositoryException
	{
		public VisualStylesInvalidStyleDefinitionRepositoryException()
			: base()
		{ }

		public VisualStylesInvalidStyleDefinitionRepositoryException(string stMsg)
			: base(stMsg)
		{ }

		public VisualStylesInvalidStyleDefinitionRepositoryException(string stMsg, Exception inner)
			: base(stMsg, inner)
		{ }
	}
}
