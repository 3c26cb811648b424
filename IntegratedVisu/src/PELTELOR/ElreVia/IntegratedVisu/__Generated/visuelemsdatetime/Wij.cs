/*
 * Implements one part of a date/time display element: it turns pointer events into field selection
 * and a drop-down calendar, steps the selected field's value, and works out what to repaint and
 * how to draw the frame. Shared state lives mostly in vym: wku holds the date (bpb year, bpc
 * month, bpd day, as filled from SystemTimeDateValues), wkx is the selected slot index with -1
 * meaning none, and the wpt bit of wkt gates the calendar paths. wnj selects a slot or opens the
 * calendar and sets vym.lhd, which cqo consumes on the next MouseUp. ProcessText may defer the
 * frame into wli, wlj, wlk and wll so that cqn draws it after the calendar.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime{
using PELTELOR.ElreVia.ConvertedIECCode;
public partial class Wij:PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hyt, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hpg, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess{
/// <summary>
/// Routes a pointer event while the wpt bit is set; with it clear nothing happens and false is
/// returned. Inside the calendar area the calendar handles the event; outside it, a MouseDown ends
/// input handling and is consumed. The branches that act on the calendar set vym.wkx to wkm-1 and
/// run woh when a frame was deferred (wli).
/// </summary>
public virtual bool cqo(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, IGlobalContext GlobalContext){__GlobalContext __globalContext__=(__GlobalContext)GlobalContext;
bool handled=false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues selectedDate=new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
if (wnd(GlobalContext)){
// Events of kind awh are consumed outright while the calendar path is active, before any position
// is read.
if (vk.Source==__globalContext__.Cmpvisuhandler.EventKind.awh){
handled=true;
return handled;}
if (vk.Source==__globalContext__.Cmpvisuhandler.EventKind.MouseDown
   | vk.Source==__globalContext__.Cmpvisuhandler.EventKind.MouseUp
   | vk.Source==__globalContext__.Cmpvisuhandler.EventKind.MouseMove){
position=__globalContext__.Visuelembase.GetEventPoint(vk, GlobalContext);
position=Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
if (__globalContext__.Visuelemsdatetime.whu(position, wkz.wlf.amg, GlobalContext)){
handled=wkz.wlf.HandleInput(vk, GlobalContext);
Data.InputData.IsEnabled=true;
// For wiw 18 or 20 a date picked in the calendar is committed at once; for other wiw values the
// else branch acts only on MouseDown.
if (wiw==18 | wiw==20){
selectedDate=wkz.wlf.wby(GlobalContext);
// A year of zero skips the commit, as does a date equal to the stored bpb, bpc and bpd, so further
// events on the same day do not reapply it. The single & and | evaluate every operand.
if (!(selectedDate.Year==0) & (!(selectedDate.Year==vym.wku.bpb) | !(selectedDate.Month==vym.wku.bpc) | !(selectedDate.Day==vym.wku.bpd))){
if (wkz.wlf.wbj(GlobalContext)){
cqs(GlobalContext);
vym.wkx=(short)(wkm-1);
// wpb runs before the copy-back so that bpk and bpl receive DayOfWeek and DayOfYear computed for
// the new date; each field is masked to 16 bits.
wpb(selectedDate, GlobalContext);
vym.wku.bpd=selectedDate.Day&0x0000FFFF;
vym.wku.bpk=selectedDate.DayOfWeek&0x0000FFFF;
vym.wku.bpl=selectedDate.DayOfYear&0x0000FFFF;
vym.wku.bpc=selectedDate.Month&0x0000FFFF;
vym.wku.bpb=selectedDate.Year&0x0000FFFF;
wmx(vym.wku, vym.wkv, vym.wkw, GlobalContext);
wnx(vym.wku, vym.wkv, vym.wkw, GlobalContext);
if (wli){
woh(GlobalContext);}}}}
else{if (vk.Source==__globalContext__.Cmpvisuhandler.EventKind.MouseDown){if (wkz.wlf.wbj(GlobalContext)){
cqs(GlobalContext);
if (wli){
woh(GlobalContext);}
vym.wkx=(short)(wkm-1);
}}}}
else{if (vk.Source==__globalContext__.Cmpvisuhandler.EventKind.MouseDown){
cqs(GlobalContext);
__globalContext__.Visuelembase.EndInputHandling(true, vk, Data, this, GlobalContext);
if (wli){
woh(GlobalContext);}
vym.wkx=(short)(wkm-1);
handled=true;}
else{if (vk.Source==__globalContext__.Cmpvisuhandler.EventKind.MouseUp){if (vym.lhd){
handled=true;
vym.lhd=false;}}}}}}
return handled;} 
/// <summary>
/// Returns LevelOne, masked to 32 bits, when acf equals StatusNine or StatusSixteen; for any other
/// acf the result comes from ads, also masked to 32 bits.
/// </summary>
public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy, long acf, long acg, short[] ach, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC aci, short ada, short adb, short adc, IGlobalContext GlobalContext){__GlobalContext __globalContext__=(__GlobalContext)GlobalContext;
long result=0L;
result=__globalContext__.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
if (!(acf==__globalContext__.Visuelembase.Constants.StatusNine) & !(acf==__globalContext__.Visuelembase.Constants.StatusSixteen)){
result=ads(qo, ux, uy, acf, acg, ada, adb, adc, GlobalContext) & 0xFFFFFFFF;}
return result;} 
/// <summary>
/// Returns the number of days in month bpc of year bpb. Because &amp; binds tighter than |, the
/// leap test reads "divisible by 400, or by 4 and not by 100": 2000 gives 29, 1900 gives 28, 2024
/// gives 29. A month outside 1 to 12 returns 0.
/// </summary>
public virtual short wnc(int bpb, int bpc, IGlobalContext GlobalContext){
short days=0;
short year=(short)0;
switch(bpc)
{
case 1:
case 3:
case 5:
case 7:
case 8:
case 10:
case 12:
days=31;
break;
case 4:
case 6:
case 9:
case 11:
days=30;
break;
case 2:
year=__Predefined.__ConversionFunctions.UINT_TO_INT(bpb);
if (year%400==0 | year%4==0 & !(year%100==0)){
days=29;}
else{
days=28;}
break;
}
return days;} 
/// <summary>
/// Reports whether the wpt bit is set in vym.wkt; cqo, ProcessText, wnj and cqn all branch on this
/// result.
/// </summary>
public virtual bool wnd(IGlobalContext GlobalContext){__GlobalContext __globalContext__=(__GlobalContext)GlobalContext;
bool result=false;
bool isSet=false;
if ((vym.wkt & __globalContext__.Visuelemsdatetime.Wps.wpt) != 0){
isSet=true;}
else{
isSet=false;}
result=isSet;
return result;} 
/// <summary>
/// Invalidates only when command acb requires an update and GetUpdateCounter differs from vym.njn;
/// otherwise nothing is invalidated. Returns false on every path, and the closing __Wij__wmd
/// assignment runs whenever the first check passes.
/// </summary>
public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext){__GlobalContext __globalContext__=(__GlobalContext)GlobalContext;
bool result=false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
bool hasClip=false;
long changeCounter=0L;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle calendarRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
bool hasCalendarClip=false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dsi savedClip=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dsi(GlobalContext);
if (!__globalContext__.Visuelembase.IsUpdateRequired(acb, __globalContext__.Visuelembase.Commands.Counter, GlobalContext)){
return result;}
changeCounter=GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
if (!(changeCounter==vym.njn)){
if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)){hasClip=true;}
__globalContext__.Visuelembase.ShapeToRectangle(Position, bounds, GlobalContext);
updateRect=__globalContext__.Visuelembase.RegionToRect(bounds, GlobalContext);
__globalContext__.Visuelembase.DeflateRect(updateRect, 0, 0, -2, -2, GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle transformedRect = updateRect;
Data.GlobalData.ChartMath.TransformRect(transformedRect, GlobalContext);
if (hasClip){
updateRect=__globalContext__.Visuelembase.IntersectRects(updateRect, clipRect, GlobalContext);}
Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
// With win.kzl.baq set, the calendar's surrounding rectangle is invalidated too, under the clip
// summary in vym.nje when its dvt check passes.
if (win.kzl.baq){
calendarRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)wkz.wlf.GetSurroundingRect(GlobalContext);
hasCalendarClip=vym.nje.dvt(GlobalContext);
// The draw context is saved only when the matrix's dvt check passes and is put back afterwards, so
// the calendar's clip does not carry into later drawing.
if (hasCalendarClip){if (Data.GlobalData.ChartMath.Matrix.dvt(GlobalContext)){savedClip=Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);}
Data.GlobalData.ChartMath.CloneSummary(vym.nje, GlobalContext);}
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle transformedCalendarRect = calendarRect;
Data.GlobalData.ChartMath.TransformRect(transformedCalendarRect, GlobalContext);
Data.GlobalData.Canvas.Invalidate(calendarRect, GlobalContext);
if (hasCalendarClip){
Data.GlobalData.ChartMath.CloneSummary(savedClip, GlobalContext);}}
// Storing the counter makes a later call with the same counter skip all invalidation.
vym.njn=(((changeCounter)&0xFFFFFFFFL))&0xFFFFFFFFL;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect = vym.njp;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle currentRect = updateRect;
bool sameRect = __globalContext__.Visuelembase.RectsEqual(previousRect, currentRect, GlobalContext);
// When the rectangle changed since the last update, the old one in vym.njp is invalidated as well,
// so the area the element left is repainted too.
if (!sameRect){
Data.GlobalData.Canvas.Invalidate(vym.njp, GlobalContext);}
vym.njp=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)updateRect.__getDeepCopy(GlobalContext);}
((__GlobalContext)GlobalContext).Visuelemsdatetime.__Wij__wmd=((__GlobalContext)(object)GlobalContext).Visuelemsdatetime.__Wij__wmc;
return result;} 
public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme @add, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ade, short adf, short adc, long wa, IGlobalContext GlobalContext){__GlobalContext __globalContext__=(__GlobalContext)GlobalContext;
// The colour scheme and look are deep-copied on entry, so storing them in wlk and wll below keeps
// them apart from the caller's objects.
@add=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)@add.__getDeepCopy(GlobalContext);
ade=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)ade.__getDeepCopy(GlobalContext);
bool result=false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots frame=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots frameCopy=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle calendarRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
frame.Items[0]=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ux.TempStore.TopLeft.__getDeepCopy(GlobalContext);
frame.Items[2]=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ux.TempStore.BottomRight.__getDeepCopy(GlobalContext);
frame.Items[0]=Data.GlobalData.ChartMath.ResolveVisuHandle(frame.Items[0], GlobalContext);
frame.Items[2]=Data.GlobalData.ChartMath.ResolveVisuHandle(frame.Items[2], GlobalContext);
topLeft=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)frame.Items[0].__getDeepCopy(GlobalContext);
// Corners 1 and 3 are built from 0 and 2: top-left (x0,y0) and bottom-right (x2,y2) give (x2,y0)
// and (x0,y2), a four-point region around the rectangle.
frame.Items[1].X=frame.Items[2].X;
frame.Items[1].Y=frame.Items[0].Y;
frame.Items[3].X=frame.Items[0].X;
frame.Items[3].Y=frame.Items[2].Y;
// frameCopy is taken before inflation: frame grows by ade.Version for the iwz test, while
// frameCopy shrinks by adf on every side and is what gets drawn.
frameCopy=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)frame.__getDeepCopy(GlobalContext);
__globalContext__.Visuelembase.InflateRegion(frame, ade.Version, GlobalContext);
__globalContext__.Visuelembase.DeflateRegion(frameCopy, adf, adf, adf, adf, GlobalContext);
// With baq set, the calendar path active and no slot selected, the frame is stashed for cqn and
// nothing is drawn here; false is returned either way.
if (win.kzl.baq & wnd(GlobalContext) & vym.wkx==-1){
wli=true;
wlj=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)frameCopy.__getDeepCopy(GlobalContext);
wlk=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)@add.__getDeepCopy(GlobalContext);
wll=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)ade.__getDeepCopy(GlobalContext);
return result;}
// When the ux.SecondarySlots entry for ux.Level is 0 and the element's top-left no longer matches
// that of region wlg, slot 0 becomes selected.
if (ux.SecondarySlots[(int)ux.Level]==0){
calendarRect=__globalContext__.Visuelembase.RegionToRect(wlg, GlobalContext);
if (!(topLeft.X==calendarRect.TopLeft.X)
   | !(topLeft.Y==calendarRect.TopLeft.Y)){
vym.wkx=(short)0;}
}
if (__globalContext__.Visuelembase.iwz(Data, frame, GlobalContext)
   ){Data.GlobalData.ChartMath.DrawRegionEdges(frameCopy, 0, ade, @add, true, Data, Data.PaintBuffer, GlobalContext);}
return result;} 
/// <summary>
/// Steps the selected field by one, chosen by the rol code of its descriptor, then clamps,
/// normalizes and republishes the date through wmx and wnx. No selection or a wpd result of -1
/// returns false; the early returns of true skip republishing. An unlisted rol changes nothing but
/// still republishes.
/// </summary>
public virtual bool wni(IGlobalContext GlobalContext){
bool result=false;
bool clampDay=true;
bool normalizeDate=false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues date=new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
short fieldIndex=(short)0;
result=false;
if (vym.wkx==-1){return result;}
fieldIndex=wpd(vym.wkx, GlobalContext);
if (fieldIndex==-1){return result;}
// Day (bpd): wiw 19 blocks it, wiw 7 counts up to 49, wiw 32 up to 65535, otherwise it wraps
// within the month, so in February 2023 (28 days) 28 % 28 + 1 gives 1.
if (wjh.wji[(int)fieldIndex].rol==44 || wjh.wji[(int)fieldIndex].rol==43){
if (wiw==19){
result=true;
return result;}
if (wiw==7){
if (vym.wku.bpd<49){
vym.wku.bpd=((int)__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpd)+1)&0x0000FFFF;}
}
else if (wiw==32){
if ((vym.wku.bpd)<(int)65535){
vym.wku.bpd=((int)__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpd)+1)&0x0000FFFF;}
}
else{
vym.wku.bpd=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpd) % wnc(vym.wku.bpb, vym.wku.bpc, GlobalContext))+1))&0x0000FFFF;
normalizeDate=true;}
}
else if (wjh.wji[(int)fieldIndex].rol==42 || wjh.wji[(int)fieldIndex].rol==41){
result=wnm(vym.wku.bpk+1, GlobalContext);
}
else if (wjh.wji[(int)fieldIndex].rol==40){
result=woj(vym.wkx, vym.wku.bpk+1, new __Predefined.__IecString(0, ""), GlobalContext);
if (!result){
result=true;
return result;}
}
else if (wjh.wji[(int)fieldIndex].rol==45){
result=woj(vym.wkx, vym.wku.bpl+1, new __Predefined.__IecString(0, ""), GlobalContext);
if (!result){
result=true;
return result;}
}
else if (wjh.wji[(int)fieldIndex].rol==49 || wjh.wji[(int)fieldIndex].rol==48 || wjh.wji[(int)fieldIndex].rol==47 || wjh.wji[(int)fieldIndex].rol==46){
if (wiw==19 | wiw==7 | wiw==32){
result=true;
return result;}
// Month wraps from 12 to 1 (12 % 12 + 1); wiw 19, 7 and 32 leave month and year untouched.
vym.wku.bpc=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpc) % 12)+1))&0x0000FFFF;
normalizeDate=true;
}
else if (wjh.wji[(int)fieldIndex].rol==52 || wjh.wji[(int)fieldIndex].rol==51 || wjh.wji[(int)fieldIndex].rol==50){
if (wiw==19 | wiw==7 | wiw==32){
result=true;
return result;}
vym.wku.bpb=__Predefined.__ConversionFunctions.INT_TO_UINT((short)(__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpb)+1))&0x0000FFFF;
normalizeDate=true;
}
else if (wjh.wji[(int)fieldIndex].rol==63 || wjh.wji[(int)fieldIndex].rol==62){
if (wiw==18){
result=true;
return result;}
// For rol 62 or 63 bpe stays within its half of 0 to 23: 11 goes to 0 and 23 to 12.
if (vym.wku.bpe==23){
vym.wku.bpe=12;}
else if (vym.wku.bpe==11){
vym.wku.bpe=0;}
else{
vym.wku.bpe=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpe)+1)%24))&0x0000FFFF;}
}
else if (wjh.wji[(int)fieldIndex].rol==61 || wjh.wji[(int)fieldIndex].rol==60){
if (wiw==18){
result=true;
return result;}
vym.wku.bpe=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpe)+1)%24))&0x0000FFFF;
}
else if (wjh.wji[(int)fieldIndex].rol==68 || wjh.wji[(int)fieldIndex].rol==67){
if (wiw==18){
result=true;
return result;}
vym.wku.bpf=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpf)+1)%60))&0x0000FFFF;
}
else if (wjh.wji[(int)fieldIndex].rol==70 || wjh.wji[(int)fieldIndex].rol==69){
if (wiw==18){
result=true;
return result;}
vym.wku.bpg=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpg)+1)%60))&0x0000FFFF;
}
else if (wjh.wji[(int)fieldIndex].rol==64){
if (wiw==18 | wiw==20){
result=true;
return result;}
vym.wku.bph=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bph)+1)%1000))&0x0000FFFF;
}
else if (wjh.wji[(int)fieldIndex].rol==65){
if (!(wiw==32)){
result=true;
return result;}
vym.wkv=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wkv)+1)%1000))&0x0000FFFF;
}
else if (wjh.wji[(int)fieldIndex].rol==66){
if (!(wiw==32)){
result=true;
return result;}
vym.wkw=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wkw)+1)%1000))&0x0000FFFF;
}
else if (wjh.wji[(int)fieldIndex].rol==71 || wjh.wji[(int)fieldIndex].rol==72){
if (wiw==18){
result=true;
return result;}
// Adding 12 modulo 24 moves bpe to the other half: 9 becomes 21, 15 becomes 3.
vym.wku.bpe=__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(vym.wku.bpe)+12)%24))&0x0000FFFF;
}
if (wiw==7 | wiw==32){
clampDay=false;}
// The day is clamped before normalization, so moving the month from January 31 in 2023 gives
// February 28. wiw 7 and 32 skip this, matching their larger day caps.
if (clampDay){
if (__Predefined.__ConversionFunctions.INT_TO_UINT(wnc(vym.wku.bpb, vym.wku.bpc, GlobalContext))<vym.wku.bpd){
vym.wku.bpd=__Predefined.__ConversionFunctions.INT_TO_UINT(wnc(vym.wku.bpb, vym.wku.bpc, GlobalContext))&0x0000FFFF;}
}
if (normalizeDate){
date.Day=vym.wku.bpd&0x0000FFFF;
date.Month=vym.wku.bpc&0x0000FFFF;
date.Year=vym.wku.bpb&0x0000FFFF;
wpb(date, GlobalContext);
vym.wku.bpd=date.Day&0x0000FFFF;
vym.wku.bpk=date.DayOfWeek&0x0000FFFF;
vym.wku.bpl=date.DayOfYear&0x0000FFFF;
vym.wku.bpc=date.Month&0x0000FFFF;
vym.wku.bpb=date.Year&0x0000FFFF;
}
wmx(vym.wku, vym.wkv, vym.wkw, GlobalContext);
wnx(vym.wku, vym.wkv, vym.wkw, GlobalContext);
result=true;
return result;} 
/// <summary>
/// Handles a click: inside the element it selects the slot under the point or, with baq set, acts
/// on region wlg; outside it clears the selection. Returns true only when a selectable slot or wlg
/// was hit.
/// </summary>
public virtual bool wnj(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, bool wpg, IGlobalContext GlobalContext){__GlobalContext __globalContext__=(__GlobalContext)GlobalContext;
bool result=false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
short index=(short)0;
short lastIndex=(short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues currentDate=new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
short fieldNumber=(short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle popupRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
result=false;
position=__globalContext__.Visuelembase.GetEventPoint(vk, GlobalContext);
position=Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
if (__globalContext__.Visuelemsdatetime.whu(position, Position, GlobalContext)){
// With baq set the slot at wkm-1 is left out of the search; cqo uses that index as the selection
// after calendar actions.
if (win.kzl.baq){
lastIndex=(short)(wkm-2);}
else{
lastIndex=(short)(wkm-1);}
index=(short)0;
while(true)
    {
    if (index>lastIndex)
        {
        break;
        }
    // The first region containing the point decides: a non-selectable slot there ends the search
    // with false.
    if (__globalContext__.Visuelembase.IsPointInRegion(position, wjg[(int)index], GlobalContext))
        {
        // fieldNumber counts selectable slots only, so wjh.wji is indexed by field: with slot 0
        // selectable, 1 not, 2 selectable, a hit on slot 2 uses field 1.
        if (wiy[(int)index].wjb==1)
            {
            vym.wkx=index;
            if (!wpg){
wlo=false;
gvq(wiy[(int)index].wja, wjh.wji[(int)fieldNumber].rol, GlobalContext);}
            else{if (!wot(GlobalContext)){wny(true, GlobalContext);}}
            result=true;
            return result;}
        return result;}
    if (wiy[(int)index].wjb==1){fieldNumber=(short)(fieldNumber+1);}
    index=(short)(index+1);
    }
if (win.kzl.baq){
if (__globalContext__.Visuelembase.IsPointInRegion(position, wlg, GlobalContext)){
// Clicking wlg while the wpt bit is set selects slot wkm-1 and calls cqs; otherwise the calendar
// is prepared and opened.
if (wnd(GlobalContext)){
vym.wkx=(short)(wkm-1);
cqs(GlobalContext);}
else{
if (wma==0){
wpc(GlobalContext);
wkz.wlf.Update(GlobalContext);}
// For wiw 7, 32 and 19 the calendar starts at the date iej writes, otherwise at the stored bpb,
// bpc and bpd.
if (wiw==7 | wiw==32 | wiw==19){
PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues now = currentDate;
__globalContext__.Visuelembase.iej(now, GlobalContext);
wkz.wlf.wew(currentDate.Year, currentDate.Month, currentDate.Day, GlobalContext);}
else{
wkz.wlf.wew(vym.wku.bpb, vym.wku.bpc, vym.wku.bpd, GlobalContext);}
wnr(GlobalContext);
if (wma==0){
wmb.ud=wkz.wlf.amg.ud;
wmb.uc=(short)(wkz.wlf.amg.uc-1);}
popupRect=cqq(GlobalContext);
nkd.nlg(popupRect, Data, this, vym.nje, wmb, false, wkz.wlf, !((vk.Sequence & __globalContext__.Visuelembase.Constants2.StepEight)==0), GlobalContext);
wmz(true, GlobalContext);
vym.lhd=true;
}
result=true;
return result;}
}
}
else{
// Outside the element, wmg(13, 0) is sent only when the wpr bit is set.
if ((vym.wkt & __globalContext__.Visuelemsdatetime.Wps.wpr) != 0){
wmg((long)13, (long)0, GlobalContext);}
wny(false, GlobalContext);
vym.wkx=(short)-1;
}
return result;} 
/// <summary>
/// Always returns 0.
/// </summary>
public virtual short hpj(IGlobalContext GlobalContext){
short result=(short)0;
short value=(short)0;
value=(short)0;
result=value;
return result;} 
/// <summary>
/// Paints the calendar while it is open. When a frame was deferred in acc, it is drawn afterwards
/// with the calendar area excluded between the OpenClip and CloseClip calls.
/// </summary>
public virtual bool cqn(long nb, IGlobalContext GlobalContext){__GlobalContext __globalContext__=(__GlobalContext)GlobalContext;
bool result=false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle calendarRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
// Nothing is painted unless the wpt bit is set; false is returned either way.
if (wnd(GlobalContext)){
wkz.wlf.Paint(nb, GlobalContext);
if (wli) {
// wli is set only by ProcessText here; the frame is drawn only if iwz accepts wlj.
if (__globalContext__.Visuelembase.iwz(Data, wlj, GlobalContext)){
calendarRect=__globalContext__.Visuelembase.RegionToRect(wkz.wlf.amh, GlobalContext);
Data.GlobalData.ChartMath.OpenClip(calendarRect, Data.PaintBuffer, GlobalContext);
Data.GlobalData.ChartMath.DrawRegionEdges(wlj, 0, wll, wlk, true, Data, Data.PaintBuffer, GlobalContext);
Data.GlobalData.ChartMath.CloseClip(calendarRect, Data.PaintBuffer, GlobalContext);
}}
}
return result;} 
}}
