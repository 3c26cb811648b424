/*
 * Turns a month or weekday number into its display name. Each of the four lookup methods picks one
 * name string from __GlobalContext by number and passes it to CopyTextTo, then returns the Text
 * buffer's char array. CopyTextTo asks Visuelembase.fsa for a translated form and copies either
 * that or the source into the buffer through Stringutils.CopyStringChars. Construction runs
 * Reset2, whose __init allocates a fresh Text. __getDeepCopy builds a new instance that way and
 * then moves this one's text into it. All lookups on one instance share that single buffer.
 */
using System;
using System.Runtime.CompilerServices; 
using static System.Math;
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// <summary>
/// Supplies localized month and weekday names; all lookups write into the one Text buffer.
/// </summary>
public class TextFormatter : PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.IStringSource{
    /// <summary>
    /// Text.value is the char array each lookup both writes into and returns.
    /// </summary>
    public	PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString	Text;

    public TextFormatter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;

		// Reset2 ignores both flags. The call runs __init, which allocates Text, so no lookup ever
		// meets a null buffer.
		Reset2(false,false,GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		// The new instance already holds a freshly allocated Text from its constructor; __MOVE
		// then fills it from this one.
		TextFormatter temp = new TextFormatter(GlobalContext);
		temp.__MOVE(this,GlobalContext);
		return temp;
	}


