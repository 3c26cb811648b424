using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using System.Collections;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Tree node for a CIP parameter
    /// </summary>
    public class ParamNode : ITreeTableNode, ICIPParameterItemProvider
    {
        //-------------------------------------------------
        #region Private Fields
        private CIPParameter _param;    //parameter for node
        private EthernetIPParameterModel _model; //parameter model
        private System.Collections.Hashtable _cellItems = new System.Collections.Hashtable()
            ;
        #endregion Private Fields

        //-------------------------------------------------
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ParamNode"/> class.
        /// </summary>
        /// <param name="item">The parameter.</param>
        /// <param name="model">The parameter model.</param>
        public ParamNode(CIPParameter item, EthernetIPParameterModel  model)
        {
            this._param = item;
            this._model = model;

            // Maps each enum value to its display string. When a value is repeated, the first
            // entry wins and later ones are dropped instead of making Add throw.
            if (item.EnumtypeList != null)
            {
                this._cellItems = new Hashtable(item.EnumtypeList.Count);
                foreach (EnumType e in item.EnumtypeList)
                {
                    if (!this._cellItems.Contains(e.lEnumValue))
                    {
                        this._cellItems.Add(e.lEnumValue, e.stEnumString);
                    }
                }
            }
        }

        #endregion Public Constructors

        //-------------------------------------------------
        #region Public Properties

        /// <summary>
        /// Gets or sets the parameter.
        /// </summary>
        /// <value>
        /// The parameter.
        /// </value>
        public CIPParameter ItemData          
        {
            get { return this._param; }
            set
            {
                this._param = value;
                // The map is rebuilt only when the new parameter has an enum list; otherwise the
                // map built for the previous parameter stays in place.
                if (this._param.EnumtypeList != null)
                {
                    this._cellItems = new Hashtable(this._param.EnumtypeList.Count);
                    foreach (EnumType e in this._param.EnumtypeList)
                    {
                        if (!this._cellItems.Contains(e.lEnumValue))
                        {
                            this._cellItems.Add(e.lEnumValue, e.stEnumString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stored only; GetValue, SetValue and IsEditable do not consult it.
        /// </summary>
        private bool _bReadOnly = false;
        public bool ReadOnly
        {
            get { return this._bReadOnly; }
            set { this._bReadOnly = value; }
        }

        #endregion Public Properties

        //-------------------------------------------------
        #region ITreeTableNode Members

        /// <summary>
        /// Gets the value at the specified column.
        /// </summary>
        /// <param name="nColumnIndex">Index of the column.</param>
        /// <returns>
        /// object
        /// </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">nColumnIndex;Column index is invalid.</exception>
        public object GetValue(int nColumnIndex)
        {            
            // The converter returned here is not used by any of the cases below.
            APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
        
            // Column order must stay in step with SetValue and IsEditable and with the COLUMN_
            // constants.
            switch (nColumnIndex)
            {
                case COLUMN_LINE:
                    return _param.uiLine.ToString();                    
                case COLUMN_NAME:
                    return _param.stParameterName;
                case COLUMN_VALUE:
                    string sValue = "";
                    if (_param.IsEnumType)
                    {
                        EnumType enumValue = _param.GetEnumValue();
                        // A bit string is never shown as a name list even when an enum entry
                        // matches; it falls to the single-entry list below that holds its numeric
                        // text.
                        if (enumValue != null && !_param.Datatype.IsBitString())//不为位串，启用下拉框
                        {
                            // Selection is the position of the matching entry in EnumtypeList, and
                            // the choices are its strings in the same order, so list position ties
                            // display to value.
                            return new PELTELOR.ElreVia.Controls.Controls.FixedChoiceCellTreeTableViewCellData(_param.EnumtypeList.IndexOf(enumValue),
                                    ((System.Collections.ICollection)_param.EnumtypeList.Select((item) => item.stEnumString).ToList()));
                        }
                        else if (_param.Datatype.IsBitString())//为位串，返回数值
                        {
                            sValue = _param.GetValue(false);
                            List<string> listValue = new List<string>();
                            listValue.Add(sValue);

                            // One-item list holding the current value text, with index 0 selecting
                            // it, so the cell shows the number instead of a name.
                            return new PELTELOR.ElreVia.Controls.Controls.FixedChoiceCellTreeTableViewCellData(0,
                                    ((System.Collections.ICollection)listValue));
                        }
                        else//未找到对应枚举,以枚举值形式返回
                        {                            
                            // No entry matched the current value, so nothing is selected (-1) and
                            // the raw EnumtypeList items are offered as the choices.
                            return new PELTELOR.ElreVia.Controls.Controls.FixedChoiceCellTreeTableViewCellData(-1,
                                   ((System.Collections.ICollection)_param.EnumtypeList));
                        }
                    }

                    sValue = _param.GetValue(false);
                    // Non-enum values go to a range cell; the signed flag follows the data type so
                    // negative input is only accepted for signed numerics.
                    return new PELTELOR.ElreVia.Controls.Controls.Range32CellTreeTableViewCellData(sValue, _param.Datatype.IsSignedNumeric());
                case COLUMN_UNIT:
                    return _param.stUnitString;
                case COLUMN_LENGTH:
                    // DataSize counts bytes and the column shows bits, so a 2-byte parameter shows
                    // 16.
                    return _param.DataSize * 8;
                case COLUMN_CHECKABORT:
                    return _param.bAbortWhenError;
                case COLUMN_CHECKJUMP:
                    return _param.bJumpLineWhenError;
                case COLUMN_JUMPLINE:
                    return _param.uiJumpLine;
                case COLUMN_COMMENT:
                    return _param.stComment;
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        /// <summary>
        /// Gets a value indicating whether there exists child nodes.
        /// </summary>
        /// <value>
        /// <c>true</c> if has children; otherwise, <c>false</c>.
        /// </value>
        public bool HasChildren
        {
            // Parameter rows are leaves, so the child members below report none and GetChild
            // always throws.
            get { return false; }
        }

        /// <summary>
        /// Gets the number of child nodes.
        /// </summary>
        /// <value>
        /// The number of child nodes.
        /// </value>
        public int ChildCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Removes the child.
        /// </summary>
        /// <param name="node">The node to remove.</param>
        public virtual void RemoveChild(ParamNode node)
        {

        }

        /// <summary>
        /// Sets the value at the specified column.
        /// </summary>
        /// <param name="nColumnIndex">Index of the column.</param>
        /// <param name="value">The value to set.</param>
        /// <exception cref="System.InvalidOperationException">This cell is read-only.</exception>
        public void SetValue(int nColumnIndex, object value)
        {
            // Set by every column that is written; a call that writes nothing is rejected as
            // read-only.
            bool bDoFireChanged = false;

            // Write the cell value. 
            // Order must match GetValue() and IsEditable().
            if (COLUMN_VALUE == nColumnIndex)
            {
                // The value cell round-trips whatever GetValue produced: a choice cell comes back
                // as FixedChoiceCellTreeTableViewCellData, a numeric cell as anything else and is
                // written through its string form.
                if (typeof(PELTELOR.ElreVia.Controls.Controls.FixedChoiceCellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
                {
                    PELTELOR.ElreVia.Controls.Controls.FixedChoiceCellTreeTableViewCellData cellSelect = ((PELTELOR.ElreVia.Controls.Controls.FixedChoiceCellTreeTableViewCellData)value);
                    // Selection indexes EnumtypeList directly, so it is only used for the
                    // enum-list choice cell. The bit-string cell only shows the stored value, and
                    // -1 means that no entry was chosen: both keep the stored value.
                    if (!_param.Datatype.IsBitString() && cellSelect.Selection != -1)
                    {
                        _param.SetEnumValue(_param.EnumtypeList[cellSelect.Selection].lEnumValue.ToString(), false);
                    }
                }
                else
                {
                    // Text is passed straight to the parameter, which does its own parsing of the
                    // entry.
                    _param.SetValue(value.ToString(), false);
                }
                // For bit strings the page is told about the edit so its per-bit choice boxes
                // follow the new value. The page is reached by casting the model's control, so
                // this assumes that control is a ParameterEditorPage.
                if (_param.Datatype.IsBitString())//位串编辑，更新对应的位选项框
                {
                    (_model._control as ParameterEditorPage).SetProjectChange(value, new EventArgs());
                }
                bDoFireChanged = true;
            }
            if (COLUMN_COMMENT == nColumnIndex)
            {
                _param.stComment = value.ToString();
                bDoFireChanged = true;
            }
            if (COLUMN_CHECKABORT == nColumnIndex)
            {
                // The cell value must be a boxed bool, otherwise the cast throws.
                _param.bAbortWhenError = (bool)value;
                bDoFireChanged = true;
            }
            if (COLUMN_CHECKJUMP == nColumnIndex)
            {
                _param.bJumpLineWhenError = (bool)value;
                bDoFireChanged = true;
            }
            if (COLUMN_JUMPLINE == nColumnIndex)
            {
                // An unboxing cast, so the cell must hand back a boxed uint; an int or long throws
                // InvalidCastException.
                _param.uiJumpLine = (uint)value;
                bDoFireChanged = true;
            }
            
            // Notify change to parent
            if (bDoFireChanged)
            {
                // Only written columns reach here. Any other column index falls through to the
                // exception below, so callers should check IsEditable before calling SetValue.
                this._model.RaiseChanged(new TreeTableModelEventArgs(this, nColumnIndex, this));
            }
            else
            {
                throw new InvalidOperationException("This cell is read-only.");
            }
        }

        /// <summary>
        /// Gets the index of the node from the child node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>Index</returns>
        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        /// <summary>
        /// Swaps two child nodes.
        /// </summary>
        /// <param name="nIndex1">Index1.</param>
        /// <param name="nIndex2">Index2.</param>
        public void SwapChildren(int nIndex1, int nIndex2)
        {

        }

        /// <summary>
        /// Gets the node of the specified index.
        /// </summary>
        /// <param name="nIndex">Index.</param>
        /// <returns>
        /// Node for the specified index.
        /// </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">nIndex</exception>
        public ITreeTableNode GetChild(int nIndex)
        {
            throw new ArgumentOutOfRangeException("nIndex");
        }

        /// <summary>
        /// Gets whether the specified cell is editable.
        /// </summary>
        /// <param name="nColumnIndex">Index of the column.</param>
        /// <returns>True if the specified cell is editable; otherwise, false.</returns>
        public bool IsEditable(int nColumnIndex)
        {
            // Order must match GetValue() and SetValue().
            if (nColumnIndex == COLUMN_VALUE) 
            {
                return true;
            }
            if (nColumnIndex == COLUMN_COMMENT)
            {
                return true;
            }
            if (nColumnIndex == COLUMN_CHECKABORT)
            {
                return true;
            }
            if (nColumnIndex == COLUMN_CHECKJUMP)
            {
                return true;
            }
            if (nColumnIndex == COLUMN_JUMPLINE)
            {
                // The jump target can only be edited while jump-on-error is set; clearing that
                // flag locks the cell but keeps the stored line.
                if (_param.bJumpLineWhenError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public ITreeTableNode Parent
        {
            get { return null; }
        }

        #endregion ITreeTableNode Members

        #region ICIPParameterItemProvider Members


        /// <summary>
        /// Gets the parameter.
        /// </summary>
        /// <value>
        /// The parameter.
        /// </value>
        public CIPParameter Param
        {
            get { return this._param; }
        }
        #endregion


        //-------------------------------------------------------------
        #region Column Indices
        public const int COLUMN_LINE = 0;
        public const int COLUMN_NAME = 1;
        public const int COLUMN_VALUE = 2;
        public const int COLUMN_UNIT = 3;
        public const int COLUMN_LENGTH = 4;
        public const int COLUMN_CHECKABORT = 5;
        public const int COLUMN_CHECKJUMP = 6;
        public const int COLUMN_JUMPLINE = 7;
        public const int COLUMN_COMMENT = 8;
        #endregion
    }
}
