/*
 * Adapts one IoRanges.IoRange to the tree-table node interface so the table can show it as a flat
 * row. The view asks GetValue for each column number, and the node answers with the matching field
 * of the range. The node holds no rows below or above it.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// A read-only leaf row for one IORange. It has no children and no parent, and every cell
    /// rejects edits.
    /// </summary>
    class IoRangeSelectNode : ITreeTableNode
    {
        /// <summary>
        /// These values 0..4 are the positions the model gives its columns, so reordering either
        /// side alone shows fields under the wrong headings.
        /// </summary>
        private const int COLUMN_RANGENAME = 0;
        private const int COLUMN_COUNT = 1;
        private const int COLUMN_DATATYPE = 2;
        private const int COLUMN_INDEX = 3;
        private const int COLUMN_NEWPDO = 4;

        /// <summary>
        /// Cells are read from this range on every GetValue call, so the row always shows the
        /// range's current values.
        /// </summary>
        private IoRanges.IoRange _node;
        private IoRangeSelectModel _model;

        /// <summary>
        /// Returns the wrapped range itself, so a caller can go from a selected row back to its
        /// range.
        /// </summary>
        public IoRanges.IoRange ItemData
        {
            get
            {
                return _node;
            }
        }

        public IoRangeSelectNode(IoRanges.IoRange item, IoRangeSelectModel model)
        {
            _node = item;
            _model = model;
        }

        public object GetValue(int nColumnIndex)
        {
            
            switch (nColumnIndex)
            {
                case COLUMN_RANGENAME:
                    return _node.stRangeName;
                case COLUMN_COUNT:
                    return _node.nCount;
                case COLUMN_DATATYPE:
                    return _node.stDatatype;
                case COLUMN_INDEX:
                    // The index is shown in IEC hex notation, not as a plain decimal.
                    IConverterToIEC conv = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
                    // A converter is requested anew on each read and formats uiIndex as an
                    // unsigned integer.
                    return conv.GetInteger(_node.uiIndex, TypeClass.UInt);
                case COLUMN_NEWPDO:
                    return _node.bForceNewTelegram;
            }
            // Reached only when the column index lies outside 0..4.
            throw new ArgumentOutOfRangeException("nColumnIndex");
        }

        public bool HasChildren
        {
            get
            {
                return false;
            }
        }

        public int ChildCount
        {
            get
            {
                return 0;
            }
        }

        public void SetValue(int nColumnIndex, object value)
        {
            // Never called while IsEditable returns false.
            throw new InvalidOperationException("This cell is read-only.");
        }

        /// <summary>
        /// Any node gives 0, since there are no children to search.
        /// </summary>
        public int GetIndex(ITreeTableNode node)
        {
            return 0;
        }

        /// <summary>
        /// Nothing to swap, so this is a no-op.
        /// </summary>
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
            get
            {
                return null;
            }
        }
    }
}
