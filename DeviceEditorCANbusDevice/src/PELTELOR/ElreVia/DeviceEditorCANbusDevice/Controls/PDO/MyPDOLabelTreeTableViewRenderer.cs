/*
 * Renders the PDO tree's cells as labels, drawing rows whose model node is a PDONode (a PDO row)
 * in bold and leaving mapping rows to the base styling. One shared instance without path ellipses
 * is exposed through NormalString.
 */
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
	/// <summary>
	/// Extends the LabelTreeTableViewRenderer class to alter the style of the PDO nodes
	/// </summary>
	internal class MyPDOLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
	{
		#region Member data
		#endregion Member data

		#region Public properties
		/// <summary>
		/// Every column that PDONodeModel adds uses this one shared renderer.
		/// </summary>
		public static ITreeTableViewRenderer NormalString { get { return s_normalString; } }
		#endregion Public properties

		#region Public methods
		#endregion Public methods

		#region Protected methods
		#endregion Protected methods

		#region Private methods
		#endregion Private methods

		#region Constructors, etc
		public MyPDOLabelTreeTableViewRenderer(bool bPathEllipses)
			: base(bPathEllipses)
		{
		}

		protected override FontStyle GetFontStyle(TreeTableViewNode node, int nColumnIndex)
		{
			// The as-cast yields null for mapping rows, so only PDO rows take the bold branch.
			var PDONode = node.View.GetModelNode(node) as PDONode;
			if (PDONode != null)
			{
				return FontStyle.Bold;
			}
			return base.GetFontStyle(node, nColumnIndex);
		}

		protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
		{
			var item = node.View.GetModelNode(node);
			return base.GetForeColorBrush(node, nColumnIndex);
		}
		#endregion Constructors, etc

		// Singletons
		private static ITreeTableViewRenderer s_normalString = new MyPDOLabelTreeTableViewRenderer(false);
	}
}
