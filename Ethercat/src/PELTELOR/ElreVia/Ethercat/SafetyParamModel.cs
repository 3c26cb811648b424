/*
 * Shows safety parameter entries (SDOITEM) as rows of a four-column tree table, and reads and
 * writes their values in one byte array held by the model. SafetyParamModel owns the view and that
 * buffer. Nodes are created through AddRootNode and AddChild, which wrap each insertion in
 * BeginUpdate/EndUpdate. Each SafetyParamNode decodes its value from the buffer using its start
 * and end bit positions, and offers it as an enum choice, a real, or a ranged integer cell. Edits
 * are written back to the same buffer before a change event is raised. SafetyParamComparer orders
 * nodes by object index alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls.Controls;


namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Of the four columns, only the value column is added with the final flag set to true, and it
    /// uses the generic renderer and editor.
    /// </summary>
    class SafetyParamModel : AbstractTreeTableModel
    {
        TreeTableView _view;
        /// <summary>
        /// This is the parameter image that every node decodes from in GetValue and encodes into in
        /// SetValue, through SafetyParam.
        /// </summary>
        byte[] _byData;

        public SafetyParamModel(TreeTableView view)
        {
            _view = view;

            UnderlyingModel.AddColumn(Strings.TreetableColumnIndexSubIndex, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnFlags, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnValue, HorizontalAlignment.Left, GenericCellTreeTableViewRenderer.Generic, MyGenericCellTreeTableViewEditor.Silent, true);
        }

        /// <summary>
        /// A null parent makes the node its own root. EndUpdate sits in finally, so the view's
        /// update calls stay balanced even if construction or insertion throws.
        /// </summary>
        public SafetyParamNode AddRootNode(SDOITEM item)
        {
            SafetyParamNode node = null;
            try
            {
                _view.BeginUpdate();
                node = new SafetyParamNode(item, this, null);
                UnderlyingModel.AddRootNode(node);
            }
            finally
            {
                _view.EndUpdate();
            }
            return node;
        }

        public void AddChild(SDOITEM item, SafetyParamNode parent)
        {
            try
            {
                _view.BeginUpdate();
                // The node constructor has already appended the node to parent's child list, so
                // GetIndex finds its position for the insert event. A null parent would throw on
                // parent.GetIndex.
                SafetyParamNode node = new SafetyParamNode(item, this, parent);
                RaiseInserted(new TreeTableModelEventArgs(parent, parent.GetIndex(node), node));
            }
            finally
            {
                _view.EndUpdate();
            }
        }

        public TreeTableView View
        {
            get { return _view; }
        }

        public byte[] SafetyParam
        {
            get { return _byData; }
            set { _byData = value; }
        }
    }


    class SafetyParamNode : ITreeTableNode
    {
        const int COLUMN_INDEX = 0;
        const int COLUMN_NAME = 1;
        const int COLUMN_FLAGS = 2;
        const int COLUMN_VALUE = 3;

        private SDOITEM _node;
        public SDOITEM ItemData
        {
            get { return _node; }
        }
        private SafetyParamModel _model;
        private ArrayList _children = new ArrayList();
        private SafetyParamNode _root;
        private SafetyParamNode _parent;

        /// <summary>
        /// Registration with the parent happens here, so a child is visible through GetIndex and
        /// GetChild as soon as it exists.
        /// </summary>
        public SafetyParamNode(SDOITEM item, SafetyParamModel model, SafetyParamNode parent)
        {
            if (parent == null)
                _root = this;
            else
                parent._children.Add(this);

            _node = item;
            _model = model;

            _parent = parent;
        }

        public object GetValue(int nColumnIndex)
        {
            IConverterToIEC Conv = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Normal);


            switch (nColumnIndex)
            {
                case COLUMN_INDEX:
					// An index of 0 marks an entry without an object index, and its name is shown
					// in the index column instead.
					if (_node.uiIndex == 0)
					{
						return _node.sName;
					}
					else
					{
						// Only a parentless entry with subindex 0 shows its full index. Child rows
						// show just ":" followed by the two-digit hex subindex.
						if (_node.usSubIndex == 0 && _parent == null)
						{
							return Conv.GetInteger(_node.uiIndex, TypeClass.Hex4Digit) + ":16#00";
						}
						else
						{
							return ":" + Conv.GetInteger(_node.usSubIndex, TypeClass.Hex2Digit);
						}
					}
                    
                case COLUMN_NAME:
					return _node.sName;

                case COLUMN_FLAGS:
					return _node.sFlags;

                case COLUMN_VALUE:
					// Entries that are not safety mappings show an empty value, which matches
					// IsEditable returning false for them.
					if (!_node.bIsSafetyMapping)
					{
						return string.Empty;
					}
					DataType type;
					// Narrow fields are addressed by bit positions within a byte. For example,
					// start 3 and end 5 gives DataType(3, 5). Wider fields use the declared type
					// and a byte count: start 16 and end 31 gives (15 + 7) / 8 = 2 bytes.
					if (_node.uiEndBit - _node.uiStartBit <= 8)
					{
						type = new DataType((int)_node.uiStartBit % 8, (int)_node.uiEndBit % 8);
					}
					else
					{
						type = new DataType(_node.sDataType, (int)(_node.uiEndBit - _node.uiStartBit + 7) / 8);
					}
                    // The byte offset is the start bit divided by 8 using integer division, so bit
                    // 19 reads from byte 2.
                    long nValue = PrmDataUtil.GetValue(_model.SafetyParam, _node.uiStartBit / 8, type);
                    
                    if(_node.htEnumTexts != null && _node.htEnumTexts.Count > 0)
                    {
                        try
                        {
                            // The position of the matching key in the hashtable's enumeration
                            // order is used as the selection index into Values, which is
                            // enumerated in the same order. If the loop ends with nIndex equal to
                            // Count, no key matched and the plain numeric display follows. Non-int
                            // keys throw on the cast, and the empty catch also falls through to
                            // the numeric display.
                            int nIndex = 0;
                            foreach (DictionaryEntry entry in _node.htEnumTexts)
                            {
                                if ((int)entry.Key == (int)nValue)
                                    break;
                                nIndex++;
                            }
                            if (nIndex < _node.htEnumTexts.Count)
                            {
                                FixedChoiceCellTreeTableViewCellData data = new FixedChoiceCellTreeTableViewCellData(nIndex, _node.htEnumTexts.Values);

                                return data;
                            }
                        }
                        catch { }
                    }

					// Real-typed entries show the item's stored sValue text, not a value decoded
					// from the buffer.
					if(_node.sDataType.ToLowerInvariant().Contains("real"))
					{
						return new RealCellTreeTableViewCellData(_node.sValue);
                    }

					long min = long.MinValue, max = long.MaxValue;
					if (_node.sDataType == "")//not known
					{
						// With no declared type, the bounds come from uiSize bits. Subtraction
						// binds tighter than the shift, so for 8 bits max = 255 and min = -1 << 7
						// = -128.
						byte nBits = (byte)_node.uiSize;
                        max = (1L << nBits) - 1;
                        min = ((long)-1 << nBits -1);
					}
					// RangeConverter is handed to the cell to parse text the user types.
					Range32CellTreeTableViewCellData rangeData = new Range32CellTreeTableViewCellData(((long)nValue).ToString(),
                       
                        (long)min, (long)max, true, RangeConverter);

                    return rangeData;

                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        /// <summary>
        /// The IEC literal is parsed, then converted to Int32 or UInt32 and widened to long. Any
        /// failure, including a value outside those ranges, is rethrown as a plain Exception
        /// carrying the localized "value not allowed" message.
        /// </summary>
        private long RangeConverter(string stValue, bool bSigned)
		{
			IConverterFromIEC inst = SystemInstances.LanguageModelMgr.GetConverterFromIEC();
			object o;
			TypeClass type;
            try
            {
				inst.GetLiteralValue(stValue, out o, out type);
				if (bSigned)
				{
					return Convert.ToInt32(o);
				}
				else
				{
					return Convert.ToUInt32(o);
				}
            }
            catch (Exception)
            {
                //parsing does not work (e.g. FF instead of 16#FF)
                throw new Exception(Strings.Error_Value_not_allowed);
            }
		}

        public bool HasChildren
        {
            get { return ChildCount > 0; }
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        /// <summary>
        /// Only the value column is writable. Any failure while converting or storing leaves
        /// changed false, and the method then throws InvalidOperationException.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            bool changed = false;
            if (COLUMN_VALUE == nColumnIndex)
            {
                try
                {
                    long lValue = 0;
                    if (typeof(FixedChoiceCellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
                    {
                        FixedChoiceCellTreeTableViewCellData data = (FixedChoiceCellTreeTableViewCellData)value;
                        // The chosen text is mapped back to its key. The loop does not break, so
                        // if texts repeat, the last matching entry wins, and if nothing matches,
                        // lValue stays 0.
                        string stSelection = (string)data.Items[data.Selection];
                        foreach (DictionaryEntry entry in _node.htEnumTexts)
                        {
                            if ((string)entry.Value == stSelection)
                            {
                                lValue = (int)entry.Key;
                            }
                        }
                    }
                    else
						lValue = (long)value;

					DataType tt;
					// This is the same field layout as in GetValue, so the write lands on exactly
					// the bits that were read.
					if (_node.uiEndBit - _node.uiStartBit <= 8)
					{
						tt = new DataType((int)_node.uiStartBit % 8, (int)_node.uiEndBit %8);
					}
					else
					{
						tt = new DataType(_node.sDataType, (int)(_node.uiEndBit - _node.uiStartBit + 7) / 8);
					}

					PrmDataUtil.SetValue(_model.SafetyParam, _node.uiStartBit / 8, tt, lValue);
                    changed = true;

                }
                catch            
                {
                    //unable to convert to Type
                }
            }


            if (changed)
            {
                _model.RaiseChanged(new TreeTableModelEventArgs(this, nColumnIndex, this));
            }
            else
            {
                throw new InvalidOperationException("This cell is read-only.");
            }

        }

        public int GetIndex(ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            //Nothing to do
        }

        /// <summary>
        /// An index at or past the end returns null. A negative index still reaches ArrayList,
        /// which throws.
        /// </summary>
        public ITreeTableNode GetChild(int nIndex)
        {
            if (nIndex < _children.Count)
                return (ITreeTableNode)_children[nIndex];
            else
                return null;

        }

        public bool IsEditable(int nColumnIndex)
        {
            if (nColumnIndex == COLUMN_VALUE && _node.bIsSafetyMapping)
                return true;
            else
                return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }
    }


    class SafetyParamComparer : IComparer
    {
        #region IComparer Members

        /// <summary>
        /// Entries that share an object index, such as subentries of one object, compare as equal.
        /// A null on either side also compares as equal.
        /// </summary>
        public int Compare(object x, object y)
        {
            SafetyParamNode n1 = (SafetyParamNode)x;
            SafetyParamNode n2 = (SafetyParamNode)y;
            if (n1 == null || n2 == null)
                return 0;
            if (n1.ItemData.uiIndex == n2.ItemData.uiIndex)
                return 0;
            if (n1.ItemData.uiIndex < n2.ItemData.uiIndex)
                return -1;
            return 1;
        }

        #endregion
    }
}
