using System;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	/// <summary>
	/// Data model to show the mapped variables
	/// </summary>
	class PDOMappingNodeModel : AbstractTreeTableModel
	{
		#region class data

		private TreeTableView _view;
		
		#endregion

		#region ctor

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="view">The view using this model.</param>
		public PDOMappingNodeModel(TreeTableView view)
		{
			// Initialize data.
			this._view = view;

			// Add the data columns.
			UnderlyingModel.AddColumn(Strings.TreetableColumnName, HorizontalAlignment.Left, MyPDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.TreetableColumnIndex, HorizontalAlignment.Left, MyPDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.TreetableColumnSubIndex, HorizontalAlignment.Left, MyPDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.TreetableColumnBitLength, HorizontalAlignment.Left, MyPDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
		}

		#endregion

		#region class member methods

		/// <summary>
		/// BeginUpdate and EndUpdate bracket the insert so the view redraws once, and EndUpdate
		/// runs even if adding fails.
		/// </summary>
		public PDOMappingNode AddPDORootNode(PDOITEM item)
		{
			PDOMappingNode node = null;
			try
			{			
				this._view.BeginUpdate();
				node = new PDOMappingNode(item, this, null);
				UnderlyingModel.AddRootNode(node);
			}
			finally
			{
				this._view.EndUpdate();
			}

			return node;
		}

		/// <summary>
		/// The node constructor has already appended the node to the parent, so GetIndex returns
		/// its final position for the insert event.
		/// </summary>
		public void AddPDOChild(PDOITEM item, PDOMappingNode parent)
		{
			try
			{
				this._view.BeginUpdate();
				
				PDOMappingNode node = new PDOMappingNode(item, this, parent);
				RaiseInserted(new TreeTableModelEventArgs(parent,
						  parent.GetIndex(node),
						  node));
			}
			finally
			{
				this._view.EndUpdate();
			}
		}

		/// <summary>
		/// Root nodes are looked up in the model's sentinel, because their Parent is null.
		/// </summary>
		public void RaiseChanged(PDOMappingNode node)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}

			// Get the index from the node's parent (or the sentinel node if this is
			// a root level node).
			int nIndex = node.Parent != null ?
				node.Parent.GetIndex(node) : UnderlyingModel.Sentinel.GetIndex(node);

			RaiseChanged(new TreeTableModelEventArgs(node.Parent,
												   nIndex,
												   node));
		}

		/// <summary>
		/// The index must be read before the child is removed, since GetIndex returns -1
		/// afterwards.
		/// </summary>
		public void RemoveNode(PDOMappingNode node)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}

			// The node's index gets used a lot so let's get it now for efficiency.
			int nIndex = node.Parent != null ?
				node.Parent.GetIndex(node) : UnderlyingModel.Sentinel.GetIndex(node);

			// Next steps depend on whether this is a child node or a root node.
			if (node.Parent != null)
			{
				PDOMappingNode parent = (PDOMappingNode)node.Parent;

				// The node is being removed from its parent.
				parent.RemoveChild(node);

				// Raise an event.
				RaiseRemoved(new TreeTableModelEventArgs(parent,
													   nIndex,
													   node));
			}
			else
			{
				// The node is being removed from the model.  RemoveRootNode raises the
				// event for us.
				UnderlyingModel.RemoveRootNode(nIndex);
			}

		}

		/// <summary>
		/// Raises a structure change anchored on the first root node; does nothing when the model
		/// is empty.
		/// </summary>
		public void Invalidate()
		{
			if (UnderlyingModel.Sentinel.ChildCount > 0)
			{
				ITreeTableNode node = UnderlyingModel.Sentinel.GetChild(0);
				int nIndex = node.Parent != null ?
					node.Parent.GetIndex(node) : UnderlyingModel.Sentinel.GetIndex(node);
				RaiseStructureChanged(new TreeTableModelEventArgs(null, nIndex, node));
			}
		}
		#endregion

		#region class data access

		public TreeTableView View
		{
			get { return this._view; }
		}

		
		#endregion
	}
}
