/*
 * Renders float axis values as label text and supplies endless cyclic sequences of unsigned 32-bit
 * values for charting. AxisLabelFormatter returns fixed text for the two infinities and otherwise
 * prints the value with a number of decimals derived from the axis resolution. EnumerationTestBase
 * keeps a UdintList that its Drive*Sequence methods fill with small numbers, and a
 * UdintListEnumerator that derived classes tie to that list and to a CircularUdintEnumerator.
 * CircularUdintEnumerator is its own enumerator: it cycles over a shared pattern array and never
 * reports an end. Each class builds its state in Prepare, which calls __init first, and copies
 * itself by constructing a fresh instance and then calling __MOVE.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	/// <summary>
	/// Turns a float axis value into a char array, using its own 81-char LabelBuffer as the print
	/// target for finite values.
	/// </summary>
	public class AxisLabelFormatter : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter
	{
		/// <summary>
		/// Print target for finite values; 81 chars to hold BufferLength (80) characters plus one,
		/// matching the size handed to SetBuffer.
		/// </summary>
		public char[] LabelBuffer;
		/// <summary>
		/// Sentinel compared against the incoming value; 0 after __init, and only Prepare sets it
		/// to positive infinity.
		/// </summary>
		public float PositiveInfinityValue;
		public float NegativeInfinityValue;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PositiveInfinityText;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString NegativeInfinityText;
		/// <summary>
		/// TValueToStr adds one to this (80 + 1 = 81) to give the usable size of LabelBuffer.
		/// </summary>
		public short BufferLength;
		public AxisLabelFormatter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			// Prepare runs __init and then sets the infinity sentinels, so a new formatter is
			// ready to use straight away.
			Prepare(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			// Sized 81 so it matches BufferLength + 1 in TValueToStr.
			LabelBuffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(new int[]{81}, GlobalContext);
			PositiveInfinityValue = 0f;
			NegativeInfinityValue = 0f;
			PositiveInfinityText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "∞");
			NegativeInfinityText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "-∞");
			BufferLength = (short) (80);
		}
		/// <summary>
		/// The fresh instance has already run Prepare, so __MOVE only has to overwrite its fields
		/// with this instance's values.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			AxisLabelFormatter _copy = new AxisLabelFormatter(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		/// <summary>
		/// Copies field by field; the buffer goes through __ArrayCopy.__MOVE with the source given
		/// first, and the two texts are moved into the existing __IecString objects instead of
		/// being replaced.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			AxisLabelFormatter _other = (AxisLabelFormatter) obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_other.LabelBuffer, LabelBuffer, GlobalContext);
			PositiveInfinityValue = (float) _other.PositiveInfinityValue;
			NegativeInfinityValue = (float) _other.NegativeInfinityValue;
			PositiveInfinityText.__MOVE(_other.PositiveInfinityText);
			NegativeInfinityText.__MOVE(_other.NegativeInfinityText);
			BufferLength = _other.BufferLength;
		}
		/// <summary>
		/// The order matters: __init resets both sentinels to 0, so without the two assignments
		/// that follow, a value of 0 would match NegativeInfinityValue and be shown as "-∞".
		/// </summary>
		public virtual void Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			PositiveInfinityValue = (float) (float.PositiveInfinity);
			NegativeInfinityValue = (float) (float.NegativeInfinity);
		}
		public virtual void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Returns the text for the value and always sets handled to true; resolution decides how
		/// many decimals are printed.
		/// </summary>
		public virtual char[] TValueToStr(float value, float resolution, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper handled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			char[] result = null;
			float magnitude = 0f;
			short decimals = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString formatString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// Wraps the 21-char formatChars array to hold a format string such as "%.2f".
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString formatBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 17L, GlobalContext);
			char[] formatChars;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString outputBuffer;
			short formatLength;
			// Sized 21 to equal formatLength + 1.
			formatChars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(new int[]{21}, GlobalContext);
			// Wraps this instance's LabelBuffer, so the printed text for a finite value is written
			// into the formatter's own storage.
			outputBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 17L, GlobalContext);
			formatLength = (short) (20);
			// Infinities are handled before any math, because they have no finite Log10 or
			// printable decimals.
			if (NegativeInfinityValue == value)
			{
				result = NegativeInfinityText.value;
			}
			else if (PositiveInfinityValue == value)
			{
				result = PositiveInfinityText.value;
			}
			else
			{
				// The buffers get their storage only on the finite branch; usable size is
				// formatLength + 1 = 21 chars.
				formatBuffer.SetBuffer(formatChars, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short) ((formatLength + 1)))), 17L, GlobalContext);
				outputBuffer.SetBuffer(LabelBuffer, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short) ((BufferLength + 1)))), 17L, GlobalContext);
				// Order of magnitude of the resolution, e.g. 0.05 gives Log10 = -1.30, then Floor
				// gives -2. Math.Log10 returns -infinity for a zero resolution and NaN for a
				// negative one, so the resolution is expected to be positive.
				magnitude = (float) (Math.Log10(resolution));
				magnitude = (float) (Math.Floor(magnitude));
				// Decimals are the negated magnitude clamped at zero: a magnitude of -2 gives 2
				// decimals, and a resolution of 10 (magnitude 1) gives min(1, 0) = 0 decimals, so
				// coarse steps print whole numbers.
				decimals = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float) ((0.0 - (float) (Math.Min((float) (magnitude), 0.0)))));
				// Builds a printf-style format, e.g. 2 decimals gives "%.2f" and 0 decimals gives
				// "%.0f".
				formatString.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("%.", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING((decimals)), "f")));
				formatBuffer.FromString(formatString.GetString(), GlobalContext);
				// Prints value through the format into outputBuffer, which is backed by
				// LabelBuffer.
				LocalContext.Stringutils.Printf(outputBuffer, formatBuffer, value, 14L, GlobalContext);
				// For finite values the result is taken from outputBuffer, so its text comes from
				// the formatter's shared LabelBuffer.
				result = outputBuffer.GetChars(GlobalContext);
			}
			
			// Set on every path, so a caller never sees the value as unhandled.
			handled.value = true;
			return result;
		}
	}
	
	/// <summary>
	/// Base for the enumeration tests: Processor holds the values added by the Drive*Sequence
	/// methods, and Scheduler is the enumerable exposed by default.
	/// </summary>
	public class EnumerationTestBase
	{
		public UdintListEnumerator Scheduler;
		public UdintList Processor;
		/// <summary>
		/// Prepare is virtual, so for a derived class this call runs the derived override before
		/// the derived constructor body runs.
		/// </summary>
		public EnumerationTestBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Prepare(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			// Fresh objects on every __init, so each Prepare starts from an empty list and a new
			// enumerator.
			Scheduler = new UdintListEnumerator(GlobalContext);
			Processor = new UdintList(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			EnumerationTestBase _copy = new EnumerationTestBase(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			EnumerationTestBase _other = (EnumerationTestBase) obj;
			// Replaces both objects with deep copies of the other's, so the copy does not share
			// them with the original.
			Scheduler = (UdintListEnumerator) _other.Scheduler.__getDeepCopy(GlobalContext) ;
			Processor = (UdintList) _other.Processor.__getDeepCopy(GlobalContext) ;
		}
		/// <summary>
		/// Base version only rebuilds the two objects; derived classes add the list filling and
		/// wiring.
		/// </summary>
		public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			
			return result;
		}
		public virtual void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Adds 2, 3 and 5 to Processor. Each value goes through a LongWrapper, so AddValue can
		/// change it, and that change is read back into value.
		/// </summary>
		public virtual void DriveFirstSequence(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0L;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper1 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper1.value = value;
			Processor.AddValue(wrapper1, GlobalContext);
			// Reads back whatever AddValue left in the wrapper; the next assignment then
			// overwrites it.
			value = wrapper1.value;
			value = 3L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper2 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper2.value = value;
			Processor.AddValue(wrapper2, GlobalContext);
			value = wrapper2.value;
			value = 5L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper3 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper3.value = value;
			Processor.AddValue(wrapper3, GlobalContext);
			value = wrapper3.value;
		}
		/// <summary>
		/// Adds the pair 2, 5 three times, six values in all.
		/// </summary>
		public virtual void DriveSecondSequence(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0L;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper1 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper1.value = value;
			Processor.AddValue(wrapper1, GlobalContext);
			value = wrapper1.value;
			value = 5L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper2 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper2.value = value;
			Processor.AddValue(wrapper2, GlobalContext);
			value = wrapper2.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper3 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper3.value = value;
			Processor.AddValue(wrapper3, GlobalContext);
			value = wrapper3.value;
			value = 5L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper4 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper4.value = value;
			Processor.AddValue(wrapper4, GlobalContext);
			value = wrapper4.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper5 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper5.value = value;
			Processor.AddValue(wrapper5, GlobalContext);
			value = wrapper5.value;
			value = 5L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper6 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper6.value = value;
			Processor.AddValue(wrapper6, GlobalContext);
			value = wrapper6.value;
		}
		/// <summary>
		/// Adds 2, 2 and 6.
		/// </summary>
		public virtual void DriveThirdSequence(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0L;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper1 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper1.value = value;
			Processor.AddValue(wrapper1, GlobalContext);
			value = wrapper1.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper2 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper2.value = value;
			Processor.AddValue(wrapper2, GlobalContext);
			value = wrapper2.value;
			value = 6L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper3 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper3.value = value;
			Processor.AddValue(wrapper3, GlobalContext);
			value = wrapper3.value;
		}
		/// <summary>
		/// Base and every override here return false.
		/// </summary>
		public virtual bool IsComplete(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		/// <summary>
		/// Adds eight values: 2, 3, 5, 2, 2, 3, 5, 2.
		/// </summary>
		public virtual void DriveFourthSequence(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0L;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper1 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper1.value = value;
			Processor.AddValue(wrapper1, GlobalContext);
			value = wrapper1.value;
			value = 3L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper2 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper2.value = value;
			Processor.AddValue(wrapper2, GlobalContext);
			value = wrapper2.value;
			value = 5L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper3 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper3.value = value;
			Processor.AddValue(wrapper3, GlobalContext);
			value = wrapper3.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper4 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper4.value = value;
			Processor.AddValue(wrapper4, GlobalContext);
			value = wrapper4.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper5 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper5.value = value;
			Processor.AddValue(wrapper5, GlobalContext);
			value = wrapper5.value;
			value = 3L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper6 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper6.value = value;
			Processor.AddValue(wrapper6, GlobalContext);
			value = wrapper6.value;
			value = 5L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper7 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper7.value = value;
			Processor.AddValue(wrapper7, GlobalContext);
			value = wrapper7.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper8 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper8.value = value;
			Processor.AddValue(wrapper8, GlobalContext);
			value = wrapper8.value;
		}
		/// <summary>
		/// Adds 3, 2 and 2.
		/// </summary>
		public virtual void DriveFifthSequence(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0L;
			value = 3L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper1 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper1.value = value;
			Processor.AddValue(wrapper1, GlobalContext);
			value = wrapper1.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper2 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper2.value = value;
			Processor.AddValue(wrapper2, GlobalContext);
			value = wrapper2.value;
			value = 2L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper wrapper3 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			wrapper3.value = value;
			Processor.AddValue(wrapper3, GlobalContext);
			value = wrapper3.value;
		}
		/// <summary>
		/// Returns Scheduler, which only yields data once a derived Prepare has called
		/// Scheduler.Initialize.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable GetPrimaryEnumerable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable result = null;
			result = Scheduler;
			
			return result;
		}
	}
	
	/// <summary>
	/// Fills Processor with five sequences and starts Scheduler over it with a two-value pattern of
	/// 5, 2.
	/// </summary>
	public class FirstEnumerationTest : EnumerationTestBase
	{
		/// <summary>
		/// Two-entry pattern, set to 5, 2 in __init and handed to Enumerator by reference.
		/// </summary>
		public long[] Pattern;
		public CircularUdintEnumerator Enumerator;
		/// <summary>
		/// The base constructor already ran this class's Prepare through the virtual call; this
		/// second call runs __init again and so replaces everything the first pass built.
		/// </summary>
		public FirstEnumerationTest(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Prepare(false, false, GlobalContext);
		}
		/// <summary>
		/// Base objects are rebuilt first, then the pattern and the circular enumerator.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Pattern = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(new int[]{2}, GlobalContext);
			Pattern[0] = (long) (5L);
			Pattern[1] = (long) (2L);
			Enumerator = new CircularUdintEnumerator(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			FirstEnumerationTest _copy = new FirstEnumerationTest(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		/// <summary>
		/// Copies the base fields itself instead of calling base.__MOVE, so any field added to the
		/// base has to be copied here as well.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			FirstEnumerationTest _other = (FirstEnumerationTest) obj;
			Scheduler = (UdintListEnumerator) _other.Scheduler.__getDeepCopy(GlobalContext) ;
			Processor = (UdintList) _other.Processor.__getDeepCopy(GlobalContext) ;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_other.Pattern, Pattern, GlobalContext);
			Enumerator = (CircularUdintEnumerator) _other.Enumerator.__getDeepCopy(GlobalContext) ;
		}
		/// <summary>
		/// Fills Processor in the order fifth, first, third, fourth, second: 3+3+3+8+6 = 23 values
		/// through AddValue. Only then is Scheduler initialized.
		/// </summary>
		public override bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			DriveFifthSequence(GlobalContext);
			DriveFirstSequence(GlobalContext);
			DriveThirdSequence(GlobalContext);
			DriveFourthSequence(GlobalContext);
			DriveSecondSequence(GlobalContext);
			// Assigns the array reference, so later changes to Pattern are seen by Enumerator.
			Enumerator.Values = Pattern;
			// Must match the number of entries in Pattern, because GetCurrent indexes Values only
			// below Length.
			Enumerator.Length = (short) (2);
			// Runs after all the AddValue calls, so Scheduler is started over the fully filled
			// list.
			Scheduler.Initialize(Processor, Enumerator, GlobalContext);
			
			return result;
		}
		public override bool IsComplete(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		public override void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
	
	/// <summary>
	/// An enumerable that is also its own enumerator, cycling endlessly over Values[0..Length-1].
	/// </summary>
	public class CircularUdintEnumerator : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator
	{
		/// <summary>
		/// Cursor into Values; -1 after Reset, meaning before the first element.
		/// </summary>
		public short Position;
		/// <summary>
		/// Always this instance, so GetEnumerator hands out the same object that holds the cursor.
		/// </summary>
		public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator SelfEnumerator;
		public long[] Values;
		public short Length;
		public CircularUdintEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Prepare(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			// Starts at 0, so without a Reset the first MoveNext moves to index 1.
			Position = (short) (0);
			SelfEnumerator = this;
			Values = null;
			Length = (short) (0);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			CircularUdintEnumerator _copy = new CircularUdintEnumerator(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			CircularUdintEnumerator _other = (CircularUdintEnumerator) obj;
			Position = _other.Position;
			// Points at the copy itself, not at the source, so the copy enumerates on its own
			// cursor.
			SelfEnumerator = this;
			// Shares the source's array reference instead of duplicating it.
			Values = _other.Values;
			Length = _other.Length;
		}
		
		public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			
			return result;
		}
		
		public virtual void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		
		/// <summary>
		/// Steps the cursor and wraps to 0 on reaching Length. With Length 2 after Reset the
		/// positions run 0, 1, 0, 1, and so on.
		/// </summary>
		public virtual bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			Position++;
			// The check only matches exactly at Length, which is reached by stepping up one at a
			// time from below it.
			if (Position == Length)
			{
				Position = (short) (0);
			}
			
			// Always true, so a caller never reaches an end and has to stop on its own.
			result = true;
			
			return result;
		}
		/// <summary>
		/// Places the cursor before the first element; the next MoveNext brings it to 0.
		/// </summary>
		public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Position = (short) (-1);
		}
		/// <summary>
		/// Returns 0 whenever Position is outside 0..Length-1: before the first MoveNext, and
		/// always when Length is 0, which also keeps a null Values from being indexed.
		/// </summary>
		public virtual long GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result = 0L;
			if ((0 <= Position) & (Position < Length))
			{
				// Keeps the low 32 bits, so a stored -1 reads as 4294967295 and 5 stays 5.
				result = (long) ((Values[((int) (Position))] & 4294967295L));
			}
			
			return result;
		}
		/// <summary>
		/// Resets the shared cursor on each call. Every enumerator obtained this way is the same
		/// object, so an enumeration restarts anything already in progress.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator result = null;
			result = SelfEnumerator;
			Reset(GlobalContext);
			
			return result;
		}
	}
	
	/// <summary>
	/// Same setup as FirstEnumerationTest except that the second sequence is driven twice, giving
	/// 23 + 6 = 29 values in Processor.
	/// </summary>
	public class SecondEnumerationTest : EnumerationTestBase
	{
		public long[] Pattern;
		public CircularUdintEnumerator Enumerator;
		public SecondEnumerationTest(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Prepare(false, false, GlobalContext);
		}
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Pattern = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(new int[]{2}, GlobalContext);
			Pattern[0] = (long) (5L);
			Pattern[1] = (long) (2L);
			Enumerator = new CircularUdintEnumerator(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			SecondEnumerationTest _copy = new SecondEnumerationTest(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SecondEnumerationTest _other = (SecondEnumerationTest) obj;
			Scheduler = (UdintListEnumerator) _other.Scheduler.__getDeepCopy(GlobalContext) ;
			Processor = (UdintList) _other.Processor.__getDeepCopy(GlobalContext) ;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_other.Pattern, Pattern, GlobalContext);
			Enumerator = (CircularUdintEnumerator) _other.Enumerator.__getDeepCopy(GlobalContext) ;
		}
		public override bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			DriveFifthSequence(GlobalContext);
			DriveFirstSequence(GlobalContext);
			DriveThirdSequence(GlobalContext);
			DriveFourthSequence(GlobalContext);
			DriveSecondSequence(GlobalContext);
			// The repeat appends the pair 2, 5 three more times after the first
			// DriveSecondSequence.
			DriveSecondSequence(GlobalContext);
			Enumerator.Values = Pattern;
			Enumerator.Length = (short) (2);
			Scheduler.Initialize(Processor, Enumerator, GlobalContext);
			
			return result;
		}
		public override bool IsComplete(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		public override void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
	
	/// <summary>
	/// Uses only the circular enumerator with the pattern 2, 5. Processor stays empty and Scheduler
	/// is never initialized.
	/// </summary>
	public class ThirdEnumerationTest : EnumerationTestBase
	{
		public long[] Pattern;
		public CircularUdintEnumerator Enumerator;
		public ThirdEnumerationTest(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Prepare(false, false, GlobalContext);
		}
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Pattern = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(new int[]{2}, GlobalContext);
			Pattern[0] = (long) (2L);
			Pattern[1] = (long) (5L);
			Enumerator = new CircularUdintEnumerator(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			ThirdEnumerationTest _copy = new ThirdEnumerationTest(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ThirdEnumerationTest _other = (ThirdEnumerationTest) obj;
			Scheduler = (UdintListEnumerator) _other.Scheduler.__getDeepCopy(GlobalContext) ;
			Processor = (UdintList) _other.Processor.__getDeepCopy(GlobalContext) ;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_other.Pattern, Pattern, GlobalContext);
			Enumerator = (CircularUdintEnumerator) _other.Enumerator.__getDeepCopy(GlobalContext) ;
		}
		public override bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			// Wires the pattern without calling Scheduler.Initialize, so Scheduler stays unused
			// here.
			Enumerator.Values = Pattern;
			Enumerator.Length = (short) (2);
			
			return result;
		}
		public override bool IsComplete(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		public override void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Returns the circular enumerator itself instead of Scheduler, so consumers cycle 2, 5, 2,
		/// 5, and so on.
		/// </summary>
		public override PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable GetPrimaryEnumerable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return Enumerator;
		}
	}
	
	/// <summary>
	/// Stand-alone holder of a circular enumerator over the pattern 2, 5, with no list or scheduler
	/// involved.
	/// </summary>
	public class SequenceHolder
	{
		public long[] Pattern;
		public CircularUdintEnumerator Enumerator;
		public SequenceHolder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Prepare(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			Pattern = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(new int[]{2}, GlobalContext);
			Pattern[0] = (long) (2L);
			Pattern[1] = (long) (5L);
			Enumerator = new CircularUdintEnumerator(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext LocalContext = (__GlobalContext) GlobalContext;
			SequenceHolder _copy = new SequenceHolder(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SequenceHolder _other = (SequenceHolder) obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_other.Pattern, Pattern, GlobalContext);
			// Only the enumerator is replaced by a deep copy, and that copy still shares its
			// Values reference with the source.
			Enumerator = (CircularUdintEnumerator) _other.Enumerator.__getDeepCopy(GlobalContext) ;
		}
		public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			// Values and Length are set together, so GetCurrent indexes only the two pattern
			// entries.
			Enumerator.Values = Pattern;
			Enumerator.Length = (short) (2);
			
			return result;
		}
		
		public virtual void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		
		/// <summary>
		/// Returns the same enumerator object each time; calling GetEnumerator on it resets its
		/// shared cursor.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable GetEnumerable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return Enumerator;
		}
	}
}
