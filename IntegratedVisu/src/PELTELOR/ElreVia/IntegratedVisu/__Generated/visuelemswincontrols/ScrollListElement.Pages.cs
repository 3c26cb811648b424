/*
 * Lays out, sizes and draws the scroll list's pages, with state shared through Cursor, Bounds,
 * ClipRect and CallArgs. LayoutPages turns content, bounds, margin and cursor scroll values into
 * scroll offsets and a page size, writes the cursor's slot corners, and then has UpdatePageRegions
 * fill up to four cell layouts. AttachContent later hands those same layouts to the renderer
 * through ApplyPageStyle, but only while Cursor.FlagC is set. ApplyPageSize measures item heights
 * against the clip width to set HorizontalPageSize or a scroll range. UpdateClientBounds derives
 * Bounds, ClipRect and ContentEnd from BaseState, and many page hooks here only return false or
 * zero.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using System;

    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;

    public partial class ScrollListElement : StatefulVisualElement, IVisualElementIEC2, IElementLayoutHandler, IElementCheck, IItemHandler, IElementHost, IItemsAcceptor, ISubscriber, IAlarmScrollable, IVariableOwner {

        #region Methods

/// <summary>
/// Returns true only after a full layout. It returns false when none of the three trigger flags is
/// set, when Cursor is the null object, when FlagC is already set, or when the page check fails.
/// FlagC and FlagD are cleared only on the failing path, so after a success later calls return
/// false until FlagC is cleared elsewhere.
/// </summary>
public virtual bool LayoutPages(cmpvisuhandler.VisuPoint position, IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
// The deep copy lets the method reassign position without touching the caller's point.
position=(cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
bool result=false;
cmpvisuhandler.VisuPoint contentSize = new cmpvisuhandler.VisuPoint(GlobalContext);
cmpvisuhandler.VisuPoint clientSize = new cmpvisuhandler.VisuPoint(GlobalContext);
int scrollX=0;
int scrollY=0;
int visibleWidth=0;
int visibleHeight=0;
cmpvisuhandler.VisuPoint pageSize = new cmpvisuhandler.VisuPoint(GlobalContext);
cmpvisuhandler.VisuPoint regionOrigin = new cmpvisuhandler.VisuPoint(GlobalContext);
VisuRectangle frame = new VisuRectangle(GlobalContext);
cmpvisuhandler.VisuPoint boundsSize = new cmpvisuhandler.VisuPoint(GlobalContext);
cmpvisuhandler.VisuPoint margin = new cmpvisuhandler.VisuPoint(GlobalContext);

if(HasScrollbar | IsSorting | HasChildUpdate){
if(Cursor!=f.Visuelembase.Constants2.NullObject && !Cursor.FlagC){
Cursor.FlagD=true;
Cursor.FlagC=true;
// Sizes are inclusive of both edges. For example, TopLeft.X 10 and BottomRight.X 109 give a width
// of 100.
contentSize.X=(short)(Data.PrimaryStore.BottomRight.X-Data.PrimaryStore.TopLeft.X+1);
contentSize.Y=(short)(Data.PrimaryStore.BottomRight.Y-Data.PrimaryStore.TopLeft.Y+1);
clientSize=GetContentSize(GlobalContext);
position=Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
boundsSize.X=(short)(Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight].X-Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].X+1);
boundsSize.Y=(short)(Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight].Y-Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].Y+1);
// The margin is Gain times the bounds size, converted by REAL_TO_INT. A Gain of 0.1 on a 200-wide
// bounds gives 20.
margin.X=REAL_TO_INT((float)(f.Visuelembase.Commands.Gain*boundsSize.X));
margin.Y=REAL_TO_INT((float)(f.Visuelembase.Commands.Gain*boundsSize.Y));

// When enabled, only BottomRight is set to the content size and TopLeft keeps whatever the new
// rectangle holds. Otherwise the whole frame comes from Bounds.
if(f.Visuelembase.Commands.IsEnabled){
frame.BottomRight=(cmpvisuhandler.VisuPoint)contentSize.__getDeepCopy(GlobalContext);
}
else {
frame=f.Visuelembase.RegionToRect(Bounds, GlobalContext);
}

// The scroll value beyond what still fits between position and the frame's far edge, minus the
// margin, clamped at 0. With a scroll of 300, BottomRight.X 200, position.X 150 and margin 20,
// this gives 300-50-20 = 230.
scrollX=Math.Max((short)0, (short)(DINT_TO_INT(Cursor.HorizontalScrollValue)-(frame.BottomRight.X-position.X)-margin.X));
scrollY=Math.Max((short)0, (short)(DINT_TO_INT(Cursor.VerticalScrollValue)-(frame.BottomRight.Y-position.Y)-margin.Y));
// This is capped by the cursor extent. Extent minus this value is the hidden part that the page
// size loses below.
visibleWidth=Math.Min(Cursor.ExtentA, position.X-frame.TopLeft.X+margin.X+DINT_TO_INT(Cursor.HorizontalScrollValue));
visibleHeight=Math.Min(Cursor.ExtentB, position.Y-frame.TopLeft.Y+margin.Y+DINT_TO_INT(Cursor.VerticalScrollValue));

// With clientSize.X 400, scrollX 230, ExtentA 500 and visibleWidth 480, the page width is
// 400-(230+20) = 150.
pageSize.X=(short)(clientSize.X-DINT_TO_INT(scrollX+(Cursor.ExtentA-visibleWidth)));
pageSize.Y=(short)(clientSize.Y-DINT_TO_INT(scrollY+(Cursor.ExtentB-visibleHeight)));

if(HasScrollBar(GlobalContext)){
pageSize.X=(short)(pageSize.X+GetScrollOffset(GlobalContext));
}
if(HasSelection(GlobalContext)){
pageSize.Y=(short)(pageSize.Y+ColumnCount2);
}

// The cursor is moved before the row count and item index are derived, and both of those read the
// scroll-adjusted state.
MoveCursor(scrollX, scrollY, GlobalContext);
// This is a ceiling division by ColumnCount2. With a bounds height difference of 99,
// visibleHeight-scrollY of 21 and ColumnCount2 of 20, it gives (99+21+19)/20 = 6.
Cursor.nme=(short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight].Y-Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].Y+DINT_TO_INT(visibleHeight-scrollY)+ColumnCount2-1)/ColumnCount2);
// The index of the last item that fits in the page width. When no item fits, it becomes -1.
SetItemIndex((short)(CountFittingItems(GetFirstVisibleColumn(GlobalContext), pageSize.X, GlobalContext)-1), GlobalContext);

// Clearing both flags here lets a later call retry the layout.
if(!HasChildren(GetPageIndex(GlobalContext), GlobalContext) || !IsHovered(GetPageIndex(GlobalContext), GlobalContext)){
Cursor.FlagD=false;
Cursor.FlagC=false;
result=false;
return result;
}

Cursor.PointB.X=(short)(-Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].X+DINT_TO_INT(Cursor.HorizontalScrollValue-scrollX)+GetLeadingOffset(GlobalContext));
Cursor.PointB.Y=(short)(-Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].Y+DINT_TO_INT(Cursor.VerticalScrollValue-scrollY)+GetPageOriginY(GlobalContext));

// The clip origin is shifted back by the part of the scroll that scrollX did not absorb.
regionOrigin=(cmpvisuhandler.VisuPoint)ClipRect.Items[0].__getDeepCopy(GlobalContext);
regionOrigin.X=(short)(regionOrigin.X-DINT_TO_INT(Cursor.HorizontalScrollValue-scrollX));
regionOrigin.Y=(short)(regionOrigin.Y-DINT_TO_INT(Cursor.VerticalScrollValue-scrollY));

// The four slot corners form the rectangle from regionOrigin to regionOrigin plus pageSize. The
// bottom-right slot is replaced by the AddPoints result instead of being edited in place.
Cursor.Slots.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].X=regionOrigin.X;
Cursor.Slots.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].Y=regionOrigin.Y;
Cursor.Slots.Items[(int)f.Visuelembase.Constants2.CornerTopRight].X=(short)(regionOrigin.X+pageSize.X);
Cursor.Slots.Items[(int)f.Visuelembase.Constants2.CornerTopRight].Y=regionOrigin.Y;
Cursor.Slots.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]=f.Visuelembase.AddPoints(regionOrigin, pageSize, GlobalContext);
Cursor.Slots.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft].X=regionOrigin.X;
Cursor.Slots.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft].Y=(short)(regionOrigin.Y+pageSize.Y);

// This must follow the slot writes, because UpdatePageRegions derives its offsets from
// Cursor.Slots.
UpdatePageRegions(pageSize, GlobalContext);
CreateChildElements(GlobalContext);
result=true;
}
}
return result;

}

public virtual bool CanPage(IGlobalContext GlobalContext){
bool result=false;
return result;

}

// The list's hooks that only the table fills; the list itself has no border, columns or poll binding to set.
public virtual bool PollFirstEdge(IGlobalContext GlobalContext){
bool result=false;
return result;

}

public virtual bool SetBorder(bool border, IGlobalContext GlobalContext){
bool result=false;
return result;

}

public virtual bool SetColumnCount(short count, IGlobalContext GlobalContext){
bool result=false;
return result;

}

/// <summary>
/// Only the X of PointA is written. GetPageOriginY reads PointA.Y, which this method leaves alone.
/// The result is false whether or not the cursor exists.
/// </summary>
public virtual bool SetPageOrigin( short originX, IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
bool result=false;

if(Cursor!=f.Visuelembase.Constants2.NullObject){
Cursor.PointA.X=originX;
}
return result;

}

/// <summary>
/// The page index is the visible count from GetVisibleCount with false.
/// </summary>
public virtual short GetPageIndex(IGlobalContext GlobalContext){
short result=0;

result=GetVisibleCount(false, GlobalContext);
return result;

}

public virtual bool AcceptPageInput( short value, IGlobalContext GlobalContext){
bool result=false;
return result;

}

public virtual bool AcceptPageOutput( short value, IGlobalContext GlobalContext){
bool result=false;
return result;

}

/// <summary>
/// The item state is only released on the path where it was usable; a null state or null Items
/// skips the call and the item's Update.
/// </summary>
public virtual void DispatchElementCall( short itemIndex, short column, IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
WinControlState state = null;

state=GetItemAt(itemIndex, GlobalContext).GetBounds(GlobalContext);
if(state!=f.Visuelembase.Constants2.NullObject && state.Items!=f.Visuelembase.Constants2.NullObject){
// CallArgs is a shared member that AttachContent also fills. Only the row, call type and cells are
// set here, so other fields keep their earlier values.
CallArgs.Row=itemIndex;
CallArgs.CallType=f.Visuelemswincontrols.VisuConstants.ItemCall;
CallArgs.Cells=state.Items;
CallArgs.CellCount=state.Index;
CallHandler.ElementCall(this, Visualisation, CallArgs, GlobalContext);
GetItemAt(itemIndex, GlobalContext).Update(GlobalContext);
}
}

/// <summary>
/// Resolves a copy of the point through the chart math, the same way LayoutPages resolves its
/// position.
/// </summary>
public virtual cmpvisuhandler.VisuPoint MapRectangle( cmpvisuhandler.VisuPoint point, short index, IGlobalContext GlobalContext){
point=(cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
cmpvisuhandler.VisuPoint result = new cmpvisuhandler.VisuPoint(GlobalContext);

result=Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
return result;

}

public virtual bool CanScrollPage( short page, long data, IGlobalContext GlobalContext){
bool result=false;
return result;

}

public virtual bool CanScrollBack( short page, IGlobalContext GlobalContext){
bool result=false;
return result;

}

/// <summary>
/// Sets the horizontal page size when all scrollable items share one height. Otherwise it sets a
/// scroll range on EndColumn if they overflow the available width. In either case it then binds
/// BorderRight as EndColumn's scale variable.
/// </summary>
public virtual void ApplyPageSize(IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
bool fits=true;
short itemHeight=0;
short total=0;
short previousTotal=0;
short lastHeight=0;
short heightChanges=0;
short remainder=0;
short available=0;
short index=0;

if(HasElements(GlobalContext)){
// The available width is the clip width, reduced below by LastSelectedIndex when HasChildUpdate is
// set, and by the scroll offset for a selectable list with a scrollbar.
available=(short)(ClipRect.Items[(int)f.Visuelembase.Constants2.CornerTopRight].X-ClipRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].X);

if(HasChildUpdate){
available=(short)(available-LastSelectedIndex);
}

if(HasScrollBar(GlobalContext)){
if(IsSelectable(GlobalContext)){
available=(short)(available-GetScrollOffset(GlobalContext));
}
}

// Walks items from last to first and sums the heights of those that CanScrollTo accepts.
for(index=(short)(GetItemCount2(GlobalContext)-1); index>=0; index+=-1) {
if(CanScrollTo(index, GlobalContext)){
itemHeight=GetItemHeight(index, GlobalContext);
previousTotal=total;
total=(short)(total+itemHeight);

// lastHeight starts at 0, so the first nonzero height counts as one change. This counts
// transitions rather than distinct heights: heights 30, 40, 30 give 3.
if(lastHeight!=itemHeight){
lastHeight=itemHeight;
heightChanges=(short)(heightChanges+1);
}

// This records the state at the first item that pushes the total past the available width.
// remainder is the space left before that item, and it is kept only if earlier items took space.
if(total>available && fits){
if(previousTotal>0){
remainder=(short)(available-previousTotal);
}
fits=false;
}
}
}

// With a single height, the page size is whole items per width: 200 available and 30-high items
// give 6.
if(heightChanges==1){
HorizontalPageSize=(short)(available/lastHeight);
}
else {
// For example, with 100 available and heights 40, 50, 20 from the end, the total first overflows
// at 110 with 10 left. The range becomes 120 over 100.
if(!fits){
EndColumn.SetScrollRange(INT_TO_UDINT((short)(total+remainder)), INT_TO_UDINT(available), GlobalContext);
}
}
}
// This binding runs whether or not HasElements was true.
BorderRight.SetVariable("m_ihorizontalpagesize", this, GlobalContext);
BorderRight.RawValue=INT_TO_DWORD(1)&0xffffffff;
BorderRight.SetForced(true, GlobalContext);
EndColumn.ScaleVariable=BorderRight;

}

public virtual bool IsPageVisible( short page, IGlobalContext GlobalContext){
bool result=false;
return result;

}

/// <summary>
/// Rebuilds Bounds from BaseState, with Extra1 and Extra2 added as width and height. It then
/// derives ClipRect and ContentEnd from those Bounds.
/// </summary>
public virtual void UpdateClientBounds(IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
VisuRectangle delta = new VisuRectangle(GlobalContext);

delta=GetDelta(false, GlobalContext);
topLeft.X=BaseState.X;
topLeft.Y=BaseState.Y;
bottomRight.X=(short)(BaseState.X+BaseState.Extra1);
bottomRight.Y=(short)(BaseState.Y+BaseState.Extra2);
f.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
// ClipRect is a deep copy taken after Bounds is set, so deflating it by the delta leaves Bounds
// unchanged.
ClipRect=(ChildSlots)Bounds.__getDeepCopy(GlobalContext);
f.Visuelembase.DeflateRegion(ClipRect, delta.TopLeft.Y, delta.TopLeft.X, delta.BottomRight.Y, delta.BottomRight.X, GlobalContext);
// ContentEnd is Bounds with both bottom corners moved down by one.
ContentEnd=(ChildSlots)Bounds.__getDeepCopy(GlobalContext);
ContentEnd.Items[(int)f.Visuelembase.Constants2.CornerBottomRight].Y=(short)(ContentEnd.Items[(int)f.Visuelembase.Constants2.CornerBottomRight].Y+1);
ContentEnd.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft].Y=(short)(ContentEnd.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft].Y+1);

if(HasChildUpdate){
ContentElement.SetClientData(Data, GlobalContext);
// The content element sits two below the top edge for border style 8, and one below it otherwise.
if(BorderStyle==8){
ContentElement.Position.Y=(short)(Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopRight].Y+2);
}
else {
ContentElement.Position.Y=(short)(Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopRight].Y+1);
}
ContentElement.UpdateLayout(GlobalContext);
}
}

public virtual bool TryHitPage( long eventType, cmpvisuhandler.VisuPoint hitPoint, cmpvisuhandler.VisuPoint scrollPoint, IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
hitPoint=(cmpvisuhandler.VisuPoint)hitPoint.__getDeepCopy(GlobalContext);
scrollPoint=(cmpvisuhandler.VisuPoint)scrollPoint.__getDeepCopy(GlobalContext);
bool found=false;
short rowCount=0;
short row=0;
ButtonElement view=null;
ChildSlots viewBounds = new ChildSlots(GlobalContext);
short left=0;
short right=0;

// Only a selectable list has a child view whose rows are hit tested; a mouse-down on any other list
// finds no row.
if(HasScrollBar(GlobalContext) & eventType==f.Cmpvisuhandler.EventKind.MouseDown){
if(IsSelectable(GlobalContext)){
view=GetChildView(GlobalContext);
viewBounds=(ChildSlots)view.Bounds.__getDeepCopy(GlobalContext);
left=viewBounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].X;
right=viewBounds.Items[(int)f.Visuelembase.Constants2.CornerTopRight].X;
// The hit must fall within the child view's top-edge X range, with both ends inclusive.
if(left<=scrollPoint.X & scrollPoint.X<=right){
if(IsRefreshNeeded(GlobalContext)){
rowCount=GetVisibleRowCount(GlobalContext);
// Rows are tried in order. The first row SetAnchorCopy accepts becomes Cursor.IndexA, and the
// scroll position is then updated. found ends the loop.
while(!found & row<rowCount){
if(SetAnchorCopy(row, hitPoint, GlobalContext)){
found=true;
Cursor.IndexA=row;
SetRowOffset(true, row, GlobalContext);
UpdateScrollPosition(false, f.Visuelemswincontrols.VisuConstants.UnsetValueB, GlobalContext);
}
else {
row=(short)(row+1);
}
}
}
}
}
}
return found;

}

public virtual bool SelectPage( short page, short column, long data, IGlobalContext GlobalContext){
bool result=false;
return result;

}

/// <summary>
/// The return value stays false on every path. Drawing only happens when Cursor exists and content
/// is also an IRenderHandler.
/// </summary>
public virtual bool AttachContent( IElementBatch content, IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
bool result=false;
VisuRectangle drawRect = new VisuRectangle(GlobalContext);
ValueState state = new ValueState(GlobalContext);
IRenderHandler renderer = null;
cmpvisuhandler.VisuPoint size = new cmpvisuhandler.VisuPoint(GlobalContext);
VisuRectangle contentRect = new VisuRectangle(GlobalContext);
VisuRectangle delta = new VisuRectangle(GlobalContext);
cmpvisuhandler.VisuPoint frame = new cmpvisuhandler.VisuPoint(GlobalContext);

if(Cursor!=f.Visuelembase.Constants2.NullObject){
drawRect=GetContentBounds(true, GlobalContext);

if((renderer=content as IRenderHandler)!=null){
Cursor.ValueC=renderer.ComputeDrawResult(1, drawRect, false, GlobalContext);

// A draw result of -1 stops the method before any drawing or render call.
if(Cursor.ValueC==-1){
return result;
}

state.Point=CreateRenderInfo(GlobalContext);
// The render info point is negated, so (5,8) becomes (-5,-8) and the content is drawn shifted the
// opposite way.
state.Point.X=(short)(state.Point.X* -1);
state.Point.Y=(short)(state.Point.Y* -1);
state.Scale=1f;

contentRect=GetContentBounds(false, GlobalContext);
delta=GetDelta(false, GlobalContext);
frame=CreateFrameBounds(false, GlobalContext);
size=GetContentSize(GlobalContext);
// The drawn size is the content size minus both delta edges and the frame.
size.X=(short)(size.X-delta.TopLeft.X-delta.BottomRight.X-frame.X);
size.Y=(short)(size.Y-delta.TopLeft.Y-delta.BottomRight.Y-frame.Y);
content.DrawZoomed(contentRect, size, state, GlobalContext);

LayoutInto(renderer, GlobalContext);

// FlagC is set by LayoutPages. The segments and their conditions match the cell layouts that
// UpdatePageRegions fills, so only filled layouts are styled.
if(Cursor.FlagC){
ApplyPageStyle(renderer, (short)0, GlobalContext);

if(HasSelection(GlobalContext)){
ApplyPageStyle(renderer, (short)1, GlobalContext);
}

if(HasScrollBar(GlobalContext)){
ApplyPageStyle(renderer, (short)2, GlobalContext);
}
if(HasSelection(GlobalContext) & HasScrollBar(GlobalContext)){
ApplyPageStyle(renderer, (short)3, GlobalContext);
}
}

// The render call to the handler comes after the content and page styles are drawn.
CallArgs.CallType=f.Visuelemswincontrols.VisuConstants.RenderCall;
CallArgs.RenderHandler=renderer;
CallHandler.ElementCall(this, Visualisation, CallArgs, GlobalContext);
}
}
return result;

}

public virtual short GetPageOffset( short page, short offset, IGlobalContext GlobalContext){
short result=0;
return result;

}

/// <summary>
/// Mouse down, mouse up, dialog closed and mouse move each map to their own command code. Every
/// other event maps to Method0.
/// </summary>
public virtual short GetCommandCode( long eventType, IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
short result=0;
short command=0;

if(eventType==f.Cmpvisuhandler.EventKind.MouseDown){
command=f.Visuelemswincontrols.VisuConstants.Method3;
}
else if(eventType==f.Cmpvisuhandler.EventKind.MouseUp){
command=f.Visuelemswincontrols.VisuConstants.Method7;
}
else if(eventType==f.Cmpvisuhandler.EventKind.DialogClosed){
command=f.Visuelemswincontrols.VisuConstants.Method1;
}
else if(eventType==f.Cmpvisuhandler.EventKind.MouseMove){
command=f.Visuelemswincontrols.VisuConstants.Method6;
}
else {
command=f.Visuelemswincontrols.VisuConstants.Method0;
}
result=command;
return result;

}

/// <summary>
/// Returns 0 when Cursor is the null object.
/// </summary>
public virtual short GetPageOriginY(IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
short result=0;
short originY=0;

if(Cursor!=f.Visuelembase.Constants2.NullObject){
originY=Cursor.PointA.Y;
}
result=originY;
return result;

}

public virtual bool CanMovePage( short page, long data, IGlobalContext GlobalContext){
bool result=false;
return result;

}

/// <summary>
/// segment indexes Cursor.CellLayouts directly. Callers pass 0 to 3, each under the same condition
/// that UpdatePageRegions used to fill that layout.
/// </summary>
public virtual void ApplyPageStyle( IRenderHandler renderer, short segment, IGlobalContext GlobalContext){
renderer.CheckDrawState(segment, Cursor.CellLayouts[segment].Index, Cursor.CellLayouts[segment].FlagA, Cursor.CellLayouts[segment].FlagB, Cursor.CellLayouts[segment].Position.X, Cursor.CellLayouts[segment].Position.Y, GlobalContext);

}

public virtual bool IsPageEnabled( bool enabled, IGlobalContext GlobalContext){
bool result=false;
return result;

}

public virtual bool GetPagingMode(IGlobalContext GlobalContext){
bool result=false;
return result;

}

public virtual bool CanRefresh( long data, IGlobalContext GlobalContext){
bool result=false;
return result;

}

/// <summary>
/// The client-bound answer is simply HasChildUpdate.
/// </summary>
public virtual bool GetClientBound(IGlobalContext GlobalContext){
bool result=false;

result=HasChildUpdate;
return result;

}

public virtual short GetItemCount(IGlobalContext GlobalContext){
short result=0;

result=GetItemCount2(GlobalContext);
return result;

}

public virtual short GetNoPageIndex(IGlobalContext GlobalContext){
short result=0;

result=-1;
return result;

}

/// <summary>
/// Layout 0 is the page body placed at the clip's offset from the slot region. Layout 1 is added
/// when there is a selection and sits at Y 0 with the item-bounds height. Layout 2 is added for a
/// scrollbar and sits at X 0 with the item-bounds width. Layout 3, the corner at 0,0, is added when
/// both apply. FlagA and FlagB mark the zero X and zero Y placements.
/// </summary>
public virtual void UpdatePageRegions( cmpvisuhandler.VisuPoint pageSize, IGlobalContext GlobalContext){
pageSize=(cmpvisuhandler.VisuPoint)pageSize.__getDeepCopy(GlobalContext);
cmpvisuhandler.VisuPoint frame = new cmpvisuhandler.VisuPoint(GlobalContext);
cmpvisuhandler.VisuPoint itemBounds = new cmpvisuhandler.VisuPoint(GlobalContext);
ChildSlots region = new ChildSlots(GlobalContext);
ChildSlots clip = new ChildSlots(GlobalContext);
short offsetX=0;
short offsetY=0;
short border=0;

frame=CreateFrameBounds(true, GlobalContext);
itemBounds=ComputeItemBounds(true, GlobalContext);
// The extra pixel is dropped for border style 8. If ForwardIndex returns 150 and frame.X is 4, the
// body width is 150-4+1 = 147.
border=1;

if(BorderStyle==8){
border=0;
}
region=Data.GlobalData.ChartMath.GetRegionOffset(Cursor.Slots, GlobalContext);
clip=Data.GlobalData.ChartMath.GetRegionOffset(ClipRect, GlobalContext);
// The offset is how far the clip origin lies from the page's slot region origin.
offsetX=(short)(clip.Items[0].X-region.Items[0].X);
offsetY=(short)(clip.Items[0].Y-region.Items[0].Y);
Cursor.CellLayouts[0].size.X=(short)(Data.GlobalData.ChartMath.ForwardIndex(pageSize.X, GlobalContext)-frame.X+border);
Cursor.CellLayouts[0].size.Y=(short)(Data.GlobalData.ChartMath.ForwardCount(pageSize.Y, GlobalContext)-frame.Y+border);
Cursor.CellLayouts[0].Position.X=offsetX;
Cursor.CellLayouts[0].Position.Y=offsetY;
Cursor.CellLayouts[0].FlagA=false;
Cursor.CellLayouts[0].FlagB=false;

if(HasSelection(GlobalContext)){
Cursor.CellLayouts[1].size.X=(short)(Data.GlobalData.ChartMath.ForwardIndex(pageSize.X, GlobalContext)-frame.X+border);
Cursor.CellLayouts[1].size.Y=(short)(itemBounds.Y-frame.Y+border);
Cursor.CellLayouts[1].Position.X=offsetX;
Cursor.CellLayouts[1].Position.Y=0;
Cursor.CellLayouts[1].FlagA=false;
Cursor.CellLayouts[1].FlagB=true;
}

if(HasScrollBar(GlobalContext)){
Cursor.CellLayouts[2].size.X=(short)(itemBounds.X-frame.X+border);
Cursor.CellLayouts[2].size.Y=(short)(Data.GlobalData.ChartMath.ForwardCount(pageSize.Y, GlobalContext)-frame.Y+border);
Cursor.CellLayouts[2].Position.X=0;
Cursor.CellLayouts[2].Position.Y=offsetY;
Cursor.CellLayouts[2].FlagA=true;
Cursor.CellLayouts[2].FlagB=false;
}

if(HasSelection(GlobalContext) & HasScrollBar(GlobalContext)){
Cursor.CellLayouts[3].size.X=(short)(itemBounds.X-frame.X+border);
Cursor.CellLayouts[3].size.Y=(short)(itemBounds.Y-frame.Y+border);
Cursor.CellLayouts[3].Position.X=0;
Cursor.CellLayouts[3].Position.Y=0;
Cursor.CellLayouts[3].FlagA=true;
Cursor.CellLayouts[3].FlagB=true;
}
}

public virtual void UpdatePageEntry( short page, IGlobalContext GlobalContext){
__Generated.__GlobalContext f = (__Generated.__GlobalContext)GlobalContext;
ElementBase7 entry = new ElementBase7(GlobalContext);
short left=0;

// The entry takes its rectangle from the selected index, but its left edge comes from the draw
// context at index 0, so it starts where the first one starts.
entry.Rectangle=CreateDrawContext(0, page, GlobalContext);
left=entry.Rectangle.TopLeft.X;
entry.Rectangle=CreateDrawContext(GetSelectedIndex(GlobalContext), page, GlobalContext);
entry.Rectangle.TopLeft.X=left;

// When IsDirty2 holds, the rectangle is inflated by Option3 before it is cloned.
if(IsDirty2(GlobalContext)){
f.Visuelembase.InflateRect(entry.Rectangle, f.Visuelemswincontrols.VisuConstants.Option3, GlobalContext);
}
entry.Rectangle=Data.GlobalData.ChartMath.CloneBounds(entry.Rectangle, GlobalContext);
// The mask keeps only the low 32 bits of the combined flags.
entry.Flags=GetCombinedFlags(page, GlobalContext)&0xffffffff;
RefreshRow(entry, page, GlobalContext);

}
#endregion
}
}
