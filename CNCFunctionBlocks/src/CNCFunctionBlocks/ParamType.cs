/*
 * Defines parameter types that check values and convert them between text and typed value objects.
 * There are bounded real and integer ranges, named enumerations, bit sets of up to 32 named bits,
 * and a pass-through type for unknown values. Each Serialize asserts that the value belongs to
 * this exact type instance and writes invariant-culture text. DeSerialize throws OverflowException
 * on out-of-range numbers or unknown enum names, and the config reader takes that as "keep the
 * default".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	public class ParamTypeLReal : IParamTypeLReal
	{
		double m_min, m_max;
		
		public ParamTypeLReal(double min, double max) : base()
		{
			// min may equal max, which allows only that single value.
			Trace.Assert(min <= max);
			m_min = min;
			m_max = max;
		}

		public double GetMin()
		{
			return m_min;
		}

		public double GetMax()
		{
			return m_max;
		}

		#region IParamType Members

		public string Serialize(IParamValue val, SerializeMode mode)
		{
			Trace.Assert(val.GetParamType() == this);
			// "R" lets the text read back as the same double; "G4" shows 3.14159 as "3.142".
			return (mode == SerializeMode.Program) ? 
				string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0:R}", ((ParamValueLReal)val).GetValue()) :
				string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0:G4}", ((ParamValueLReal)val).GetValue());
		}

		public IParamValue DeSerialize(string s)
		{
			// Invariant culture makes "1.5" parse the same under any locale; malformed text throws
			// FormatException rather than OverflowException.
			double d = Convert.ToDouble(s, System.Globalization.NumberFormatInfo.InvariantInfo);
			// The range is inclusive: with [0,10], "10" is accepted and "10.5" throws.
			if (d < GetMin() || d > GetMax())
			{
				throw new OverflowException(Strings.FB_SerializedValueOverflow);
			}
			return new ParamValueLReal(this, d);
		}

		#endregion
	}

	public class ParamTypeInteger : IParamTypeInteger
	{
		long m_min, m_max;

		public ParamTypeInteger(long min, long max) : base()
		{
			Trace.Assert(min <= max);
			m_min = min;
			m_max = max;
		}

		public long GetMin()
		{
			return m_min;
		}

		public long GetMax()
		{
			return m_max;
		}

		#region IParamType Members

		public string Serialize(IParamValue val, SerializeMode mode)
		{
			Trace.Assert(val.GetParamType() == this);
			// The mode is ignored; integers look the same in program and UI text.
			return string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0}", ((ParamValueInteger)val).GetValue());
		}

		public IParamValue DeSerialize(string s)
		{
			// Text beyond the long range also throws OverflowException here, and "1.5" throws
			// FormatException.
			long l = Convert.ToInt64(s, System.Globalization.NumberFormatInfo.InvariantInfo);
			if (l < GetMin() || l > GetMax())
			{
				throw new OverflowException(Strings.FB_SerializedValueOverflow);
			}
			return new ParamValueInteger(this, l);
		}

		#endregion
	}

	public class ParamTypeEnum : IParamTypeEnum
	{
		List<IEnumEntry> m_values;

		public ParamTypeEnum(List<IEnumEntry> values)
		{
			CheckValues(values);
			m_values = values;
		}

		public IEnumerable<IEnumEntry> GetValues()
		{
			return m_values;
		}

		private void CheckValues(List<IEnumEntry> values)
		{
			if (values.Count == 0)
			{
				throw new ArgumentException(Strings.FB_EmptyEnum);
			}

			for (int i = 0; i != values.Count; ++i)
			{
				if (values[i].Name == "")
				{
					throw new ArgumentException(Strings.FB_EmptyEnumName);
				}
				// Every ordered pair is compared, so each duplicate is seen twice. A name clash is
				// reported before a value clash for the same pair.
				for (int j = 0; j != values.Count; ++j)
				{
					if (j != i)
					{
						if (values[i].Name == values[j].Name)
						{
							throw new ArgumentException(string.Format(Strings.FB_DuplicateEnumName, values[i].Name));
						}
						if (values[i].Value == values[j].Value)
						{
							throw new ArgumentException(Strings.FB_DuplicateEnumValue);
						}
					}
				}
			}
		}

		#region IParamType Members

		public string Serialize(IParamValue val, SerializeMode mode)
		{
			Trace.Assert(val.GetParamType() == this);
			// The text form is the entry's name, not its number; a value with no entry throws.
			short x = ((IParamValueEnum)val).GetValue();
			for (int i = 0; i != m_values.Count; ++i)
			{
				if (m_values[i].Value == x)
				{
					return m_values[i].Name;
				}
			}
			throw new OverflowException(string.Format(Strings.FB_EnumValNotFound, x));
		}

		public IParamValue DeSerialize(string st)
		{
			for (int i = 0; i != m_values.Count; ++i)
			{
				// Matching is exact and case-sensitive.
				if (st == m_values[i].Name)
				{
					return new ParamValueEnum(this, m_values[i].Value);
				}
			}
			throw new OverflowException(string.Format(Strings.FB_EnumValNotFound, st));
		}

		#endregion
	}

	public class EnumEntry : IEnumEntry
	{
		string m_stName;
		string m_stDesc;
		short m_sVal;

		public EnumEntry(string stName, short sVal, string stDesc)
		{
			m_stName = stName;
			m_stDesc = stDesc;
			m_sVal = sVal;
		}

		public string Name
		{
			get { return m_stName; }
		}

		public string Desc
		{
			get { return m_stDesc; }
		}

		public short Value
		{
			get { return m_sVal; }
		}
	}

	public class ParamTypeBitSet : IParamTypeBitSet
	{
		string[] m_names;

		public ParamTypeBitSet(string[] names)
			: base()
		{
			CheckNames(names);
			m_names = names;
		}

		public string[] GetNames()
		{
			return m_names;
		}

		private void CheckNames(string[] names)
		{
			// The limit is 32 names, the bit width of the int that holds the value.
			if (names.Length > 32)
			{
				throw new ArgumentException(Strings.FB_BitSetTooLarge);
			}

			int iCount = 0;
			for (int i = 0; i != names.Length; ++i)
			{
				// Empty names mark unused positions and may repeat; only non-empty names must be
				// unique, and at least one is required, so {"a","","","b"} is valid.
				if (names[i] != "")
				{
					iCount++;
					for (int j = 0; j != names.Length; ++j)
					{
						if (j != i)
						{
							if (names[i] == names[j])
							{
								throw new ArgumentException(string.Format(Strings.FB_BitSetDuplicateName, names[i]));
							}
						}
					}
				}
			}

			if (iCount == 0)
			{
				throw new ArgumentException(Strings.FB_BitSetEmpty);
			}
		}

		#region IParamType Members

		public string Serialize(IParamValue val, SerializeMode mode)
		{
			Trace.Assert(val.GetParamType() == this);
			return string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0}", ((ParamValueBitSet)val).GetValue());
		}

		public IParamValue DeSerialize(string st)
		{
			// Any int is accepted without checking which bits have names.
			int iValue = Convert.ToInt32(st, System.Globalization.NumberFormatInfo.InvariantInfo);
			return new ParamValueBitSet(this, iValue);
		}

		#endregion
	}

	public class ParamTypeUnknown : IParamTypeUnknown
	{
		#region IParamType Members

		public string Serialize(IParamValue val, SerializeMode mode)
		{
			Trace.Assert(val.GetParamType() == this);
			// The raw text is returned unchanged in both modes.
			return ((ParamValueUnknown)val).GetValue();
		}

		public IParamValue DeSerialize(string s)
		{
			return new ParamValueUnknown(this, s);
		}

		#endregion
	}
}
