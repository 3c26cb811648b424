/*
 * Runs once per cycle for a date element and returns false. The first call runs three setup
 * methods, and while vym.vyp is 0 it seeds the stored date from the bound date waw, or from wdi
 * when that is zero. Every call reads wdi's time and refreshes the day index when the day number
 * changes. It copies flags from iat and takes a new bound date into vym only when it falls on a
 * different calendar day. When the text key from idk changes, or the widths were never measured,
 * it measures the twelve months, a year and two separators into vym.vzg.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
public partial class Vxb {
public override bool amw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
__GlobalContext globals = (__GlobalContext)GlobalContext;
bool result = default(bool);
long dword = default(long);
PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues previousTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues currentTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
long boundDate = default(long);
short month = default(short);
char[] text;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString defaultString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alternateString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
long textKey = default(long);
bool initialDateSet = false;
bool dateIgnored = false;
// vzr is cleared right after the three setup calls, so they run only on the first call.
if (vzr) {
wds(GlobalContext);
wdw(GlobalContext);
wct(GlobalContext);
vzr = false;
}
PELTELOR.ElreVia.ConvertedIECCode.LongWrapper timeWrapper;
// A zero vym.vyp means no date has been stored yet, so the date is seeded here.
if (vym.vyp == 0) {
dword = 0;
if ((object)waw != globals.Visuelembase.Constants2.NullObject) {
// The mask keeps the value inside the unsigned 32-bit DWORD range, though it is held in a long,
// and the same mask is used everywhere below.
dword = (long)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_DWORD(waw.GetValue(GlobalContext)) & 0xFFFFFFFF;
vym.vyx = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DATE(dword);
war = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DATE(dword);
}
// dword is still 0 when waw is null or holds zero, and then the time from wdi is used instead. In
// that case initialDateSet stays false, so wde is not called.
if (dword == 0) {
timeWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
wdi(timeWrapper, GlobalContext);
dword = timeWrapper.value;
} else {
initialDateSet = true;
}
vym.vyp = (long)dword & 0xFFFFFFFF;
wdx(dword, GlobalContext);
if (initialDateSet) {
wde(GlobalContext);
}
}
PELTELOR.ElreVia.ConvertedIECCode.LongWrapper nowWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
wdi(nowWrapper, GlobalContext);
dword = nowWrapper.value;
// Dividing by 86400 seconds per day gives a day number, so wbl runs only when the day changes. For
// example, 172800 and 200000 both give day 2, so a call with 200000 after one with 172800 does not
// call wbl.
if (!(dword/86400 == vzo.vzq)) {
vzo.vzq = dword/86400 & 0xFFFFFFFF;
wbl(vzo, dword, GlobalContext);
}
if ((object)iat != globals.Visuelembase.Constants2.NullObject) {
// icg is handed to iat and then replaced by a deep copy of iat's result, so later changes to
// iat.ek do not reach icg.
iat.ek = icg;
iat.alb(GlobalContext);
icg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)iat.ek.__getDeepCopy(GlobalContext);
amk = !icg.ue;
}
if ((object)waw != globals.Visuelembase.Constants2.NullObject) {
boundDate = waw.GetValue(GlobalContext);
// The date is taken over only when the bound date differs from vym.vyx and is not zero. A zero
// bound date leaves the stored date as it is.
if (!(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_DWORD(vym.vyx) == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_DWORD(boundDate)) && !(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_DWORD(boundDate) == 0)) {
previousTime = wcb(vym.vyx, GlobalContext);
currentTime = wcb(boundDate, GlobalContext);
dateIgnored = false;
// Dates that differ only in the time of day on the same calendar day skip the reload but still
// update vym.vyx below.
if (!(previousTime.Year == currentTime.Year) || !(previousTime.Month == currentTime.Month) || !(previousTime.Day == currentTime.Day)) {
// war holds the last bound date that was applied, so setting the same value again is ignored, and
// vym.vyx keeps its old date.
if (war == boundDate) {
dateIgnored = true;
}
if (!dateIgnored) {
dword = (long) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_DWORD(boundDate) & 0xFFFFFFFF;
wdx(dword, GlobalContext);
wde(GlobalContext);
vym.vyp = (long)dword & 0xFFFFFFFF;
war = boundDate;
}
}
if (!dateIgnored) {
vym.vyx = boundDate;
}
}
}
if (globals.Visuelembase.Commands.IsPaused) {
text = alternateString.value;
wcc((int)1, true, alternateString.value, GlobalContext);
} else {
text = defaultString.value;
wcc((int)1, true, defaultString.value, GlobalContext);
}
textKey = (long)globals.Visuelembase.idk(text, globals.Visuelembase.GetStringLength(text, GlobalContext) * globals.Visuelembase.Commands.ErrorCode, GlobalContext) & 0xFFFFFFFF;
// A changed key from a nonzero earlier key clears vzh so the widths are measured again. The first
// key set over 0 does not clear vzh.
if (!(textKey == vym.vzi)) {
if (vym.vzi != 0) {
vym.vzh = false;
}
vym.vzi = (long)textKey & 0xFFFFFFFF;
}
// vzh is set at the end of this block, so the measuring runs once per key, and only while qwm is
// set.
if (vym.qwm & !vym.vzh) {
if (globals.Visuelembase.Commands.IsPaused) {
text = alternateString.value;
} else {
text = defaultString.value;
}
month = 1;
// Months 1 to 12 are stored at vzg indices 0 to 11.
for(;!(month > 12); month++) {
if (globals.Visuelembase.Commands.IsPaused) {
wcc(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(month), true, alternateString.value, GlobalContext);
} else {
wcc(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(month), true, defaultString.value, GlobalContext);
}
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper monthWidth = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper monthHeight = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
ukt.MeasureStringApproximately(qxi(GlobalContext), text, 0, vxc.vxe.rg.aha.GetString(), vxc.vxe.rg.ahb, vxc.vxe.rg.agl, 0, monthWidth, monthHeight, GlobalContext);
vym.vzg[month-1] = monthWidth.value;
}
if (globals.Visuelembase.Commands.IsPaused) {
// The four-digit value 2015 gives a sample year width, stored at index was.
alternateString.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(2015));
} else {
defaultString.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(2015));
}
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper yearWidth = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper yearHeight = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
ukt.MeasureStringApproximately(qxi(GlobalContext), text, 0, vxc.vxe.rg.aha.GetString(), vxc.vxe.rg.ahb, vxc.vxe.rg.agl, 0, yearWidth, yearHeight, GlobalContext);
vym.vzg[was] = yearWidth.value;
if (globals.Visuelembase.Commands.IsPaused) {
alternateString.__MOVE(__GlobalContext.__lit97);
} else {
defaultString.__MOVE(__GlobalContext.__lit97);
}
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper firstSeparatorWidth = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper firstSeparatorHeight = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
ukt.MeasureStringApproximately(qxi(GlobalContext), text, 0, vxc.vxe.rg.aha.GetString(), vxc.vxe.rg.ahb, vxc.vxe.rg.agl, 0, firstSeparatorWidth, firstSeparatorHeight, GlobalContext);
vym.vzg[wat] = firstSeparatorWidth.value;
if (globals.Visuelembase.Commands.IsPaused) {
alternateString.__MOVE(__GlobalContext.__lit98);
} else {
defaultString.__MOVE(__GlobalContext.__lit98);
}
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper secondSeparatorWidth = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper secondSeparatorHeight = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
ukt.MeasureStringApproximately(qxi(GlobalContext), text, 0, vxc.vxe.rg.aha.GetString(), vxc.vxe.rg.ahb, vxc.vxe.rg.agl, 0, secondSeparatorWidth, secondSeparatorHeight, GlobalContext);
vym.vzg[wau] = secondSeparatorWidth.value;
// The widths now match the current key, until that key changes.
vym.vzh = true;
}
return result;
}
}}
