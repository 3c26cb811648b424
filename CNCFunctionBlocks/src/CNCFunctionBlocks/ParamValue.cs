/*
 * Immutable typed parameter values, each pairing a value with the parameter type that governs it.
 * The generic base stores both. Subclasses fix the value and type kinds and provide Update, which
 * returns a new value of the same type instead of changing this one. Real and integer values
 * assert their range when built. Their one-argument constructors create a fresh type spanning the
 * whole double or long range.
 */
using System.Diagnostics;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	public class ParamValueBase<T, PT> where PT : IParamType
	{
		PT m_type;
		T m_val;

		protected ParamValueBase(PT type, T val)
		{
			m_type = type;
			m_val = val;
		}

		public T GetValue()
		{
			return m_val;
		}
		
		#region IParamValue Members

		public IParamType GetParamType()
		{
			return m_type;
		}

		public override string ToString()
		{
			// Uses the current culture, unlike Serialize, which formats with invariant culture.
			return m_val.ToString();
		}

		#endregion
	}

	public class ParamValueLReal : ParamValueBase<double, IParamTypeLReal>, IParamValueLReal
	{
		public ParamValueLReal(double val)
			: base(
				new ParamTypeLReal(double.MinValue, double.MaxValue),
				val
			)
		{
		}

		public ParamValueLReal(IParamTypeLReal t, double val)
			: base(t, val)
		{
			// The range is only asserted here, not thrown as in DeSerialize; Update with an
			// out-of-range number goes through this same assertion.
			Trace.Assert(t.GetMin() <= val && val <= t.GetMax());
		}

		public IParamValueLReal Update(double d)
		{
			return new ParamValueLReal((IParamTypeLReal)this.GetParamType(), d);
		}
	}

	public class ParamValueInteger : ParamValueBase<long, IParamTypeInteger>, IParamValueInteger
	{
		public ParamValueInteger(long val)
			: base(
				new ParamTypeInteger(long.MinValue, long.MaxValue),
				val
			)
		{
		}

		public ParamValueInteger(IParamTypeInteger t, long val)
			: base(t, val)
		{
			Trace.Assert(t.GetMin() <= val && val <= t.GetMax());
		}

		public IParamValueInteger Update(long l)
		{
			return new ParamValueInteger((IParamTypeInteger)this.GetParamType(), l);
		}
	}

	public class ParamValueEnum : ParamValueBase<short, IParamTypeEnum>, IParamValueEnum
	{
		public ParamValueEnum(IParamTypeEnum type, short val)
			: base(type, val)
		{
		}

		public IParamValueEnum Update(short s)
		{
			// The new value is not checked against the enum's entries; one with no entry makes
			// Serialize throw.
			return new ParamValueEnum((IParamTypeEnum)this.GetParamType(), s);
		}
	}

	public class ParamValueBitSet : ParamValueBase<int, IParamTypeBitSet>, IParamValueBitSet
	{
		public ParamValueBitSet(IParamTypeBitSet type, int val)
			: base(type, val)
		{
		}

		public IParamValueBitSet Update(int i)
		{
			// Any int is accepted, matching the unchecked bit-set DeSerialize.
			return new ParamValueBitSet((IParamTypeBitSet)this.GetParamType(), i);
		}
	}

	public class ParamValueUnknown : ParamValueBase<string, ParamTypeUnknown>, IParamValueUnknown
	{
		/// <summary>
		/// Holds the unparsed text as read, for names the defaults do not contain.
		/// </summary>
		public ParamValueUnknown(ParamTypeUnknown t, string val)
			: base(t, val)
		{
		}
	}
}
