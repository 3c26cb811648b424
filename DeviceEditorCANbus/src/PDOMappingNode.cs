/*
 * Supplies the read-only tree nodes of the PDO mapping table and the renderer that lightens
 * read-only entries. Each node wraps one PDOITEM and shows its name, index, subindex and bit
 * length in four columns. A node built with a parent registers itself in that parent's child list,
 * so parents must exist first. The renderer looks up the model node behind each view node to
 * decide the text brush.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core;
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	/// <summary>
	/// Tree node for the PDO Mapping tab page
	/// </summary>
	class PDOMappingNode : ITreeTableNode
	{
		/// <summary>
		/// These indices must follow the order in which PDOMappingNodeModel adds its columns: name,
		/// index, subindex, bit length.
		/// </summary>
		const int COLUMN_NAME = 0;
		const int COLUMN_INDEX = 1;
		const int COLUMN_SUBINDEX = 2;
		const int COLUMN_LENGTH = 3;

		private PDOITEM _node;
		private PDOMappingNodeModel _model;
		private System.Collections.ArrayList _children = new System.Collections.ArrayList();
		private PDOMappingNode _root;
		private PDOMappingNode _parent;

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="model"></param>
		public PDOMappingNode(PDOITEM item, PDOMappingNodeModel model, PDOMappingNode parent)
		{
			if (parent == null)
			{
				// Only root nodes set _root; child nodes leave it null.
				_root = this;
			}
			else
			{
				// Registration happens here, so GetIndex on the parent finds the node as soon as
				// the constructor returns.
				parent._children.Add(this);
			}
			_node = item;
			_model = model;
			_parent = parent;
		}

		#region ITreeTableNode Members

		public object GetValue(int nColumnIndex)
		{
			string stName;
			// The converter formats numbers in hexadecimal display mode.
			IConverterToIEC converter = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

		
			string stIndex;
			string stSubIndex;
			switch (nColumnIndex)
			{
				case COLUMN_NAME:
					// A null name is shown as a single space.
					if ((stName = _node.stName) == null)
						return " ";

					return stName;
				case COLUMN_INDEX:
					// The index is formatted as Int and the subindex as SInt.
					stIndex = converter.GetInteger(_node.uiIndex, TypeClass.Int);
					return stIndex;
				case COLUMN_SUBINDEX:
					stSubIndex = converter.GetInteger(_node.usSubIndex, TypeClass.SInt);
					return stSubIndex;
				case COLUMN_LENGTH:
					// A zero length shows as an empty cell; otherwise the raw uint is returned
					// rather than a string.
					if (_node.uiLength == 0)
						return "";
					return _node.uiLength;
				default:
					return " ";
			}
		}


		public virtual void RemoveChild(PDOMappingNode node)
		{
			_children.Remove(node);
		}

		public bool HasChildren
		{
			get { return ChildCount > 0; }
		}

		public int ChildCount
		{
			get { return _children.Count; }
		}

		public void SetValue(int nColumnIndex, Object value)
		{
			// Every cell is read-only, consistent with IsEditable always returning false.
			throw new InvalidOperationException("This cell is read-only.");
		}

		public int GetIndex(ITreeTableNode node)
		{
			return _children.IndexOf(node);
		}


		/// <summary>
		/// Swapping is a no-op, so child order stays the insertion order.
		/// </summary>
		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			// An index outside the child list throws from the ArrayList indexer.
			return (ITreeTableNode)_children[nIndex];
		}


		public bool IsEditable(int nColumnIndex)
		{
			return false;
		}

		public ITreeTableNode Parent
		{
			get { return _parent; }
		}

		public PDOITEM ItemData
		{
			get { return this._node; }
			// Assignments are ignored; the wrapped item is fixed at construction.
			set { }
		}

		#endregion
	}


	class MyPDOLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
	{
		#region class member data

		/// <summary>
		/// One shared instance, without path ellipses, renders all four model columns.
		/// </summary>
		private static ITreeTableViewRenderer s_normalString = new MyPDOLabelTreeTableViewRenderer(false);

		#endregion
		#region ctor

		public MyPDOLabelTreeTableViewRenderer(bool bPathEllipses)
			: base(bPathEllipses)
		{
		}

		#endregion
		#region implemented methods

		/// <summary>
		/// Returns the brush used to paint the node's label text.
		/// </summary>
		/// <param name="node"> The node being rendered.</param>
		/// <param name="nColumnIndex"> The column being rendered.</param>
		/// <returns> Brush this class uses to paint label text.</returns>
		protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
		{
			PDOMappingNode modelNode = node.View.GetModelNode(node) as PDOMappingNode;

			// Read-only items are painted lighter, all others use the default brush
			if (modelNode != null && modelNode.ItemData.bReadOnly)
			{
				// A new brush is created on each call, using a much lighter shade of the view's
				// fore colour.
				return new System.Drawing.SolidBrush(ControlPaint.LightLight(node.View.ForeColor));
			}
			else
			{
				return base.GetForeColorBrush(node, nColumnIndex);
			}
		}

		#endregion

		#region class member methods

		public static ITreeTableViewRenderer NormalString
		{
			get { return s_normalString; }
		}

		#endregion
	}
}
