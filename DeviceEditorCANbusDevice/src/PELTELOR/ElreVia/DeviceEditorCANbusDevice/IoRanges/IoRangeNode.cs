using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using System;
using LM = PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges
{
    internal class IoRangeNode : IoRangeNodeBase
    {
        public IoRangeNode(IoRange item, IoRangeModel model)
            : base(item, model)
        {
        }

        /// <summary>Gets the <tt>IoRange</tt> underlying this node.</summary>
        public new IoRange ItemData
        {
            get
            {
                return base.ItemData as IoRange;
            }
        }


        /// <summary>Gets the model this node is part of.</summary>
        public new IoRangeModel Model
        {
            get
            {
                return base.Model as IoRangeModel;
            }
        }
    }

    /// <summary>
    /// Flat, read-only row for one range: no children, no parent, and no cell can be edited.
    /// </summary>
    internal class IoRangeNodeBase : ITreeTableNode
    {
        /// <summary>
        /// Shared converter that shows the object index in hexadecimal, in IEC notation.
        /// </summary>
        protected static LM.IConverterToIEC conv = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, LM.DisplayMode.Hexadecimal);

        private IoRangeModelBase _model;
        private IoRangeBase _node;


        public IoRangeNodeBase(IoRangeBase item, IoRangeModelBase model)
        {
            _node = item;
            _model = model;
        }

        /// <summary>Gets the number of children of this node. Always zero.</summary>
        public int ChildCount
        {
            get { return 0; }
        }

        /// <summary>Gets whether this node has children. Always false.</summary>
        public bool HasChildren
        {
            get { return false; }
        }

        /// <summary>Gets the parent node of this node. Always <b>null</b>.</summary>
        public ITreeTableNode Parent
        {
            get { return null; }
        }

        protected IoRangeBase ItemData
        {
            get { return _node; }
        }

        protected IoRangeModelBase Model
        {
            get { return _model; }
        }

        /// <summary>Gets the child at the specific index. Always <b>null</b></summary>
        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        /// <summary>Gets the index of the specified node within this node. Always zero.</summary>
        public int GetIndex(ITreeTableNode node)
        {
            return 0;
        }

        /// <summary>
        /// Gets the value of the cell in this row with the specified index.
        /// </summary>
        /// <param name="nColumnIndex">The index of the column of the value to get.</param>
        /// <returns>The value of the cell in this row with the specified index.</returns>
        public virtual object GetValue(int nColumnIndex)
        {
            if (nColumnIndex == _model.ColumnIndex_RangeName)
            {
                return new IconLabelTreeTableViewCellData(_node.IOType == IORangeEnum.Output ? IconHelper.s_imgOutputChannel : IconHelper.s_imgInputChannel, _node.stRangeName);
            }
            else if (nColumnIndex == _model.ColumnIndex_Count)
            {
                return _node.nCount;
            }
            else if (nColumnIndex == _model.ColumnIndex_Datatype)
            {
                return _node.stDatatype;
            }
            else if (nColumnIndex == _model.ColumnIndex_Index)
            {
                return conv.GetInteger(_node.uiIndex, LM.TypeClass.TYPE_UINT);
            }
            else if (nColumnIndex == _model.ColumnIndex_NewTelegram)
            {
                return _node.bForceNewTelegram;
            }
            // Thrown for any column that this model did not register.
            throw new ArgumentOutOfRangeException("nColumnIndex");
        }

        /// <summary>
        /// Determines whether the cell in this row with the specified index can be edited.
        /// </summary>
        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        /// <summary>Cannot be called, all cells are read-only.</summary>
        public void SetValue(int nColumnIndex, object value)
        {
            throw new InvalidOperationException("This cell is read-only.");
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            // noop
        }
    }
}
