/*
 * Tree-table leaf row that shows and edits one CIPParameter in the user parameter table. The
 * owning model's ShowRawValues flag decides throughout whether raw or engineering values are
 * displayed and written. GetValue builds a different cell object for the Value column for each
 * case: plain numbers, enumerations and bit strings. SetValue writes the edit back into the
 * parameter, updates the connection paths that depend on the parameter's key, and raises a change
 * on the model. IECHelper holds small helpers that parse IEC type declarations to get an array
 * length or a type class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    class UsrPrmNode : ITreeTableNode, ICIPParameterItemProvider
    {
        CIPParameter _param;
        ConfigParameterUsrPrmTreeModel _model;
        /// <summary>
        /// Maps enum values to their display strings. When two entries share a value, the first one
        /// wins.
        /// </summary>
        System.Collections.Hashtable _cellItems = new System.Collections.Hashtable();

        public UsrPrmNode(ConfigParameterUsrPrmTreeModel model, CIPParameter param)
        {
            _model = model;
            _param = param;
            if (param.EnumtypeList != null)
            {
                _cellItems = new System.Collections.Hashtable(param.EnumtypeList.Count);

                foreach (EnumType e in param.EnumtypeList)
                {
                    if (!_cellItems.Contains(e.lEnumValue))
                    {
                        _cellItems.Add(e.lEnumValue, e.stEnumString);
                    }
                }
            }
        }

        /// <summary>
        /// Assembly parameters report their size in bits directly. Other parameters use their byte
        /// size times 8, so a DataSize of 2 gives 16.
        /// </summary>
        private int Bitlength
        {
            get
            {
                int bitcount = 0;
                if (_param is AssemblyParameter)
                {
                    bitcount = (_param as AssemblyParameter).AssemblyBitSize;
                }
                else
                {
                    bitcount = _param.DataSize * 8;
                }
                return bitcount;
            }
        }



        /// <summary>
        /// Reads an optional leading minus followed by an IEC integer token, for example "-5" gives
        /// -5 and "16#FF" gives 255. If the first token, or the token after the minus, is not an
        /// integer, val stays 0 and the result is 0.
        /// </summary>
        public static long GetNumeric(string stvalue, bool bSigned)
        {

            IToken token = null;
            ulong val = 0;
            bool bfix = false;
            bool bMinus = false;
            Operator op = 0;
            bool bUndefinedBit = false;


            IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stvalue, false, false, false, false);
            scanner.GetNext(out token);
            if (token.Type == TokenType.Operator && scanner.GetOperator(token) == Operator.Minus)
            {
                bMinus = true;
                scanner.GetNext(out token);
            }
            if (token.Type == TokenType.Integer)
                scanner.GetInteger(token, out val, out bfix, out op, out bUndefinedBit);

            if (bMinus)
                return -(long)(val);

            return (long)val;
        }


        #region Interface Implementation

        /************************************************************************/
        /* ITreeTableNode                                                       */
        /************************************************************************/
        #region ITreeTableNode Members

        /// <summary>
        /// Get number of child nodes.
        /// </summary>
        /// <returns>Number of child nodes.</returns>
        public int ChildCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Get child node.
        /// </summary>
        /// <returns>Child node.</returns>
        public ITreeTableNode GetChild(int nIndex)
        {
            throw new InvalidOperationException("No children are defined for this kind of node");
        }

        /// <summary>
        /// Get index of child node.
        /// </summary>
        /// <returns>Index of child node.</returns>
        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        public CIPParameter GetParameter()
        {
            return _param;
        }

        /// <summary>
        /// Returns the value for the NCELL of a node
        /// </summary>
        /// <returns> NCell Value</returns>
        public object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Name:
                    return _param.stParameterName;
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Min:
                    // For bit strings the minimum is a bit number. In raw mode it is shown as the
                    // value of that bit, so a minimum of 3 gives "8"; otherwise it is shown as
                    // "Bit 3".
                    if (_param.Datatype.IsBitString())
                    {
                        if (string.IsNullOrEmpty(_param.stMinimum))
                            return "";
                        if (_model.ShowRawValues)
                        {
                            return Math.Pow(2, Convert.ToUInt64(_param.GetMinimumValue(_model.ShowRawValues))).ToString("F0");
                        }
                        return "Bit " + _param.GetMinimumValue(_model.ShowRawValues);
                    }
                    return _param.GetMinimumValue(_model.ShowRawValues);
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Max:
                    if (_param.Datatype.IsBitString())
                    {
                        if (string.IsNullOrEmpty(_param.stMaximum))
                            return "";
                        if (_model.ShowRawValues)
                        {
                            // The raw maximum is the value with all bits from 0 up to the maximum
                            // bit set: 2^(max+1)-1. For example, a maximum bit of 7 gives 255.
                            return (Math.Pow(2, Convert.ToUInt64(_param.GetMaximumValue(_model.ShowRawValues))+1)-1).ToString("F0");
                        }
                        return "Bit " + _param.GetMaximumValue(_model.ShowRawValues);
                    }
                    return _param.GetMaximumValue(_model.ShowRawValues);
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Value:
                    string stvalue = "";
                    // Enumerations get different cells. If the current value matches an entry and
                    // the type is not a bit string, the cell is a choice list: raw enum values in
                    // raw mode, or display strings otherwise, with the current entry selected. A
                    // bit string gives a numeric cell in raw mode, or a one-entry list holding its
                    // value text. An unmatched value gives the string list with no selection (-1).
                    if (_param.IsEnumType)
                    {
                        FixedChoiceCellTreeTableViewCellData fcctvc = null;

                        EnumType type = _param.GetEnumValue();

                        if (type != null && !_param.Datatype.IsBitString())
                        {
                            if (_model.ShowRawValues)
                            {

                                fcctvc = new FixedChoiceCellTreeTableViewCellData(_param.EnumtypeList.IndexOf(type), 
                                    _param.EnumtypeList.Select(item => item.lEnumValue).ToList());
                            }
                            else
                            {
                                fcctvc = new FixedChoiceCellTreeTableViewCellData(_param.EnumtypeList.IndexOf(type), _param.EnumtypeList.Select(item => item.stEnumString).ToList());
                            }
                            return fcctvc;
                        }
                        else  if (_param.Datatype.IsBitString())
                        {
                            stvalue = _param.GetValue(_model.ShowRawValues);
                            if (_model.ShowRawValues)
                            {
                                return new Range32CellTreeTableViewCellData(stvalue, _param.Datatype.IsSignedNumeric());
                            }
                            else
                            {
                                List<string> strings = new List<string>();
                                strings.Add(stvalue);
                                fcctvc = new FixedChoiceCellTreeTableViewCellData(0, strings);
                                return fcctvc;
                            }
                        }
                        else
                        {
                            fcctvc = new FixedChoiceCellTreeTableViewCellData(-1, _param.EnumtypeList.Select(item => item.stEnumString).ToList());
                            return fcctvc;

                        }
                    }
                    else // normal value, like normal parameter
                    {
                        stvalue = _param.GetValue(_model.ShowRawValues);
                        return new Range32CellTreeTableViewCellData(stvalue, _param.Datatype.IsSignedNumeric());
                    }
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Units:
                    return _param.stUnitString;
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.DataType:
                    // When scaling is supported and engineering values are shown, the data type is
                    // labelled as an engineering value so the display is not mistaken for the raw
                    // type.
                    if (_param.SupportScaling || _param.SupportsExtendedPrecisionScaling)
                    {
                        if (!_model.ShowRawValues)
                        {
                            return "Engineering Value (" + _param.Datatype.ToDataTypeString() + ")";
                        }
                    }
                    return _param.Datatype.ToDataTypeString();
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.DefaultValue:
                    return _param.GetDefaultValue(_model.ShowRawValues);
                case (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Description:
                    return _param.stHelpString;
                default:
                    return null;
            }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public bool IsEditable(int nColumnIndex)
        {
            // Only the Value cell is editable, and only for parameters that are not read-only.
            if (nColumnIndex == (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Value && !_param.IsReadOnly)
            {
                return true;
            }
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public CIPParameter Param
        {
            get { return _param; }
            set { _param = value; }
        }

        public void SetValue(int nColumnIndex, object value)
        {
            if (nColumnIndex == (int)ConfigParameterUsrPrmTreeModel.ColumnIndex.Value)
            {
                // Bit-string enums take text. In raw mode the text is first stored as the value,
                // and then the enum value is set again from stValue in both modes. Other enums
                // take the choice cell, and a selection of -1 leaves the parameter unchanged. Both
                // enum paths then report a project change to editor page 1, which must be a
                // ConnectionEditorPage.
                if (_param.IsEnumType)
                {
                    if (_param.Datatype.IsBitString())
                    {
                        if (_model.ShowRawValues)
                        {
                            _param.SetValue(value.ToString(), _model.ShowRawValues);
                        }
                        _param.SetEnumValue(_param.stValue, _param.Datatype.IsBitString());
                    }
                    else
                    {
                        FixedChoiceCellTreeTableViewCellData fcctvc = (FixedChoiceCellTreeTableViewCellData)value;
                        if (fcctvc.Selection != -1)
                        {
                            _param.SetEnumValue(_param.EnumtypeList[fcctvc.Selection].lEnumValue.ToString(), _param.Datatype.IsBitString());
                        }
                    }
                    (_model._editor.Pages[1] as ConnectionEditorPage).SetProjectChange(value, new EventArgs());
                }
                else
                {
                    _param.SetValue(value.ToString(), _model.ShowRawValues);
                }

                // A parameter with a key can appear as a placeholder in a connection path. Only
                // the first connection whose placeholder text contains the key is rebuilt from its
                // placeholder and resolved again against its EDS.
                if (!_param.IsGenericParameter && !string.IsNullOrEmpty(_param.ParamKey))
                {
                    EthernetIPConnection con = _model._connections.FirstOrDefault(item => item.stPathPlaceholder.Contains(_param.ParamKey));
                    if (con != null)
                    {
                        con.ConnectionPath.SetEPath(con.stPathPlaceholder, false);
                        con.ConnectionPath.ResolvePlaceholders(con.EDS);
                    }
                }
                _model.RaiseChanged(new TreeTableModelEventArgs(this, nColumnIndex, this));
            }
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            return;
        }

        #endregion

        #endregion
    }



    class IECHelper
    {
        /// <summary>
        /// Parses an IEC array declaration and returns the element count of its first dimension
        /// only. For example, "ARRAY [0..7] OF BYTE" gives 7 - 0 + 1 = 8. Both bounds are read as
        /// literal expressions. Empty text, or a type that is not an array, gives 0.
        /// </summary>
        public static int GetIECArrayLength(string stArray)
        {
            int len = 0;
            if (!string.IsNullOrEmpty(stArray))
            {
                IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stArray, false, false, false, false);
                IParser parser = APEnvironment.LanguageModelMgr.CreateParser(scanner) as IParser;
                IArrayType arTyp = parser.ParseTypeDeclaration() as IArrayType;
                if (arTyp != null)
                {
                    ILiteralExpression upperBorder = (arTyp.Dimensions[0].UpperBorder as ILiteralExpression);
                    ILiteralExpression lowerBorder = (arTyp.Dimensions[0].LowerBorder as ILiteralExpression);
                    len = (int)(upperBorder.LongValue - lowerBorder.LongValue + 1);
                }
            }
            return len;

        }


        /// <summary>
        /// Returns the class of the declaration's BaseType. Empty text gives BOOL.
        /// </summary>
        public static TypeClass GetBaseTypeClass(string stDataType)
        {
            if (!string.IsNullOrEmpty(stDataType))
            {
                IScanner obj  = APEnvironment.LanguageModelMgr.CreateScanner(stDataType, false, false, false, false);
                IParser parser = APEnvironment.LanguageModelMgr.CreateParser(obj) as IParser;
                return parser.ParseTypeDeclaration().BaseType.Class;
                
            }
            return TypeClass.BOOL;
        }

        /// <summary>
        /// Unlike GetBaseTypeClass, this returns the class of the declared type itself. Empty text
        /// also gives BOOL.
        /// </summary>
        public static TypeClass GetClass(string stDataType)
        {
            if (!string.IsNullOrEmpty(stDataType))
            {
                IScanner obj = APEnvironment.LanguageModelMgr.CreateScanner(stDataType, false, false, false, false);
                IParser parser = APEnvironment.LanguageModelMgr.CreateParser(obj) as IParser;
                return parser.ParseTypeDeclaration().Class;

            }
            return TypeClass.BOOL;
        }
    }
}
