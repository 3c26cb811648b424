/*
 * Turns a date/time format string held in Text into a stream of literal characters and numeric
 * format codes. ParseFormat passes plain text to EmitChar until a CharPercent, CharLowerT,
 * CharBracketOpen sequence opens a pattern. Inside the pattern, runs of format letters are counted
 * by CountRun, turned into a code by LookupCode, and finished by ReadNumber, which may take up to
 * two trailing digits and reports the result through OnCodeParsed. EmitChar, OnPatternStart,
 * OnSegmentEnd, OnCodeParsed and OnReady do nothing here, so a subclass must override them to
 * produce any output. Text must be set through SetText or Assign before ParseFormat, because
 * TextLength bounds every read and reads past it return 0, which ends each loop.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
/// <summary>
/// Keeps the parse state and the month and weekday name tables; the constructor fills the tables
/// through Reset and __init, and Text stays null until SetText or Assign is called.
/// </summary>
public class DateTimeFormatElement {
	/// <summary>
	/// Set by Assign; AdjustCode checks it against 7 and VariableNames.ScalarCodeThirtyTwo.
	/// </summary>
	public short Kind;
	public char[] Text;
	/// <summary>
	/// Recomputed only when a non-null Text is set, so GetWordAt stops at this bound rather than at
	/// the array length.
	/// </summary>
	public short TextLength;
	public bool Active;
	/// <summary>
	/// ParseFormat resets StartIndex and EndIndex to -1. StartIndex then holds the position of the
	/// CharPercent that opens a pattern, and EndIndex the position just past the closing
	/// CharBracketClose.
	/// </summary>
	public short StartIndex;
	public short EndIndex;
	/// <summary>
	/// Twelve entries, indices 0 to 11, each with capacity 9, the length of the longest name.
	/// </summary>
	public __Predefined.__IecString[] MonthNames;
	public __Predefined.__IecString[] MonthAbbreviations;
	public __Predefined.__IecString MayThreeLetter;
	/// <summary>
	/// The weekday tables have eight entries, and indices 0 and 7 both hold Sunday, so both ends of
	/// a 0 to 7 index give the same name.
	/// </summary>
	public __Predefined.__IecString[] WeekdayAbbreviations;
	public __Predefined.__IecString[] WeekdayNames;
	public DateTimeFormatElement(IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		// The bool result of Reset is discarded; the call is made only to run __init.
		Reset(false, false, GlobalContext);
	}
	/// <summary>
	/// Resets the scalar fields and rebuilds every table. Text is not touched, but TextLength drops
	/// to 0, so until SetText or Assign runs again every GetCharAt returns 0 and ParseFormat emits
	/// nothing.
	/// </summary>
	public virtual void __init(IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Kind = 0;
		TextLength = 0;
		Active = false;
		StartIndex = 0;
		EndIndex = 0;
		MonthNames = __Predefined.__ArrayCopy.__CREATE_10(new int[1] {12}, GlobalContext);
		// Each slot gets its own string object of the right capacity, so the __MOVE calls below
		// write into separate instances.
		for (int i = 0; i < 12; i++) {
			MonthNames[i] = new __Predefined.__IecString(9);
		}
		MonthNames[0].__MOVE(new __Predefined.__IecString(9, "January"));
		MonthNames[1].__MOVE(new __Predefined.__IecString(9, "February"));
		MonthNames[2].__MOVE(new __Predefined.__IecString(9, "March"));
		MonthNames[3].__MOVE(new __Predefined.__IecString(9, "April"));
		MonthNames[4].__MOVE(new __Predefined.__IecString(9, "May"));
		MonthNames[5].__MOVE(new __Predefined.__IecString(9, "June"));
		MonthNames[6].__MOVE(new __Predefined.__IecString(9, "July"));
		MonthNames[7].__MOVE(new __Predefined.__IecString(9, "August"));
		MonthNames[8].__MOVE(new __Predefined.__IecString(9, "September"));
		MonthNames[9].__MOVE(new __Predefined.__IecString(9, "October"));
		MonthNames[10].__MOVE(new __Predefined.__IecString(9, "November"));
		MonthNames[11].__MOVE(new __Predefined.__IecString(9, "December"));
		MonthAbbreviations = __Predefined.__ArrayCopy.__CREATE_10(new int[1] {12}, GlobalContext);
		for (int i = 0; i < 12; i++) {
			MonthAbbreviations[i] = new __Predefined.__IecString(3);
		}
		MonthAbbreviations[0].__MOVE(new __Predefined.__IecString(3, "Jan"));
		MonthAbbreviations[1].__MOVE(new __Predefined.__IecString(3, "Feb"));
		MonthAbbreviations[2].__MOVE(new __Predefined.__IecString(3, "Mar"));
		MonthAbbreviations[3].__MOVE(new __Predefined.__IecString(3, "Apr"));
		MonthAbbreviations[4].__MOVE(new __Predefined.__IecString(3, "XXX"));
		MonthAbbreviations[5].__MOVE(new __Predefined.__IecString(3, "Jun"));
		MonthAbbreviations[6].__MOVE(new __Predefined.__IecString(3, "Jul"));
		MonthAbbreviations[7].__MOVE(new __Predefined.__IecString(3, "Aug"));
		MonthAbbreviations[8].__MOVE(new __Predefined.__IecString(3, "Sep"));
		MonthAbbreviations[9].__MOVE(new __Predefined.__IecString(3, "Oct"));
		MonthAbbreviations[10].__MOVE(new __Predefined.__IecString(3, "Nov"));
		MonthAbbreviations[11].__MOVE(new __Predefined.__IecString(3, "Dec"));
		// Capacity 11, used by WriteMayLabel as the translation key.
		MayThreeLetter = new __Predefined.__IecString(11, "May_3Letter");
		WeekdayAbbreviations = __Predefined.__ArrayCopy.__CREATE_10(new int[1] {8}, GlobalContext);
		for (int i = 0; i < 8; i++) {
			WeekdayAbbreviations[i] = new __Predefined.__IecString(3);
		}
		WeekdayAbbreviations[0].__MOVE(new __Predefined.__IecString(3, "Sun"));
		WeekdayAbbreviations[1].__MOVE(new __Predefined.__IecString(3, "Mon"));
		WeekdayAbbreviations[2].__MOVE(new __Predefined.__IecString(3, "Tue"));
		WeekdayAbbreviations[3].__MOVE(new __Predefined.__IecString(3, "Wed"));
		WeekdayAbbreviations[4].__MOVE(new __Predefined.__IecString(3, "Thu"));
		WeekdayAbbreviations[5].__MOVE(new __Predefined.__IecString(3, "Fri"));
		WeekdayAbbreviations[6].__MOVE(new __Predefined.__IecString(3, "Sat"));
		WeekdayAbbreviations[7].__MOVE(new __Predefined.__IecString(3, "Sun"));
		WeekdayNames = __Predefined.__ArrayCopy.__CREATE_10(new int[1] {8}, GlobalContext);
		for (int i = 0; i < 8; i++) {
			WeekdayNames[i] = new __Predefined.__IecString(9);
		}
		WeekdayNames[0].__MOVE(new __Predefined.__IecString(9, "Sunday"));
		WeekdayNames[1].__MOVE(new __Predefined.__IecString(9, "Monday"));
		WeekdayNames[2].__MOVE(new __Predefined.__IecString(9, "Tuesday"));
		WeekdayNames[3].__MOVE(new __Predefined.__IecString(9, "Wednesday"));
		WeekdayNames[4].__MOVE(new __Predefined.__IecString(9, "Thursday"));
		WeekdayNames[5].__MOVE(new __Predefined.__IecString(9, "Friday"));
		WeekdayNames[6].__MOVE(new __Predefined.__IecString(9, "Saturday"));
		WeekdayNames[7].__MOVE(new __Predefined.__IecString(9, "Sunday"));
	}
	/// <summary>
	/// The copy builds its own tables through the constructor, and __MOVE then overwrites its
	/// fields. The Text array is assigned by reference, so both objects point to the same char
	/// array.
	/// </summary>
	public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		DateTimeFormatElement copy = new DateTimeFormatElement(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}
	/// <summary>
	/// The cast throws InvalidCastException if obj is not a DateTimeFormatElement. Scalars are
	/// assigned directly, while the string tables go through __ArrayCopy.__MOVE with this
	/// instance's existing arrays as targets.
	/// </summary>
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
		DateTimeFormatElement source = (DateTimeFormatElement)obj;
		Kind = source.Kind;
		Text = source.Text;
		TextLength = source.TextLength;
		Active = source.Active;
		StartIndex = source.StartIndex;
		EndIndex = source.EndIndex;
		__Predefined.__ArrayCopy.__MOVE(source.MonthNames, MonthNames, GlobalContext);
		__Predefined.__ArrayCopy.__MOVE(source.MonthAbbreviations, MonthAbbreviations, GlobalContext);
		MayThreeLetter.__MOVE(source.MayThreeLetter);
		__Predefined.__ArrayCopy.__MOVE(source.WeekdayAbbreviations, WeekdayAbbreviations, GlobalContext);
		__Predefined.__ArrayCopy.__MOVE(source.WeekdayNames, WeekdayNames, GlobalContext);
	}
	/// <summary>
	/// retain and copy are ignored; the method always reinitialises and returns false.
	/// </summary>
	public virtual bool Reset(bool retain, bool copy, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool result = false;
		return result;
	}
	/// <summary>
	/// Asks fsa for a translation of text under the current SystemName and renders it when its
	/// length is positive; an empty translation falls back to rendering the original text.
	/// </summary>
	public virtual void GetLanguageText(__Predefined.__IecString text, IBufferWriter writer, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short maxLength = 255;
		char[] translated;
		short length = 0;
		translated = context.Visuelembase.fsa(context.Visuelembase.Commands.SystemName.value, text.value, GlobalContext);
		length = __Predefined.__ConversionFunctions.DINT_TO_INT(context.Visuelembase.GetStringLength(translated, GlobalContext));
		if (length > 0) {
			writer.Render(translated, GlobalContext);
		} else {
			writer.Render(text.value, GlobalContext);
		}
	}
	/// <summary>
	/// Returns true for codes 15 through 25 inclusive, which are the codes LookupCode gives for
	/// CharLowerH, CharUpperH, CharLowerM and CharLowerS runs, plus the codes 23 to 25 that
	/// ParseFormat passes directly. Only these codes let ReadNumber consume trailing digits.
	/// </summary>
	public virtual bool IsDateCode(short code, IGlobalContext GlobalContext) {
		bool result = false;
		switch (code) {
			case 15:
			
			case 16:
			
			case 17:
			
			case 18:
			
			case 19:
			
			case 20:
			
			case 21:
			
			case 22:
			
			case 23:
			
			case 24:
			
			case 25:
				result = true;
				break;
		}
		return result;
	}
	/// <summary>
	/// Maps code 17 to 15 and code 18 to 16 when Kind is 7 or equals ScalarCodeThirtyTwo; every
	/// other code is returned unchanged. For example, code 18 with Kind 7 gives 16, and with Kind 3
	/// stays 18.
	/// </summary>
	public virtual short AdjustCode(short code, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short result = 0;
		result = code;
		if (code == 17) {
			if (Kind == 7 || Kind == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo) {
				result = 15;
			} else {
			}
		}
		if (code == 18) {
			if (Kind == 7 || Kind == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo) {
				result = 16;
			} else {
			}
		}
		return result;
	}
	public virtual void OnPatternStart(short position, IGlobalContext GlobalContext) {
	}
	/// <summary>
	/// Maps a format letter and its repeat count to a format code; 0 means the combination is
	/// unknown and ProcessCode writes the run back out literally. For example a run of three CharLowerD
	/// characters gives code 1, and a run of six gives 0.
	/// </summary>
	public virtual short LookupCode(int character, short count, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short code = 0;
		code = 0;
		// Each CharCodes byte is widened with BYTE_TO_WORD before comparison, because character is
		// the 16-bit value read from Text.
		if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerD)) {
			if (count == 1) {
				code = 6;
			} else if (count == 2) {
				code = 7;
			} else if (count == 3) {
				code = 1;
			} else if (count == 4) {
				code = 2;
			} else if (count == 5) {
				code = 3;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerJ)) {
			if (count == 1) {
				code = 10;
			} else if (count == 3) {
				code = 11;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharUpperM)) {
			if (count == 1) {
				code = 8;
			} else if (count == 2) {
				code = 9;
			} else if (count == 3) {
				code = 4;
			} else if (count == 4) {
				code = 5;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerY)) {
			if (count == 1) {
				code = 12;
			} else if (count == 2) {
				code = 13;
			} else if (count == 3 || count == 4) {
				code = 14;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerH)) {
			// CharLowerH runs give 17 or 18, the codes AdjustCode can turn into the CharUpperH
			// codes 15 or 16.
			if (count == 1) {
				code = 17;
			} else if (count == 2) {
				code = 18;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharUpperH)) {
			if (count == 1) {
				code = 15;
			} else if (count == 2) {
				code = 16;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerS)) {
			if (count == 1) {
				code = 21;
			} else if (count == 2) {
				code = 22;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerT)) {
			if (count == 1) {
				code = 26;
			} else if (count == 2) {
				code = 27;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerM)) {
			if (count == 1) {
				code = 19;
			} else if (count == 2) {
				code = 20;
			} else {
			}
		} else if (character == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharUpperZ)) {
			if (count == 1) {
				code = 28;
			} else {
			}
		} else {
		}
		return code;
	}
	/// <summary>
	/// If text is null, TextLength keeps its previous value, but GetWordAt still returns 0 because
	/// it checks for null before it checks the length.
	/// </summary>
	public virtual void SetText(char[] text, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Text = text;
		if (Text != context.Visuelembase.Constants2.NullObject) {
			TextLength = __Predefined.__ConversionFunctions.DINT_TO_INT(context.Visuelembase.GetStringLength(Text, GlobalContext));
		}
	}
	public virtual int GetCharAt(short index, IGlobalContext GlobalContext) {
		int result = 0;
		// The result is masked to 16 bits, and it is 0 for a null Text or an index at or past
		// TextLength; callers treat 0 as the end of the string.
		result = GetWordAt(Text, TextLength, index, GlobalContext) & 65535;
		return result;
	}
	/// <summary>
	/// Expects position on the first character of a run and leaves it on the last one. For example,
	/// with "dddX" and position 0, the reads at 1 and 2 match and the read at 3 fails, giving a
	/// count of 3 and a final position of 2.
	/// </summary>
	public virtual void CountRun(int character, ShortWrapper position, ShortWrapper Count, IGlobalContext GlobalContext) {
		position.value = (short)(position.value + 1);
		Count.value = 1;
		while (GetCharAt(position.value, GlobalContext) == character) {
			Count.value = (short)(Count.value + 1);
			position.value = (short)(position.value + 1);
		}
		// Steps back from the first non-matching character so that the caller's own increment
		// lands on it rather than skipping it.
		position.value = (short)(position.value - 1);
	}
	public virtual void OnSegmentEnd(short position, IGlobalContext GlobalContext) {
	}
	/// <summary>
	/// Writes character count times through EmitChar; a count of 0 or less writes nothing.
	/// </summary>
	public virtual void RepeatEmit(int character, short count, IGlobalContext GlobalContext) {
		short index = 0;
		index = 0;
		while (index < count) {
			EmitChar(character, GlobalContext);
			index++;
		}
	}
	/// <summary>
	/// Returns false for a null Text or when the string ends inside a partial opening sequence;
	/// otherwise it runs to the 0 terminator and returns true. A CharPercent followed by any other
	/// character emits nothing for the percent itself, and the next character is handled on the
	/// following pass.
	/// </summary>
	public virtual bool ParseFormat(IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		bool result = false;
		int ch = 0;
		int next = 0;
		short pos = 0;
		bool inPattern = false;
		bool quoted = false;
		bool finished = false;
		if (Text == context.Visuelembase.Constants2.NullObject) {
			return result;
		} else {
			EndIndex = -1;
			StartIndex = -1;
			Active = false;
			ch = GetCharAt(pos, GlobalContext) & 65535;
			while (ch != 0) {
				if (inPattern == false) {
					// Outside a pattern every character goes to EmitChar unchanged except the CharPercent
					// marker, which may open a pattern or stand for itself when doubled.
					if (ch == context.Visuelembase.CharCodes.CharPercent) {
						ch = GetCharAt((short)(pos + 1), GlobalContext) & 65535;
						// A trailing CharPercent marker with nothing after it is written literally and
						// parsing stops with false, the same result as a missing Text.
						if (ch == 0) {
							EmitChar(context.Visuelembase.CharCodes.CharPercent, GlobalContext);
							return result;
						}
						// A doubled CharPercent emits one percent, and pos moves onto the second
						// one so the loop increment skips past it.
						if (ch == context.Visuelembase.CharCodes.CharPercent) {
							EmitChar(context.Visuelembase.CharCodes.CharPercent, GlobalContext);
							pos = (short)(pos + 1);
						} else {
							// The CharBracketOpen check is made only after CharPercent and
							// CharLowerT. For example, "%tx" emits no output for the percent, and
							// then CharLowerT and 'x' are emitted as ordinary characters.
							if (ch == context.Visuelembase.CharCodes.CharLowerT) {
								ch = GetCharAt((short)(pos + 2), GlobalContext) & 65535;
								if (ch == 0) {
									EmitChar(context.Visuelembase.CharCodes.CharPercent, GlobalContext);
									EmitChar(context.Visuelembase.CharCodes.CharLowerT, GlobalContext);
									return result;
								}
								if (ch == context.Visuelembase.CharCodes.CharBracketOpen) {
									ch = GetCharAt((short)(pos + 3), GlobalContext) & 65535;
									// StartIndex is set once the CharPercent, CharLowerT, CharBracketOpen sequence is seen,
									// even if it then turns out to be the escaped four-character
									// form that is written literally.
									StartIndex = pos;
									// The four-character sequence ending in CharBracketClose is
									// written out as it stands, and pos moves onto its last
									// character.
									if (ch == context.Visuelembase.CharCodes.CharBracketClose) {
										EmitChar(context.Visuelembase.CharCodes.CharPercent, GlobalContext);
										EmitChar(context.Visuelembase.CharCodes.CharLowerT, GlobalContext);
										EmitChar(context.Visuelembase.CharCodes.CharBracketOpen, GlobalContext);
										EmitChar(context.Visuelembase.CharCodes.CharBracketClose, GlobalContext);
										pos = (short)(pos + 3);
									} else {
										if (ch == 0) {
											EmitChar(context.Visuelembase.CharCodes.CharPercent, GlobalContext);
											EmitChar(context.Visuelembase.CharCodes.CharLowerT, GlobalContext);
											EmitChar(context.Visuelembase.CharCodes.CharBracketOpen, GlobalContext);
											return result;
										}
										// pos is left on the CharBracketOpen character so that the shared
										// increment at the loop end moves it to the first
										// character inside the pattern, which is what
										// OnPatternStart receives as pos + 1.
										pos = (short)(pos + 2);
										inPattern = true;
										OnPatternStart((short)(pos + 1), GlobalContext);
									}
								}
							}
						}
					} else {
						EmitChar(ch, GlobalContext);
					}
				} else {
					ch = GetCharAt(pos, GlobalContext) & 65535;
					// After the closing CharBracketClose, and between CharQuote quote characters, everything is
					// emitted literally; only CharQuote itself is checked so the quote can be closed.
					if (finished || (quoted && ch != context.Visuelembase.CharCodes.CharQuote)) {
						EmitChar(ch, GlobalContext);
					} else {
						// These letters go straight to ProcessCode, which returns pos on the last
						// character of the run. CharLowerM is not in this list because it first
						// needs the CharLowerS check below.
						if (ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerD) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerJ) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharUpperM) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerY) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerH) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharUpperH) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerS) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerT) || ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharUpperZ)) {
							ShortWrapper codePos = new ShortWrapper(pos);
							ProcessCode(ch, codePos, GlobalContext);
							pos = codePos.value;
						} else {
							// CharLowerG inside a pattern is consumed and produces no output.
							if (ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerG)) {
							} else if (ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerM)) {
								// CharLowerM followed by CharLowerS is consumed as a pair and
								// reported as code 23. A CharLowerM without CharLowerS is treated
								// as an ordinary run through ProcessCode, which gives code 19 or
								// 20.
								next = GetCharAt((short)(pos + 1), GlobalContext) & 65535;
								if (next == context.Visuelembase.CharCodes.CharLowerS) {
									pos = (short)(pos + 1);
									ShortWrapper numberPos = new ShortWrapper(pos);
									ReadNumber(23, -1, numberPos, GlobalContext);
									pos = numberPos.value;
								} else {
									ShortWrapper codePos = new ShortWrapper(pos);
									ProcessCode(ch, codePos, GlobalContext);
									pos = codePos.value;
								}
							} else if (ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerU)) {
								// A CharLowerU or CharLowerN that is not followed by CharLowerS is
								// consumed without output, unlike CharLowerM.
								next = GetCharAt((short)(pos + 1), GlobalContext) & 65535;
								if (next == context.Visuelembase.CharCodes.CharLowerS) {
									pos = (short)(pos + 1);
									ShortWrapper numberPos = new ShortWrapper(pos);
									ReadNumber(24, -1, numberPos, GlobalContext);
									pos = numberPos.value;
								}
							} else if (ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharLowerN)) {
								next = GetCharAt((short)(pos + 1), GlobalContext) & 65535;
								if (next == context.Visuelembase.CharCodes.CharLowerS) {
									pos = (short)(pos + 1);
									ShortWrapper numberPos = new ShortWrapper(pos);
									ReadNumber(25, -1, numberPos, GlobalContext);
									pos = numberPos.value;
								}
							} else if (ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharQuote)) {
								// The quote characters themselves are never emitted while the
								// pattern is open. Once finished is set, they fall into the
								// literal branch above.
								quoted = !quoted;
							} else if (ch == __Predefined.__ConversionFunctions.BYTE_TO_WORD(context.Visuelembase.CharCodes.CharBracketClose)) {
								// The segment end is reported one position before the closing CharBracketClose,
								// and EndIndex points just past it; text after it is still emitted
								// as literals because finished is set.
								OnSegmentEnd((short)(pos - 1), GlobalContext);
								finished = true;
								EndIndex = (short)(pos + 1);
							} else {
								EmitChar(ch, GlobalContext);
							}
						}
					}
				}
				// Shared advance for every branch: each branch leaves pos on the last character it
				// consumed.
				pos = (short)(pos + 1);
				ch = GetCharAt(pos, GlobalContext) & 65535;
			}
			result = true;
			return result;
		}
	}
	/// <summary>
	/// CountRun moves position to the end of the run. A known code is handed to ReadNumber with
	/// value -1, and an unknown one writes the run back literally. For example, "MMMMM" has count
	/// 5, LookupCode returns 0, and five CharUpperM characters are emitted.
	/// </summary>
	public virtual void ProcessCode(int character, ShortWrapper position, IGlobalContext GlobalContext) {
		short count = 0;
		short code = 0;
		ShortWrapper countWrapper = new ShortWrapper(0);
		CountRun(character, position, countWrapper, GlobalContext);
		count = countWrapper.value;
		code = LookupCode(character, count, GlobalContext);
		if (code != 0) {
			ReadNumber(code, -1, position, GlobalContext);
		} else {
			RepeatEmit(character, count, GlobalContext);
		}
	}
	/// <summary>
	/// The MayThreeLetter key is copied into a local string before translation; if no translation
	/// exists __GlobalContext.MonthNameMay is written instead.
	/// </summary>
	public virtual void WriteMayLabel(IBufferWriter writer, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		short maxLength = 255;
		__Predefined.__IecString key = new __Predefined.__IecString(11);
		char[] translated;
		__Predefined.__IecString text = null;
		short length = 0;
		// The key has capacity 11, the same as MayThreeLetter, so the whole key is copied.
		key.__MOVE(MayThreeLetter);
		text = key;
		translated = context.Visuelembase.fsa(context.Visuelembase.Commands.SystemName.value, text.value, GlobalContext);
		length = __Predefined.__ConversionFunctions.DINT_TO_INT(context.Visuelembase.GetStringLength(translated, GlobalContext));
		if (length > 0) {
			writer.Render(translated, GlobalContext);
		} else {
			// MonthNameMay is read as a static member of __GlobalContext rather than through the
			// context instance.
			text = __GlobalContext.MonthNameMay;
			writer.Render(text.value, GlobalContext);
		}
	}
	/// <summary>
	/// Like SetText, but it also sets Kind, and it does so even when text is null.
	/// </summary>
	public virtual void Assign(char[] text, short kind, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Text = text;
		Kind = kind;
		if (Text != context.Visuelembase.Constants2.NullObject) {
			TextLength = __Predefined.__ConversionFunctions.DINT_TO_INT(context.Visuelembase.GetStringLength(Text, GlobalContext));
		}
	}
	/// <summary>
	/// Receives the final code and either the parsed digits or the -1 passed in when no digits were
	/// taken.
	/// </summary>
	public virtual void OnCodeParsed(short code, short value, IGlobalContext GlobalContext) {
	}
	/// <summary>
	/// Every literal output of ParseFormat, RepeatEmit and the escape sequences passes through
	/// here, and the base version discards it.
	/// </summary>
	public virtual void EmitChar(int character, IGlobalContext GlobalContext) {
	}
	/// <summary>
	/// For codes 15 to 25, reads up to nine digits after position. Only a run of one or two digits
	/// is accepted: value is parsed and position moves past the digits. For example, "HH05" gives
	/// code 16 with value 5. "HH123" keeps value -1 and leaves position unchanged, so the digits
	/// are later emitted as literals.
	/// </summary>
	public virtual void ReadNumber(short code, short value, ShortWrapper position, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		int digit = 0;
		short count = 0;
		__Predefined.__IecString digits = new __Predefined.__IecString(10);
		if (IsDateCode(code, GlobalContext)) {
			count = 0;
			while (count < 9) {
				digit = GetCharAt((short)(count + position.value + 1), GlobalContext) & 65535;
				if (digit < context.Visuelembase.CharCodes.CharDigitZero | digit > context.Visuelembase.CharCodes.CharDigitNine) {
					break;
				}
				digits.setCharacter(count, __Predefined.__ConversionFunctions.WORD_TO_BYTE(digit));
				// Keeps a terminator right after the last digit read, so STRING_TO_INT sees only
				// the digits. The capacity of 10 holds nine digits plus this terminator.
				digits.setCharacter(count + 1, 0);
				count = (short)(count + 1);
			}
			if (count > 0 & count <= 2) {
				value = __Predefined.__ConversionFunctions.STRING_TO_INT(digits);
				position.value = (short)(position.value + count);
			}
		}
		OnCodeParsed(code, value, GlobalContext);
	}
	public virtual void OnReady(IGlobalContext GlobalContext) {
	}
	/// <summary>
	/// Returns 0 for a null text or an index at or past length; otherwise it returns the
	/// character's 16-bit code.
	/// </summary>
	public virtual int GetWordAt(char[] text, int length, int index, IGlobalContext GlobalContext) {
		__GlobalContext context = (__GlobalContext)GlobalContext;
		int result = 0;
		if (text == context.Visuelembase.Constants2.NullObject) {
			return result;
		} else if (index >= length) {
			return result;
		} else {
			char[] chars = text;
			result = chars[index] & 65535;
			return result;
		}
	}
}
}