	public virtual void __MOVE(System.Object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
		TextFormatter __tmp=(TextFormatter)obj;
		// Text is moved into the existing buffer rather than replaced, so arrays already handed
		// out keep seeing this object's text.
		Text.__MOVE(__tmp.Text);
	}
public virtual System.Boolean Reset2(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// Every reset replaces the Text object itself, unlike __MOVE, which writes into the existing one.
__init(GlobalContext);
// The result is always false, whatever the arguments.
System.Boolean __unnamed = default(System.Boolean);
return __unnamed;
}
public virtual void OnShutdown(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
}
/// <summary>
/// Month 1 to 12 gives the full month name. Any other value leaves the buffer as it was, so the
/// previous text comes back.
/// </summary>
public virtual System.Char[] GetCharsFromIndex(System.Int32 month, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
// Each lookup allows at most 81 characters to be written into the buffer.
buffSize = 81;
// Example: month 3 fails the first two tests and copies __GlobalContext.LongMonthMarch. The names
// are read through the type, not through the passed context.
if (month == 1) {
CopyTextTo(__GlobalContext.LongMonthJanuary,sResult,buffSize,GlobalContext);
} else if (month == 2) {
CopyTextTo(__GlobalContext.LongMonthFebruary,sResult,buffSize,GlobalContext);
} else if (month == 3) {
CopyTextTo(__GlobalContext.LongMonthMarch,sResult,buffSize,GlobalContext);
} else if (month == 4) {
CopyTextTo(__GlobalContext.LongMonthApril,sResult,buffSize,GlobalContext);
} else if (month == 5) {
// Month 5 reads MonthNameMay, the one entry in this chain without the LongMonth prefix.
CopyTextTo(__GlobalContext.MonthNameMay,sResult,buffSize,GlobalContext);
} else if (month == 6) {
CopyTextTo(__GlobalContext.LongMonthJune,sResult,buffSize,GlobalContext);
} else if (month == 7) {
CopyTextTo(__GlobalContext.LongMonthJuly,sResult,buffSize,GlobalContext);
} else if (month == 8) {
CopyTextTo(__GlobalContext.LongMonthAugust,sResult,buffSize,GlobalContext);
} else if (month == 9) {
CopyTextTo(__GlobalContext.LongMonthSeptember,sResult,buffSize,GlobalContext);
} else if (month == 10) {
CopyTextTo(__GlobalContext.LongMonthOctober,sResult,buffSize,GlobalContext);
} else if (month == 11) {
CopyTextTo(__GlobalContext.LongMonthNovember,sResult,buffSize,GlobalContext);
} else if (month == 12) {
CopyTextTo(__GlobalContext.LongMonthDecember,sResult,buffSize,GlobalContext);
}
// The returned array is Text.value itself, so the next lookup overwrites text that a caller still
// holds.
value = sResult;
return value;
}
public virtual void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
}
/// <summary>
/// Day 1 is Monday through 7 Sunday, short form; out-of-range days return the buffer unchanged.
/// </summary>
public virtual System.Char[] GetMidChars(System.Int32 day, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
buffSize = 81;
// Example: day 3 copies ShortDayWed, and day 8 matches no test at all.
if (day == 1) {
CopyTextTo(__GlobalContext.ShortDayMon,sResult,buffSize,GlobalContext);
} else if (day == 2) {
CopyTextTo(__GlobalContext.ShortDayTue,sResult,buffSize,GlobalContext);
} else if (day == 3) {
CopyTextTo(__GlobalContext.ShortDayWed,sResult,buffSize,GlobalContext);
} else if (day == 4) {
CopyTextTo(__GlobalContext.ShortDayThu,sResult,buffSize,GlobalContext);
} else if (day == 5) {
CopyTextTo(__GlobalContext.ShortDayFri,sResult,buffSize,GlobalContext);
} else if (day == 6) {
CopyTextTo(__GlobalContext.ShortDaySat,sResult,buffSize,GlobalContext);
} else if (day == 7) {
CopyTextTo(__GlobalContext.ShortDaySun,sResult,buffSize,GlobalContext);
}
value = sResult;
return value;
}
/// <summary>
/// Same day numbering as GetMidChars, but with full day names.
/// </summary>
public virtual System.Char[] GetLeftChars(System.Int32 day, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
buffSize = 81;
// Example: day 7 copies LongDaySunday under the same 81-character cap as the other lookups.
if (day == 1) {
CopyTextTo(__GlobalContext.LongDayMonday,sResult,buffSize,GlobalContext);
} else if (day == 2) {
CopyTextTo(__GlobalContext.LongDayTuesday,sResult,buffSize,GlobalContext);
} else if (day == 3) {
CopyTextTo(__GlobalContext.LongDayWednesday,sResult,buffSize,GlobalContext);
} else if (day == 4) {
CopyTextTo(__GlobalContext.LongDayThursday,sResult,buffSize,GlobalContext);
} else if (day == 5) {
CopyTextTo(__GlobalContext.LongDayFriday,sResult,buffSize,GlobalContext);
} else if (day == 6) {
CopyTextTo(__GlobalContext.LongDaySaturday,sResult,buffSize,GlobalContext);
} else if (day == 7) {
CopyTextTo(__GlobalContext.LongDaySunday,sResult,buffSize,GlobalContext);
}
value = sResult;
return value;
}
/// <summary>
/// Short month names, 1 to 12; out-of-range months return the buffer unchanged.
/// </summary>
public virtual System.Char[] GetRightChars(System.Int32 month, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
buffSize = 81;
// Example: month 12 copies ShortMonthDec into the same buffer the long month and day names use, so
// it replaces whichever name was written last.
if (month == 1) {
CopyTextTo(__GlobalContext.ShortMonthJan,sResult,buffSize,GlobalContext);
} else if (month == 2) {
CopyTextTo(__GlobalContext.ShortMonthFeb,sResult,buffSize,GlobalContext);
} else if (month == 3) {
CopyTextTo(__GlobalContext.ShortMonthMar,sResult,buffSize,GlobalContext);
} else if (month == 4) {
CopyTextTo(__GlobalContext.ShortMonthApr,sResult,buffSize,GlobalContext);
} else if (month == 5) {
CopyTextTo(__GlobalContext.ShortMonthMay,sResult,buffSize,GlobalContext);
} else if (month == 6) {
CopyTextTo(__GlobalContext.ShortMonthJun,sResult,buffSize,GlobalContext);
} else if (month == 7) {
CopyTextTo(__GlobalContext.ShortMonthJul,sResult,buffSize,GlobalContext);
} else if (month == 8) {
CopyTextTo(__GlobalContext.ShortMonthAug,sResult,buffSize,GlobalContext);
} else if (month == 9) {
CopyTextTo(__GlobalContext.ShortMonthSep,sResult,buffSize,GlobalContext);
} else if (month == 10) {
CopyTextTo(__GlobalContext.ShortMonthOct,sResult,buffSize,GlobalContext);
} else if (month == 11) {
CopyTextTo(__GlobalContext.ShortMonthNov,sResult,buffSize,GlobalContext);
} else if (month == 12) {
CopyTextTo(__GlobalContext.ShortMonthDec,sResult,buffSize,GlobalContext);
}
value = sResult;
return value;
}
/// <summary>
/// bufferSize is passed on as the limit to Stringutils.CopyStringChars; the four lookups here pass
/// Text.value and 81.
/// </summary>
public virtual void CopyTextTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString source, System.Char[] buffer, System.Int32 bufferSize, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Char[] translated;
System.Int16 length = (System.Int16)0;
// The name is first passed through fsa with the Commands.SystemName setting; an empty result falls back to the
// untranslated source text.
translated = __InternalContext.Visuelembase.fsa(__InternalContext.Visuelembase.Commands.SystemName.value,source.value,GlobalContext);
// GetStringLength yields a DINT, and DINT_TO_INT narrows it to fit the Int16 local.
length = DINT_TO_INT(__InternalContext.Visuelembase.GetStringLength(translated,GlobalContext));
// Only a strictly positive length counts as a translation, so a zero or negative length both
// select source.value.
if (length > (System.Int16)0) {
__InternalContext.Stringutils.CopyStringChars(buffer,bufferSize,translated,GlobalContext);
} else {
__InternalContext.Stringutils.CopyStringChars(buffer,bufferSize,source.value,GlobalContext);
}
}
}
/* Class TextFormatter */
}
