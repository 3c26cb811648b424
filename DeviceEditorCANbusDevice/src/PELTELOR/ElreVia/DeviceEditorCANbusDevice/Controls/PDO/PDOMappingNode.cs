/*
 * Leaf row in the PDO tree that shows one mapping entry under its parent PDO row. It is read-only
 * and has no children, and its cell text comes from a PDOMappingViewItem built from the parent's
 * PDO and this entry.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
	/// <summary>
	/// This class is the tree table node that shows a PDO item and it's corresponding mapping
	/// </summary>
	internal class PDOMappingNode : ITreeTableNode
	{
		private PDOMappingEntry _mappingItem;
		private PDONode _parent;

		#region ITreeTableNode Members

		public PDOMappingNode(PDONode parent, PDOMappingEntry mapping)
		{
			_parent = parent;
			_mappingItem = mapping;
		}


		public int ChildCount
		{
			get { return 0; }
		}
		public bool HasChildren
		{
			get
			{
				return false;
			}
		}

		public PDOMappingEntry MappingItem
		{
			get { return _mappingItem; }
		}

		public ITreeTableNode Parent
		{
			get { return _parent; }
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			return null;
		}

		public int GetIndex(ITreeTableNode node)
		{
			return -1;
		}

		public object GetValue(int nColumnIndex)
		{
			// A new view item is built on each call rather than cached; its first three sub-items
			// feed the name, object and bit-length columns, and any other column index gets an
			// empty string.
			var mapping = new PDOMappingViewItem(new PDOViewItem(_parent.ItemData, 0), _mappingItem);
			switch (nColumnIndex)
			{
				case PDONodeModel.COLUMN_NAME:
					return mapping.SubItems[0].Text;
				case PDONodeModel.COLUMN_OBJECT:
					return mapping.SubItems[1].Text;
				case PDONodeModel.COLUMN_BITLENGTH:
					return mapping.SubItems[2].Text;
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
			// Edits are not expected here because IsEditable returns false for every column.
			throw new NotSupportedException();
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
