/*
 * Adapts one SDO entry to a row of a flat tree table. GetValue turns the entry's fields into
 * display values or cell-editor data for each column. IsEditable decides which cells may be
 * changed, and SetValue checks an edit, writes it back to the entry and raises the model's change
 * event. Each of these first passes the incoming column through the model's MapColumn, so the
 * COLUMN_ constants refer to mapped columns, not view positions. The row reports no children and
 * no parent.
 */
using System;
using System.Collections;
using System.Linq;

using PELTELOR.ElreVia.Controls.Controls;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Ethercat
{
	class SDONode : ITreeTableNode
	{
		private SDOITEM _node = null;
		private RemoteDeviceSDOConfigModel _model = null;

		/// <summary>
		/// Compared against the result of MapColumn, never against the raw column number supplied
		/// by the view.
		/// </summary>
		internal const int COLUMN_LINE = 0;
		internal const int COLUMN_INDEX = 1;
		internal const int COLUMN_NAME = 2;
		internal const int COLUMN_VALUE = 3;
		internal const int COLUMN_LENGTH = 4;
		internal const int COLUMN_CHECKABORT = 5;
		internal const int COLUMN_CHECKJUMP = 6;
		internal const int COLUMN_JUMPLINE = 7;
		internal const int COLUMN_COMMENT = 8;

		bool _bReadOnly;

		public SDONode(SDOITEM item, RemoteDeviceSDOConfigModel model)
		{
			_node = item;
			_model = model;
			// Copied once from the item; setting ReadOnly later changes only this node, not
			// item.bReadOnly.
			_bReadOnly = item.bReadOnly;
		}

		public SDOITEM ItemData
		{
			get { return _node; }
		}

		public bool ReadOnly
		{
			get { return _bReadOnly; }
			set { _bReadOnly = value; }
		}

		#region ITreeTableNode Members

		public object GetValue(int nColumn)
		{
			int nRealColumn = _model.MapColumn(nColumn);
			switch (nRealColumn)
			{
				case COLUMN_LINE:
					return _node.uiLine.ToString();
				case COLUMN_INDEX:
					// Sercos rows show only an IDN built from the low 16 bits of uiIndex; the
					// subindex is not shown.
					if (_model.IsSercos)
					{
						IDN idn = new IDN();
						idn.Bin = (ushort)_node.uiIndex;
						return idn.ToString();
					}
					else
					{
						string stIndex = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal).GetInteger(_node.uiIndex, TypeClass.T_INT);
						string stSubIndex = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal).GetInteger(_node.usSubIndex, TypeClass.T_SINT);
						// The hex subindex is padded to at least two characters and appended after
						// a colon to the hex index.
						stSubIndex = stSubIndex.PadLeft(2, '0');
						stIndex = stIndex + ":" + stSubIndex;
						return stIndex;
					}
				case COLUMN_NAME:
					return _node.sName;
				case COLUMN_VALUE:
					// With enum texts, the position of the current value among the hashtable
					// entries becomes the selection index into htEnumTexts.Values, which
					// enumerates in the same order as the entries.
					if ((_node.htEnumTexts != null) && (_node.htEnumTexts.Count > 0))
					{
						try
						{
							int nSelectedItem = 0;

							string stValue = _node.sValue;

							int nValue = 0;
							// A BOOL stored as "true" or "false" is turned into 1 or 0 and matched
							// against integer keys.
							if ((_node.sDataType.ToUpperInvariant() == "BOOL") && !int.TryParse(stValue, out nValue))
							{
								// Value is not a number. Check if its 'true' or 'false'
								bool bBool;
								if (bool.TryParse(stValue, out bBool))
								{
									nValue = bBool ? 1 : 0;
									foreach (DictionaryEntry entry in _node.htEnumTexts)
									{
										// A non-int key makes this cast throw; the catch below
										// swallows it and the cell falls through to the numeric
										// editors.
										if ((int)entry.Key == nValue)
										{
											break;
										}
										nSelectedItem++;
									}
								}
								if (nSelectedItem < _node.htEnumTexts.Count)
									return new FixedChoiceCellTreeTableViewCellData(nSelectedItem, _node.htEnumTexts.Values);
							}

							// Checking numbers
							if (int.TryParse(stValue, out nValue))
							{
								foreach (DictionaryEntry entry in _node.htEnumTexts)
								{
									int nKeyValue;
									// Keys may be stored either as ints or as strings that parse
									// as ints.
									if ((entry.Key is int && (int)entry.Key == nValue)
										|| (entry.Key is string && int.TryParse(entry.Key.ToString(), out nKeyValue) && nKeyValue == nValue))
									{
										break;
									}
									nSelectedItem++;
								}
								if (nSelectedItem < _node.htEnumTexts.Count)
									return new FixedChoiceCellTreeTableViewCellData(nSelectedItem, _node.htEnumTexts.Values);
							}

							// The last attempt matches the stored text against the display texts,
							// ignoring case.
							foreach (DictionaryEntry entry in _node.htEnumTexts)
							{
								if (string.Compare(entry.Value.ToString(), stValue, StringComparison.InvariantCultureIgnoreCase) == 0)
								{
									break;
								}
								nSelectedItem++;
							}
							if (nSelectedItem < _node.htEnumTexts.Count)
								return new FixedChoiceCellTreeTableViewCellData(nSelectedItem, _node.htEnumTexts.Values);
						}
						catch
						{
							// ignore
						}
					}

					// Any type name containing "real", such as REAL or LREAL, gets a real-number
					// editor with no range.
					if (_node.sDataType.ToLowerInvariant().Contains("real"))
					{
						return new RealCellTreeTableViewCellData(_node.sValue);
					}

					long nMaxValue = long.MaxValue;
					long nMinValue = long.MinValue;
					bool bSigned = true;
					// With no type name, the range comes from the bit size: uiSize 8 gives max
					// (1<<8)-1 = 255 and min -(1<<7) = -128, with bSigned false.
					if (_node.sDataType == "")
					{
						byte bBitCount = (byte)_node.uiSize;
						nMaxValue = (1L << bBitCount) - 1;
						nMinValue = -(1L << (bBitCount - 1));
						bSigned = false;
					}

					else
					{
						// The type name is parsed as an IEC type declaration to learn its type
						// class and signedness; the range is narrowed only when TypeInfo
						// implements ITypeInfo3, otherwise the full long range stays.
						IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(_node.sDataType, false, false, false, false);
						ICompiledType typeRet =
						   APEnvironment.LanguageModelMgr.CreateParser(scanner).ParseTypeDeclaration();
						bSigned = APEnvironment.LanguageModelMgr.TypeInfo.IsSigned(typeRet.Class);

						if (APEnvironment.LanguageModelMgr.TypeInfo is ITypeInfo3)
						{
							nMaxValue = (long)(APEnvironment.LanguageModelMgr.TypeInfo as ITypeInfo3).GetTypeRangeHigh(typeRet.Class);
							nMinValue = (APEnvironment.LanguageModelMgr.TypeInfo as ITypeInfo3).GetTypeRangeLow(typeRet.Class);
						}
					}
					return new Range32CellTreeTableViewCellData(_node.sValue, nMinValue, nMaxValue, bSigned,
						RangeConverter);
				case COLUMN_LENGTH:
					return _node.uiSize;
				case COLUMN_CHECKABORT:
					return _node.bAbortWhenError;
				case COLUMN_CHECKJUMP:
					return _node.bJumpLineWhenError;
				case COLUMN_JUMPLINE:
					return _node.uiJumpLine;
				case COLUMN_COMMENT:
					return _node.sComment;
				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		/// <summary>
		/// Parses IEC integer text such as 16#FF for the range editor. Unsigned results are masked
		/// to 63 bits, so UInt64.MaxValue becomes long.MaxValue. Any failure in parsing or
		/// conversion is rethrown as a plain Exception carrying the localized "value not allowed"
		/// text.
		/// </summary>
		private long RangeConverter(string stValue, bool bSigned)
		{
			IConverterFromIEC iec2Co = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
			try
			{
				object ret;
				TypeClass type;
				iec2Co.GetInteger(stValue, out ret, out type);
				if (bSigned)
				{
					return Convert.ToInt64(ret);
				}
				return (long)Convert.ToUInt64(ret) & long.MaxValue;
			}
			catch
			{
				throw new Exception(Strings.Error_Value_not_allowed);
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

		public virtual void RemoveChild(SDONode node)
		{

		}

		/// <summary>
		/// Only the value, comment, abort flag, jump flag and jump line columns are accepted; any
		/// other column throws. The change event is raised only after the write succeeded.
		/// </summary>
		public void SetValue(int nColumn, object value)
		{
			int nRealColumn = _model.MapColumn(nColumn);
			bool bCheckSucceed = false;

			if (COLUMN_VALUE == nRealColumn)
			{
				if (typeof(FixedChoiceCellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
				{
					FixedChoiceCellTreeTableViewCellData data = (FixedChoiceCellTreeTableViewCellData)value;
					// The chosen display text is looked up among the enum entries and that entry's
					// key becomes sValue. The loop does not stop early, so with duplicate texts
					// the last match wins; with no match sValue is left unchanged.
					string stSelectionValue = (string)data.Items[data.Selection];
					foreach (DictionaryEntry entry in _node.htEnumTexts)
					{
						if ((string)entry.Value == stSelectionValue)
						{
							_node.sValue = entry.Key.ToString();
						}
					}
				}
				else
				{
					// The text is uppercased and a C-style hex prefix is rewritten to IEC form, so
					// "0x1a" becomes "16#1A".
					string stValue = value.ToString().ToUpperInvariant().Replace("0X", "16#");
					string stDataType = _node.sDataType;
					if (string.IsNullOrEmpty(stDataType))
					{
						// Without a type name, the bit size picks the type used for validation
						// only: 8 gives BYTE, 16 gives WORD, anything else DWORD. _node.sDataType
						// itself stays unchanged.
						switch (_node.uiSize)
						{
							case 8:
								stDataType = "BYTE";
								break;
							case 16:
								stDataType = "WORD";
								break;
							case 32:
								stDataType = "DWORD";
								break;
							default:
								stDataType = "DWORD";
								break;
						}
					}
					if (XMLFileHelper.CheckValues(stDataType, stValue))
					{
						_node.sValue = stValue;
						// Non-real values are sent through the config format and back, so sValue
						// keeps whatever text that round trip produces.
						if (!_node.sDataType.ToLowerInvariant().Contains("real"))
						{
							stValue = XMLFileHelper.ConvertSDOValueToConfig(_node);
							_node.sValue = XMLFileHelper.ConvertSDOValueFromConfig(_node, stValue);
						}
					}
					else
					{
						throw new InvalidOperationException(Strings.Error_Value_not_allowed);
					}
				}
				bCheckSucceed = true;
			}
			if (COLUMN_COMMENT == nRealColumn)
			{
				_node.sComment = value.ToString();
				bCheckSucceed = true;
			}
			if (COLUMN_CHECKABORT == nRealColumn)
			{
				// These casts expect the view to pass a bool or uint; any other boxed type raises
				// InvalidCastException.
				_node.bAbortWhenError = (bool)value;
				bCheckSucceed = true;
			}
			if (COLUMN_CHECKJUMP == nRealColumn)
			{
				_node.bJumpLineWhenError = (bool)value;
				bCheckSucceed = true;
			}
			if (COLUMN_JUMPLINE == nRealColumn)
			{
				_node.uiJumpLine = (uint)value;
				bCheckSucceed = true;
			}
			if (bCheckSucceed)
			{
				// The event carries this node and the mapped column, not the view column.
				_model.RaiseChanged(new TreeTableModelEventArgs(this, nRealColumn, this));
			}
			else
			{
				throw new InvalidOperationException("This cell is read-only.");
			}
		}

		public int GetIndex(ITreeTableNode node)
		{
			return -1;
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			// do nothing
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			throw new ArgumentOutOfRangeException("nIndex");
		}

		/// <summary>
		/// ReadOnly overrides every column. The value column is editable only when bCompleteAccess
		/// is false and the type name does not contain "array"; with bCompleteAccess set it falls
		/// through and returns false.
		/// </summary>
		public bool IsEditable(int nColumn)
		{
			int nRealColumn = _model.MapColumn(nColumn);
			if (ReadOnly)
			{
				return false;
			}
			if ((COLUMN_VALUE == nRealColumn) && !_node.bCompleteAccess)
			{
				// An array SDO without the complete access flag cannot be edited
				if (_node.sDataType.ToLowerInvariant().Contains("array"))
				{
					return false;
				}
				return true;
			}
			if (COLUMN_COMMENT == nRealColumn)
			{
				return true;
			}
			if (COLUMN_CHECKABORT == nRealColumn)
			{
				return true;
			}
			if (COLUMN_CHECKJUMP == nRealColumn)
			{
				return true;
			}
			// The jump target is editable only while jump-on-error is switched on.
			if ((COLUMN_JUMPLINE == nRealColumn) && _node.bJumpLineWhenError)
			{
				return true;
			}
			return false;
		}

		public ITreeTableNode Parent
		{
			get { return null; }
		}

		#endregion
	}
}
