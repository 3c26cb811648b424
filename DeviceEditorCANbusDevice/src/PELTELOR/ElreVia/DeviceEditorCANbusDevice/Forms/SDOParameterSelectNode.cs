/*
 * Read-only leaf row that shows one SDOParameter in a tree table, with four columns: name, count,
 * datatype and object index. The index is formatted as hex through the language model's IEC
 * converter.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms
{
	internal class SDOParameterSelectNode : ITreeTableNode
	{
		const int COLUMN_RANGENAME = 0;
		const int COLUMN_COUNT = 1;
		const int COLUMN_DATATYPE = 2;
		const int COLUMN_INDEX = 3;

		SDOParameter _node;
		SDOParameterSelectModel _model;

		public SDOParameter ItemData
		{
			get
			{
				return _node;
			}
		}

		public SDOParameterSelectNode(SDOParameter item, SDOParameterSelectModel model)
		{
			_node = item;
			_model = model;
		}

		#region ITreeTableNode Members

		/// <summary>
		/// Column 3 formats uiIndex as a hex DINT through the IEC converter; any column outside 0
		/// to 3 throws ArgumentOutOfRangeException.
		/// </summary>
		public object GetValue(int nColumnIndex)
		{
			IConverterToIEC iec;
			switch (nColumnIndex)
			{
				case COLUMN_RANGENAME:
					return _node.stRangeName;
				case COLUMN_COUNT:
					return _node.nCount;
				case COLUMN_DATATYPE:
					return _node.stDatatype;
				case COLUMN_INDEX:
					iec = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hex);
					return iec.GetInteger(_node.uiIndex, TypeClass.TYPE_DINT);
				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public bool HasChildren
		{
			get { return false; }
		}

		public int ChildCount
		{
			get { return 0; }
		}

		/// <summary>
		/// Always throws; IsEditable returns false for every column, so the table is not expected
		/// to call it.
		/// </summary>
		public void SetValue(int nColumnIndex, object value)
		{
			throw new InvalidOperationException("This cell is read-only.");
		}

		/// <summary>
		/// A leaf has no children, so the index is always 0.
		/// </summary>
		public int GetIndex(ITreeTableNode node)
		{
			return 0;
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			return null;
		}

		public bool IsEditable(int nColumnIndex)
		{
			return false;
		}

		public ITreeTableNode Parent
		{
			get { return null; }
		}

		#endregion
	}
}
