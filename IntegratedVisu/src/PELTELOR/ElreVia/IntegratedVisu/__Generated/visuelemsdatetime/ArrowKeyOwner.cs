/*
 * Keeps a set of public state fields and lets a host reach two of them, the right and left arrow
 * flags, by name through the IVariableOwner read and write methods. The constructor runs Reset,
 * which runs __init, so a new instance starts with Selected and Focus at -1, twelve separate
 * DateEntry objects in Entries, a fifteen-element Buffer and every other field zero or false.
 * __getDeepCopy builds such a fresh instance and then fills it through __MOVE, which copies the
 * scalar fields and hands both arrays to __ArrayCopy.__MOVE.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
#pragma warning disable 162
#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	public class ArrowKeyOwner : IVariableOwner
	{
		public ArrowKeyOwner(IGlobalContext GlobalContext) : base()
		{
			// The cast result is unused, but it makes construction throw InvalidCastException for
			// a context of any other type.
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public short Selected;
		public long Elapsed;
		public short Row;
		public short Column;
		public short Level;
		public long Total;
		public DateEntry[] Entries;
		public sbyte Focus;
		public bool RightArrowPressed;
		public bool LeftArrowPressed;
		public short[] Buffer;
		public bool IsDirty;
		public bool IsModified;
		public bool IsHeld;
		public long StartTicks;
		public long EndTicks;
		public short Bias;
		public short Shift;
		public bool IsPending;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Selected = (short)-(1);
			this.Elapsed = (long)0L;
			this.Row = (short)0;
			this.Column = (short)0;
			this.Level = (short)0;
			this.Total = (long)0L;
			ArrowKeyOwner __instance__ = this;
			int z1;
			int[] localArray1;
			localArray1 = new int[1];
			localArray1[0] = (int)12;
			// Entries is requested with twelve slots and each slot then gets its own DateEntry, so
			// no two entries share an instance; the loop bound must match the size put into
			// localArray1.
			__instance__.Entries = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_59(localArray1, GlobalContext);
			z1 = 0;
			for (; z1 < 12; z1 += 1)
			{
				Entries[z1] = new DateEntry(GlobalContext);
			}
			this.Focus = (sbyte)-(1);
			this.RightArrowPressed = false;
			this.LeftArrowPressed = false;
			ArrowKeyOwner __instance2__ = this;
			int[] localArray3;
			localArray3 = new int[1];
			localArray3[0] = (int)15;
			// Buffer is requested with 15 elements and gets no values here beyond what __CREATE_1
			// gives it.
			__instance2__.Buffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(localArray3, GlobalContext);
			this.IsDirty = false;
			this.IsModified = false;
			this.IsHeld = false;
			this.StartTicks = (long)0L;
			this.EndTicks = (long)0L;
			this.Bias = (short)0;
			this.Shift = (short)0;
			this.IsPending = false;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			ArrowKeyOwner target = new ArrowKeyOwner(GlobalContext);
			// The target is built through the constructor first, so its arrays already exist when
			// __MOVE writes into them.
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ArrowKeyOwner source = (ArrowKeyOwner)obj;
			this.Selected = source.Selected;
			this.Elapsed = source.Elapsed;
			this.Row = source.Row;
			this.Column = source.Column;
			this.Level = source.Level;
			this.Total = source.Total;
			// The target array is passed by reference value, so afterwards this.Entries still
			// refers to the array created in __init; the same holds for Buffer.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Entries, this.Entries, GlobalContext);
			this.Focus = source.Focus;
			this.RightArrowPressed = source.RightArrowPressed;
			this.LeftArrowPressed = source.LeftArrowPressed;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Buffer, this.Buffer, GlobalContext);
			this.IsDirty = source.IsDirty;
			this.IsModified = source.IsModified;
			this.IsHeld = source.IsHeld;
			this.StartTicks = source.StartTicks;
			this.EndTicks = source.EndTicks;
			this.Bias = source.Bias;
			this.Shift = source.Shift;
			this.IsPending = source.IsPending;
		}

		/// <summary>
		/// Reinitialises every field through __init whatever initRetains and inCopyCode say, and
		/// returns false on every call.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}

		public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
		{
			// Only boolean reads are backed by fields; a double read of any name yields 0 and a
			// string read yields null.
			return 0d;
		}

		public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
		{
			bool result = false;
			// Names are matched exactly and case-sensitively with string.Equals; any other name
			// returns false, and a null name throws NullReferenceException.
			if (stVariable.Equals("m_brightarrowpressed"))
			{
				result = this.RightArrowPressed;
			}
			else if (stVariable.Equals("m_bleftarrowpressed"))
			{
				result = this.LeftArrowPressed;
			}
			return result;
		}

		public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
		{
			return null;
		}

		public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext)
		{}

		public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
		{
			// Writes mirror the boolean reads: only the two arrow flag names change a field, and
			// every other name is ignored.
			if (stVariable.Equals("m_brightarrowpressed"))
			{
				this.RightArrowPressed = value;
			}
			else if (stVariable.Equals("m_bleftarrowpressed"))
			{
				this.LeftArrowPressed = value;
			}
		}

		public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
		{}

	}
}
