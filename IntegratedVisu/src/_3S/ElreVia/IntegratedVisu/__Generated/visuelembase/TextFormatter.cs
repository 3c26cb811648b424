/*
 * Turns a month number from 1 to 12 or a weekday number from 1 to 7 into name text, full or short,
 * read from fields of the __GlobalContext type. Each of the four lookups picks its field with an
 * if/else chain, hands it to CopyTextTo together with the array in Text.value, and returns that
 * very array, so results of successive calls share one buffer. CopyTextTo uses the result of
 * Visuelembase.fsa to decide whether that result or the raw field text is copied into the buffer
 * through iut.
 */
using System;
using System.Runtime.CompilerServices; 
using static System.Math;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Functions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecLibFunctions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__StringFunctions;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class TextFormatter : _3S.ElreVia.IntegratedVisu.__Generated.stringutils.IStringSource{
    /// <summary>
    /// Reset2 replaces this with a new __IecString, so arrays returned before a reset are no longer
    /// this object's buffer.
    /// </summary>
    public	_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString	Text;

    public TextFormatter(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;

		Reset2(false,false,GlobalContext);
	}
	public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		Text = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
	}
	public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		TextFormatter temp = new TextFormatter(GlobalContext);
		temp.__MOVE(this,GlobalContext);
		return temp;
	}


	public virtual void __MOVE(System.Object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
		TextFormatter __tmp=(TextFormatter)obj;
		// Text keeps its own instance; the content arrives through __IecString.__MOVE rather than
		// a field assignment.
		Text.__MOVE(__tmp.Text);
	}
/// <summary>
/// Both flags are ignored, and the result is always false.
/// </summary>
public virtual System.Boolean Reset2(System.Boolean initRetains, System.Boolean inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__init(GlobalContext);
System.Boolean __unnamed = default(System.Boolean);
return __unnamed;
}
public virtual void OnShutdown(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
}
/// <summary>
/// Maps month 1 to 12 onto the full month fields MonthJanuary to MonthDecember. For any other
/// value, including 0 and 13, nothing is copied and Text.value is returned with whatever it already
/// held.
/// </summary>
public virtual System.Char[] GetCharsFromIndex(System.Int32 month, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
// The same value 81 goes to CopyTextTo as bufferSize in all four lookups.
buffSize = 81;
if (month == 1) {
CopyTextTo(__GlobalContext.MonthJanuary,sResult,buffSize,GlobalContext);
} else if (month == 2) {
CopyTextTo(__GlobalContext.MonthFebruary,sResult,buffSize,GlobalContext);
} else if (month == 3) {
CopyTextTo(__GlobalContext.MonthMarch,sResult,buffSize,GlobalContext);
} else if (month == 4) {
CopyTextTo(__GlobalContext.MonthApril,sResult,buffSize,GlobalContext);
} else if (month == 5) {
CopyTextTo(__GlobalContext.MonthMay,sResult,buffSize,GlobalContext);
} else if (month == 6) {
CopyTextTo(__GlobalContext.MonthJune,sResult,buffSize,GlobalContext);
} else if (month == 7) {
CopyTextTo(__GlobalContext.MonthJuly,sResult,buffSize,GlobalContext);
} else if (month == 8) {
CopyTextTo(__GlobalContext.MonthAugust,sResult,buffSize,GlobalContext);
} else if (month == 9) {
CopyTextTo(__GlobalContext.MonthSeptember,sResult,buffSize,GlobalContext);
} else if (month == 10) {
CopyTextTo(__GlobalContext.MonthOctober,sResult,buffSize,GlobalContext);
} else if (month == 11) {
CopyTextTo(__GlobalContext.MonthNovember,sResult,buffSize,GlobalContext);
} else if (month == 12) {
CopyTextTo(__GlobalContext.MonthDecember,sResult,buffSize,GlobalContext);
}
value = sResult;
return value;
}
/// <summary>
/// Has an empty body, so calling it changes no state.
/// </summary>
public virtual void Initialize(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
}
/// <summary>
/// Maps day 1 to 7 onto the short day fields ShortDayMon to ShortDaySun, so the week starts with
/// Monday as 1. Out-of-range values leave the buffer untouched.
/// </summary>
public virtual System.Char[] GetMidChars(System.Int32 day, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
buffSize = 81;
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
/// Uses the same numbering as GetMidChars but with the full day fields DayMonday to DaySunday; for
/// example, day 3 copies DayWednesday.
/// </summary>
public virtual System.Char[] GetLeftChars(System.Int32 day, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
buffSize = 81;
if (day == 1) {
CopyTextTo(__GlobalContext.DayMonday,sResult,buffSize,GlobalContext);
} else if (day == 2) {
CopyTextTo(__GlobalContext.DayTuesday,sResult,buffSize,GlobalContext);
} else if (day == 3) {
CopyTextTo(__GlobalContext.DayWednesday,sResult,buffSize,GlobalContext);
} else if (day == 4) {
CopyTextTo(__GlobalContext.DayThursday,sResult,buffSize,GlobalContext);
} else if (day == 5) {
CopyTextTo(__GlobalContext.DayFriday,sResult,buffSize,GlobalContext);
} else if (day == 6) {
CopyTextTo(__GlobalContext.DaySaturday,sResult,buffSize,GlobalContext);
} else if (day == 7) {
CopyTextTo(__GlobalContext.DaySunday,sResult,buffSize,GlobalContext);
}
value = sResult;
return value;
}
/// <summary>
/// Maps month 1 to 12 onto the short month fields, with month 5 using ShortMonthMay3Letter. Values
/// outside 1 to 12 copy nothing.
/// </summary>
public virtual System.Char[] GetRightChars(System.Int32 month, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
System.Char[] value = default(System.Char[]);
System.Char[] sResult;
System.Int32 buffSize = default(System.Int32);
sResult = Text.value;
buffSize = 81;
if (month == 1) {
CopyTextTo(__GlobalContext.ShortMonthJan,sResult,buffSize,GlobalContext);
} else if (month == 2) {
CopyTextTo(__GlobalContext.ShortMonthFeb,sResult,buffSize,GlobalContext);
} else if (month == 3) {
CopyTextTo(__GlobalContext.ShortMonthMar,sResult,buffSize,GlobalContext);
} else if (month == 4) {
CopyTextTo(__GlobalContext.ShortMonthApr,sResult,buffSize,GlobalContext);
} else if (month == 5) {
CopyTextTo(__GlobalContext.ShortMonthMay3Letter,sResult,buffSize,GlobalContext);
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
public virtual void CopyTextTo(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString source, System.Char[] buffer, System.Int32 bufferSize, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Char[] translated;
System.Int16 length = (System.Int16)0;
// Visuelembase.fsa is called with Ct.zp.value and the source text. The value that Bs gives for
// that result, narrowed with DINT_TO_INT, then decides which text iut copies.
translated = __InternalContext.Visuelembase.fsa(__InternalContext.Visuelembase.Ct.zp.value,source.value,GlobalContext);
length = DINT_TO_INT(__InternalContext.Visuelembase.Bs(translated,GlobalContext));
// A length above zero copies the fsa result, and zero or less falls back to source.value. Both
// paths call iut with the same buffer and bufferSize.
if (length > (System.Int16)0) {
__InternalContext.Visuelembase.iut(buffer,bufferSize,translated,GlobalContext);
} else {
__InternalContext.Visuelembase.iut(buffer,bufferSize,source.value,GlobalContext);
}
}
}
/* Class TextFormatter */
}
