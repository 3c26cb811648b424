/*
 * Wraps one SDO item as a row of the SDO tree table and converts between the item and cell
 * contents in both directions. GetValue renders the index, name, flags and type texts. In the
 * online view it builds the value cell from CurrentValue and CompiledType: an enum choice, an
 * integer range, a real, a string or an array text, falling back to the item's stored value text.
 * SetValue takes the edited cell object, turns it back into a raw value in WriteValue and copies
 * that into CurrentValue. CurrentValue, CompiledType and ConverterToIec are supplied from outside;
 * the model pushes a new converter in when options change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

//controlslib
using PELTELOR.ElreVia.Controls.Controls; //TreeTableView-Control

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.Ethercat
{
    class SDOSelectNode : ITreeTableNode
    {
        #region Variables

        //Data object
        private SDOITEM _node;

        //Tree model
        private EthercatSDOSelectModel _model;

        //Parent/child
        private IConverterToIEC _converterToIec;
        private SDOSelectNode _root;
        private SDOSelectNode _parent;
        /// <summary>
        /// Raw value of the item, set from outside or by SetValue; the online value column renders
        /// it.
        /// </summary>
        private object _currentValue;
        /// <summary>
        /// Type of the item's value; without it the online column shows only the stored text, and
        /// IsEditable refuses every edit.
        /// </summary>
        private ICompiledType _compiledType;
        /// <summary>
        /// Raw value produced by the last accepted edit in SetValue.
        /// </summary>
        private object _writeValue;

        //Children
        private List<SDOSelectNode> _childNodes = new List<SDOSelectNode>();

        //column names
        const int COLUMN_INDEX = 0;
        const int COLUMN_NAME = 1;
        const int COLUMN_FLAGS = 2;
        const int COLUMN_TYPE = 3;
        /// <summary>
        /// Index 4 holds the default text offline and the live value online, matching the model's
        /// fifth column.
        /// </summary>
        const int COLUMN_DEFAULT = 4;

        #endregion

        #region Properties

        public SDOITEM ItemData
        {
            get { return _node; }
        }

        public object CurrentValue
        {
            get { return _currentValue; }
            set { _currentValue = value; }
        }

        public object WriteValue
        {
            get { return _writeValue; }
            set { _writeValue = value; }
        }

        public ICompiledType CompiledType
        {
            get { return _compiledType; }
            set { _compiledType = value; }
        }

        #endregion

        #region Construction

        public SDOSelectNode(SDOITEM item, EthercatSDOSelectModel model, SDOSelectNode parent)
        {
            if (parent != null)
            {
                // The node registers with its parent before its own fields are set, which lets
                // EthercatSDOSelectModel.AddSDOChild ask the parent for this node's index right
                // after construction.
                parent._childNodes.Add(this);
            }
            else
            {
                _root = this;
            }

            _node = item;
            _model = model;
            _parent = parent;
        }

        #endregion


        #region ITreeTableNode members

        /// <summary>
        /// Gets the attached value at the specified column index.
        /// </summary>
        /// <param name="nColumnIndex">The index of the column.</param>
        /// <returns>The value.</returns>
        /// <seealso cref="SetValue"/>
        public object GetValue(int nColumnIndex)
        {
            // This converter, fetched on every call, only formats the index column; the value
            // column uses ConverterToIec.
            IConverterToIEC converter = (IConverterToIEC)APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Programming);

            switch (nColumnIndex)
            {
                case COLUMN_INDEX: // Index/Subindex
                    // An item whose index is 0 shows its name in the index column instead of a
                    // number.
                    if (_node.uiIndex == 0)//Base node, no index!
                        return _node.sName;
                    // A root row with subindex 0 shows its index followed by the fixed text
                    // ":16#00"; every other row, including a child whose subindex is 0, shows only
                    // ":" and its subindex.
                    if (_node.usSubIndex == 0 && _parent == null)
                    {
                        //There should be no parent!
                        return converter.GetInteger(_node.uiIndex, TypeClass.INT) + ":16#00";
                    }
                    else
                    {
                        return ":" + converter.GetInteger(_node.usSubIndex, TypeClass.SINT);
                    }

                case COLUMN_NAME: // Name
                    return _node.sName;

                case COLUMN_FLAGS: // Flags
                    return _node.sFlags;

                case COLUMN_TYPE: // Type
                    return _node.sDataType;

                case COLUMN_DEFAULT: // 
                    if (_model.OnlineView == false)
                    {
                        // Default value
                        return _node.sDefault;
                    }
                    else
                    {
                        // Typed cells need both the raw value and its type; without either, the
                        // stored text at the end of this case is shown.
                        if (_currentValue != null && _compiledType != null)
                        {
                            // Value
                            try
                            {
                                // An array value is shown as one bracketed, comma-separated text
                                // of element literals, each formatted with the element type's
                                // class.
                                if (_compiledType.Class == TypeClass.ARRAY)
                                {
                                    StringBuilder stb = new StringBuilder();
                                    stb.Append("[");

                                    // A value that is not an object array yields just "[]".
                                    object[] array = _currentValue as object[];
                                    if (array != null)
                                    {
                                        for (int i = 0; i < array.Length; i++)
                                        {
                                            if (i > 0)
                                                stb.Append(",");
                                            stb.Append(_converterToIec.GetLiteralText(array[i], _compiledType.BaseType.Class));
                                            // Appending stops once the text passes 500 characters,
                                            // so long arrays are cut off, though the closing
                                            // bracket is still added.
                                            if (stb.Length > 500)
                                                break;
                                        }
                                    }
                                    stb.Append("]");

                                    return new StringCellTreeTableViewCellData(stb.ToString(), 0);
                                }
                                else if (_node.htEnumTexts != null && _node.htEnumTexts.Count > 0)
                                {
                                    try
                                    {
                                        // intIndex is the position of the matching key in
                                        // hashtable order, which is the same order as Values
                                        // passed to the cell. If no key matches, the value is shown
                                        // as a number below.
                                        int intIndex = 0;
                                        int intValue = 0;
                                        // Before matching, the value is turned into an int: BOOL
                                        // maps to 1 or 0, and other types go through their literal
                                        // text and ConvertHelper.
                                        if (_compiledType.Class == TypeClass.BOOL)
                                            intValue = ((bool)_currentValue) == true ? 1 : 0;
                                        else
                                        {
                                            IConverterFromIEC converterToIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();

                                            string strValue = _converterToIec.GetLiteralText(_currentValue, _compiledType.Class);

                                            ConvertHelper.ConvertToInt32(converterToIEC, strValue, out intValue);
                                        }
                                        foreach (DictionaryEntry item in _node.htEnumTexts)
                                        {
                                            // Unboxing requires keys stored as int; any other key
                                            // type throws, the empty catch swallows it, and the
                                            // value is then rendered by the branches below.
                                            if ((int)item.Key == intValue)
                                                break;
                                            intIndex++;
                                        }
                                        if (intIndex < _node.htEnumTexts.Count)
                                            return new FixedChoiceCellTreeTableViewCellData(intIndex, _node.htEnumTexts.Values);
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Integer types get a range cell whose limits come from the type
                                // info; an empty data-type text skips this branch.
                                if (!string.IsNullOrEmpty(_node.sDataType) && (_compiledType.IsInteger))
                                {
                                    // Writing the literal into the item's sValue also updates the
                                    // text fallback, which later shows this last formatted value.
                                    _node.sValue = _converterToIec.GetLiteralText(_currentValue, _compiledType.Class);

                                    bool bSigned = false;
                                    long lngHigh = long.MaxValue;
                                    long lngLow = long.MinValue;
                                    bSigned = APEnvironment.LanguageModelMgr.TypeInfo.IsSigned(_compiledType.Class);
                                    // Without ITypeInfo3 the limits stay at the full long range,
                                    // and RangeConverter is handed to the cell along with them.
                                    if (APEnvironment.LanguageModelMgr.TypeInfo is ITypeInfo3)
                                    {
                                        lngHigh = (Int64)(APEnvironment.LanguageModelMgr.TypeInfo as ITypeInfo3).GetTypeRangeHigh(_compiledType.Class);
                                        lngLow = (APEnvironment.LanguageModelMgr.TypeInfo as ITypeInfo3).GetTypeRangeLow(_compiledType.Class);
                                    }
                                    return new Range32CellTreeTableViewCellData(_node.sValue, lngLow, lngHigh, bSigned, this.RangeConverter);

                                }
                                else if ((_compiledType.Class == TypeClass.REAL) || (_compiledType.Class == TypeClass.LREAL))
                                {
                                    // REAL values are limited to the float range, LREAL values to
                                    // the full double range.
                                    double dblRangeMax = double.MaxValue;
                                    double dblRangeMin = double.MinValue;

                                    if (_compiledType.Class == TypeClass.REAL)
                                    {
                                        dblRangeMax = float.MaxValue;
                                        dblRangeMin = float.MinValue;
                                    }

                                    return new RealCellTreeTableViewCellData(_converterToIec.GetReal(_currentValue, _compiledType.Class), dblRangeMin, dblRangeMax, null);
                                }
                                else if ((_compiledType.Class == TypeClass.STRING) || (_compiledType.Class == TypeClass.WSTRING))
                                {
                                    return new StringCellTreeTableViewCellData(_converterToIec.GetLiteralText(_currentValue, _compiledType.Class), _compiledType.Size(null) - 1); 
                                }
                                else
                                {
                                    // Any other type, such as a BOOL without enum texts, is
                                    // returned as plain literal text.
                                    return _converterToIec.GetLiteralText(_currentValue, _compiledType.Class);
                                }
                            }
                            catch
                            {
                            }
                        }
                        {
                            // Reached when the value or type is missing or building a cell threw;
                            // text longer than 500 characters is cut to the first 500.
                            if (_node.sValue.Length > 500)
                                return _node.sValue.Substring(0, 500);
                            else
                                return _node.sValue;
                        }
                    }
                default:
                    // Only columns 0 to 4 exist.
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }

        }

        /// <summary>
        /// Parses edited integer text by prefixing the type class name and "#": for class INT and
        /// input " 42 ", the scanner reads "INT#42" and 42 is returned. A negative flag from the
        /// scanner negates the magnitude.
        /// </summary>
        private long RangeConverter(string stValue, bool bSigned)
        {
            IToken token;
            UInt64 u64Value = 0;
            bool negative = false;
            bool truncatedOperator = false;
            IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(this._node.sDataType, false, false, false, false);
            scanner.Initialize(this._compiledType.Class.ToString() + "#" + stValue.Trim());
            scanner.IncludeWhitespaces = true;
            scanner.GetNext(out token);
            Operator TruncatedOperator;
            // If the first token is not an integer literal, nothing is parsed and 0 is returned.
            if (token.Type == TokenType.IntLiteral)
            {
                scanner.GetInteger(token, ref u64Value, ref negative, out TruncatedOperator, out truncatedOperator);
                // A truncated operator makes the text invalid; the exception carries the error
                // text and propagates out of SetValue.
                if (truncatedOperator)
                {
                    throw new Exception(Strings.Error_Value_not_allowed);
                }
                else
                {
                    if (negative)
                        return -(long)u64Value;
                   
                }
            }
            return (long)u64Value;
        }

        /// <summary>
        /// True if this node has child nodes, false otherwise.
        /// </summary>
        public bool HasChildren
        {
            get { return ChildCount > 0; }
        }
        /// <summary>
        /// Gets the number of child nodes.
        /// </summary>
        public int ChildCount
        {
            get { return _childNodes.Count; }
        }

        /// <summary>
        /// Sets the attached value at the specified column index.
        /// </summary>
        /// <param name="nColumnIndex">The index of the column.</param>
        /// <param name="value">The value to set.</param>
        /// <seealso cref="GetValue"/>
        public void SetValue(int nColumnIndex, object value)
        {
            // Only the value column is written; a null edit is ignored entirely, leaving both
            // values untouched.
            if (nColumnIndex == COLUMN_DEFAULT && value != null)
            {
                // The checks below are separate ifs, each keyed by one of the concrete cell-data
                // types that GetValue hands out.
                if (typeof(FixedChoiceCellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
                {
                    FixedChoiceCellTreeTableViewCellData data = (FixedChoiceCellTreeTableViewCellData)value;
                    string selectedItem = (string)data.Items[data.Selection];

                    foreach (DictionaryEntry item in _node.htEnumTexts)
                    {
                        // The loop does not stop at a match, so when two keys share a text the
                        // last one in hashtable order wins; with no match, WriteValue keeps its
                        // earlier value.
                        if ((string)item.Value == selectedItem)
                        {
                            // BOOL keys are compared by text: a key that prints as "1" becomes
                            // true, any other key false.
                            if (_compiledType.Class == TypeClass.BOOL)
                                _writeValue = item.Key.ToString() == "1" ? true : false;
                            else
                                _writeValue = item.Key;
                        }
                    }
                }

                if (typeof(Range32CellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
                {
                    Range32CellTreeTableViewCellData data = value as Range32CellTreeTableViewCellData;

                    bool isSigned = APEnvironment.LanguageModelMgr.TypeInfo.IsSigned(_compiledType.Class);

                    // Integer text goes through RangeConverter, so the stored value is a long for
                    // every integer type; parse errors propagate to the caller.
                    _writeValue = RangeConverter(data.Value, isSigned);

                }

                if (typeof(RealCellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
                {
                    RealCellTreeTableViewCellData data = value as RealCellTreeTableViewCellData;
                    IConverterFromIEC2 conv2 = APEnvironment.LanguageModelMgr.GetConverterFromIEC() as IConverterFromIEC2;
                    TypeClass classConv;
                    // The real text is parsed as a literal of the node's own type class straight
                    // into WriteValue.
                    conv2.GetLiteralValue(data.Value, out _writeValue, out classConv, _compiledType.Class);
                }

                if (typeof(StringCellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
                {
                    StringCellTreeTableViewCellData data = value as StringCellTreeTableViewCellData;
                    IConverterFromIEC2 conv2 = APEnvironment.LanguageModelMgr.GetConverterFromIEC() as IConverterFromIEC2;
                    // STRING text is normalised to one pair of single quotes before conversion:
                    // abc, 'abc and 'abc' all become 'abc'.
                    if (_compiledType.Class == TypeClass.STRING)//String
                    {
                        //remove ' if exist and add again

                        string strvalue = "'" +((string)data.Value).Trim('\'') + "'";
                        _writeValue = conv2.GetSingleByteString(strvalue);
                    }
                    if (_compiledType.Class == TypeClass.WSTRING)//Wstring
                    {
                        // WSTRING text gets the same treatment with double quotes.
                        string strvalue = "\"" + ((string)data.Value).Trim('\"') + "\"";
                        _writeValue = conv2.GetDoubleByteString(strvalue);
                    }

                    // Arrays arrive here because GetValue renders them in a string cell.
                    if (_compiledType.Class == TypeClass.ARRAY)//Array
                    {
                        
                        IArrayType arrayType = _compiledType as IArrayType;
                        // Only one-dimensional arrays are handled; others leave WriteValue as it
                        // was.
                        if (arrayType != null && arrayType.Dimensions!=null && arrayType.Dimensions.Length == 1)
                        {
                            bool fromInlcuded;
                            // Element count comes from the two borders; for example, borders 0 and
                            // 7 give 8.
                            int lngDimension = arrayType.Dimensions[0].UpperBorderInt(out fromInlcuded, null) - arrayType.Dimensions[0].LowerBorderInt(ref fromInlcuded, null)+1;

                            object[] arrValues;
                            // Brackets are dropped and elements are split at commas, so "[1,2]"
                            // gives two texts.
                            string[] splitted =  data.Value.Replace("[","").Replace("]","").Split(',');

                            // The edit is taken only if it has no more elements than the array
                            // holds and the flag from the border calls is true; otherwise
                            // WriteValue is unchanged.
                            if (splitted.Length <= lngDimension && fromInlcuded)
                            {
                                arrValues = new object[lngDimension];

                                for (int i = 0; i < splitted.Length; i++)
                                {
                                    object objVal;
                                    TypeClass tClass;
                                    conv2.GetLiteralValue((string)splitted[i], out objVal, out tClass, arrayType.BaseType.Class);
                                    arrValues[i] = objVal;
                                    
                                }
                                // Missing trailing elements are filled with the parsed literal
                                // "0", so "[1,2]" for 4 elements becomes 1, 2, 0, 0.
                                for (int i = splitted.Length; i < lngDimension; i++)
                                {
                                    object objVal;
                                    TypeClass tClass;
                                    conv2.GetLiteralValue("0", out objVal, out tClass, arrayType.BaseType.Class);
                                    arrValues[i] = objVal;
                                }


                                _writeValue = arrValues;
                            }
                        }


                    }
                }

                // Runs after every non-null edit of the value column, so CurrentValue takes
                // WriteValue even when no branch above produced a new value.
                this._currentValue = _writeValue;
            }
        }
        public int GetIndex(ITreeTableNode node)
        {
            // Returns -1 when the node is not a direct child of this one.
            return _childNodes.IndexOf(node as SDOSelectNode);
        }
        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
        public ITreeTableNode GetChild(int nIndex)
        {
            // An index past the end yields null rather than an exception.
            if (nIndex < _childNodes.Count)
                return _childNodes[nIndex];
            return null;
        }
        public bool IsEditable(int nColumnIndex)
        {
            // Editing needs all four conditions: the value column, the online view, "W" in the
            // flags text and a known compiled type.
            if (nColumnIndex == COLUMN_DEFAULT && _model.OnlineView == true && _node.sFlags.Contains("W") && _compiledType != null)
            {
                TypeClass cclass = _compiledType.Class;
                // For arrays, an integer element type allows editing at once; otherwise the
                // element class decides in the switch below.
                if (cclass == TypeClass.ARRAY)
                {
                    if (_compiledType.BaseType.IsInteger)
                        return true;
                    else
                        cclass = _compiledType.BaseType.Class;
                }

                if (_compiledType.IsInteger)
                    return true;
                // Among the non-integer classes only BOOL, REAL, LREAL, STRING and WSTRING are
                // editable; for arrays this is the element class.
                switch (cclass)
                {
                    case TypeClass.BOOL:
                    case TypeClass.REAL:
                    case TypeClass.LREAL:
                    case TypeClass.STRING:
                    case TypeClass.WSTRING:
                        return true;
                }
            }
            return false;
        }
        public ITreeTableNode Parent
        {
            get { return _parent; }
        }

        #endregion

        public List<SDOSelectNode> ChildNodes
        {
            get { return _childNodes; }
        }

        public IConverterToIEC ConverterToIec
        {
            get { return _converterToIec; }
            set
            {
                if (value != _converterToIec)
                    _converterToIec = value;

            }
        }
    }
}
