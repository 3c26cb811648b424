/*
 * Keeps track of which visual element is bound to each input slot inherited from InputSlotTable,
 * and of one CurrentElement that the query methods report. AttachElement, ReleaseElement,
 * DetachElement, HandleHit, IsAttached and ConfirmPending all start from the slot that
 * FindSlotIndex picks for an event, then bind, mark or detach it, while DetachSlot and ClearSlot
 * do the teardown. An ElementFlags entry is set by AttachElement and reset by ClearFlags, and it
 * shields its slot from ClearSlot. When the slot and reset methods change CurrentElement, they
 * also refresh LastTickCount through TouchTimestamp.
 */
using System;
using System.Runtime.CompilerServices; 
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class VisualElementGroup : InputSlotTable
{
    /// <summary>
    /// Holds one flag per slot index, set when AttachElement claims that slot. While a flag is set,
    /// ClearSlot returns early and AttachElement ignores further attaches to that slot.
    /// </summary>
    public	System.Boolean[]	ElementFlags;
    public	ClientData2	ClientData2;
    public	PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC	CurrentElement;
    public	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint	Handler;
    public	System.Int64	LastTickCount;

    public VisualElementGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;

		Reset2(false,false,GlobalContext);
	}

public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
	base.__init(GlobalContext);
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		ElementFlags = __CREATE_4(new System.Int32[]{6},GlobalContext);
		ClientData2 = default(ClientData2);
		CurrentElement = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
		Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		LastTickCount = (System.Int64)0;
	}
	public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		VisualElementGroup temp = new VisualElementGroup(GlobalContext);
		temp.__MOVE(this,GlobalContext);
		return temp;
	}

	/// <summary>
	/// Slots and ElementFlags go through __ArrayCopy.__MOVE into this object's own arrays, which
	/// keep their identity, and Handler is deep-copied. CurrentElement ends up as the same object
	/// the source holds.
	/// </summary>
	public override void __MOVE(System.Object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
		VisualElementGroup __tmp=(VisualElementGroup)obj;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__tmp.Slots,Slots,GlobalContext);
		ClientData=__tmp.ClientData;
		RenderContext=__tmp.RenderContext;
		NestingDepth=__tmp.NestingDepth;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__tmp.ElementFlags,ElementFlags,GlobalContext);
		ClientData2=__tmp.ClientData2;
		CurrentElement=__tmp.CurrentElement;
		Handler=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__tmp.Handler.__getDeepCopy(GlobalContext);
		LastTickCount=__tmp.LastTickCount;
	}
