using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	/// <summary>
	/// Class for the parameters of a CIP module
	/// </summary>
	[Serializable()]
	public class CIPParameter
	{
		/// <summary>
		/// Line in EDS
		/// </summary>
		public uint uiLine;
		/// <summary>
		/// Jump to uiline when error
		/// </summary>
		public bool bJumpLineWhenError;
		/// <summary>
		/// Abort only when error
		/// </summary>
		public bool bAbortWhenError;
		public uint uiJumpLine;
		/// <summary>
		/// default value
		/// </summary>
		public string stValue = string.Empty;
		/// <summary>
		/// comment
		/// </summary>
		public string stComment = string.Empty;

		#region EDS File
		#region Parameter Data
		/// <summary>
		/// name of the parameter
		/// </summary>
		public string stParameterName = string.Empty;
		/// <summary>
		/// Reserved shall be 0 
		/// </summary>
		public byte byReserved;
		/// <summary>
		/// path size, words
		/// </summary>
		public byte byLinkPathSize;
		/// <summary>
		/// object,instance or symbol,attribute (16bit)
		/// </summary>
		private EPath _linkPath;
		/// <summary>
		/// used to determine how to display the parameter
		/// </summary>
		public ushort usDescriptor;
		/// <summary>
		/// fixed value flag
		/// </summary>
		private bool _bIsFixed;
		/// <summary>
		/// data type code
		/// </summary>
		private ushort _usDataType;
		/// <summary>
		/// size of data (byte)
		/// </summary>
		public byte DataSize { get; set; }
		/// <summary>
		/// string for units of parameter
		/// </summary>
		public string stUnitString = string.Empty;
		/// <summary>
		/// string with help
		/// </summary>
		public string stHelpString = string.Empty;
		/// <summary>
		/// minimum value
		/// </summary>
		public string stMinimum = string.Empty;
		/// <summary>
		/// maximum value
		/// </summary>
		public string stMaximum = string.Empty;
		/// <summary>
		/// default value
		/// </summary>
		private string _stDefault = string.Empty;
		/// <summary>
		/// Scaling Multiplier with EDS v1.2
		/// </summary>
		public uint uiScalingMultiplier;
		/// <summary>
		/// Scaling Divisor with EDS v1.2
		/// </summary>
		public uint uiScalingDivider;
		/// <summary>
		/// Scaling Base with EDS v1.2
		/// </summary>
		public uint uiScalingBase;
		/// <summary>
		/// Scaling Offset with EDS v1.2
		/// </summary>
		public uint uiScalingOffset;
		/// <summary>
		/// Multiplier Link with EDS v1.2
		/// </summary>
		public uint uiMultiplierLink;
		/// <summary>
		/// Divisor Link with EDS v1.2
		/// </summary>
		public uint uiDevisorLink;
		/// <summary>
		/// Base Link with EDS v1.2
		/// </summary>
		public uint uiBaseLink;
		/// <summary>
		/// Offset Link with EDS v1.2
		/// </summary>
		public uint uiOffsetLink;
		/// <summary>
		/// Decimal Precision with EDS v3.0
		/// </summary>
		public byte byDecimalPrecision;
		#endregion
		#region Enum
		/// <summary>
		/// List of EnumType
		/// </summary>
		private List<EnumType> _enumtypelist = new List<EnumType>();
		#endregion
		#endregion

		/// <summary>
		/// Gets or sets the link path.
		/// </summary>
		/// <value>The link path.</value>
		public EPath LinkPath
		{
			get
			{
				if (_linkPath != null && _linkPath.IsNullString)
				{
					if (ParameterInstance != null)
					{
						// The default path is only produced for instances up to 0xFFFF that are
						// not flagged as not addressable. In every other case the empty stored
						// path is returned as it is.
						if (ParameterInstance <= 0xFFFF && !IsNotAddressable)
						{
							var path = new EPath(EPath.EPathType.PACKED);
							// When the stored path is empty, a default path is built from the
							// parameter instance, so a parameter with no explicit path still
							// resolves. Instances up to 0xFF use an 8-bit instance segment, so
							// instance 5 gives "20 0F 24 05 30 01"; larger instances use a 16-bit
							// instance segment.
							uint uiInst = ParameterInstance.Value;
							string stInstSeg = uiInst <= 0xFF ? String.Format("24 {0:X2}", uiInst) : String.Format("25 {0:X2} {1:X2}", uiInst & 0xFF, uiInst >> 8);
							path.SetEPath(String.Format("20 0F {0} 30 01", stInstSeg), true);
							return path;
						}
					}
				}
				return _linkPath;
			}
			set
			{
				_linkPath = value;
			}
		}

		/// <summary>
		/// default value
		/// </summary>
		public string stDefault
		{
			get
			{
				return _stDefault;
			}
			set
			{
				_stDefault = value;
			}
		}

		/// <summary>
		/// Shows if the parameter has fixed values
		/// </summary>
		public bool bIsFixed
		{
			get
			{
				return _bIsFixed;
			}
			set
			{
				_bIsFixed = value;
			}
		}

		/// <summary>
		/// signed default value for some intern functions
		/// </summary>
		public long DefaultSignedValue
		{
			get
			{
				long lValue = 0;
				try
				{
					// A default that cannot be parsed yields 0 instead of throwing.
					lValue = IECParser.GetRawValue(this.stDefault, this.Datatype.GetTypeClass());
				}
				catch { }
				return lValue;
			}
		}

		/// <summary>
		/// List of EnumType
		/// </summary>
		public ReadOnlyCollection<EnumType> EnumtypeList
		{
			get
			{
				// The list is synthesised lazily only when it is empty. A list parsed from the
				// sheet always takes precedence, and a synthesised list persists until the
				// Datatype setter clears it.
				if (_enumtypelist == null  || _enumtypelist.Count==0)
				{
					if (this.Datatype == CIPDataType.BOOL)
					{
						_enumtypelist = new List<EnumType>();
						EnumType enumTypeFalse = new EnumType();
						EnumType enumTypeTrue = new EnumType();
						enumTypeFalse.stEnumString = "FALSE";
						enumTypeFalse.lEnumValue = 0;
						_enumtypelist.Add(enumTypeFalse);
						enumTypeTrue.stEnumString = "TRUE";
						enumTypeTrue.lEnumValue = 1;
						_enumtypelist.Add(enumTypeTrue);
					}
					else if (this.Datatype.IsBitString())
					{
						_enumtypelist = new List<EnumType>();
						// Without a max entry, the bit range covers every bit of DataSize. For a
						// 2-byte type that is bits 0 to 15. Convert.ToInt16 throws on a max or min
						// string that is not plain decimal.
						Int32 iMaxValue = (DataSize * 8) - 1;
						Int32 iMinValue = 0;
						if (!String.IsNullOrEmpty(stMaximum))
						{
							iMaxValue = Convert.ToInt16(stMaximum);
						}
						if (!String.IsNullOrEmpty(stMinimum))
						{
							iMinValue = Convert.ToInt16(stMinimum);
						}

						for(Int32 index = iMinValue; index <= iMaxValue ; index++)
						{
							EnumType enumbit = new EnumType();
							enumbit.stEnumString = "Bit " + index;
							enumbit.lEnumValue = index;
							_enumtypelist.Add(enumbit);
						}
					}
				}
				return _enumtypelist.AsReadOnly();
			}
		}

		/// <summary>
		/// Get enumeration value from unscaled parameter value
		/// </summary>
		/// <param name="stRawValue"></param>
		/// <param name="rawData"></param>
		/// <returns></returns>
		private String GetEnumerationValue(string stRawValue, Boolean rawData)
		{
			EnumType enumtype = EnumtypeList.GetEnumType(Datatype, stRawValue);
			String str = null;
			IConverterFromIEC converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
			PELTELOR.ElreVia.Core.LanguageModel.TypeClass typeclass;
			object parsedValue = null;
			if (enumtype != null)
			{ 
				if (this.Datatype.IsBitString())
				{
					if (rawData)
					{
						converterFromIEC.GetLiteralValue(stRawValue, out parsedValue, out typeclass);
						str = parsedValue.ToString();
					}
					else
					{
						converterFromIEC.GetLiteralValue(stRawValue, out parsedValue, out typeclass);
						// The raw value is expanded into its 64 bits. Each set bit is looked up by
						// its index among the enumeration values, and the matching names are
						// joined with ", ". A set bit with no entry still adds a separator,
						// because First throws and the catch skips the rest of that iteration.
						BitArray bitValue = new BitArray(BitConverter.GetBytes(Convert.ToUInt64(parsedValue.ToString())));
						int iCount = 0;
						str = "";
						foreach (var bit in bitValue)
						{
							if (Convert.ToBoolean(bit))
							{
								try
								{
									EnumType enumbit = EnumtypeList.First(new Func<EnumType, bool>(item => String.Equals(item.lEnumValue.ToString(), iCount.ToString(), StringComparison.InvariantCultureIgnoreCase)));
									if (enumbit != null)
									{
										str += enumbit.stEnumString;
									}
									str += ", ";
								}
								catch { }
							}
							iCount++;
						}
						if (str.EndsWith(", "))
						{
							str = str.Substring(0, str.Length - 2);
						}
					}
				}
				else
				{
					if (rawData)
					{
						str = enumtype.lEnumValue.ToString();
					}
					else
					{
						str = enumtype.stEnumString;
					}
				}
			}

			return str;
		}

		/// <summary>
		/// Get unscaled value
		/// </summary>
		/// <param name="stScaledValue">Scaled value</param>
		public string GetRawValue(String stScaledValue)
		{
			String str = String.Empty;
			double d = 0;
            Int32 precision = 0;
            // A comma is treated as the decimal point, so "2,5" and "2.5" parse the same. Any
            // thousands separator would be turned into a decimal point as well.
            stScaledValue = stScaledValue.Replace(",", ".");
            System.Globalization.NumberFormatInfo currentCulture = new System.Globalization.NumberFormatInfo();
            currentCulture.NumberDecimalSeparator = ".";
            if (stScaledValue != "")
			{
                d = Convert.ToDouble(stScaledValue, currentCulture);
                if (this.SupportsExtendedPrecisionScaling)
				{
                    precision = this.byDecimalPrecision;
				}
                // The product is computed in uint arithmetic and can wrap to 0 for large factors.
                // When it is 0, the parsed value is returned without scaling.
                if (uiScalingMultiplier * uiScalingBase != 0)
				{
					// This turns a scaled value back into a raw one: raw = scaled * div *
					// 10^precision / (mult * base) - offset. The cast to long truncates toward
					// zero. With mult 1, div 10, base 1, offset 0 and precision 0, the input "2.5"
					// becomes 25.
					d = (long)((d * uiScalingDivider * Math.Pow(10, precision)) / (uiScalingMultiplier * uiScalingBase)) - (long)uiScalingOffset;
				}
                str = d.ToString();
			}
			return str;
		}

		/// <summary>
		/// Get scaled value from unscaled value
		/// </summary>
		/// <param name="stRawValue">unscaled value</param>
		/// <returns></returns>
		public String GetScaledValue(String stRawValue)
		{
			String str = null;
			IConverterFromIEC converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
			PELTELOR.ElreVia.Core.LanguageModel.TypeClass typeclass;
			object parsedValue = null;
			if (stRawValue != "")
			{
				// String types never get a scaled value here and return null. Bit strings return
				// the parsed literal without any scaling.
				if (!this.Datatype.IsBitString() && !this.Datatype.IsString())
				{
					converterFromIEC.GetLiteralValue(stRawValue, out parsedValue, out typeclass);
					double value = Convert.ToDouble(parsedValue);
					// for avoiding rounding issue: ex 20*(1004/1000)=20,079999999999998
					// this issue is still present if uiScalingBase != 1, ex (20*(1004/1000))/0.1 = 200,79999999999999
					String valueStr = parsedValue.ToString();
                    Int32 precision = 0;
                    if (this.SupportsExtendedPrecisionScaling)
					{
                        precision = this.byDecimalPrecision;
					}
					// A zero divisor leaves the result null, so the callers fall back to the
					// unconverted string.
					if (uiScalingDivider != 0)
					{
						// scaled = (raw + offset) * mult * base / (div * 10^precision), computed
						// in double. With raw 20, mult 1004, base 1, div 1000 and precision 0, the
						// result is about 20.08 and may print with a binary rounding tail.
						str = (
                                    ((value + uiScalingOffset)   //d+uiScalingOffset 
                                    * uiScalingMultiplier
                                    * uiScalingBase
                                    ) / (uiScalingDivider * Math.Pow(10, precision))
                            ).ToString();
					}
				}
				else if (this.Datatype.IsBitString())
				{
					converterFromIEC.GetLiteralValue(stRawValue, out parsedValue, out typeclass);
					str = parsedValue.ToString();

				}
			}
			
            return str;
		}

		
        /// <summary>
		/// Get default value
		/// <param name="rawData"></param>
		/// </summary>
		public string GetDefaultValue(bool rawData = false)
		{
			String retVal = null;
			if (retVal == null)
			{
				// The default is always looked up as raw data when it is an enumeration, so it
				// comes back as the number rather than the name. GetValue instead honours rawData.
				retVal = GetEnumerationValue(stDefault, true);
			}
			if (retVal == null&&!rawData)
			{
				retVal = GetScaledValue(stDefault);
			}
			// Bit strings ask for scaling again even in raw mode, because GetScaledValue returns
			// the parsed literal for them.
			if (retVal == null && Datatype.IsBitString())
			{
				retVal = GetScaledValue(stDefault);
			}
			if (retVal == null)
			{
				retVal = stDefault;
			}
			return retVal;
		}

		/// <summary>
		/// Get value
		/// </summary>
		/// <param name="rawData">raw value or scaled value</param>
		public string GetValue(bool rawData = false)
		{
			String retVal = null;
			if (retVal == null)
			{
				// Order matters: enumeration first, then scaling, then the stored string. The
				// first non-null result wins.
				retVal = GetEnumerationValue(stValue, rawData);
			}
			if (retVal == null && !rawData)
			{
				retVal = GetScaledValue(stValue);
			}
			if (retVal == null && Datatype.IsBitString())
			{
				retVal = GetScaledValue(stValue);
			}
			if (retVal==null)
			{
				retVal = stValue;
			}

			return retVal;
		}

		#region Data Type Helper

		/// <summary>
		/// Make a boolean request with the enumeration list
		/// </summary>
		public bool IsEnumType
		{
			get
			{
				return EnumtypeList != null && EnumtypeList.Count > 0;
			}
		}


		/// <summary>
		/// Gets the enumeration Value.
		/// </summary>
		/// <returns></returns>
		public EnumType GetEnumValue()
		{
			ReadOnlyCollection<EnumType> enumtypelist = EnumtypeList;
			if (enumtypelist == null)
			{
				return null;
			}
			return enumtypelist.GetEnumType(Datatype, stValue);
		}

		/// <summary>
		/// Sets the enumeration Value.
		/// </summary>
		/// <param name="stRawValue">raw value</param>
		/// <param name="bitString">flag that determines if we should get all bits</param>
		public void SetEnumValue(String stRawValue, bool bitString)
		{
			EnumType enumtype = null;  
			if (EnumtypeList != null && EnumtypeList.Count > 0)
			{
				if (!String.IsNullOrEmpty(stRawValue))
				{
					if (bitString)
					{
						stValue = stRawValue.ToString();
						return;
					}
					// First throws InvalidOperationException when no enumeration value matches
					// stRawValue. The caller must pass an existing value.
					enumtype = EnumtypeList.First(new Func<EnumType, bool>(item => String.Equals(item.lEnumValue.ToString(), stRawValue, StringComparison.InvariantCultureIgnoreCase)));
					stValue = enumtype.lEnumValue.ToString();
				}
			}
		}

		/// <summary>
		/// MINIMUM: 
		/// Get value
		/// </summary>
		/// <param name="rawData">raw value or scaled value</param>
		public string GetMinimumValue(bool rawData = false)
		{
			String retVal = null;
			if (retVal == null)
			{
				retVal = GetEnumerationValue(stMinimum, true);
			}
			if (retVal == null && !rawData)
			{
				retVal = GetScaledValue(stMinimum);
			}
			if (retVal == null && Datatype.IsBitString())
			{
				retVal = GetScaledValue(stMinimum);
			}
			if (retVal == null)
			{
				retVal = stMinimum;
			}
			return retVal;
		}

		/// <summary>
		/// MAXIMUM: Gets the enumeration Value.
		/// </summary>
		/// <param name="rawData">raw value or scaled value</param>
		/// <returns></returns>
		public string GetMaximumValue(bool rawData = false)
		{
			String retVal = null;
			if (retVal == null)
			{
				retVal = GetEnumerationValue(stMaximum, true);
			}
			if (retVal == null && !rawData)
			{
				retVal = GetScaledValue(stMaximum);
			}
			if (retVal == null && Datatype.IsBitString())
			{
				retVal = GetScaledValue(stMaximum);
			}
			if (retVal == null)
			{
				retVal = stMaximum;
			}
			return retVal;
		}

		/// <summary>
		/// DEFAULT:
		/// Sets the value
		/// </summary>
		/// <param name="stRawData">raw value or scaled value based on the param rawData</param>
		public void SetDefaultValue(String stRawData)
		{
			stValue = stRawData;
		}

		/// <summary>
		/// SET: Sets the value
		/// </summary>
		/// <param name="stRawData">raw value or scaled value based on the param rawData</param>
		/// <param name="rawData">if true sets the raw data</param>
		public void SetValue(String stRawData, bool rawData = false)
		{
			if (this.Datatype.IsBitString() || this.Datatype.IsString())
			{
				stValue = stRawData;
				return;
			}
			if (rawData)
			{
				stValue = stRawData;
				return;
			}
			if (this.Datatype != CIPDataType.BOOL)
			{
				// Always use "." as decimal separator.
                System.Globalization.NumberFormatInfo format = new System.Globalization.NumberFormatInfo();
                format.NumberDecimalSeparator = ".";
                double d = Convert.ToDouble(stRawData, format);
                int precision = 0;
				if (this.SupportsExtendedPrecisionScaling)
				{
					precision = this.byDecimalPrecision; 
				}
				// This is the same inverse scaling as GetRawValue, with truncation to long. The
				// result is written with "." as separator, so the stored value is culture
				// independent.
				if (uiScalingMultiplier * uiScalingBase != 0)
				{
					d = (long)((d * uiScalingDivider * Math.Pow(10, precision)) / (uiScalingMultiplier * uiScalingBase)) - (long)uiScalingOffset;
                }
                stValue = d.ToString(format);
			}
			else
			{
				// BOOL values go through the IEC parser, so literals such as "TRUE" become their
				// raw number.
				stValue = IECParser.GetRawValue(stRawData, this.Datatype.GetTypeClass()).ToString();
			}
		}

		#endregion

		/// <summary>
		/// Datatype of the parameter
		/// </summary>
		public CIPDataType Datatype
		{
			get
			{
				return (CIPDataType)_usDataType;
			}
			set
			{
				// If type is changed then clear the enum list and force next 
				// call of 'EnumTypeList' getter to refresh the enum list.
				if (_usDataType != (ushort)value)
				{
					// Clearing the list makes EnumtypeList rebuild the BOOL or bit list for the
					// new type. The list object is cleared in place.
					_enumtypelist?.Clear();
				}

				_usDataType = (ushort)value;
                // The size is rounded up to whole bytes. A 1-bit BOOL gives 1 byte and a 16-bit
                // type gives 2.
                DataSize = (byte)((((uint)value.GetBitSize()) + 7) / 8);
            }
		}

		#region Generic Parameter
		/// <summary>
		/// Generates a generic parameter
		/// </summary>
		public void GenericParameter()
		{
			stParameterName = "Generic Parameter";
			Datatype = CIPDataType.USINT;
			stDefault = "0";
			stValue = "0";
			IsGenericParameter = true;
			LinkPath = new EPath(EPath.EPathType.PACKED);
			LinkPath.SetEPath("20 01 24 01 30 01", true);
		}

		/// <summary>
		/// Generates a generic parameter
		/// </summary>
		/// <param name="stParameterName">Name of the parameter</param>
		/// <param name="DataType">type of the parameter</param>
		public void GenericParameter(String stParameterName, CIPDataType DataType)
		{
			this.stParameterName = stParameterName;
			this.Datatype = DataType;
			if (DataType == CIPDataType.BOOL)
			{
				this.stDefault = "FALSE";
				this.stValue = "FALSE";
			}
			else
			{
			this.stDefault = "0";
			this.stValue = "0";
			}
			IsGenericParameter = true;
			LinkPath = new EPath(EPath.EPathType.PACKED);
		}

		/// <summary>
		/// Shows if it is a generic parameter
		/// </summary>
		public bool IsGenericParameter { get; set; }
		#endregion

		#region EDS Methods
		/// <summary>
		/// Get a string to add into EDS File
		/// </summary>
		/// <param name="builder">object to create string</param>
		public void GetEDSContent(StringBuilder builder)
		{
			// ParameterInstance is null when the key does not parse, and then "Param = " is
			// written.
			builder.AppendLine(string.Format("{0}{1} = ", Type.ToKeyWord(), ParameterInstance));

			List<string> lines = new List<string>();
            // Set reserved to 0
            lines.Add("0,");//reserved
            // Path size and path are written only together. A path with size 0 is emitted as two
            // empty fields.
            if (LinkPath != null && byLinkPathSize > 0)
			{
				lines.Add(string.Format("{0},{1},", byLinkPathSize, LinkPath));
			}
			else
            {
                lines.Add(",,");
            }
			lines.Add(string.Format("0x{0},", usDescriptor.ToString("X4")));
			lines.Add(string.Format("0x{0},", ((UInt16)Datatype).ToString("X2")));
			lines.Add(string.Format("{0},", DataSize));
			lines.Add(string.Format("\"{0}\",", stParameterName));
			lines.Add(string.Format("\"{0}\",", stUnitString));
			lines.Add(string.Format("\"{0}\",", stHelpString));
			lines.Add(string.Format("{0},{1},{2},", stMinimum, stMaximum, stDefault));
			if ((SupportScaling)||(SupportsExtendedPrecisionScaling))
			{
				lines.Add(string.Format("{0},{1},{2},{3},", uiScalingMultiplier, uiScalingDivider, uiScalingBase, uiScalingOffset));
			}
			else
            {
                lines.Add(",,,,");
            }
			if (SupportScalingLinks)
			{
				lines.Add(string.Format("{0},{1},{2},{3},", uiMultiplierLink, uiDevisorLink, uiBaseLink, uiOffsetLink));
			}
			else
            {
                lines.Add(",,,,");
            }
			// A precision of 0 is written as an empty field rather than "0".
			if (byDecimalPrecision != 0)
			{
				lines.Add(string.Format("{0};", byDecimalPrecision));
			}
			else
			{
				lines.Add(";");
			}


			for (int i = 0; i < lines.Count; i++)
			{
				string sComment = string.Empty;
				switch (i)
				{
					case 0: sComment = "$ reserved, shall equal 0"; break;
					case 1: sComment = "$ Link Path Size, Link Path"; break;
					case 2: sComment = "$ Descriptor"; break;
					case 3: sComment = "$ Data Type"; break;
					case 4: sComment = "$ Data Size in bytes"; break;
					case 5: sComment = "$ name"; break;
					case 6: sComment = "$ units"; break;
					case 7: sComment = "$ help string"; break;
					case 8: sComment = "$ min, max, default data values"; break;
					case 9: sComment = "$ mult, div, base, offset scaling"; break;
					case 10: sComment = "$ mult, div, base, offset links"; break;
					case 11: sComment = "$ decimal places"; break;
				}
				if (!string.IsNullOrEmpty(sComment))
				{
					// Each field group is padded to 24 columns so the "$" comments line up.
					lines[i] = lines[i].PadRight(24);
				}
				builder.Append(lines[i]);
				builder.AppendLine(sComment);
			}
		}
		#endregion

		#region clone methods

		/// <summary>
		/// clones a cip parameter
		/// </summary>
		/// <param name="original"></param>
		public void Clone(CIPParameter original)
		{
			IsReadOnly = original.IsReadOnly;
			IsGenericParameter = original.IsGenericParameter;
			uiLine = original.uiLine;
			bJumpLineWhenError = original.bJumpLineWhenError;
			bAbortWhenError = original.bAbortWhenError;
			uiJumpLine = original.uiJumpLine;
			stValue = original.stValue;
			stComment = original.stComment;
			stParameterName = original.stParameterName;
			bIsFixed = original.bIsFixed;
			CloneOnlyEDSData(original);
		}

		/// <summary>
		/// clone only the eds data
		/// </summary>
		/// <param name="original"></param>
		public void CloneOnlyEDSData(CIPParameter original)
		{
			_ParamKey = original._ParamKey;
			byReserved = original.byReserved;
			byLinkPathSize = original.byLinkPathSize;
			if (original.LinkPath != null)
			{
				LinkPath = new EPath(EPath.EPathType.PACKED);
				LinkPath.Clone(original.LinkPath);
			}
			usDescriptor = original.usDescriptor;
			// The backing field is assigned directly so that the Datatype setter does not clear
			// the enumeration list or recompute DataSize.
			_usDataType = original._usDataType;
			DataSize = original.DataSize;
			stUnitString = original.stUnitString;
			stHelpString = original.stHelpString;
			stMinimum = original.stMinimum;
			stMaximum = original.stMaximum;
			stDefault = original.stDefault;
			uiScalingMultiplier = original.uiScalingMultiplier;
			uiScalingDivider = original.uiScalingDivider;
			uiScalingBase = original.uiScalingBase;
			uiScalingOffset = original.uiScalingOffset;
			uiMultiplierLink = original.uiMultiplierLink;
			uiDevisorLink = original.uiDevisorLink;
			uiBaseLink = original.uiBaseLink;
			uiOffsetLink = original.uiOffsetLink;
			byDecimalPrecision = original.byDecimalPrecision;
			// The list is copied entry by entry. A later Datatype change or ParseFixedLine
			// on either object does not affect the other.
			_enumtypelist = original._enumtypelist?.Select(e => new EnumType { stEnumString = e.stEnumString, lEnumValue = e.lEnumValue, bFixed = e.bFixed, bFixedValue = e.bFixedValue }).ToList();
		}

		#endregion

		#region Parser
		/// <summary>
		/// Read EDS Enumeration parameter line
		/// </summary>
		/// <param name="stLine">each entry in an line is a String --> Line entries are divieted with the "," Char List of entries</param>
		public void ParseEnumLine(String stLine)
		{
			// Entries come in value/name pairs. An odd trailing value throws IndexOutOfRange, and
			// that pair is skipped by the catch.
			_enumtypelist = new List<EnumType>();
			String[] aryEntries = CIPHelper.SplitLine(stLine);
			if (aryEntries.Length != 0)
			{
				for (int iIndex = 0; iIndex < aryEntries.Length; iIndex += 2)
				{
					try
					{
						PELTELOR.ElreVia.DeviceEditorCIP.EnumType enuEntry = new PELTELOR.ElreVia.DeviceEditorCIP.EnumType();
						System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Number;

						if (aryEntries[iIndex].StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
						{
							styles = NumberStyles.HexNumber;
							aryEntries[iIndex] = aryEntries[iIndex].Substring(2);
						}
						// Values that cannot be parsed are dropped silently. A "0x" prefix
						// switches to hexadecimal.
						if (Int64.TryParse(aryEntries[iIndex], styles, null, out enuEntry.lEnumValue))
						{
							string stValue = aryEntries[iIndex + 1];
							if (stValue.StartsWith("\"") && stValue.EndsWith("\""))
							{
								stValue = stValue.Remove(0, 1);
								stValue = stValue.Remove(stValue.Length - 1, 1);
								stValue = Regex.Unescape(stValue);
							}
							enuEntry.stEnumString = stValue.Trim();
							_enumtypelist.Add(enuEntry);
						}
					}
					catch
					{ }
				}
			}
		}

		/// <summary>
		/// Read EDS fixed value parameter line
		/// </summary>
		/// <param name="stLine"></param>
		public void ParseFixedLine(String stLine)
		{
			bIsFixed = true;
			String[] aryEntries = CIPHelper.SplitLine(stLine);
			if (aryEntries.Length != 0)
			{
				for (int iIndex = 0; iIndex < aryEntries.Length; iIndex += 2)
				{
					try
					{
						System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Integer;
						int iEnumIndex;
						if (aryEntries[iIndex].StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
						{
							styles = NumberStyles.HexNumber;
							aryEntries[iIndex] = aryEntries[iIndex].Substring(2);
						}
						if(int.TryParse(aryEntries[iIndex], styles, null, out iEnumIndex))
						{
							string stValue = aryEntries[iIndex + 1];
							// ParseEnumLine must run first. An index with no matching enumeration
							// gives -1, which throws and is swallowed, so that entry is ignored.
							int iIDX = _enumtypelist.FindIndex(item => item.lEnumValue.Equals(iEnumIndex));
							_enumtypelist[iIDX].bFixed = true;
							// The flag text must be a number. "1" means true and "0" means false.
							_enumtypelist[iIDX].bFixedValue = Convert.ToBoolean(Convert.ToUInt16(stValue));
						}
					}
					catch
					{ }
				}
			}
		}

		/// <summary>
		/// Read parameter line
		/// </summary>
		/// <param name="stKey"></param>
		/// <param name="stLine"></param>
		public bool ParseParamLine(String stKey, String stLine)
		{
			String[] aryEntries = CIPHelper.SplitLine(stLine);
			int iIndex = 0;
			System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.None;
			// A key that cannot be normalised makes the whole line rejected before any field is
			// read.
			_ParamKey = NormalizeParamKey(stKey);
            if (String.IsNullOrEmpty(_ParamKey))
            {
                return false;
            }

			foreach (String stEntry in aryEntries)
			{
				string stTempRawEntry = stEntry;
				string stTempEntry = stEntry.Trim().ToLowerInvariant();
				if (stTempEntry.StartsWith("0x"))
				{
					styles = NumberStyles.HexNumber;
					stTempEntry = stTempEntry.Substring(2);
				}
				else
				{
					styles = NumberStyles.Integer;
				}
				string stTempName = stEntry;
				if (stTempName.StartsWith("\"") && stTempName.EndsWith("\""))
				{
					stTempName = stTempName.Remove(0, 1);
					stTempName = stTempName.Remove(stTempName.Length - 1, 1);
					stTempName = Regex.Unescape(stTempName);
				}

				// For the scaling values  we need the format for decimal 
                System.Globalization.NumberFormatInfo ParsingFormatNumbers = new System.Globalization.NumberFormatInfo();
                ParsingFormatNumbers.NumberDecimalSeparator = ".";
                switch (iIndex)
				{
					case 0: byte.TryParse(stTempEntry, styles, null, out this.byReserved); break;
					case 1: Byte.TryParse(stTempEntry, styles, null, out byLinkPathSize); break;
					case 2:
						{
							// The raw entry is used here, not the lowercased and hex-stripped one.
							LinkPath = new EPath();
							LinkPath.SetEPath(stEntry, true);
						}
						break;
					case 3: UInt16.TryParse(stTempEntry, styles, null, out usDescriptor); break;
					case 4:
						{
							UInt16 typeTemp;
							UInt16.TryParse(stTempEntry, styles, null, out typeTemp);
							// The backing field is written directly. The enumeration list and
							// DataSize are left untouched, and DataSize is set in the next field.
							_usDataType = typeTemp;
						}
						break;
					case 5:
						{
							Byte dataSize;
							Byte.TryParse(stTempEntry, styles, null, out dataSize);
							DataSize = dataSize;
							// For non-string types, the sheet's size is overridden by the bit size
							// of the type, rounded up to whole bytes. A 1-bit BOOL yields 1 here.
							if (!Datatype.IsString() && ((Datatype.GetBitSize() + 7) / 8) != DataSize)
							{
								DataSize = (Byte)((Datatype.GetBitSize() + 7) / 8);
							}
						}
						break;
					case 6: stParameterName = stTempName; break;
					case 7: stUnitString = stTempName; break;
					case 8: stHelpString = stTempName; break;
					case 9:
						{
							stMinimum = EdsParser.ConvertToIEC(stEntry, Datatype);
							if (this.Datatype.IsBitString())
							{
								if (stMinimum == "")
								{
										stMinimum = "0";
								}
								IConverterFromIEC converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
								PELTELOR.ElreVia.Core.LanguageModel.TypeClass typeclass;
								object parsedValue = null;
								converterFromIEC.GetLiteralValue(stMinimum, out parsedValue, out typeclass);
								BitArray bitValue = new BitArray(BitConverter.GetBytes(Convert.ToUInt64(parsedValue.ToString())));
								int iCount = 0;
								// For bit strings the minimum is stored as the index of the lowest
								// set bit, and a zero mask means bit 0. The break leaves the
								// switch; iIndex still advances.
								if (parsedValue.ToString() == "0")
								{
									stMinimum = "0";
									break;
								}
								foreach (var bit in bitValue)
								{
									if (Convert.ToBoolean(bit))
									{
										stMinimum = iCount.ToString();
										break;
									}
									iCount++;
								}
							}
						}
						break;
                    case 10:
						{ 
							stMaximum = EdsParser.ConvertToIEC(stEntry, Datatype);
							if (this.Datatype.IsBitString())
							{
								if (stMaximum == "")
								{
									if (DataSize == 0)
									{
										stMaximum = "0";
									}
									else
									{
										// An empty maximum for a bit string defaults to the
										// highest bit of the data size. A size of 2 gives 15.
										stMaximum = ((DataSize * 8) - 1).ToString(ParsingFormatNumbers);
									}
									break;
								}
								IConverterFromIEC converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
								PELTELOR.ElreVia.Core.LanguageModel.TypeClass typeclass;
								object parsedValue = null;
								converterFromIEC.GetLiteralValue(stMaximum, out parsedValue, out typeclass);
								BitArray bitValue = new BitArray(BitConverter.GetBytes(Convert.ToUInt64(parsedValue.ToString())));
								int iCount = 0;
								// The loop keeps overwriting, so the maximum becomes the index of
								// the highest set bit. A zero mask keeps the converted literal.
								foreach (var bit in bitValue)
								{
									if (Convert.ToBoolean(bit))
									{
										stMaximum = iCount.ToString();
									}
									iCount++;
								}
							}
						}
						break;
					case 11:
						{
							stDefault = EdsParser.ConvertToIEC(stEntry, Datatype);
							if (this.Datatype.IsBitString())
							{
								if (stDefault != "")
								{
									IConverterFromIEC converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
									PELTELOR.ElreVia.Core.LanguageModel.TypeClass typeclass;
									object parsedValue = null;
									converterFromIEC.GetLiteralValue(stDefault, out parsedValue, out typeclass);
									stDefault = parsedValue.ToString();
								}
								// Fixed values are merged in only if ParseFixedLine ran before
								// this line was parsed.
								if (this.bIsFixed)
								{
									stDefault = IECParser.InsertFixedValue(stParameterName, stDefault, EnumtypeList);
								}
							}
							// The current value starts at the default every time the line is
							// parsed.
							stValue = stDefault;
						}
						
						break;
					case 12:
						{
							uint.TryParse(stTempEntry, styles, null, out uiScalingMultiplier);
							break;
						}
					case 13:
						{
							uint.TryParse(stTempEntry, styles, null, out uiScalingDivider);
						}
						break;
					case 14:
						{
							uint.TryParse(stTempEntry, styles, null, out uiScalingBase);
						}
						break;
					case 15:
						{
							uint.TryParse(stTempEntry, styles, null, out uiScalingOffset);
						}
						break;
					case 16:
						{
							uint.TryParse(stTempEntry, styles, null, out uiMultiplierLink);
						}
						break;
					case 17:
						{
							uint.TryParse(stTempEntry, styles, null, out uiDevisorLink);
						}
						break;
					case 18:
						{
							uint.TryParse(stTempEntry, styles, null, out uiBaseLink);
						}
						break;
					case 19:
						{
							uint.TryParse(stTempEntry, styles, null, out uiOffsetLink);
						}
						break;
					case 20:
						{
							byte.TryParse(stTempEntry, styles, null, out byDecimalPrecision);
						}
						break;
				}
				iIndex++;
			}
			if (aryEntries.Length != 0)
				return true;
			return false;
		}
		#endregion


		#region descriptor Bits

		#region Helpers
		/// <summary>
		/// Reads a Bit from Descriptor
		/// </summary>
		/// <param name="index">field/bit index</param>
		/// <returns></returns>
		private bool ReadDescriptorBit(int index)
		{
			// Bit 0 is the least significant bit of the descriptor, because BitConverter yields
			// little-endian bytes on the platforms .NET Framework supports.
			BitArray tempdesc = new BitArray(BitConverter.GetBytes(usDescriptor));
			return tempdesc.Get(index);
		}

		/// <summary>
		/// Writes a bit into Descriptor
		/// </summary>
		/// <param name="index">field/bit index</param>
		/// <param name="value">value to write</param>
		private void SetDescriptorBit(int index, bool value)
		{
			BitArray tempdesc = new BitArray(BitConverter.GetBytes(usDescriptor));
			tempdesc.Set(index, value);
			// The descriptor is rebuilt from all 16 bits, so the other flags keep their state.
			usDescriptor = 0;
			for (int i = 0; i != 16; i++)
			{
				if (tempdesc[i])
				{
					usDescriptor |= (UInt16)(0x0001 << i);
				}
			}
		}
		#endregion

		/// <summary>
		/// Gets or sets if the parameter is settable path
		/// </summary>
		public bool SupportSettablePath
		{
			get
			{
				return ReadDescriptorBit(0);
			}
			set
			{
				SetDescriptorBit(0, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter supports enumerated strings
		/// </summary>
		public bool GetEnumeratedStringSupported
		{
			get
			{
				return ReadDescriptorBit(1);
			}
			set
			{
				SetDescriptorBit(1, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter supports Scaling
		/// </summary>
		public bool SupportScaling
		{
			get
			{
				return ReadDescriptorBit(2);
			}
			set
			{
				SetDescriptorBit(2, value);
			}
		}
		/// <summary>
		/// Gets or sets if the parameter supports ScalingLink
		/// </summary>
		public bool SupportScalingLinks
		{
			get
			{
				return ReadDescriptorBit(3);
			}
			set
			{
				SetDescriptorBit(3, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter is readonly
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return ReadDescriptorBit(4);
			}
			set
			{
				SetDescriptorBit(4, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter is Monitor
		/// </summary>
		public bool IsMonitor
		{
			get
			{
				return ReadDescriptorBit(5);
			}
			set
			{
				SetDescriptorBit(5, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter Supports Extended Precision Scaling
		/// </summary>
		public bool SupportsExtendedPrecisionScaling
		{
			get
			{
				return ReadDescriptorBit(6);
			}
			set
			{
				SetDescriptorBit(6, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter allows enumerations together with a min/max range
		/// </summary>
		public bool AllowsEnumerationsAndMinMaxRange
		{
			get
			{
				return ReadDescriptorBit(8);
			}
			set
			{
				SetDescriptorBit(8, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter is Non Displayed Parameter
		/// </summary>
		public bool IsNonDisplayedParameter
		{
			get
			{
				return ReadDescriptorBit(9);
			}
			set
			{
				SetDescriptorBit(9, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter Used As Link For Mapping Into Another Parameter
		/// </summary>
		public bool IsIndirectParameterReference
		{
			get
			{
				return ReadDescriptorBit(10);
			}
			set
			{
				SetDescriptorBit(10, value);
			}
		}

		/// <summary>
		/// Gets or sets that the parameter is not addressable
		/// </summary>
		public bool IsNotAddressable
		{
			get
			{
				return ReadDescriptorBit(11);
			}
			set
			{
				SetDescriptorBit(11, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter supports nonvolatile storage
		/// </summary>
		public bool SupportsSave
		{
			get
			{
				return ReadDescriptorBit(12);
			}
			set
			{
				SetDescriptorBit(12, value);
			}
		}

		/// <summary>
		/// Gets or sets if the parameter supports “Delayed Write”
		/// </summary>
		public bool SupportsApply
		{
			get
			{
				return ReadDescriptorBit(13);
			}
			set
			{
				SetDescriptorBit(13, value);
			}
		}


        /// <summary>
        /// Gets or sets if the parameter Is Write-Only
        /// </summary>
        public bool IsWriteOnlyParameter
        {
            get
            {
                return ReadDescriptorBit(14);
            }
            set
            {
                SetDescriptorBit(14, value);
            }
        }

        #endregion


        /// <summary>
        /// PARAMS&lt;nr&gt; => Key in EDS
        /// </summary>
        private String _ParamKey;
        /// <summary>
        /// Gets the ParamKey
        /// </summary>
        public String ParamKey
        {
            get
            {
                return _ParamKey;
            }
        }
        /// <summary>
        /// Gets the Parameter Instance
        /// </summary>
        public UInt32? ParameterInstance
        {
            get
            {
                ParameterType type;
                UInt32 uiInstance;
                UInt32? uiNumberOutParams = null;

                if (TryParseParameterKey(_ParamKey, out uiInstance, out type))
                {
                    uiNumberOutParams = uiInstance;
                }
                return uiNumberOutParams;
            }
            set
            {
                if (value != null)
                {
                    // The keyword comes from the current key's type, which defaults to Param when
                    // there is no key. Setting an instance therefore keeps a proxy prefix only if
                    // a key already exists.
                    _ParamKey = string.Format("{0}{1}", Type.ToKeyWord(), value);
                }
                else
                {
                    _ParamKey = String.Empty;
                }
            }
        }
        /// <summary>
        /// Gets the Parameter Type
        /// </summary>
        public ParameterType Type
        {
            get
            {
                UInt32 uiIndex;
                ParameterType type;
                if (TryParseParameterKey(_ParamKey, out uiIndex, out type))
                {
                    return type;
                }
                return ParameterType.Param;
            }
        }

        /// <summary>
        /// Converts a parameter key that complies with EDS Spec Rev 3
        /// e.g. ProxyParam4 into an instance and a parameter type
        /// </summary>
        /// <param name="stKey"></param>
        /// <param name="Instance"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public static bool TryParseParameterKey(String stKey, out UInt32 Instance, out ParameterType Type)
        {
            Boolean bResult = false;
            Instance = 0;
            Type = ParameterType.Param;


            if (!String.IsNullOrEmpty(stKey))
            {
                stKey = stKey.Trim().ToLowerInvariant();
                // The "proxyparam" and "proxiedparam" prefixes do not start with "param", so the
                // order of checks does not matter. Replace removes every occurrence of the prefix.
                if (stKey.StartsWith("param", StringComparison.InvariantCulture))
                {
                    if (UInt32.TryParse((stKey.Replace("param", string.Empty)), out Instance))
                    {
                        bResult = true;
                        Type = ParameterType.Param;
                    }
                }
                else if (stKey.StartsWith("proxyparam", StringComparison.InvariantCulture))
                {
                    if (UInt32.TryParse((stKey.Replace("proxyparam", string.Empty)), out Instance))
                    {
                        bResult = true;
                        Type = ParameterType.ProxyParam;
                    }
                }
                else if (stKey.StartsWith("proxiedparam", StringComparison.InvariantCulture))
                {
                    if (UInt32.TryParse((stKey.Replace("proxiedparam", string.Empty)), out Instance))
                    {
                        bResult = true;
                        Type = ParameterType.ProxiedParam;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Normalize Param Key: Change stKey param format to uppercase or to correct format if wrong format    
        /// </summary>
        /// <param name="stKey"></param>
        /// <returns></returns>
        private static String NormalizeParamKey(String stKey)
        {
            UInt32 Instance;
            ParameterType Type;
            String stNormalizedKey = String.Empty;
            if (TryParseParameterKey(stKey, out Instance, out Type))
            {
                // The key is normalised to the type's keyword followed by the decimal instance,
                // with leading zeros dropped.
                stNormalizedKey = String.Format("{0}{1}", Type.ToKeyWord(), Instance);
            }
            return stNormalizedKey;
        }

        /// <summary>
        /// convert value to bytes
        /// </summary>
        /// <returns></returns>
        public List<byte> GetData()
        {
            Byte[] bytes = new byte[0];
            try
            {
                if (Datatype.IsString())
                {
                    bytes = System.Text.Encoding.Default.GetBytes(stValue);
                    if (Datatype == CIPDataType.WSTRING)
                    {
                        // WSTRING is re-encoded as UTF-16 little-endian. Other string types use
                        // the system ANSI code page.
                        bytes = System.Text.Encoding.Unicode.GetBytes(stValue);
                    }
                }
                else
                {
                    bytes = BitConverter.GetBytes(IECParser.GetRawValue(stValue, Datatype.GetTypeClass()));
                    // The 8-byte little-endian value is truncated or zero-padded to DataSize. Any
                    // parse failure returns an empty list.
                    Array.Resize(ref bytes, DataSize);
                }
            }
            catch{ }
            return bytes.ToList();
        }
    }
}
