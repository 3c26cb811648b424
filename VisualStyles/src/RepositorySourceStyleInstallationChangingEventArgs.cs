/*
 * Cancelable arguments for StyleInstalling and StyleUninstalling that hold the repository source
 * and the style involved.
 */
using System;

namespace PELTELOR.ElreVia.VisualStyles
{
	public class RepositorySourceStyleInstallationChangingEventArgs : CancelEventArgs
	{
		private IVisualizationStyle _style;
		/// <summary>
		/// The source is stored here because the base is CancelEventArgs, not the source arguments;
		/// a null source is reported before a null style.
		/// </summary>
		private IRepositorySource _src;

		public RepositorySourceStyleInstallationChangingEventArgs(IRepositorySource src, IVisualizationStyle style)
		{
			if (src == null)
				throw new ArgumentNullException("src");

			if (style == null)
				throw new ArgumentNullException("style");

			_src = src;
			_style = style;
		}


		public IRepositorySource RepositorySource
		{
			get { return _src; }
		}

		public IVisualizationStyle VisualizationStyle
		{
			get { return _style; }
		}
	}
}
