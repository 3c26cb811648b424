/*
 * Adds a non-null style to the source arguments for StyleInstalled and StyleUninstalled; the base
 * constructor checks the source first.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class RepositorySourceStyleEventArgs : RepositorySourceEventArgs
	{
		private IVisualizationStyle _style;

		public RepositorySourceStyleEventArgs(IRepositorySource src, IVisualizationStyle style) : base(src)
		{
			if (style == null)
				throw new ArgumentNullException("style");

			_style = style;
		}

		public IVisualizationStyle VisualizationStyle
		{
			get { return _style; }
		}
	}
}
