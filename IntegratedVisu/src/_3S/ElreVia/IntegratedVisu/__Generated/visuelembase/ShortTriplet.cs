/*
 * Each small record type here follows one lifecycle: its constructor calls Engage, which runs
 * __init to set defaults, and __getDeepCopy builds a fresh instance that __MOVE then fills from
 * the source. Scalars and __IecString contents are copied, but plain arrays are shared by
 * reference. TextDisplayElement writes characters into a char buffer it does not own, keeping
 * Length, Capacity and a trailing Char.MinValue in step so the buffer always reads as a terminated
 * string. ApplyCommand takes a code from TimeUnit and routes it to one Handle method, which prints
 * a field of Params as plain digits, as digits padded to a width, or as a looked-up text.
 * RenderBuffer selects the buffer and capacity, clears the text, calls eus and returns Buffer;
 * TextInputElement adds Initialize, which can replace Params from a CellTextVariable.
 */
using System;
using _3S.ElreVia;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
   /// <summary>
   /// Holds three shorts; once the constructor's Engage call has run __init, Priority is 1 and both
   /// indexes are 0.
   /// </summary>
   public  class ShortTriplet
	{
		public short Priority;
		public short StartIndex;
		public short EndIndex;
		/// <summary>
		/// Like every constructor here, this one goes through Engage so that the overridable __init
		/// sets the defaults. Passing an IGlobalContext that is not a __GlobalContext fails at this
		/// cast with InvalidCastException.
		/// </summary>
		public ShortTriplet(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Priority = 1;
			this.StartIndex = 0;
			this.EndIndex = 0;
		}

		/// <summary>
		/// Copies in two steps: the new instance first gets defaults from its constructor, then
		/// __MOVE overwrites each field from this one, so the copy ends up equal field by field.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ShortTriplet instanceCopy = new ShortTriplet(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		/// <summary>
		/// obj must be a ShortTriplet or the cast throws InvalidCastException; a null obj passes
		/// the cast and then throws on the first field read.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ShortTriplet source = (ShortTriplet)obj;
			this.Priority = source.Priority;
			this.StartIndex = source.StartIndex;
			this.EndIndex = source.EndIndex;
		}

		/// <summary>
		/// Re-runs __init, so a later call resets all three fields to their defaults; it always
		/// returns false.
		/// </summary>
		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Command codes read by TextDisplayElement.ApplyCommand, which routes 1 to 27 to its handlers
	/// and ignores 0. Month (5) and Day (6) are matched by value like the numbered slots, and
	/// MaxValue (28) is one past the highest code.
	/// </summary>
	public class TimeUnit
	{
		public const short Slot0 = 0;
		public const short Slot1 = 1;
		public const short Slot2 = 2;
		public const short Slot3 = 3;
		public const short Slot4 = 4;
		public const short Month = 5;
		public const short Day = 6;
		public const short Slot7 = 7;
		public const short Slot8 = 8;
		public const short Slot9 = 9;
		public const short Slot10 = 10;
		public const short Slot11 = 11;
		public const short Slot12 = 12;
		public const short Slot13 = 13;
		public const short Slot14 = 14;
		public const short Slot15 = 15;
		public const short Slot16 = 16;
		public const short Slot17 = 17;
		public const short Slot18 = 18;
		public const short Slot19 = 19;
		public const short Slot20 = 20;
		public const short Slot21 = 21;
		public const short Slot22 = 22;
		public const short Slot23 = 23;
		public const short Slot24 = 24;
		public const short Slot25 = 25;
		public const short Slot26 = 26;
		public const short Slot27 = 27;
		public const short MaxValue = 28;
	}
	/// <summary>
	/// Counterpart of ShortTriplet without StartIndex, with the same defaults (Priority 1, EndIndex
	/// 0) and the same copy rules.
	/// </summary>
	public  class ShortPair
	{
		public short Priority;
		public short EndIndex;
		public ShortPair(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Priority = 1;
			this.EndIndex = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ShortPair instanceCopy = new ShortPair(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ShortPair source = (ShortPair)obj;
			this.Priority = source.Priority;
			this.EndIndex = source.EndIndex;
		}

		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Pair of shorts whose defaults are both 0.
	/// </summary>
	public  class ShortRange
	{
		public short Low;
		public short High;
		public ShortRange(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		/// <summary>
		/// Skips Engage and __init, but C# already zeroes both fields, so the result matches the
		/// other constructor. __getDeepCopy uses this one, and since __MOVE then overwrites both
		/// fields, skipping __init changes nothing.
		/// </summary>
		public ShortRange()
		{
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Low = 0;
			this.High = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ShortRange instanceCopy = new ShortRange();
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ShortRange source = (ShortRange)obj;
			this.Low = source.Low;
			this.High = source.High;
		}

		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// __init assigns nothing, so Primary and Secondary stay null until a caller sets them.
	/// </summary>
	public  class CharBufferPair
	{
		public char[] Primary;
		public char[] Secondary;
		public CharBufferPair(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			CharBufferPair instanceCopy = new CharBufferPair(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		/// <summary>
		/// Only the array references are assigned, so a copy from __getDeepCopy shares both arrays
		/// with its source, and writing a character through either object changes both.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			CharBufferPair source = (CharBufferPair)obj;
			this.Primary = source.Primary;
			this.Secondary = source.Secondary;
		}

		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Has no fields; its copy methods only create a new instance and check that obj casts to
	/// EmptyRecord.
	/// </summary>
	public  class EmptyRecord
	{
		public EmptyRecord(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			EmptyRecord instanceCopy = new EmptyRecord(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			EmptyRecord source = (EmptyRecord)obj;
		}

		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Text settings with defaults Kind 1, Size 4, Flags 0 and a new ElementStyle. Unlike the plain
	/// records, it implements IDeeplyCloneable through Clone and can report a checksum.
	/// </summary>
	public  class TextStruct : IVisuStructTextProperties, IDeeplyCloneable
	{
		public short Kind;
		public short Size;
		public short Flags;
		public ElementStyle Style;
		public TextStruct(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Kind = 1;
			this.Size = 4;
			this.Flags = 0;
			this.Style = new ElementStyle(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			TextStruct instanceCopy = new TextStruct(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		/// <summary>
		/// Delegates to __getDeepCopy, so a clone gets its own deep copy of Style as well.
		/// </summary>
		public object Clone(IGlobalContext GlobalContext)
		{
			return (object)this.__getDeepCopy(GlobalContext);
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TextStruct source = (TextStruct)obj;
			this.Kind = source.Kind;
			this.Size = source.Size;
			this.Flags = source.Flags;
			// Style is deep-copied rather than shared, so changing the copy's style leaves the
			// source's style unchanged; a null source.Style throws here.
			this.Style = (ElementStyle)source.Style.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Folds the four values in a fixed order. Each value goes through __Rotate.ror with amount
		/// 2 and width 32 and is added to the accumulator, and the accumulator then goes through
		/// __Rotate.ror with amount 3 and width 32. Reordering the steps or the fields changes the
		/// result, and Style contributes through its own __checksum.
		/// </summary>
		public virtual long __checksum()
		{
			long chksum = 0;
			chksum += __Rotate.ror((long)this.Kind, 2, 32);
			chksum = __Rotate.ror(chksum, 3, 32); 
			chksum += __Rotate.ror((long)this.Size, 2, 32);
			chksum = __Rotate.ror(chksum, 3, 32); 
			chksum += __Rotate.ror((long)this.Flags, 2, 32);
			chksum = __Rotate.ror(chksum, 3, 32); 
			chksum += __Rotate.ror((long)this.Style.__checksum(), 2, 32);
			chksum = __Rotate.ror(chksum, 3, 32); ;
			return chksum;
		}

		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Items starts null, and __MOVE copies only the reference, so copies share one array.
	/// </summary>
	public  class ShortArrayHolder
	{
		public short[] Items;
		public ShortArrayHolder(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Items = (short[])null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ShortArrayHolder instanceCopy = new ShortArrayHolder(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ShortArrayHolder source = (ShortArrayHolder)obj;
			this.Items = source.Items;
		}

		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Caption and Description are created with the length argument 25, while the other strings use
	/// the parameterless __IecString constructor.
	/// </summary>
	public  class StringRecord
	{
		public __IecString Name;
		public __IecString Caption;
		public __IecString Description;
		public __IecString Unit;
		public long Value;
		public bool Enabled;
		public __IecString Tooltip;
		public short Precision;
		public short Width;
		public short Alignment;
		public StringRecord(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Name = new __IecString();
			this.Caption = new __IecString(25);
			this.Description = new __IecString(25);
			this.Unit = new __IecString();
			this.Value = 0;
			this.Enabled = false;
			this.Tooltip = new __IecString();
			this.Precision = 0;
			this.Width = 0;
			this.Alignment = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			StringRecord instanceCopy = new StringRecord(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		/// <summary>
		/// The strings are moved into the __IecString instances this record's __init created rather
		/// than replaced, so the record keeps its own string objects; the scalar fields are
		/// assigned directly.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			StringRecord source = (StringRecord)obj;
			this.Name.__MOVE(source.Name);
			this.Caption.__MOVE(source.Caption);
			this.Description.__MOVE(source.Description);
			this.Unit.__MOVE(source.Unit);
			this.Value = source.Value;
			this.Enabled = source.Enabled;
			this.Tooltip.__MOVE(source.Tooltip);
			this.Precision = source.Precision;
			this.Width = source.Width;
			this.Alignment = source.Alignment;
		}

		public virtual  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Writes formatted text into Buffer. WriteChar and AppendChars keep these rules: Length counts
	/// the characters written, Buffer[Length] holds Char.MinValue after each write, and Length
	/// stays below Capacity so one slot is left for the terminator.
	/// </summary>
	public  class TextDisplayElement : ElementBase2, ITextWriter
	{
		/// <summary>
		/// Supplies the numbers the Handle methods format (bpb to bpl). __MOVE replaces it with a
		/// deep copy, and TextInputElement.Initialize can replace it too.
		/// </summary>
		public DisplayParams Params;
		/// <summary>
		/// Not owned by this element: RenderBuffer points it at an array taken from the global
		/// context, and __MOVE shares the source's array.
		/// </summary>
		public char[] Buffer;
		public short Capacity;
		public short Length;
		public TextDisplayElement(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		/// <summary>
		/// Runs the base defaults first, then sets a fresh DisplayParams and an empty text with
		/// capacity 0. Buffer is not touched, so it keeps whatever array it had.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Params = new DisplayParams((IGlobalContext)GlobalContext);
			this.Capacity = 0;
			this.Length = 0;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			TextDisplayElement instanceCopy = new TextDisplayElement(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		/// <summary>
		/// Copies the base fields etv to eub as well: the arrays through __ArrayCopy.__MOVE into
		/// this instance's arrays, and etz through its own __MOVE. Params is deep-copied but Buffer
		/// is shared, so a copy and its source write into the same characters while each tracks its
		/// own Length.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TextDisplayElement source = (TextDisplayElement)obj;
			this.etv = source.etv;
			this.etw = source.etw;
			__ArrayCopy.__MOVE(source.etx, this.etx, (IGlobalContext)GlobalContext);
			__ArrayCopy.__MOVE(source.ety, this.ety, (IGlobalContext)GlobalContext);
			this.etz.__MOVE(source.etz);
			__ArrayCopy.__MOVE(source.eua, this.eua, (IGlobalContext)GlobalContext);
			__ArrayCopy.__MOVE(source.eub, this.eub, (IGlobalContext)GlobalContext);
			this.Params = (DisplayParams)source.Params.__getDeepCopy(GlobalContext);
			this.Buffer = source.Buffer;
			this.Capacity = source.Capacity;
			this.Length = source.Length;
		}

		public override  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}

		/// <summary>
		/// Appends one character and moves the terminator. With Capacity 5, writes land at indexes
		/// 0 to 3, the terminator moves to 1 through 4, and a fifth call returns without writing.
		/// With Capacity 0 or 1 the guard returns at once, and any character beyond capacity is
		/// dropped without notice.
		/// </summary>
		public virtual void WriteChar(int charCode, IGlobalContext GlobalContext)
		{
			if (this.Length >= this.Capacity - 1)
				return;
			// Keeps only the low 16 bits of charCode; for example 0x10041 becomes 0x0041.
			this.Buffer[(int)this.Length] = (char)((uint)charCode & (uint)ushort.MaxValue);
			this.Buffer[this.Length + 1] = Char.MinValue;
			this.Length = (short)((int)this.Length + 1 & (int)ushort.MaxValue);
		}

		/// <summary>
		/// Prints value as digits, filled on the left with the character in Esi.esw up to width.
		/// For example, value 7 with width 2 gives one fill character then 7. Value 123 with width
		/// 2 gives 123 with no fill, because padding runs only when the digit count is below width.
		/// </summary>
		public virtual void WriteNumberPadded(int value, int width, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			short index = 0;
			int digitCount = 0;
			__IecString digits = new __IecString(10);
			// The digits come from UINT_TO_STRING into a 10-character string; both loops use the
			// result of eba on that text, narrowed to 16 bits.
			digits.__MOVE(__ConversionFunctions.UINT_TO_STRING(value));
			digitCount = (int)__ConversionFunctions.DINT_TO_UINT(__globalContext.Stringutils.eba(digits.value, GlobalContext)) & (int)ushort.MaxValue;
            if ((int)digitCount < (int)width)
            {
                index = 0;
                // Runs width - digitCount times; for width 3 and one digit, index takes the values
                // 0 and 1.
                for (; (int)index <= ((int)width - (int)digitCount - 1); index = (short)((int)index + 1 & (int)ushort.MaxValue))
                {
                    this.WriteChar((int)__globalContext.Visuelembase.Esi.esw, GlobalContext);
                }
            }
            index = 0;
            // Each digit goes through WriteChar, so a full buffer cuts the number short instead of
            // failing.
            for (; (int)index <= ((int)digitCount - 1); index = (short)((int)index + 1 & (int)ushort.MaxValue))
            {
                this.WriteChar((int)digits.getCharacter(index), GlobalContext);
            }
		}

		/// <summary>
		/// Passes the text straight to AppendChars, so the whole text is dropped if it does not
		/// fit.
		/// </summary>
		public virtual void WriteChars(char[] text, IGlobalContext GlobalContext)
		{
			this.AppendChars(text, GlobalContext);
		}

		public override void OnAttach(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// GetLanguageText receives this element and a deep copy of text, not the caller's
		/// instance, such as an entry of ety or etx.
		/// </summary>
		public virtual void WriteText(__IecString text, IGlobalContext GlobalContext)
		{
			text = (__IecString)text.__getDeepCopy();
			this.GetLanguageText(text, this, GlobalContext);
		}

		/// <summary>
		/// Handles codes 4, 5, 8 and 9 using Params.bpc. Code 4 writes ety[bpc - 1] for bpc 1 to 12
		/// except 5, calls RenderSelf when bpc is exactly 5, and writes nothing otherwise. Code 5
		/// writes etx[bpc - 1] for bpc 1 to 12. The minus one maps bpc 1 to index 0, so bpc 12 uses
		/// index 11.
		/// </summary>
		public virtual void HandleTextFields(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Slot4 :
					if ((int)this.Params.bpc >= 1 && (int)this.Params.bpc <= 12 && (int)this.Params.bpc != 5)
					{
						this.WriteText(this.ety[(int)this.Params.bpc - 1], GlobalContext);
						break;
					}
					if ((int)this.Params.bpc != 5)
						break;
					this.RenderSelf(GlobalContext);
					break;
				case TimeUnit.Month :
					if ((int)this.Params.bpc >= 1 && (int)this.Params.bpc <= 12)
					{
						this.WriteText(this.etx[(int)this.Params.bpc - 1], GlobalContext);
						break;
					}
					break;
				case TimeUnit.Slot8 :
					// Codes 8 and 9 print bpc without a range check; code 9 pads to two
					// characters, so bpc 3 gives one fill character then 3.
					this.WriteNumber((int)this.Params.bpc, GlobalContext);
					break;
				case TimeUnit.Slot9 :
					this.WriteNumberPadded((int)this.Params.bpc, 2, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// When Ct.btp differs from E.yd, that array is used with capacity Ct.btq; otherwise Ct.zt
		/// is used with the capacity converted from E.ye.
		/// </summary>
		public virtual char[] RenderBuffer(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			char[] result = (char[])null;
			if (!(__globalContext.Visuelembase.Ct.btp == __globalContext.Visuelembase.E.yd))
			{
				this.Buffer = __globalContext.Visuelembase.Ct.btp;
				this.Capacity = __globalContext.Visuelembase.Ct.btq;
			}
			else
			{
				this.Buffer = __globalContext.Visuelembase.Ct.zt;
				this.Capacity = __ConversionFunctions.WORD_TO_INT(__globalContext.Visuelembase.E.ye);
			}
			// With Length 0, WriteChar(0) writes terminators at indexes 0 and 1 and sets Length to
			// 1, so Length is reset afterwards. If Capacity is 1 or less, the guard skips the
			// write and the old contents stay in place.
			this.Length = (short)0;
			this.WriteChar(0, GlobalContext);
			this.Length = (short)0;
			this.eus(GlobalContext);
			result = this.Buffer;
			return result;
		}

		/// <summary>
		/// Codes 1 and 2 index eua and eub directly with bpk, accepting 0 to 7 with no minus one;
		/// values out of range write nothing. Code 3 prints bpk without a check.
		/// </summary>
		public virtual void HandleWeekdayCodes(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Slot1 :
					if ((int)this.Params.bpk >= 0 && (int)this.Params.bpk <= 7)
					{
						this.WriteText(this.eua[(int)this.Params.bpk], GlobalContext);
						break;
					}
					break;
				case TimeUnit.Slot2 :
					if ((int)this.Params.bpk >= 0 && (int)this.Params.bpk <= 7)
					{
						this.WriteText(this.eub[(int)this.Params.bpk], GlobalContext);
						break;
					}
					break;
				case TimeUnit.Slot3 :
					this.WriteNumber((int)this.Params.bpk, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// Calls ewa with this element; HandleTextFields reaches this for code 4 when bpc is 5.
		/// </summary>
		public virtual void RenderSelf(IGlobalContext GlobalContext)
		{
			this.ewa(this, GlobalContext);
		}

		/// <summary>
		/// Codes 21 and 22 print bpg, either plain or padded to two characters.
		/// </summary>
		public virtual void HandleYearCodes(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Slot21 :
					this.WriteNumber((int)this.Params.bpg, GlobalContext);
					break;
				case TimeUnit.Slot22 :
					this.WriteNumberPadded((int)this.Params.bpg, 2, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// Codes 23, 24 and 25 print bph, bpi and bpj respectively, as plain digits.
		/// </summary>
		public virtual void HandleTimeCodes(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Slot23 :
					this.WriteNumber((int)this.Params.bph, GlobalContext);
					break;
				case TimeUnit.Slot24 :
					this.WriteNumber((int)this.Params.bpi, GlobalContext);
					break;
				case TimeUnit.Slot25 :
					this.WriteNumber((int)this.Params.bpj, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// Codes 17 and 18 print bpe modulo 12, and codes 15 and 16 print it unchanged. For bpe 15,
		/// code 17 gives 3, code 18 gives one fill character then 3, and code 15 gives 15; for bpe
		/// 12, code 17 gives 0.
		/// </summary>
		public virtual void HandleMonthCodes(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Slot17 :
					this.WriteNumber(this.Params.bpe % 12, GlobalContext);
					break;
				case TimeUnit.Slot18 :
					this.WriteNumberPadded(this.Params.bpe % 12, 2, GlobalContext);
					break;
				case TimeUnit.Slot15 :
					this.WriteNumber((int)this.Params.bpe, GlobalContext);
					break;
				case TimeUnit.Slot16 :
					this.WriteNumberPadded((int)this.Params.bpe, 2, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// isMorning is true when bpe / 12 is 0, so a non-negative bpe below 12 selects Esi.eso and
		/// bpe 12 or more selects Esi.est (for example, 15 / 12 = 1). Code 27 writes that character
		/// followed by Esi.ess, and code 26 writes it alone.
		/// </summary>
		public virtual void HandleAmPmCodes(short code, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool isMorning = false;
			isMorning = this.Params.bpe / 12 == 0;
			switch (code)
			{
				case TimeUnit.Slot27 :
					if (isMorning)
						this.WriteChar((int)__globalContext.Visuelembase.Esi.eso, GlobalContext);
					else
						this.WriteChar((int)__globalContext.Visuelembase.Esi.est, GlobalContext);
					this.WriteChar((int)__globalContext.Visuelembase.Esi.ess, GlobalContext);
					break;
				case TimeUnit.Slot26 :
					if (isMorning)
					{
						this.WriteChar((int)__globalContext.Visuelembase.Esi.eso, GlobalContext);
						break;
					}
					this.WriteChar((int)__globalContext.Visuelembase.Esi.est, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// Codes 19 and 20 print bpf, either plain or padded to two characters.
		/// </summary>
		public virtual void HandleDayOfYearCodes(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Slot19 :
					this.WriteNumber((int)this.Params.bpf, GlobalContext);
					break;
				case TimeUnit.Slot20 :
					this.WriteNumberPadded((int)this.Params.bpf, 2, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// Day (6) and code 7 print bpd, plain or padded to two; codes 10 and 11 print bpl, plain
		/// or padded to three, so bpl 7 with code 11 gives two fill characters then 7.
		/// </summary>
		public virtual void HandleHourCodes(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Day :
					this.WriteNumber((int)this.Params.bpd, GlobalContext);
					break;
				case TimeUnit.Slot7 :
					this.WriteNumberPadded((int)this.Params.bpd, 2, GlobalContext);
					break;
				case TimeUnit.Slot10 :
					this.WriteNumber((int)this.Params.bpl, GlobalContext);
					break;
				case TimeUnit.Slot11 :
					this.WriteNumberPadded((int)this.Params.bpl, 3, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// Uses the same digit conversion as WriteNumberPadded, without fill. With an empty buffer
		/// of Capacity 3, writing 1234 keeps only 12, because WriteChar drops the rest.
		/// </summary>
		public virtual void WriteNumber(int value, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			short index = 0;
			int digitCount = 0;
			__IecString digits = new __IecString(10);
			digits.__MOVE(__ConversionFunctions.UINT_TO_STRING(value));
			digitCount = (int)__ConversionFunctions.DINT_TO_UINT(__globalContext.Stringutils.eba(digits.value, GlobalContext)) & (int)ushort.MaxValue;
            index = 0;
            for (; (int)index <= ((int)digitCount - 1); index = (short)((int)index + 1 & (int)ushort.MaxValue))
            {
                this.WriteChar((int)digits.getCharacter(index), GlobalContext);
            }
		}

		/// <summary>
		/// Codes 12 and 13 print bpb % 100, its last two decimal digits: bpb 2005 gives 5, or one
		/// fill character then 5 when padded. Code 14 prints bpb whole.
		/// </summary>
		public virtual void HandleMinuteCodes(short code, IGlobalContext GlobalContext)
		{
			switch (code)
			{
				case TimeUnit.Slot12 :
					this.WriteNumber((int)this.Params.bpb % 100, GlobalContext);
					break;
				case TimeUnit.Slot13 :
					this.WriteNumberPadded((int)this.Params.bpb % 100, 2, GlobalContext);
					break;
				case TimeUnit.Slot14 :
					this.WriteNumber((int)this.Params.bpb, GlobalContext);
					break;
			}
		}

		/// <summary>
		/// Sends each code from 1 to 27 to exactly one handler by group; 0, 28 and any other value
		/// fail every test and write nothing. Each handler has its own switch, so a code added to a
		/// group here also needs a case in that handler.
		/// </summary>
		public override void ApplyCommand(short code, IGlobalContext GlobalContext)
		{
			if (code == TimeUnit.Slot1 || code == TimeUnit.Slot2 || code == TimeUnit.Slot3)
			{
				this.HandleWeekdayCodes(code, GlobalContext);
			}
			else
			{
				if (code == TimeUnit.Slot4 || code == TimeUnit.Month || (code == TimeUnit.Slot8 || code == TimeUnit.Slot9))
				{
					this.HandleTextFields(code, GlobalContext);
					return;
				}
				if (code == TimeUnit.Day || code == TimeUnit.Slot7 || (code == TimeUnit.Slot10 || code == TimeUnit.Slot11))
				{
					this.HandleHourCodes(code, GlobalContext);
					return;
				}
				if (code == TimeUnit.Slot12 || code == TimeUnit.Slot13 || code == TimeUnit.Slot14)
				{
					this.HandleMinuteCodes(code, GlobalContext);
					return;
				}
				if (code == TimeUnit.Slot15 || code == TimeUnit.Slot16 || (code == TimeUnit.Slot17 || code == TimeUnit.Slot18))
				{
					this.HandleMonthCodes(code, GlobalContext);
					return;
				}
				if (code == TimeUnit.Slot19 || code == TimeUnit.Slot20)
				{
					this.HandleDayOfYearCodes(code, GlobalContext);
					return;
				}
				if (code == TimeUnit.Slot21 || code == TimeUnit.Slot22)
				{
					this.HandleYearCodes(code, GlobalContext);
					return;
				}
				if (code == TimeUnit.Slot23 || code == TimeUnit.Slot24 || code == TimeUnit.Slot25)
				{
					this.HandleTimeCodes(code, GlobalContext);
					return;
				}
				if (code == TimeUnit.Slot26 || code == TimeUnit.Slot27)
					this.HandleAmPmCodes(code, GlobalContext);
			}
		}

		/// <summary>
		/// Forwards to WriteChar, so it follows the same capacity guard and 16-bit masking.
		/// </summary>
		public override void AppendChar(int charCode, IGlobalContext GlobalContext)
		{
			this.WriteChar(charCode, GlobalContext);
		}

		/// <summary>
		/// Copies text as a whole or not at all, using as count the DINT_TO_INT conversion of Bs
		/// applied to text. The copy runs only when Length + count &lt; Capacity - 1, one character
		/// stricter than WriteChar's guard. With Capacity 10 and Length 3, count 5 fills indexes 3
		/// to 7, puts the terminator at 8 and sets Length to 8; count 6 gives 9, which is not below
		/// 9, so nothing is written.
		/// </summary>
		public virtual void AppendChars(char[] text, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			short count = 0;
			char[] source = (char[])null;
			char[] target = (char[])null;
			short index = 0;
			count = __ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Bs(text, GlobalContext));
            if ((int)this.Length + (int)count < (int)this.Capacity - 1)
            {
                source = text;
                target = this.Buffer;
                index = (short)0;
                for (; (int)index <= ((int)count - 1); index++)
                    target[(int)this.Length + (int)index] = (char)((uint)source[(int)index] & (uint)ushort.MaxValue);
                target[(int)this.Length + (int)index] = Char.MinValue;
                this.Length = (short)((int)this.Length + (int)count & (int)ushort.MaxValue);
			}
		}
	}

	/// <summary>
	/// Keeps all of TextDisplayElement's formatting and adds Initialize, which can replace Params;
	/// __MOVE repeats the base copy field by field.
	/// </summary>
	public class TextInputElement : TextDisplayElement
	{
		/// <summary>
		/// Because Engage is virtual, the base constructor's call already reaches this class's
		/// Engage, so __init runs at least twice. Each run sets the defaults again with a new
		/// DisplayParams.
		/// </summary>
		public TextInputElement(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Engage(false, false, (IGlobalContext)GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			TextInputElement instanceCopy = new TextInputElement(GlobalContext);
			instanceCopy.__MOVE(this, (IGlobalContext)GlobalContext);
			return (object)instanceCopy;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TextInputElement source = (TextInputElement)obj;
			this.etv = source.etv;
			this.etw = source.etw;
			__ArrayCopy.__MOVE(source.etx, this.etx, (IGlobalContext)GlobalContext);
			__ArrayCopy.__MOVE(source.ety, this.ety, (IGlobalContext)GlobalContext);
			this.etz.__MOVE(source.etz);
			__ArrayCopy.__MOVE(source.eua, this.eua, (IGlobalContext)GlobalContext);
			__ArrayCopy.__MOVE(source.eub, this.eub, (IGlobalContext)GlobalContext);
			this.Params = (DisplayParams)source.Params.__getDeepCopy(GlobalContext);
			this.Buffer = source.Buffer;
			this.Capacity = source.Capacity;
			this.Length = source.Length;
		}

		public override  bool Engage(bool resetFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}

		/// <summary>
		/// Calls euj with chars first. Params is then taken from textVariable.bnx, unless
		/// textVariable is the same object as E.yd, in which case Params keeps its current value.
		/// </summary>
		public virtual void Initialize(char[] chars, CellTextVariable textVariable, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.euj(chars, GlobalContext);
			if ((object)textVariable == __globalContext.Visuelembase.E.yd)
				return;
			this.Params = textVariable.bnx(GlobalContext);
		}

		public override void OnAttach(IGlobalContext GlobalContext)
		{
		}
	}
}
