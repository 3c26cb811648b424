/*
 * Tree model behind the PDO view: it defines three read-only text columns (name, object and bit
 * length) and adds each PDO as a root PDONode, counting how many were added. AddPDOForm creates
 * one per SetFormData call, fills it and then assigns it to the view.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
	/// <summary>
	/// The tree model node that dictates what displays in a PDOView
	/// </summary>
	internal class PDONodeModel : AbstractTreeTableModel
	{
		#region Member data
		/// <summary>
		/// These indexes must match the order in which the constructor adds the columns: name 0,
		/// object 1, bit length 2.
		/// </summary>
		public const int COLUMN_BITLENGTH = 2;
		public const int COLUMN_NAME = 0;
		public const int COLUMN_OBJECT = 1;
		private TreeTableView _view;
		private uint _uiNumberOfItems;
		#endregion Member data

		#region Public properties

		public TreeTableView View { get { return _view; } } 
		#endregion Public properties

		#region Public methods
		#endregion Public methods

		#region Protected methods
		#endregion Protected methods

		#region Private methods
		#endregion Private methods

		#region Constructors, Finalizers, etc
		public PDONodeModel(TreeTableView view)
		{
			_view = view;
			UnderlyingModel.AddColumn(Strings.PDO_ColumnName, HorizontalAlignment.Left, MyPDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.PDO_ColumnObject, HorizontalAlignment.Left, MyPDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.PDO_ColumnBitLength, HorizontalAlignment.Left, MyPDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
		}

		public PDONode AddPDONode(PDOObject item)
		{
			var node = new PDONode(item, this);
			UnderlyingModel.AddRootNode(node);
			// Counts root PDO rows only, not mapping rows; nothing in this class decrements it.
			_uiNumberOfItems++;
			return node;
		}
		public uint NumberOfItems
		{
			get
			{
				return _uiNumberOfItems;
			}
		}
		#endregion Constructors, Finalizers, etc
	}
}
