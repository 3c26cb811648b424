/*
 * Compiles a date-time pattern into placeholder segments, then renders date and time values
 * through those segments into a character string. CompileFormat passes the pattern and a table of
 * placeholder texts to Stringutils.SplitDateTimePattern, which fills Segments, itemCount and
 * status. FormatDateTime or FormatTemplate then walks Segments in order: it copies the literal
 * pattern text lying between segments and asks FormatSegmentText for each segment's characters.
 * Day and month names come from the IStringSource given to SetDataSource, read through
 * FetchSourceText and FetchSourceString. Reset, which the constructor runs, rebuilds all state, so
 * SetDataSource and CompileFormat must follow it before anything is formatted.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils
{
	/// <summary>
	/// The pattern text, its length, itemCount, status, bufferSize and maxWidth used below are not
	/// declared here and come from FormatPattern; CompileFormat writes the first four and the
	/// formatting methods read them.
	/// </summary>
	public class DateTimeFormatter : FormatPattern
	{
		
		/// <summary>
		/// Created with 20 tokens by __init; CompileFormat fills the first itemCount of them, each
		/// with a code, a 1-based startIndex into the pattern text and a length, and FormatTemplate
		/// reads them in order.
		/// </summary>
		public FormatToken[] Segments;
		
		/// <summary>
		/// Each placeholder field holds one pattern spelling written by Reset; CompileFormat puts
		/// field and code together in node i with code i + 40, so DayNameLong pairs with code 40
		/// and TimeZoneOffsetToken with code 73.
		/// </summary>
		public CharBufferString DayNameLong;
		
		public CharBufferString DayNameMedium;
		
		public CharBufferString DayNameAbbrev;
		
		public CharBufferString DayTwoDigit;
		
		public CharBufferString DayOneDigit;
		
		public CharBufferString DayOfYear;
		
		public CharBufferString MonthNameLong;
		
		public CharBufferString MonthNameAbbrev;
		
		public CharBufferString MonthTwoDigit;
		
		public CharBufferString MonthOneDigit;
		
		public CharBufferString YearFourDigit;
		
		public CharBufferString YearTwoDigit;
		
		public CharBufferString YearOneDigit;
		
		public CharBufferString Hour24TwoDigit;
		
		public CharBufferString Hour24OneDigit;
		
		public CharBufferString Hour12TwoDigit;
		
		public CharBufferString Hour12OneDigit;
		
		public CharBufferString MinuteTwoDigit;
		
		public CharBufferString MinuteOneDigit;
		
		public CharBufferString SecondTwoDigit;
		
		public CharBufferString SecondOneDigit;
		
		public CharBufferString MillisecondsField;
		
		public CharBufferString MicrosecondsField;
		
		public CharBufferString NanosecondsField;
		
		public CharBufferString AmPmMarkerLong;
		
		public CharBufferString AmPmMarkerShort;
		
		public CharBufferString TimeZoneOffsetToken;
		
		/// <summary>
		/// Null after __init; read by FetchSourceText and FetchSourceString only when it is not the
		/// same object as Stringutils.ObjectContainer.Payload.
		/// </summary>
		public IStringSource DataSource;
		
		/// <summary>
		/// Read by the zone segment as minutes, split by 60 into hours and minutes; FormatTemplate
		/// overwrites it on every call and __init sets it to 0.
		/// </summary>
		public short UtcOffset;
		
		/// <summary>
		/// Constructor that takes the GlobalContext as a parameter 
		/// </summary>
		public DateTimeFormatter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext MyGlobalContext = (__GlobalContext) GlobalContext;
			// Reset runs __init and then writes every placeholder spelling, so a new instance
			// needs only SetDataSource and CompileFormat before formatting; the returned flag is
			// dropped.
			this.Reset(false, false, GlobalContext);
		}

		/// <summary>
		/// Method that initialized all datum of the instance
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext MyGlobalContext = (__GlobalContext) GlobalContext;
			System.Int32 i;
			// The segment table has a fixed 20 slots, and each slot gets its own FormatToken so
			// that the deep copies taken in FormatTemplate and FormatSegmentText never read an
			// empty slot.
			this.Segments = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_53(new System.Int32[] {20}, GlobalContext));
			for (i = (System.Int32) 0; i < 20; i++)
			{
				this.Segments[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken(GlobalContext);
			}
			// Only the buffers are created here; Reset fills each one with its spelling right
			// after __init returns.
			this.DayNameLong = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, (System.Int64) 16, GlobalContext);
			this.DayNameMedium = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(30, (System.Int64) 16, GlobalContext);
			this.DayNameAbbrev = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, (System.Int64) 16, GlobalContext);
			this.DayTwoDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.DayOneDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.DayOfYear = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, (System.Int64) 16, GlobalContext);
			this.MonthNameLong = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(30, (System.Int64) 16, GlobalContext);
			this.MonthNameAbbrev = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, (System.Int64) 16, GlobalContext);
			this.MonthTwoDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.MonthOneDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.YearFourDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5, (System.Int64) 16, GlobalContext);
			this.YearTwoDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.YearOneDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.Hour24TwoDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.Hour24OneDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.Hour12TwoDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.Hour12OneDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.MinuteTwoDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.MinuteOneDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.SecondTwoDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.SecondOneDigit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.MillisecondsField = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, (System.Int64) 16, GlobalContext);
			this.MicrosecondsField = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, (System.Int64) 16, GlobalContext);
			this.NanosecondsField = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, (System.Int64) 16, GlobalContext);
			this.AmPmMarkerLong = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, (System.Int64) 16, GlobalContext);
			this.AmPmMarkerShort = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			this.TimeZoneOffsetToken = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(2, (System.Int64) 16, GlobalContext);
			// Clearing the source and offset means any earlier SetDataSource is lost on
			// re-initialisation, so name segments stay unfilled until it is called again.
			this.DataSource = null;
			this.UtcOffset = (System.Int16) 0;
		} // __init

		/// <summary>
		/// Because __init runs first, Reset also replaces Segments and clears DataSource, which
		/// discards any compiled pattern; CompileFormat and SetDataSource must be run again
		/// afterwards. Always returns false, and initRetains and inCopyCode are not read.
		/// </summary>
		public override System.Boolean Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			this.__init(GlobalContext);
			System.Boolean ret = (System.Boolean) false;
			// These spellings become the node texts that CompileFormat hands to
			// SplitDateTimePattern, so changing a spelling changes which text in a pattern gets a
			// segment with that code.
			this.DayNameLong.FromString(((System.String) "ddddd"), GlobalContext);
			this.DayNameMedium.FromString(((System.String) "dddd"), GlobalContext);
			this.DayNameAbbrev.FromString(((System.String) "ddd"), GlobalContext);
			this.DayTwoDigit.FromString(((System.String) "dd"), GlobalContext);
			this.DayOneDigit.FromString(((System.String) "d"), GlobalContext);
			this.DayOfYear.FromString(((System.String) "jjj"), GlobalContext);
			this.MonthNameLong.FromString(((System.String) "MMMM"), GlobalContext);
			this.MonthNameAbbrev.FromString(((System.String) "MMM"), GlobalContext);
			this.MonthTwoDigit.FromString(((System.String) "MM"), GlobalContext);
			this.MonthOneDigit.FromString(((System.String) "M"), GlobalContext);
			this.YearFourDigit.FromString(((System.String) "yyyy"), GlobalContext);
			this.YearTwoDigit.FromString(((System.String) "yy"), GlobalContext);
			this.YearOneDigit.FromString(((System.String) "y"), GlobalContext);
			this.Hour24TwoDigit.FromString(((System.String) "HH"), GlobalContext);
			this.Hour24OneDigit.FromString(((System.String) "H"), GlobalContext);
			this.Hour12TwoDigit.FromString(((System.String) "hh"), GlobalContext);
			this.Hour12OneDigit.FromString(((System.String) "h"), GlobalContext);
			this.MinuteTwoDigit.FromString(((System.String) "mm"), GlobalContext);
			this.SecondTwoDigit.FromString(((System.String) "ss"), GlobalContext);
			this.MillisecondsField.FromString(((System.String) "ms"), GlobalContext);
			this.MinuteOneDigit.FromString(((System.String) "m"), GlobalContext);
			this.SecondOneDigit.FromString(((System.String) "s"), GlobalContext);
			this.MicrosecondsField.FromString(((System.String) "us"), GlobalContext);
			this.NanosecondsField.FromString(((System.String) "ns"), GlobalContext);
			this.AmPmMarkerLong.FromString(((System.String) "tt"), GlobalContext);
			this.AmPmMarkerShort.FromString(((System.String) "t"), GlobalContext);
			this.TimeZoneOffsetToken.FromString(((System.String) "Z"), GlobalContext);
			return ret;
		} // Reset

		/// <summary>
		/// Stores the reference only; Reset clears it, so the call has to come after any Reset.
		/// </summary>
		public virtual void SetDataSource(IStringSource source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.DataSource = source;
		} // SetDataSource

		/// <summary>
		/// With inCopyCode false, calls ClearText on all 27 placeholder buffers; with true it does
		/// nothing. Always returns false. A later CompileFormat gives the nodes whatever the
		/// buffers then hold, and Reset writes the spellings again.
		/// </summary>
		public virtual System.Boolean UpdateTokens(System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean ret = (System.Boolean) false;
			if (!(inCopyCode))
			{
				
				this.DayNameLong.ClearText(inCopyCode, GlobalContext);
				
				this.DayNameMedium.ClearText(inCopyCode, GlobalContext);
				
				this.DayNameAbbrev.ClearText(inCopyCode, GlobalContext);
				
				this.DayTwoDigit.ClearText(inCopyCode, GlobalContext);
				
				this.DayOneDigit.ClearText(inCopyCode, GlobalContext);
				
				this.DayOfYear.ClearText(inCopyCode, GlobalContext);
				
				this.MonthNameLong.ClearText(inCopyCode, GlobalContext);
				
				this.MonthNameAbbrev.ClearText(inCopyCode, GlobalContext);
				
				this.MonthTwoDigit.ClearText(inCopyCode, GlobalContext);
				
				this.MonthOneDigit.ClearText(inCopyCode, GlobalContext);
				
				this.YearFourDigit.ClearText(inCopyCode, GlobalContext);
				
				this.YearTwoDigit.ClearText(inCopyCode, GlobalContext);
				
				this.YearOneDigit.ClearText(inCopyCode, GlobalContext);
				
				this.Hour24TwoDigit.ClearText(inCopyCode, GlobalContext);
				
				this.Hour24OneDigit.ClearText(inCopyCode, GlobalContext);
				
				this.Hour12TwoDigit.ClearText(inCopyCode, GlobalContext);
				
				this.Hour12OneDigit.ClearText(inCopyCode, GlobalContext);
				
				this.MinuteTwoDigit.ClearText(inCopyCode, GlobalContext);
				
				this.MinuteOneDigit.ClearText(inCopyCode, GlobalContext);
				
				this.SecondTwoDigit.ClearText(inCopyCode, GlobalContext);
				
				this.SecondOneDigit.ClearText(inCopyCode, GlobalContext);
				
				this.MillisecondsField.ClearText(inCopyCode, GlobalContext);
				
				this.MicrosecondsField.ClearText(inCopyCode, GlobalContext);
				
				this.NanosecondsField.ClearText(inCopyCode, GlobalContext);
				
				this.AmPmMarkerLong.ClearText(inCopyCode, GlobalContext);
				
				this.AmPmMarkerShort.ClearText(inCopyCode, GlobalContext);
				
				this.TimeZoneOffsetToken.ClearText(inCopyCode, GlobalContext);
			} // if
			return ret;
		} // UpdateTokens

		/// <summary>
		/// Works on a deep copy of dateTime and passes a zero offset to FormatTemplate, so any zone
		/// segment prints Z; the result is moved into a fresh string.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatDateTime(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, System.Int32 microseconds, System.Int32 nanoseconds, System.Int64 formatMode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			dateTime = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues) dateTime.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			result.__MOVE(this.FormatTemplate(dateTime, microseconds, nanoseconds, formatMode, (System.Int16) 0, GlobalContext));
			return result;
		} // FormatDateTime

		/// <summary>
		/// Needs a prior CompileFormat, since it reads Segments, itemCount, status, text and
		/// textLength from it. For each segment it first copies the literal characters between the
		/// end of the previous segment and the start of this one, then appends the rendered
		/// segment, and at the end it copies any text after the last segment.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatTemplate(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, System.Int32 microseconds, System.Int32 nanoseconds, System.Int64 formatMode, System.Int16 utcOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			dateTime = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues) dateTime.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			System.SByte index = (System.SByte) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken previous = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken current = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken(GlobalContext);
			System.Int16 start = (System.Int16) 0;
			System.Int16 pos = (System.Int16) 0;
			System.Int16 segmentLength = (System.Int16) 0;
			System.Int16 gap = (System.Int16) 0;
			System.Int16 charIndex = (System.Int16) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString segmentText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// Stored in the field so that FormatSegmentText, which gets no offset argument, can
			// read it for the zone segment.
			this.UtcOffset = (System.Int16) utcOffset;
			// Starting previous at index 1 lets the first gap count the literal characters from
			// the beginning of the pattern up to the first segment.
			previous.startIndex = 1;
			// Bit 0 of status, set from the SplitDateTimePattern result, returns the fixed message
			// instead of a formatted value.
			if ((this.status & 1) != 0)
			{
				result.__MOVE(__GlobalContext.TooManyPlaceholdersMessage);
				return result;
			}
			else
			{
				index = (System.SByte) 0;
				// With itemCount 0 both this loop and the trailing copy below are skipped, so the
				// result holds only the terminator and none of the pattern's literal text.
				for (; index <= this.itemCount - 1; index++)
				{
					current = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken) this.Segments[(System.Int32) index].__getDeepCopy(GlobalContext);
					// Example for pattern dd.MM with segments at 1 (length 2) and 4 (length 2):
					// for the second segment gap = 4 - 1 - 2 = 1 and start = 4 - 1 - 1 = 2, which
					// is the zero-based index of the dot.
					gap = (System.Int16) (current.startIndex - previous.startIndex - previous.length);
					start = (System.Int16) (current.startIndex - gap - 1);
					if (gap > 0)
					{
						charIndex = (System.Int16) 0;
						for (; charIndex <= gap - 1; charIndex++)
						{
							// The literal characters are copied one at a time at the running
							// output position pos, which both the literal text and the segment
							// text move forward.
							result.setCharacter(pos, this.text.getCharacter(start + charIndex));
							pos++;
						} // for each
					} // if
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((System.Int16) 0);
					// The segment length comes back through the ShortWrapper; only that many
					// characters are copied, so the segment's own terminator never reaches the
					// result.
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString segmentResult = this.FormatSegmentText(dateTime, microseconds, nanoseconds, formatMode, index, lengthWrapper, GlobalContext);
					segmentLength = lengthWrapper.value;
					segmentText.__MOVE(segmentResult);
					charIndex = (System.Int16) 0;
					for (; charIndex <= segmentLength - 1; charIndex++)
					{
						result.setCharacter(pos, segmentText.getCharacter(charIndex));
						pos++;
					} // for each
					// A deep copy, so the next gap is measured from this segment's start and
					// length without sharing the table entry.
					previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken) current.__getDeepCopy(GlobalContext);
				} // for each
				if (this.itemCount > 0)
				{
					// For dd.MM followed by two more characters of text, start = 4 + 2 - 1 = 5 and
					// textLength 7 gives gap 2, copying indexes 5 and 6; with no trailing text the
					// gap is 0.
					start = (System.Int16) (this.Segments[this.itemCount - 1].startIndex + this.Segments[this.itemCount - 1].length - 1);
					gap = (System.Int16) (this.textLength - start);
					if (gap > 0)
					{
						charIndex = (System.Int16) 0;
						for (; charIndex <= gap - 1; charIndex++)
						{
							result.setCharacter(pos, this.text.getCharacter(start + charIndex));
							pos++;
						} // for each
					} // if
				} // if
				// Ends the output with a zero character at the final position.
				result.setCharacter(pos, (System.Int16) 0);
				return result;
			} // if
		} // FormatTemplate

		/// <summary>
		/// Renders the single segment Segments[segmentIndex] and reports its character count
		/// through length. Numeric cases write every digit except the last one and leave value
		/// holding the number; the shared tail then appends value % 10, which is why most cases do
		/// not move pos after their last write.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatSegmentText(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, System.Int32 microseconds, System.Int32 nanoseconds, System.Int64 formatMode, System.SByte segmentIndex, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper length, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext current_Context = (__GlobalContext) GlobalContext;
			dateTime = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues) dateTime.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken token = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken(GlobalContext);
			System.Int16 pos = (System.Int16) 0;
			System.Int32 value = (System.Int32) 0;
			System.Int32 offsetMinutes = (System.Int32) 0;
			System.Int32 hour24 = (System.Int32) 0;
			System.Int32 sourceLength = (System.Int32) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sourceText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// True for numeric cases; cases that write complete text themselves (names, AM/PM, Z)
			// set it to false so the shared tail adds no digit.
			System.Boolean appendLastDigit = (System.Boolean) false;
			System.Boolean leadingDigitWritten = (System.Boolean) false;
			// ASCII codes for the characters written below: 0, 1, A, M, P, Z, plus, minus and
			// colon.
			System.Int16 charZero = (System.Int16) 48;
			System.Int16 charOne = (System.Int16) 49;
			System.Int16 charA = (System.Int16) 65;
			System.Int16 charM = (System.Int16) 77;
			System.Int16 charP = (System.Int16) 80;
			System.Int16 charZ = (System.Int16) 90;
			System.Int16 charPlus = (System.Int16) 43;
			System.Int16 charMinus = (System.Int16) 45;
			System.Int16 charColon = (System.Int16) 58;
			// Same guard as FormatTemplate, so a direct call on a failed compile also returns the
			// message.
			if ((this.status & 1) != 0)
			{
				result.__MOVE(__GlobalContext.TooManyPlaceholdersMessage);
				return result;
			}
			else
			{
				// segmentIndex must be below the 20 entries of Segments; the token is a deep copy
				// and the table entry is left unchanged.
				token = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken) this.Segments[(System.Int32) segmentIndex].__getDeepCopy(GlobalContext);
				appendLastDigit = (System.Boolean) true;
				// Code 44 pairs with DayOneDigit, so the day is written with no leading zero.
				if (token.code == 44)
				{
					value = dateTime.Day & 65535;
					// Since & binds tighter than |, this test fails only when formatMode is 37, 47
					// or 48; every other mode, 29 included, takes the short one- or two-digit
					// path.
					if (formatMode == 29L | !(formatMode == 37L) & !(formatMode == 47L) & !(formatMode == 48L))
					{
						if (!(value < 10))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
						}
						else
						{
							// Stepping pos back to -1 makes the shared tail's pos++ land the
							// single digit at 0, so day 7 gives 7 with length 1, while day 23
							// writes 2 at 0 and the tail writes 3 at 1.
							pos--;
						} // if
					}
					else
					{
						// Wide path for up to five digits: a place is written once it is non-zero
						// or once an earlier digit was written. Day value 1205 writes 1 and 2, a 0
						// for the tens, then the tail adds 5, giving 1205.
						if (!(value < 10000))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10000)));
							pos++;
							value = value % 10000 & 65535;
							leadingDigitWritten = (System.Boolean) true;
						} // if
						if (!(value < 1000))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 1000)));
							pos++;
							value = value % 1000 & 65535;
							leadingDigitWritten = (System.Boolean) true;
						}
						else
						{
							if (leadingDigitWritten)
							{
								result.setCharacter(pos, charZero);
								pos++;
							} // if
						} // if
						if (!(value < 100))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 100)));
							pos++;
							value = value % 100 & 65535;
							leadingDigitWritten = (System.Boolean) true;
						}
						else
						{
							if (leadingDigitWritten)
							{
								result.setCharacter(pos, charZero);
								pos++;
							} // if
						} // if
						if (!(value < 10))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
							value = value % 10 & 65535;
						}
						else
						{
							// If no earlier digit was written the number is below 10, so pos steps
							// back as in the short path and the tail writes the only digit.
							if (leadingDigitWritten)
							{
								result.setCharacter(pos, charZero);
							}
							else
							{
								pos--;
							} // if
						} // if
					} // if
				}
				else if (token.code == 43)
				{
					// Code 43 pairs with DayTwoDigit: a 0 or the tens digit goes at pos and the
					// tail adds the ones, so day 7 gives 07.
					value = dateTime.Day & 65535;
					if (formatMode == 29L | !(formatMode == 37L) & !(formatMode == 47L) & !(formatMode == 48L))
					{
						if (value < 10)
						{
							result.setCharacter(pos, charZero);
						}
						else
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
						} // if
					}
					else
					{
						// Wide path as for code 44, except that the tens place below always writes
						// 0, so the result has at least two digits: 7 gives 07 and 1205 gives
						// 1205.
						if (!(value < 10000))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10000)));
							pos++;
							value = value % 10000 & 65535;
							leadingDigitWritten = (System.Boolean) true;
						} // if
						if (!(value < 1000))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 1000)));
							pos++;
							value = value % 1000 & 65535;
							leadingDigitWritten = (System.Boolean) true;
						}
						else
						{
							if (leadingDigitWritten)
							{
								result.setCharacter(pos, charZero);
								pos++;
							} // if
						} // if
						if (!(value < 100))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 100)));
							pos++;
							value = value % 100 & 65535;
							leadingDigitWritten = (System.Boolean) true;
						}
						else
						{
							if (leadingDigitWritten)
							{
								result.setCharacter(pos, charZero);
								pos++;
							} // if
						} // if
						if (!(value < 10))
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
							value = value % 10 & 65535;
						}
						else
						{
							result.setCharacter(pos, charZero);
						} // if
					} // if
				}
				else if (token.code == 42)
				{
					// Code 42 pairs with DayNameAbbrev; the text comes from DataSource by day of
					// week, and a length of 0 from FetchSourceText leaves the segment empty.
					PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(sourceLength);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fetched = this.FetchSourceText(dateTime.DayOfWeek, (System.Int16) 42, lengthWrapper, GlobalContext);
					appendLastDigit = (System.Boolean) false;
					sourceLength = lengthWrapper.value;
					sourceText.__MOVE(fetched);
					if (sourceLength > 0)
					{
						// The text is appended only if pos plus its length plus one stays below
						// 255; otherwise nothing is written and the segment length stays 0.
						if (pos + sourceLength + 1 < 255)
						{
							current_Context.Stringutils.AppendWString(sourceText.value, result.value, (System.Int16) (pos + 2 * PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength + 1)), GlobalContext);
							// pos moves past the appended characters so that the terminator and
							// the reported length follow the text.
							pos += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength);
						} // if
					} // if
				}
				else if (token.code == 41)
				{
					// Code 41 pairs with DayNameMedium and follows the same steps as code 42 with
					// a different FetchSourceText code.
					PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(sourceLength);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fetched = this.FetchSourceText(dateTime.DayOfWeek, (System.Int16) 41, lengthWrapper, GlobalContext);
					appendLastDigit = (System.Boolean) false;
					sourceLength = lengthWrapper.value;
					sourceText.__MOVE(fetched);
					if (sourceLength > 0)
					{
						if (pos + sourceLength + 1 < 255)
						{
							current_Context.Stringutils.AppendWString(sourceText.value, result.value, (System.Int16) (pos + 2 * PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength + 1)), GlobalContext);
							pos += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength);
						} // if
					} // if
				}
				else if (token.code == 40)
				{
					// Code 40 pairs with DayNameLong but writes only the last digit of the day of
					// week: pos goes to -1 and the tail writes value % 10 at 0.
					value = dateTime.DayOfWeek & 65535;
					pos--;
				}
				else if (token.code == 45)
				{
					// Code 45 pairs with DayOfYear and always gives three digits: day 45 writes 0
					// and 4, then the tail adds 5, giving 045; day 245 gives 245.
					value = dateTime.DayOfYear & 65535;
					if (value < 100)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 100)));
					} // if
					pos++;
					value = value % 100 & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 49)
				{
					// Code 49 pairs with MonthOneDigit: month 7 gives 7 and month 11 gives 11,
					// using the same step-back rule as the one-digit day.
					value = dateTime.Month & 65535;
					if (!(value < 10))
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					}
					else
					{
						pos--;
					} // if
				}
				else if (token.code == 48)
				{
					// Code 48 pairs with MonthTwoDigit and writes 1 as the tens digit for every
					// month from 10 up, so month 12 gives 12 and month 3 gives 03.
					value = dateTime.Month & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, charOne);
					} // if
				}
				else if (token.code == 47)
				{
					// Code 47 pairs with MonthNameAbbrev and takes its text from FetchSourceString
					// by month number, with the same length limit as the day names.
					PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(sourceLength);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fetched = this.FetchSourceString(dateTime.Month, (System.Int16) 47, lengthWrapper, GlobalContext);
					appendLastDigit = (System.Boolean) false;
					sourceLength = lengthWrapper.value;
					sourceText.__MOVE(fetched);
					if (sourceLength > 0)
					{
						if (pos + sourceLength + 1 < 255)
						{
							current_Context.Stringutils.AppendWString(sourceText.value, result.value, (System.Int16) (pos + 2 * PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength + 1)), GlobalContext);
							pos += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength);
						} // if
					} // if
				}
				else if (token.code == 46)
				{
					// Code 46 pairs with MonthNameLong and follows the same steps as code 47 with
					// a different fetch code.
					PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(sourceLength);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fetched = this.FetchSourceString(dateTime.Month, (System.Int16) 46, lengthWrapper, GlobalContext);
					appendLastDigit = (System.Boolean) false;
					sourceLength = lengthWrapper.value;
					sourceText.__MOVE(fetched);
					if (sourceLength > 0)
					{
						if (pos + sourceLength + 1 < 255)
						{
							current_Context.Stringutils.AppendWString(sourceText.value, result.value, (System.Int16) (pos + 2 * PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength + 1)), GlobalContext);
							pos += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sourceLength);
						} // if
					} // if
				}
				else if (token.code == 52)
				{
					// Code 52 pairs with YearOneDigit and uses only the last two digits of the
					// year: 2005 gives 5 and 2024 gives 24.
					value = dateTime.Year % 100 & 65535;
					if (!(value < 10))
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					}
					else
					{
						pos--;
					} // if
				}
				else if (token.code == 51)
				{
					// Code 51 pairs with YearTwoDigit: year 2005 gives 05.
					value = dateTime.Year % 100 & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 50)
				{
					// Code 50 pairs with YearFourDigit and writes thousands, hundreds and tens
					// with no zero suppression, and the tail adds the ones: 2024 gives 2024 and
					// 987 gives 0987.
					value = dateTime.Year & 65535;
					result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 1000)));
					pos++;
					value = value % 1000 & 65535;
					result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 100)));
					pos++;
					value = value % 100 & 65535;
					result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
				}
				else if (token.code == 61)
				{
					// Code 61 pairs with Hour24OneDigit: hour 9 gives 9, hour 17 gives 17.
					value = dateTime.Hour & 65535;
					if (!(value < 10))
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					}
					else
					{
						pos--;
					} // if
				}
				else if (token.code == 60)
				{
					// Code 60 pairs with Hour24TwoDigit: hour 9 gives 09.
					value = dateTime.Hour & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 63)
				{
					// Code 63 pairs with Hour12OneDigit. The hour is reduced mod 12, and both noon
					// and midnight become 12: hour 0 gives 12, 12 gives 12, 13 gives 1, and 23
					// gives 11.
					value = dateTime.Hour % 12 & 65535;
					hour24 = dateTime.Hour % 24 & 65535;
					if (hour24 == 12)
					{
						value = 12;
					} // if
					if (value == 0)
					{
						value = 12;
					} // if
					if (!(value < 10))
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					}
					else
					{
						pos--;
					} // if
				}
				else if (token.code == 62)
				{
					// Code 62 is the two-digit form of the same 12-hour value: hour 13 gives 01
					// and hour 0 gives 12.
					value = dateTime.Hour % 12 & 65535;
					hour24 = dateTime.Hour % 24 & 65535;
					if (hour24 == 12)
					{
						value = 12;
					} // if
					if (value == 0)
					{
						value = 12;
					} // if
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 68)
				{
					// Code 68 pairs with MinuteOneDigit, using the same step-back rule for values
					// below 10.
					value = dateTime.Minute & 65535;
					if (!(value < 10))
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					}
					else
					{
						pos--;
					} // if
				}
				else if (token.code == 67)
				{
					// Code 67 pairs with MinuteTwoDigit: minute 5 gives 05.
					value = dateTime.Minute & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 70)
				{
					// Code 70 pairs with SecondOneDigit, using the same step-back rule for values
					// below 10.
					value = dateTime.Second & 65535;
					if (!(value < 10))
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					}
					else
					{
						pos--;
					} // if
				}
				else if (token.code == 69)
				{
					// Code 69 pairs with SecondTwoDigit: second 5 gives 05.
					value = dateTime.Second & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 64)
				{
					// Code 64 pairs with MillisecondsField and writes three digits: 45 gives 045
					// and 7 gives 007.
					value = dateTime.Milliseconds & 65535;
					if (value < 100)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 100)));
					} // if
					pos++;
					value = value % 100 & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 65)
				{
					// Code 65 pairs with MicrosecondsField and takes the microseconds argument,
					// not dateTime, converted to a word and written as three digits like
					// milliseconds.
					value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_WORD(microseconds) & 65535;
					if (value < 100)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 100)));
					} // if
					pos++;
					value = value % 100 & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 66)
				{
					// Code 66 pairs with NanosecondsField and writes the nanoseconds argument the
					// same way.
					value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_WORD(nanoseconds) & 65535;
					if (value < 100)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 100)));
					} // if
					pos++;
					value = value % 100 & 65535;
					if (value < 10)
					{
						result.setCharacter(pos, charZero);
					}
					else
					{
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
					} // if
				}
				else if (token.code == 72)
				{
					// Code 72 pairs with AmPmMarkerShort: A for hours below 12, otherwise P.
					if (dateTime.Hour < 12)
					{
						result.setCharacter(pos, charA);
					}
					else
					{
						result.setCharacter(pos, charP);
					} // if
					pos++;
					appendLastDigit = (System.Boolean) false;
				}
				else if (token.code == 71)
				{
					// Code 71 pairs with AmPmMarkerLong: AM or PM as two characters.
					if (dateTime.Hour < 12)
					{
						result.setCharacter(pos, charA);
					}
					else
					{
						result.setCharacter(pos, charP);
					} // if
					pos++;
					result.setCharacter(pos, charM);
					pos++;
					appendLastDigit = (System.Boolean) false;
				}
				else if (token.code == 73)
				{
					// Code 73 pairs with TimeZoneOffsetToken: a zero offset writes Z with no
					// digits, so FormatDateTime output always shows Z here.
					if (this.UtcOffset == 0)
					{
						result.setCharacter(pos, charZ);
						pos++;
						appendLastDigit = (System.Boolean) false;
					}
					else
					{
						if (this.UtcOffset > 0)
						{
							result.setCharacter(pos, charPlus);
						}
						else
						{
							result.setCharacter(pos, charMinus);
						} // if
						pos++;
						// Math.Abs on a short throws OverflowException for Int16.MinValue, so that
						// offset cannot be rendered.
						offsetMinutes = System.Math.Abs(this.UtcOffset);
						// The whole hours are written as two digits, then a colon, then the
						// minutes' tens; the tail adds the minutes' ones. An offset of -330 gives
						// -05:30, and 90 gives +01:30.
						value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD((System.Int16) (offsetMinutes / 60)) & 65535;
						if (value < 10)
						{
							result.setCharacter(pos, charZero);
						}
						else
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
						} // if
						pos++;
						value = value % 10 & 65535;
						result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value)));
						pos++;
						result.setCharacter(pos, charColon);
						pos++;
						value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD((System.Int16) (offsetMinutes % 60)) & 65535;
						if (value < 10)
						{
							result.setCharacter(pos, charZero);
						}
						else
						{
							result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value / 10)));
						} // if
					} // if
				} // if
				// Shared last step for numeric cases: pos moves past the tens position and the
				// ones digit of the remaining value is written; pos then points past the segment.
				if (appendLastDigit)
				{
					pos++;
					value = value % 10 & 65535;
					result.setCharacter(pos, (System.Int16) (charZero + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(value)));
					pos++;
				} // if
				result.setCharacter(pos, (System.Int16) 0);
				// The reported length counts the characters before the terminator.
				length.value = pos;
				return result;
			} // if
		} // FormatSegmentText

		/// <summary>
		/// Gets a day name from DataSource by index: code 42 uses GetMidChars and code 41 uses
		/// GetLeftChars. Any other code keeps the one-character default buffer. When DataSource is
		/// the same object as Stringutils.ObjectContainer.Payload, no call is made and a fresh
		/// string comes back with length 0.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FetchSourceText(System.Int32 index, System.Int16 code, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper length, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext current_Context = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString command_Relative_Value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			System.Char[] val;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result_Text_Var = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result_Text = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString) null);
			// Length is set to 0 first, so the skipped branch reports an empty result to the
			// caller.
			length.value = 0;
			val = result_Text_Var.value;
			if (!((System.Object) this.DataSource == current_Context.Stringutils.ObjectContainer.Payload))
			{
				if (code == 42)
				{
					val = this.DataSource.GetMidChars(index, GlobalContext);
				}
				else if (code == 41)
				{
					val = this.DataSource.GetLeftChars(index, GlobalContext);
				} // if
				result_Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(val);
				command_Relative_Value.__MOVE(result_Text);
				// The length reported to FormatSegmentText is whatever Stringutils.esg returns for
				// the fetched characters.
				length.value = current_Context.Stringutils.esg(command_Relative_Value.value, GlobalContext);
			} // if
			return command_Relative_Value;
		} // FetchSourceText

		/// <summary>
		/// Compiles a pattern for later formatting. It builds 34 nodes pairing placeholder texts
		/// with codes and links shorter spellings to longer ones, then lets SplitDateTimePattern
		/// fill Segments and the item count. The pattern is stored so FormatTemplate can copy its
		/// literal characters. Must run after Reset and after any UpdateTokens that would change
		/// the placeholder texts.
		/// </summary>
		public virtual void CompileFormat(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext current_Context = (__GlobalContext) GlobalContext;
			// Works on a deep copy, so the caller's string is not linked to the stored pattern
			// text.
			format = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString) format.__getDeepCopy();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[] nodes;
			System.Int32 index;
			System.Int16 code;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString buffer;
			System.Char[] chars;
			PELTELOR.ElreVia.ConvertedIECCode.SbyteWrapper countWrapper;
			System.Int16 result;
			// 34 nodes, indexed by code minus 40, one per possible code in the range the loops
			// below cover.
			nodes = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[]) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_54(new System.Int32[] {34}, GlobalContext);
			for (index = (System.Int32) 0; index < 34; index++)
			{
				nodes[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode(GlobalContext);
			} // for each
			code = (System.Int16) 0;
			buffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, (System.Int64) 16, GlobalContext);
			chars = (System.Char[]) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(new System.Int32[] {50}, GlobalContext);
			// Nodes 13 to 19 get no placeholder text here; nodes 0 to 12 hold the date spellings
			// and 20 to 33 the time spellings.
			nodes[(System.Int64) 0].text = this.DayNameLong;
			nodes[(System.Int64) 1].text = this.DayNameMedium;
			nodes[(System.Int64) 2].text = this.DayNameAbbrev;
			nodes[(System.Int64) 3].text = this.DayTwoDigit;
			nodes[(System.Int64) 4].text = this.DayOneDigit;
			nodes[(System.Int64) 5].text = this.DayOfYear;
			nodes[(System.Int64) 6].text = this.MonthNameLong;
			nodes[(System.Int64) 7].text = this.MonthNameAbbrev;
			nodes[(System.Int64) 8].text = this.MonthTwoDigit;
			nodes[(System.Int64) 9].text = this.MonthOneDigit;
			nodes[(System.Int64) 10].text = this.YearFourDigit;
			nodes[(System.Int64) 11].text = this.YearTwoDigit;
			nodes[(System.Int64) 12].text = this.YearOneDigit;
			nodes[(System.Int64) 20].text = this.Hour24TwoDigit;
			nodes[(System.Int64) 21].text = this.Hour24OneDigit;
			nodes[(System.Int64) 22].text = this.Hour12TwoDigit;
			nodes[(System.Int64) 23].text = this.Hour12OneDigit;
			nodes[(System.Int64) 24].text = this.MillisecondsField;
			nodes[(System.Int64) 25].text = this.MicrosecondsField;
			nodes[(System.Int64) 26].text = this.NanosecondsField;
			nodes[(System.Int64) 27].text = this.MinuteTwoDigit;
			nodes[(System.Int64) 28].text = this.MinuteOneDigit;
			nodes[(System.Int64) 29].text = this.SecondTwoDigit;
			nodes[(System.Int64) 30].text = this.SecondOneDigit;
			nodes[(System.Int64) 31].text = this.AmPmMarkerLong;
			nodes[(System.Int64) 32].text = this.AmPmMarkerShort;
			nodes[(System.Int64) 33].text = this.TimeZoneOffsetToken;
			// Each node gets the code equal to its index plus 40, over two ranges taken from
			// Stringutils.FormatCodeRange; the gap between the ranges leaves the middle nodes
			// without a code set here.
			code = (System.Int16) current_Context.Stringutils.FormatCodeRange.firstCode;
			for (; code <= current_Context.Stringutils.FormatCodeRange.lastCode; code++)
			{
				nodes[(System.Int64) (code - 40)].code = (System.Int16) code;
			} // for each
			code = (System.Int16) current_Context.Stringutils.FormatCodeRange.symbolStart;
			for (; code <= current_Context.Stringutils.FormatCodeRange.symbolEnd; code++)
			{
				nodes[(System.Int64) (code - 40)].code = (System.Int16) code;
			} // for each
			// Each shorter spelling is linked to the longer one with the same letter: y to yy to
			// yyyy, M up to MMMM, d up to ddddd, and H, h, m, s and t to their doubled forms. Day
			// of year, ms, us, ns and Z have no links.
			nodes[(System.Int64) 12].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 11];
			nodes[(System.Int64) 11].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 10];
			nodes[(System.Int64) 9].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 8];
			nodes[(System.Int64) 8].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 7];
			nodes[(System.Int64) 7].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 6];
			nodes[(System.Int64) 4].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 3];
			nodes[(System.Int64) 3].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 2];
			nodes[(System.Int64) 2].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 1];
			nodes[(System.Int64) 1].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 0];
			nodes[(System.Int64) 21].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 20];
			nodes[(System.Int64) 23].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 22];
			nodes[(System.Int64) 28].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 27];
			nodes[(System.Int64) 30].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 29];
			nodes[(System.Int64) 32].previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode) nodes[(System.Int64) 31];
			// The working buffer uses a local 50-character array with the inherited bufferSize,
			// and the pattern is then loaded into it.
			buffer.SetBuffer(chars, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.bufferSize), (System.Int64) 16, GlobalContext);
			buffer.FromString(((System.String) format.GetString()), GlobalContext);
			countWrapper = new PELTELOR.ElreVia.ConvertedIECCode.SbyteWrapper((System.SByte) 0);
			// The node count passed is 1 + symbolEnd - firstCode, so a range from 40 to 73 gives
			// 34, matching the node array. The Segments capacity and maxWidth limit what the split
			// may produce.
			result = current_Context.Stringutils.SplitDateTimePattern(buffer, nodes, (System.Int16) (1 + current_Context.Stringutils.FormatCodeRange.symbolEnd - current_Context.Stringutils.FormatCodeRange.firstCode), this.Segments, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_SINT(this.maxWidth), countWrapper, GlobalContext);
			// itemCount and status come straight from the split, and FormatTemplate checks bit 0
			// of status before using them.
			this.itemCount = countWrapper.value;
			this.status = result;
			// The pattern is kept with its length, so FormatTemplate can copy the literal
			// characters before, between and after segments.
			this.text.__MOVE(format);
			this.textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.text);
		} // CompileFormat

		/// <summary>
		/// Does nothing here; all work happens in CompileFormat and the format calls.
		/// </summary>
		public override void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return;
		} // Update

		/// <summary>
		/// Gets a month name from DataSource by month number: code 47 uses GetRightChars and code
		/// 46 uses GetCharsFromIndex. It uses the same Payload check, default buffer and zero
		/// length as FetchSourceText.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FetchSourceString(System.Int32 index, System.Int16 code, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper length, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext current_Context = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString command_Relative_Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			System.Char[] val;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result_Text_Var = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result_Text = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString) null);
			// Reset to 0 so the caller sees an empty name when DataSource matches the Payload
			// object.
			length.value = 0;
			val = result_Text_Var.value;
			if (!((System.Object) this.DataSource == current_Context.Stringutils.ObjectContainer.Payload))
			{
				if (code == 47)
				{
					val = this.DataSource.GetRightChars(index, GlobalContext);
				}
				else if (code == 46)
				{
					val = this.DataSource.GetCharsFromIndex(index, GlobalContext);
				} // if
				result_Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(val);
				command_Relative_Text.__MOVE(result_Text);
				// As for day names, the length comes from Stringutils.esg, and FormatSegmentText
				// appends the name only when this length is above 0.
				length.value = current_Context.Stringutils.esg(command_Relative_Text.value, GlobalContext);
			} // if
			return command_Relative_Text;
		} // FetchSourceString

	}
}