public override System.Boolean Reset2(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__init(GlobalContext);
System.Boolean __unnamed;
__unnamed = false;
/* return __unnamed */
return __unnamed;
}
/// <summary>
/// Differs from ResetState only by the ClearSlotFlags call and by returning nothing.
/// </summary>
public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Int16 index = 0;
TouchTimestamp(GlobalContext);
Handler.X = (System.Int16)0;
Handler.Y = (System.Int16)0;
ClearSlotFlags(GlobalContext);
CurrentElement = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
}
/// <summary>
/// Before the slot is cleared, an element still bound to it is handed ClientData2 and the binding
/// is passed to SendSpecialRelease. ClearSlot then leaves the slot alone if its ElementFlags entry is set.
/// </summary>
public virtual void DetachSlot(System.Int16 slotIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// The binding is read after SetClientData and then sent. ClearSlot runs even when no element is
// bound, so an unflagged empty slot still gets InUse reset.
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
if (! (Object.ReferenceEquals(Slots[slotIndex].Binding.blu,__InternalContext.Visuelembase.Constants2.NullObject))) {
Slots[slotIndex].Binding.blu.SetClientData(ClientData2,GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBinding value;
value = Slots[slotIndex].Binding;
__InternalContext.Visuelembase.SendSpecialRelease(ClientData2,value,GlobalContext);
}
ClearSlot(slotIndex,GlobalContext);
}
public virtual void UpdateHandler(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value1;
value1 = visuEvent;
System.Boolean value;
// Handler is replaced with the event's point only when NeedsRefresh is true. Otherwise it keeps
// its previous point, which Reset and ResetState set to 0,0.
value = NeedsRefresh(value1,GlobalContext);
if (value) {
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint value2;
value2 = __InternalContext.Visuelembase.GetEventPoint(visuEvent,GlobalContext);
Handler = value2;
}
}
}
public virtual System.Boolean HandleHit(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// Returns true whenever FindSlotIndex finds a slot with a bound element, whether or not that slot
// gets detached; a negative index or an unbound slot gives false. For example, if slot 2 holds an
// element whose ContainsPoint rejects the event point, DetachSlot(2) runs and true is returned.
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Boolean value = default(System.Boolean);
System.Int16 index = 0;
ZoomableElement previous = new ZoomableElement(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value1;
value1 = visuEvent;
System.Int16 value3;
System.Int16 value2;
value2 = FindSlotIndex(value1,GlobalContext);
value3 = value2;
index = value3;
if (! (index < 0)) {
if (! (Object.ReferenceEquals(Slots[index].Binding.blu,__InternalContext.Visuelembase.Constants2.NullObject))) {
// CloneSummary is called with the slot's ccf before the hit test, and again after the possible
// detach with the value it returned here; the second result is discarded.
previous = RenderContext.CloneSummary(Slots[index].Binding.ccf,GlobalContext);
System.Boolean value4;
System.Boolean value5;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint value6;
value6 = __InternalContext.Visuelembase.GetEventPoint(visuEvent,GlobalContext);
value5 = Slots[index].Binding.blu.ContainsPoint(value6,GlobalContext);
value4 = value5;
// The non-short-circuit | runs both tests. The slot is detached when the point lies outside the
// element or when CurrentElement is Constants2.NullObject.
if (! (value4) | Object.ReferenceEquals(CurrentElement,__InternalContext.Visuelembase.Constants2.NullObject)) {
DetachSlot(index,GlobalContext);
}
RenderContext.CloneSummary(previous,GlobalContext);
value = true;
}
}
return value;
}
///** Returns true if the given element lies under the mouse */
public virtual System.Boolean IsAttached(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// True only when FindSlotIndex finds a slot for the event and that slot's blu is the same object
// as element; a negative index gives false.
System.Boolean value = default(System.Boolean);
System.Int16 index = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value1;
value1 = visuEvent;
System.Int16 value3;
System.Int16 value2;
value2 = FindSlotIndex(value1,GlobalContext);
value3 = value2;
index = value3;
if (! (index < 0)) {
value = Object.ReferenceEquals(Slots[index].Binding.blu,element);
}
return value;
}
public virtual void DetachFlagged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
// Walks indices 0 through Constants2.ShortFive inclusive and detaches every slot marked InUse. A
// slot whose ElementFlags entry is set still gets SetClientData and SendSpecialRelease from
// DetachSlot, but it is not cleared.
System.Int16 index = 0;
for (index = (System.Int16)0; !(index > __InternalContext.Visuelembase.Constants2.ShortFive); index++){
if (Slots[index].InUse) {
DetachSlot(index,GlobalContext);
}
}
}
public virtual void ClearFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Int16 index = (System.Int16)0;
for (index = (System.Int16)0; !(index > __InternalContext.Visuelembase.Constants2.ShortFive); index++){
ElementFlags[index] = false;
}
}
public virtual void DetachElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// Detaches only when the event's slot is bound to this very element through blu; an element held
// only in eud does not count.
System.Int16 index = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value1;
value1 = visuEvent;
System.Int16 value3;
System.Int16 value2;
value2 = FindSlotIndex(value1,GlobalContext);
value3 = value2;
index = value3;
if (! (index < 0)) {
if (Object.ReferenceEquals(Slots[index].Binding.blu,element)) {
DetachSlot(index,GlobalContext);
}
}
}
public override void Initialize(ClientData2 ClientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
// Keeps the client data in ClientData2 before passing it on to the base class, because DetachSlot
// hands ClientData2 to the bound element and to SendSpecialRelease.
ClientData2 = ClientData;
ClientData2 value;
value = ClientData;
base.Initialize(value,GlobalContext);
}
public virtual System.Boolean ResetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
// The result stays false. Neither the slots nor ElementFlags are touched, only the timestamp, the
// Handler coordinates and CurrentElement.
System.Boolean value = default(System.Boolean);
TouchTimestamp(GlobalContext);
Handler.X = (System.Int16)0;
Handler.Y = (System.Int16)0;
CurrentElement = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
return value;
}
///** Returns true if the given element or any submitted element is the focused element */
public virtual System.Boolean ContainsElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Boolean value = default(System.Boolean);
System.Int16 index = 0;
// ReferenceEquals returns true for two nulls, so a null element matches an unset CurrentElement.
if (Object.ReferenceEquals(CurrentElement,element)) {
value = true;
return value;
}
for (index = (System.Int16)0; !(index > __InternalContext.Visuelembase.Constants2.ShortFive); index++){
if (Slots[index].InUse) {
if (Object.ReferenceEquals(Slots[index].Binding.blu,CurrentElement)) {
if (! (Object.ReferenceEquals(Slots[index].Binding.eud,__InternalContext.Visuelembase.Constants2.NullObject))) {
if (Object.ReferenceEquals(Slots[index].Binding.eud,element)) {
value = true;
return value;
}
}
}
}
}
/* return value */
return value;
}
///** Registers the given element at the register */
public virtual void AttachElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// With NestingDepth above zero and an existing slot, element is only stored in that slot's eud and
// nothing else changes. Otherwise the slot is found or allocated, flagged, and may become
// CurrentElement. For example, with NestingDepth 0, FindSlotIndex returning -1 and AllocateSlot
// returning 3, ElementFlags[3] is set. Then, if NeedsRefresh is true and element differs from
// CurrentElement, LastTickCount is refreshed and CurrentElement becomes element.
System.Int16 index = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value1;
value1 = visuEvent;
System.Int16 value3;
System.Int16 value2;
value2 = FindSlotIndex(value1,GlobalContext);
value3 = value2;
index = value3;
if (NestingDepth > (System.Int16)0 & index >= (System.Int16)0) {
PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC value;
value = element;
Slots[index].Binding.eud = value;
}
else {
System.Int16 value5;
if (index < 0) {
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value4;
value4 = visuEvent;
System.Int16 value6;
System.Int16 value7;
value7 = AllocateSlot(element,value4,GlobalContext);
value6 = value7;
value5 = value6;
} else {
value5 = index;
}
index = value5;
if (index < 0) {
return;
}
// A slot already flagged since the last ClearFlags is left as is, so another attach to it changes
// nothing.
if (ElementFlags[index]) {
return;
}
ElementFlags[index] = true;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value8;
value8 = visuEvent;
System.Boolean value;
System.Boolean value9;
value9 = NeedsRefresh(value8,GlobalContext);
value = value9;
if (value) {
if (! (Object.ReferenceEquals(CurrentElement,element))) {
TouchTimestamp(GlobalContext);
}
PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC value10;
value10 = element;
CurrentElement = value10;
}
}
}
public virtual void ReleaseElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// Detaches the event's slot only when it holds element in neither blu nor eud and NestingDepth is
// zero or below; a slot bound to element itself is kept.
System.Int16 index = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value1;
value1 = visuEvent;
System.Int16 value3;
System.Int16 value2;
value2 = FindSlotIndex(value1,GlobalContext);
value3 = value2;
index = value3;
if (! (index < 0)) {
if (! (Object.ReferenceEquals(Slots[index].Binding.blu,element)) & ! (Object.ReferenceEquals(Slots[index].Binding.eud,element))) {
if (! (NestingDepth > (System.Int16)0)) {
DetachSlot(index,GlobalContext);
}
}
}
}
public virtual System.Boolean NeedsRefresh(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Boolean value = default(System.Boolean);
System.Boolean value1 = default(System.Boolean);
System.Boolean value2 = default(System.Boolean);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value3;
value3 = visuEvent;
PELTELOR.ElreVia.ConvertedIECCode.IntWrapper value4;
value4 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper value5;
value5 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
System.Boolean value7;
value7 = __InternalContext.Visuelembase.GetTouchId(value3,value4,value5,GlobalContext);
value2 = value5.value;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value12;
value12 = visuEvent;
PELTELOR.ElreVia.ConvertedIECCode.IntWrapper value13;
value13 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper value14;
value14 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
System.Boolean value16;
// This call decides the result: true when it sets its BoolWrapper flag or when it returns false.
// For example, flag false and return true give false, and a false return gives true whatever the
// flag.
value16 = __InternalContext.Visuelembase.GetTouchId(value12,value13,value14,GlobalContext);
value2 = value14.value;
value1 = ! (value16);
value = value2 | value1;
return value;
}
public virtual void ClearSlot(System.Int16 slotIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// A flagged slot is left untouched. Otherwise its binding and InUse are reset, and when its blu is
// CurrentElement, CurrentElement is cleared and the timestamp refreshed. Because ReferenceEquals
// treats two nulls as equal, clearing an empty slot also refreshes the timestamp while
// CurrentElement is unset.
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
if (ElementFlags[slotIndex]) {
return;
}
if (Object.ReferenceEquals(Slots[slotIndex].Binding.blu,CurrentElement)) {
CurrentElement = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
TouchTimestamp(GlobalContext);
}
Slots[slotIndex].Binding.blu = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
Slots[slotIndex].Binding.eud = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
Slots[slotIndex].Binding.eue = false;
Slots[slotIndex].InUse = false;
}
///** Gets the tool tip for the focus element */
public virtual System.Char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
System.Char[] value = default(System.Char[]);
System.Int16 index = 0;
if (Object.ReferenceEquals(CurrentElement,__InternalContext.Visuelembase.Constants2.NullObject)) {
return value;
}
value = CurrentElement.GetTooltip(GlobalContext);
if (Object.ReferenceEquals(value,__InternalContext.Visuelembase.Constants2.NullObject)) {
// Falls back to the eud of in-use slots bound to CurrentElement. The loop does not stop at a
// match, so the tooltip of the last such slot is returned.
for (index = (System.Int16)0; !(index > __InternalContext.Visuelembase.Constants2.ShortFive); index++){
if (Slots[index].InUse) {
if (Object.ReferenceEquals(Slots[index].Binding.blu,CurrentElement)) {
if (! (Object.ReferenceEquals(Slots[index].Binding.eud,__InternalContext.Visuelembase.Constants2.NullObject))) {
value = Slots[index].Binding.eud.GetTooltip(GlobalContext);
}
}
}
}
}
return value;
}
///** Gets the focus element */
public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC GetTopElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC value;
value = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
System.Int16 index = 0;
if (! (Object.ReferenceEquals(CurrentElement,__InternalContext.Visuelembase.Constants2.NullObject))) {
// Unlike GetTooltip, this returns the eud of the first matching slot. With no match,
// CurrentElement itself is returned, and a CurrentElement equal to Constants2.NullObject gives the
// default value.
for (index = (System.Int16)0; !(index > __InternalContext.Visuelembase.Constants2.ShortFive); index++){
if (Slots[index].InUse) {
if (Object.ReferenceEquals(Slots[index].Binding.blu,CurrentElement)) {
if (! (Object.ReferenceEquals(Slots[index].Binding.eud,__InternalContext.Visuelembase.Constants2.NullObject))) {
PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC value1;
value1 = Slots[index].Binding.eud;
value = value1;
return value;
}
}
}
}
PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC value2;
value2 = CurrentElement;
value = value2;
}
/* return value */
return value;
}
public virtual System.Boolean ConfirmPending(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// True when FindSlotIndex finds no slot, or when NestingDepth is above zero and the slot's eud is
// element with eue still false. That second case sets eue, so the next call for the same slot
// returns false until ClearSlot resets eue.
System.Boolean value = default(System.Boolean);
System.Int16 index = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent value1;
value1 = visuEvent;
System.Int16 value3;
System.Int16 value2;
value2 = FindSlotIndex(value1,GlobalContext);
value3 = value2;
index = value3;
value = index < (System.Int16)0;
if (NestingDepth > (System.Int16)0 & ! (value)) {
if (Object.ReferenceEquals(Slots[index].Binding.eud,element) & ! (Slots[index].Binding.eue)) {
Slots[index].Binding.eue = true;
value = true;
}
}
/* return value */
return value;
}
public override void OnShutdown(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
}
public virtual void TouchTimestamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// Environment.TickCount is a 32-bit millisecond count that wraps to negative values after about
// 24.9 days. Widening it to Int64 keeps the sign, so LastTickCount can be negative.
LastTickCount = System.Environment.TickCount;
}
}

}
