/*
 * Defines the data types behind visualization elements: a float that is formatted into text, a
 * point array with its element count, a set of shorts handed to helper routines, and a slot pool
 * tracked by a bit field, plus several groups of short and long constants. Every class resets its
 * fields the same way: the constructor calls ResetState or Initialize, which calls __init.
 * __getDeepCopy builds a freshly reset instance and then lets __MOVE overwrite its fields from the
 * source. Methods that need shared routines cast the IGlobalContext to __GlobalContext and call
 * through its Visuelembase member.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	//TYPE Visu_FctBufferPrintfReal
	public class RealVariable: FormatVariable
	{
		/// <summary>
		/// Holds the number that Measure and Printf format. SetVariable sets it, and __init resets
		/// it to 0.
		/// </summary>
		public float Value;

		/// <summary>
		/// After the base constructor, Initialize resets Value through __init. The two flags passed
		/// to Initialize are not read, and its result is always false.
		/// </summary>
		public RealVariable(IGlobalContext GlobalContext) :base(GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext)
		{
			// The base reset runs first, so inherited fields are reset before Value.
			base.__init(GlobalContext);
			__GlobalContext GC = (__GlobalContext)GlobalContext;
				Value = (float)0f;
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			// The new instance is already reset by its constructor. __MOVE then overwrites
			// PrintfText, TextFlags and Value, so the copy matches the source in every field that
			// __MOVE sets.
			RealVariable _tmp= new RealVariable(GlobalContext);
			_tmp.__MOVE(this, GlobalContext);
			return _tmp;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			RealVariable toBeCopied = (RealVariable)obj;
			PrintfText = toBeCopied.PrintfText;
			TextFlags = toBeCopied.TextFlags;
			Value = (float)toBeCopied.Value;
		}

		public override bool Initialize(bool initFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool FUNCCALL = false;
			return FUNCCALL;
		}

		public override void Refresh(IGlobalContext GlobalContext)
		{
		}
		/// 
		///  
		///		 Diese virtuelle Funktion dient zum Anlegen eines temporären Variablenwertes.
		///		 Fuer einfache Typen, z.B. float sind das die Parameter und die Variable mit ihrem Wert, bei komplexen Typen, z.B. Arrays oder Structs
		///		 uebernimmt die abgeleitete Klasse den Wert.
		/// 
		/// 
		public override void SetVariable(FloatWrapper value, IGlobalContext GlobalContext)
		{
			// This only stores the wrapped float. No text is produced until Measure or Printf
			// runs.
			Value = (float)value.value;
		}
		/// 
		///  
		///		 Konvertiert Real-Werte in einen String
		/// 
		/// 
		public override short Measure(char[] format, IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			short FUNCCALL = (short)0;
			// Measure and Printf build PrintfText the same way from format and Value. Both return
			// 0 whatever the conversion produced.
			PrintfText = GC.Visuelembase.Visu_FctBufferPrintfRealConverted(format, (float)Value, GlobalContext);
			return FUNCCALL;
		}

		public override short Printf(char[] format, IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			short FUNCCALL = (short)0;
			PrintfText = GC.Visuelembase.Visu_FctBufferPrintfRealConverted(format, (float)Value, GlobalContext);
			return FUNCCALL;
		}

	}

	public class ArrayElement
	{
		public cmpvisuhandler.VisuPoint[] Items;
		public short Index;
		public PointList State;

		public ArrayElement(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			ResetState(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
				Items = null;
				Index = (short)0;
				State = new PointList(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			ArrayElement _tmp= new ArrayElement(GlobalContext);
			_tmp.__MOVE(this, GlobalContext);
			return _tmp;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ArrayElement toBeCopied = (ArrayElement)obj;
			// Items is an array, so the copy refers to the same array as the source, and element
			// changes made through one are seen by the other.
			Items = toBeCopied.Items;
			Index = toBeCopied.Index;
			State = toBeCopied.State;
		}

		public virtual bool ResetState(bool initFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool FUNCCALL = false;
			return FUNCCALL;
		}

		public virtual void Update(IGlobalContext GlobalContext)
		{
			// State mirrors Index and Items only after Update has run; later changes to either
			// field are not reflected until Update runs again.
			State.Count = Index;
			State.Points = Items;
		}

		public virtual long ComputeValue(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			long FUNCCALL = (long)0;
			// Without an items array, lae is not called at all and the fixed value 12345 is
			// returned.
			if (Items != GC.Visuelembase.Constants2.NullObject)
			{
				// The mask keeps only the low 32 bits, so a negative 32-bit result such as -1
				// comes back as 4294967295.
				FUNCCALL = GC.Visuelembase.lae(Items, Index, GlobalContext) & 0xFFFFFFFF;
			}
			else
			{
				FUNCCALL = 12345L;
			}
			return FUNCCALL;
		}

	}

	public class ModeFlags
	{
		public const short Off = 0;
		public const short On = 1;
		public const short Pending = 2;
		public const short Active = 4;
		public const short Locked = 8;
		public const short Hidden = 16;
		/// <summary>
		/// 27 is not a single bit; it equals 16 | 8 | 2 | 1.
		/// </summary>
		public const short ErrorMode = 27;
		/// <summary>
		/// This evaluates to 31, the combination of all six constants above.
		/// </summary>
		public const short MaxMode = Off | On | Pending | Active | Locked | Hidden;
	}


	public class TwoStates
	{
		public const short First = 0;
		public const short Second = 1;
	}


	public class Levels
	{
		public const short LevelLow = 0;
		public const short LevelMid = 1;
		public const short LevelHigh = 2;
	}

	public class Priorities
	{
		public const short PriorityLow = 0;
		public const short PriorityMid = 1;
		public const short PriorityHigh = 2;
	}

	public class Phases
	{
		public const short PhaseZero = 0;
		public const short PhaseOne = 1;
		public const short PhaseTwo = 2;
		public const short PhaseThree = 3;
		public const short PhaseFour = 4;
		public const short PhaseFive = 5;
	}

	public class Directions
	{
		public const short DirUp = 0;
		public const short DirDown = 1;
		public const short DirLeft = 2;
	}

	public class Kinds
	{
		public const short KindZero = 0;
		public const short KindOne = 1;
		public const short KindTwo = 2;
	}

	public class Toggles
	{
		public const short ToggleOff = 0;
		public const short ToggleOn = 1;
	}

	public class BitMasks
	{
		public const short MaskNone = 0;
		public const short Mask4 = 4;
		public const short Mask8 = 8;
	}
	//TYPE KEY
	public class TypeIds
	{
		/// <summary>
		/// Each constant's value is the number in its name.
		/// </summary>
		public const long Code8 = 8L;
		public const long Code9 = 9L;
		public const long Code13 = 13L;
		public const long Code19 = 19L;
		public const long Code27 = 27L;
		public const long Code32 = 32L;
		public const long Code33 = 33L;
		public const long Code34 = 34L;
		public const long Code35 = 35L;
		public const long Code36 = 36L;
		public const long Code37 = 37L;
		public const long Code38 = 38L;
		public const long Code39 = 39L;
		public const long Code40 = 40L;
		public const long Code42 = 42L;
		public const long Code45 = 45L;
		public const long Code46 = 46L;
		public const long Code48 = 48L;
		public const long Code57 = 57L;
		public const long Code65 = 65L;
		public const long Code90 = 90L;
		public const long Code96 = 96L;
		public const long Code97 = 97L;
		public const long Code98 = 98L;
		public const long Code99 = 99L;
		public const long Code100 = 100L;
		public const long Code101 = 101L;
		public const long Code102 = 102L;
		public const long Code103 = 103L;
		public const long Code104 = 104L;
		public const long Code105 = 105L;
		public const long Code106 = 106L;
		public const long Code107 = 107L;
		public const long Code108 = 108L;
		public const long Code109 = 109L;
		public const long Code110 = 110L;
		public const long Code111 = 111L;
		public const long Code112 = 112L;
		public const long Code113 = 113L;
		public const long Code114 = 114L;
		public const long Code115 = 115L;
		public const long Code116 = 116L;
		public const long Code117 = 117L;
		public const long Code118 = 118L;
		public const long Code119 = 119L;
		public const long Code120 = 120L;
		public const long Code121 = 121L;
		public const long Code122 = 122L;
		public const long Code123 = 123L;
		public const long Code124 = 124L;
		public const long Code125 = 125L;
		public const long Code126 = 126L;
		public const long Code127 = 127L;
		public const long Code128 = 128L;
		public const long Code129 = 129L;
		public const long Code130 = 130L;
		public const long Code131 = 131L;
		public const long Code132 = 132L;
		public const long Code133 = 133L;
		public const long Code134 = 134L;
		public const long Code135 = 135L;
		public const long Code136 = 136L;
		public const long Code137 = 137L;
		public const long Code138 = 138L;
		public const long Code139 = 139L;
		public const long Code140 = 140L;
		public const long Code141 = 141L;
		public const long Code256 = 256L;
		public const long Code511 = 511L;
	}

	public class CounterSample
	{
		public short Left;
		public short Top;
		public short Depth;
		public short SampleFlags;
		public long BaseValue;
		public long ResultHigh;
		public long ResultLow;

		public CounterSample(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			ResetState(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
				Left = (short)0;
				Top = (short)0;
				Depth = (short)0;
				SampleFlags = (short)0;
				BaseValue = (long)0;
				ResultHigh = (long)0;
				ResultLow = (long)0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			CounterSample _tmp= new CounterSample(GlobalContext);
			_tmp.__MOVE(this, GlobalContext);
			return _tmp;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			CounterSample toBeCopied = (CounterSample)obj;
			Left = toBeCopied.Left;
			Top = toBeCopied.Top;
			Depth = toBeCopied.Depth;
			SampleFlags = toBeCopied.SampleFlags;
			BaseValue = toBeCopied.BaseValue;
			ResultHigh = toBeCopied.ResultHigh;
			ResultLow = toBeCopied.ResultLow;
		}

		public virtual bool ResetState(bool initFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool FUNCCALL = false;
			return FUNCCALL;
		}

		public virtual void Update(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			ShortWrapper leftValue= new ShortWrapper();
			leftValue.value = (short)Left;
			ShortWrapper topValue= new ShortWrapper();
			topValue.value = (short)Top;
			ShortWrapper depthValue= new ShortWrapper();
			depthValue.value = (short)Depth;
			ShortWrapper flagsValue= new ShortWrapper();
			flagsValue.value = (short)SampleFlags;
			// The four shorts are passed in wrappers so that gko can replace them. They are copied
			// back before glh runs, so both glh calls see the updated Left, Top, Depth and
			// SampleFlags.
			GC.Visuelembase.gko((long)BaseValue, leftValue, topValue, depthValue, flagsValue, GlobalContext);
			Left = leftValue.value;
			Top = topValue.value;
			Depth = depthValue.value;
			SampleFlags = flagsValue.value;
			// Depth is divided with integer division. With Depth 100, this call gets 128 + 50 =
			// 178 and the next one gets 100 / 3 = 33. Both results keep only their low 32 bits.
			ResultHigh = GC.Visuelembase.glh((short)Left, (short)Top, ((short)(128 + Depth / 2)), (short)SampleFlags, GlobalContext) & 0xFFFFFFFF;
			ResultLow = GC.Visuelembase.glh((short)Left, (short)Top, ((short)(Depth / 3)), (short)SampleFlags, GlobalContext) & 0xFFFFFFFF;
		}

	}

	public class ItemPool
	{
		/// <summary>
		/// Holds values by slot index. Allocate and Release index it by bit position, so it needs
		/// at least as many entries as Bits has bits.
		/// </summary>
		public int[] Slots;
		/// <summary>
		/// Has one bit per slot, set while the slot holds a value. Its bit count is what Capacity
		/// reports.
		/// </summary>
		public BitField Bits;
		public int Cursor;
		/// <summary>
		/// Stays true while slots have only been filled in order from 0, so FindFree, FindIndex and
		/// CountUsed can use UsedCount instead of scanning Bits. The first successful Release sets
		/// it to false until the next ResetState.
		/// </summary>
		public bool IsSimple;
		/// <summary>
		/// Goes up on each successful Allocate. Release never lowers it, which is why the
		/// non-simple paths count set bits instead of using it.
		/// </summary>
		public int UsedCount;
		public bool Enabled;
		/// <summary>
		/// Maximum, Peak, Total and Requests are updated by Allocate before any check, so they also
		/// count refused and negative requests.
		/// </summary>
		public int Peak;
		public int Maximum;
		public int Total;
		public int Requests;

		public ItemPool(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			ResetState(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
				Slots = null;
				Bits = new BitField(GlobalContext);
				Cursor = -1;
				IsSimple = true;
				UsedCount = (int)0;
				Enabled = true;
				Peak = (int)0;
				Maximum = (int)0;
				Total = (int)0;
				Requests = (int)0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			ItemPool _tmp= new ItemPool(GlobalContext);
			_tmp.__MOVE(this, GlobalContext);
			return _tmp;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ItemPool toBeCopied = (ItemPool)obj;
			Slots = toBeCopied.Slots;
			// Bits is deep-copied so the copy's occupancy can change on its own, but Slots remains
			// the same array as the source's.
			Bits = (BitField)toBeCopied.Bits.__getDeepCopy(GlobalContext);
			Cursor = toBeCopied.Cursor;
			IsSimple = toBeCopied.IsSimple;
			UsedCount = toBeCopied.UsedCount;
			Enabled = toBeCopied.Enabled;
			Peak = toBeCopied.Peak;
			Maximum = toBeCopied.Maximum;
			Total = toBeCopied.Total;
			Requests = toBeCopied.Requests;
		}

		public virtual bool ResetState(bool initFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool FUNCCALL = false;
			return FUNCCALL;
		}
		/// 
		///  
		///		 Add value to this select instance
		/// 
		/// 
		public virtual int Allocate(int value, IGlobalContext GlobalContext)
		{
			int FUNCCALL = (int)0;
			Maximum = System.Math.Max((int)Maximum, (int)value);
			if (Maximum != Peak)
			{
				Peak = Maximum;
			}
			Peak = Maximum;
			Total = Total + value;
			Requests = Requests + 1;
			// While the pool is disabled nothing is placed, but the statistics above have already
			// changed.
			if (!Enabled)
			{
				FUNCCALL = -1;
				return FUNCCALL;
			}
			if (value >= 0)
			{
				FUNCCALL = FindFree(GlobalContext);
				if (FUNCCALL == -1)
				{
					// When no slot is free, Grow is asked for twice the current bit count (8 bits
					// gives Grow(16)), and the search runs once more. With the Grow in this class
					// nothing changes, so the retry returns -1 again.
					Grow(((int)Bits.GetBitCount(GlobalContext) * 2), GlobalContext);
					FUNCCALL = FindFree(GlobalContext);
				}
				if (FUNCCALL != -1)
				{
					// A found slot is marked in Bits and receives the value. A failed search
					// returns -1 and leaves everything but the statistics untouched.
					UsedCount = UsedCount + 1;
					Bits.SetBit(FUNCCALL, (bool)true, GlobalContext);
					Slots[FUNCCALL] = (int)value;
				}
			}
			else
			{
				// Negative values are refused without searching.
				FUNCCALL = -1;
			}
			return FUNCCALL;
		}
		/// 
		///     
		///  
		///		 Get Capacity (in V)
		/// 
		/// 
		public virtual int Capacity(IGlobalContext GlobalContext)
		{
			int FUNCCALL = (int)0;
			int capacity = (int)0;
			capacity = Bits.GetBitCount(GlobalContext);
			FUNCCALL = capacity;
			return FUNCCALL;
		}

		public virtual void Update(IGlobalContext GlobalContext)
		{
		}
		/// 
		///  
		///		 Return the Maximun Index containing expecting Value (Ordered from the head of the buffer)
		/// 
		/// 
		public virtual int FindIndex(int position, IGlobalContext GlobalContext)
		{
			int FUNCCALL = (int)0;
			int i = (int)0;
			int count = (int)0;
			int k = (int)-1;
			FUNCCALL = -1;
			// In simple mode, slots were filled in allocation order, so any position below
			// UsedCount is its own index.
			if (IsSimple == true)
			{
				if (position >= 0 & position < UsedCount)
				{
					FUNCCALL = (int)position;
				}
			}
			else
			{
				count = (int)Bits.GetBitCount(GlobalContext);
				i = 0;
				// k counts set bits starting from -1, and the method returns the bit index of the
				// set bit whose count equals position. For bits 1,0,1,1 and position 1 the result
				// is 2. If there are too few set bits, the result is -1.
				for (; i <= count - 1; i++)
				{
					BoolWrapper fullWrapper = new BoolWrapper(false);
					bool isSet = (bool)Bits.GetBit(i, fullWrapper, GlobalContext);
					if (isSet == true)
					{
						k = (int)(k + 1);
						if (k == position)
						{
							FUNCCALL = (int)i;
							return FUNCCALL;
						}
					}
				}
			}
			return FUNCCALL;
		}
		/// 
		///  
		///		 Initialize this instance
		/// 
		/// 
		public virtual bool Initialize(int size, IGlobalContext GlobalContext)
		{
			bool FUNCCALL = false;
			// Initialize only forwards to Grow, so its result and effect are Grow's.
			FUNCCALL = Grow(size, GlobalContext);
			return FUNCCALL;
		}
		/// 
		///  
		/// 			 Add a new value to the buffer
		/// 
		/// 
		public virtual int AllocateShort(short value, IGlobalContext GlobalContext)
		{
			int FUNCCALL = (int)0;
			// The short is widened to int, so negative shorts are refused by Allocate as well.
			FUNCCALL = Allocate(__ConversionFunctions.INT_TO_DINT((short)value), GlobalContext);
			return FUNCCALL;
		}
		/// 
		///  
		///		 Get Number of currently selected values (in V)
		/// 
		/// 
		public virtual int CountUsed(IGlobalContext GlobalContext)
		{
			int FUNCCALL = (int)0;
			int i = (int)0;
			int count = (int)0;
			if (IsSimple == true)
			{
				FUNCCALL = (int)UsedCount;
			}
			else
			{
				// In scanning mode, the count is the number of set bits, because UsedCount does
				// not drop on Release.
				count = (int)Bits.GetBitCount(GlobalContext);
				i = 0;
				for (; i <= count - 1; i++)
				{
					BoolWrapper fullWrapper = new BoolWrapper(false);
					bool isSet = (bool)Bits.GetBit(i, fullWrapper, GlobalContext);
					if (isSet == true)
					{
						FUNCCALL = (int)(FUNCCALL + 1);
					}
				}
			}
			return FUNCCALL;
		}
		/// 
		///  
		///		 Return the Minimun Index containing an Invalid Value (Bit 0)
		/// 
		/// 
		public virtual int FindFree(IGlobalContext GlobalContext)
		{
			int FUNCCALL = (int)0;
			int count = (int)0;
			int i = (int)0;
			bool isSet = false;
			bool byteFull = false;
			if (IsSimple == true)
			{
				// In simple mode, the next free slot follows the last one allocated, as long as
				// UsedCount is below the bit count.
				if (UsedCount < Bits.GetBitCount(GlobalContext))
				{
					FUNCCALL = (int)UsedCount;
					return FUNCCALL;
				}
			}
			else
			{
				count = (int)Bits.GetBitCount(GlobalContext);
				i = 0;
				for (; i <= count - 1; i++)
				{
					BoolWrapper fullWrapper = new BoolWrapper(false);
					isSet = (bool)Bits.GetBit(i, fullWrapper, GlobalContext);
					byteFull = fullWrapper.value;
					if (isSet == false)
					{
						FUNCCALL = (int)i;
						return FUNCCALL;
					}
					else
					{
						if (byteFull == true)
						{
							// When GetBit sets its wrapper at an index that is a multiple of 8,
							// the index moves 7 further, so together with the loop step the next
							// test is 8 later (8, then 16). This skip treats a true wrapper as
							// meaning the whole group of eight is set.
							if ((__ConversionFunctions.DINT_TO_UDINT(i) & 7) == 0)
							{
								i = (int)(i + 7);
							}
						}
					}
				}
			}
			FUNCCALL = -1;
			return FUNCCALL;
		}
		/// 
		///  
		///		 Return an Expecting Value
		/// 
		/// 
		public virtual int GetValue(int position, IntWrapper index, IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			int FUNCCALL = (int)0;
			// Position is checked against the bit count rather than the number of set bits. In
			// these cases 0 is returned and index is left unchanged.
			if (position < 0 | position >= Bits.GetBitCount(GlobalContext) | Slots == GC.Visuelembase.Constants2.NullObject)
			{
				FUNCCALL = (int)0;
				return FUNCCALL;
			}
			index.value = (int)FindIndex(position, GlobalContext);
			if (index.value != -1)
			{
				// A position past the last set bit makes FindIndex return -1, and 0 is returned.
				// Because a stored value can also be 0, only index.value distinguishes the two.
				FUNCCALL = (int)Slots[index.value];
			}
			else
			{
				FUNCCALL = (int)0;
			}
			return FUNCCALL;
		}

		public virtual bool Grow(int size, IGlobalContext GlobalContext)
		{
			// This returns true without changing Bits or Slots, so Initialize and the retry in
			// Allocate leave capacity as it was.
			return true;
		}

		public virtual bool SetItem(int index, bool delay, IGlobalContext GlobalContext)
		{
			// delay is not read; the result is the result of Release.
			bool FUNCCALL = false;
			FUNCCALL = Release(index, GlobalContext);
			return FUNCCALL;
		}

		public virtual bool SetEnabled(bool enabled, IGlobalContext GlobalContext)
		{
			bool FUNCCALL = false;
			// While Enabled is false, Allocate returns -1. SetEnabled itself always returns false.
			Enabled = (bool)enabled;
			return FUNCCALL;
		}

		public virtual bool Release(int index, IGlobalContext GlobalContext)
		{
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			bool FUNCCALL = false;
			if (index >= 0 & index < Bits.GetBitCount(GlobalContext) & Slots != GC.Visuelembase.Constants2.NullObject)
			{
				// A successful Release switches the pool to scanning mode for good. Releasing an
				// index that is already free still returns true and still switches the mode.
				IsSimple = false;
				FUNCCALL = true;
				Bits.SetBit(index, (bool)false, GlobalContext);
				Slots[index] = (int)0;
			}
			return FUNCCALL;
		}

	}
}
