/*
 * Root row of the PDO tree for one PDOObject. The constructor creates one PDOMappingNode child per
 * entry in the PDO's mapping list, in list order, so child indexes follow that list. Only the name
 * column carries text; the object and bit-length cells stay blank, and the mapping rows below fill
 * those columns.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
	/// <summary>
	/// A tree node representing a single PDO
	/// </summary>
	internal class PDONode : ITreeTableNode
	{
		#region Member data
		private PDONodeModel _model;
		private PDOObject _PDOitem;
		/// <summary>
		/// Filled only in the constructor, so it mirrors the mapping list as it was at that time.
		/// </summary>
		private List<PDOMappingNode> _children = new List<PDOMappingNode>();
		#endregion Member data

		#region Public properties
		#endregion Public properties

		#region Public methods
		#endregion Public methods

		#region Protected methods
		#endregion Protected methods

		#region Private methods
		#endregion Private methods

		#region Constructors, Finalizers, etc
		public PDONode(PDOObject item, PDONodeModel model)
		{
			_PDOitem = item;
			_model = model;
			foreach (var map in item.lMappings)
			{
				_children.Add(new PDOMappingNode(this, map));
			}
		}
		#endregion Constructors, Finalizers, etc

		#region ITreeTableNode Members
		public int ChildCount
		{
			get { return _children.Count; }
		}
		public bool HasChildren
		{
			get
			{
				return ChildCount > 0;
			}
		}

		public PDOObject ItemData
		{
			get { return _PDOitem; }
		}

		public ITreeTableNode Parent
		{
			// Null marks this node as a root; PDONodeModel adds it through AddRootNode.
			get { return null; }
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			return _children[nIndex];
		}

		public int GetIndex(ITreeTableNode node)
		{
			// A node of another type casts to null, which IndexOf does not find, so the result is
			// -1.
			return _children.IndexOf(node as PDOMappingNode);
		}

		public object GetValue(int nColumnIndex)
		{
			var pdoItem = new PDOViewItem(_PDOitem, 0);
			switch (nColumnIndex)
			{
				case PDONodeModel.COLUMN_NAME:
					return pdoItem.Text;
				case PDONodeModel.COLUMN_OBJECT:
					return string.Empty;
				case PDONodeModel.COLUMN_BITLENGTH:
					return string.Empty;
				default:
					return string.Empty;
			}
		}

		public bool IsEditable(int nColumnIndex)
		{
			return false;
		}


		public void SetValue(int nColumnIndex, object value)
		{
			throw new InvalidOperationException("This cell is read-only.");
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}
		#endregion
	}
}
