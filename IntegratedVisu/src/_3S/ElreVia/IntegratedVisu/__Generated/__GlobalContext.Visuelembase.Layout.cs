/*
 * Lays out, repaints and routes keyboard input for visual elements, with every method reading and
 * writing state through the shared __GlobalContext and the caller's ClientData2. RefreshScrollArea
 * paints the two regions that lie before and after an element's rectangle along the axis that hip
 * reports. CommitElementLayout and CommitElementDirect size the element through gwx and then
 * either hip or FitRectToAspect, and pass the result to ahg. When HasViewTransform finds a
 * non-identity transform in bkc.ezy, they send the rectangle through an EditRequest and pass it to
 * ahg a second time. HandleInputEvent screens events by source, lock state and ItemHolder phase,
 * then maps flag codes to ads or adp calls, removing the DefaultFour bit from Sequence while it
 * works and putting it back before returning.
 */
using _3S.ElreVia.VisuInterfaceExtensions;

using _3S.ElreVia.VisuGenerated;
namespace _3S.ElreVia.IntegratedVisu.__Generated
{
public partial class __GlobalContext : _3S.ElreVia.ConvertedIECCode.IGlobalContext3, _3S.ElreVia.ConvertedIECCode.IGlobalContext2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy8, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy7, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy6, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy5, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy4, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy3, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess7, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess6, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess5, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess4, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess3, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess, _3S.ElreVia.ConvertedIECCode.IGlobalContext, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess
{
public partial class __Visuelembase 
{
 /// <summary>
 /// Always returns false. The paint work is wrapped in ahg.sr(1) … sr(0), and, when hie is true, in
 /// cyd(1) … cyd(0), with the closing calls in the reverse order of the opening ones. Both bop
 /// calls must stay inside those pairs.
 /// </summary>
 public bool RefreshScrollArea( _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle elementRect;
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fillRect;
 bool horizontal;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots;
 short scrollOffset;
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint elementSize;
 elementRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
 fillRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
 horizontal = false;
 colors = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
 look = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
 slots = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
 scrollOffset = 0;
 elementSize = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 // Both colours come from the same style key, with 4294967295 as the default. The mask keeps the
 // value within 32 bits.
 colors.PrimaryColor = context.Visuelembase.Commands.Style.GetColor("Visualization-Background-Color", 4294967295L, (_3S.ElreVia.ConvertedIECCode.LongWrapper)null, GlobalContext) & 4294967295L;
 colors.SecondaryColor = context.Visuelembase.Commands.Style.GetColor("Visualization-Background-Color", 4294967295L, (_3S.ElreVia.ConvertedIECCode.LongWrapper)null, GlobalContext) & 4294967295L;
 look.Version = 0;
 look.ValueA = 0;
 look.ValueB = 0;
 // elementRect is taken from __getDeepCopy of PrimaryStore, so edits to elementRect go to that
 // object. Only reads of clientData.PrimaryStore follow.
 elementRect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)clientData.PrimaryStore.__getDeepCopy(GlobalContext);
 elementSize = context.Visuelembase.gwx(visualisation, false, false, GlobalContext);
 {
 _3S.ElreVia.ConvertedIECCode.BoolWrapper horizontalWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
 _3S.ElreVia.ConvertedIECCode.ShortWrapper offsetWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(0);
 // hip returns the axis and the scroll offset through the two wrappers, which are read back right
 // after the call.
 context.Visuelembase.hip(clientData, elementSize, elementRect, horizontalWrapper, offsetWrapper, GlobalContext);
 horizontal = horizontalWrapper.value;
 scrollOffset = offsetWrapper.value;
 }
 clientData.GlobalData.ahg.sr(1, clientData, GlobalContext);
 if (context.Visuelembase.hie(GlobalContext))
 {
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 target = clientData;
 clientData.GlobalData.ahg.cyd(1, target, GlobalContext);
 }
 // First region: it starts at the origin, spans the full store extent across the axis, and stops
 // one pixel before the element's leading edge. Example, horizontal: TopLeft.X = 50 and store
 // Bottom.Y = 200 give (0,0)-(49,200). If TopLeft.X is 0, Max clamps the right edge to 0 instead
 // of -1.
 if (horizontal)
 {
 fillRect.BottomRight.Y = clientData.PrimaryStore.BottomRight.Y;
 // The subtraction is done in int and then cast to short before Max compares it.
 fillRect.BottomRight.X = System.Math.Max((short)0, (short)(elementRect.TopLeft.X - 1));
 }
 else
 {
 fillRect.BottomRight.X = clientData.PrimaryStore.BottomRight.X;
 fillRect.BottomRight.Y = System.Math.Max((short)0, (short)(elementRect.TopLeft.Y - 1));
 }
 fillRect.TopLeft.X = 0;
 fillRect.TopLeft.Y = 0;
 context.Visuelembase.Cq(fillRect.TopLeft, fillRect.BottomRight, slots, GlobalContext);
 clientData.GlobalData.ahg.bop(slots, 0, look, colors, true, clientData, clientData.PaintBuffer, false, GlobalContext);
 // From here on, the second region is described from the element's far edge plus scrollOffset.
 fillRect.TopLeft = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) elementRect.TopLeft.__getDeepCopy(GlobalContext);
 // Example, horizontal: elementRect.BottomRight.X = 150 and scrollOffset = 10 give the corner
 // (160,0). Cq then takes the area from that corner to the store's BottomRight.
 if (horizontal)
 {
 fillRect.BottomRight.Y = 0;
 fillRect.BottomRight.X = (short)(elementRect.BottomRight.X + scrollOffset);
 }
 else
 {
 fillRect.BottomRight.X = 0;
 fillRect.BottomRight.Y = (short)(elementRect.BottomRight.Y + scrollOffset);
 }
 // Unlike the first Cq call, this one uses fillRect.BottomRight and the store corner, not
 // fillRect.TopLeft.
 context.Visuelembase.Cq(fillRect.BottomRight, clientData.PrimaryStore.BottomRight, slots, GlobalContext);
 context.Visuelembase.Bi(slots, 0, 0, -10, -10, GlobalContext);
 clientData.GlobalData.ahg.bop(slots, 0, look, colors, true, clientData, clientData.PaintBuffer, false, GlobalContext);
 if (context.Visuelembase.hie(GlobalContext))
 {
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 target = clientData;
 clientData.GlobalData.ahg.cyd(0, target, GlobalContext);
 }
 clientData.GlobalData.ahg.sr(0, clientData, GlobalContext);
 return result;
 }
 /// <summary>
 /// Returns false, leaving selectable untouched, when the element or its client data equals
 /// NullObject. Otherwise it stores the IElementLayoutHandler cast result, which may be null, in
 /// selectable.value and returns true only if the cast succeeded.
 /// </summary>
 public bool TryGetSelectable( _3S.ElreVia.VisuGenerated.IVisualElementIEC element, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper selectable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 if ((object)element == context.Visuelembase.Constants2.NullObject)
 {
 return result;
 }
 else if ((object)element.GetClientData(GlobalContext) == context.Visuelembase.Constants2.NullObject)
 {
 return result;
 }
 else
 {
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler handler;
 bool found;
 // The 'as' cast yields null for elements that do not implement the interface. It does not throw.
 handler = (object)element as _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler;
 object handlerObject = handler;
 selectable.value = handler;
 found = !( handlerObject == null );
 result = found;
 return result;
 }
 }
 /// <summary>
 /// Always returns 0. Its only effect is the ProcessText call on the selected element's handler.
 /// </summary>
 public long ProcessElementSelection( _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 long result = 0;
 short elementCount = 0;
 _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elements = null;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler handler = null;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState elementState = null;
 // Nothing happens while ItemHolder.adm reports PhaseZero.
 if ( ! (context.Visuelembase.Commands.ItemHolder.adm(GlobalContext) == context.Visuelembase.Constants.PhaseZero))
 {
 {
 _3S.ElreVia.ConvertedIECCode.ShortWrapper countWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(0);
 // The array length is not used for the bounds check. GetElementArray returns the usable count
 // through countWrapper.
 _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elementArray = visualisation.GetElementArray(countWrapper, GlobalContext);
 elementCount = countWrapper.value;
 elements = elementArray;
 }
 elementState = clientData.InputData.afe;
 // PrimarySlots[0] must lie in 0..elementCount-1 before it is used as an index. A negative value
 // or one past the count skips the handler call. The '&' evaluates both comparisons, and both are
 // side-effect free.
 if (elementState.PrimarySlots[0] >= 0 & elementState.PrimarySlots[0] < elementCount)
 {
 _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper handlerWrapper = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
 bool isSelectable;
 isSelectable = context.Visuelembase.TryGetSelectable(elements[(int)elementState.PrimarySlots[0]], handlerWrapper, GlobalContext);
 // Casting a null wrapper value succeeds. The handler is only dereferenced after isSelectable
 // confirms it is non-null.
 handler = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler) handlerWrapper.value;
 if (isSelectable)
 {
 handler.ProcessText(elementState, context.Visuelembase.Commands.ItemHolder.adt(GlobalContext), context.Visuelembase.Commands.ItemHolder.adk(GlobalContext), context.Visuelembase.Commands.ItemHolder.adi(GlobalContext), 0, 0, GlobalContext);
 }
 }
 }
 return result;
 }
 /// <summary>
 /// Shrinks size to fit inside the box (0,0)-rect.BottomRight while keeping size's aspect ratio. It
 /// centres the result in that box and writes it into rect with __MOVE. rect.TopLeft is never read.
 /// heightMatched reports which axis was matched. Always returns false.
 /// </summary>
 public bool FitRectToAspect( _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, _3S.ElreVia.ConvertedIECCode.BoolWrapper heightMatched, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 // size is rebound to its __getDeepCopy result, and only that object is edited below.
 size = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) size.__getDeepCopy(GlobalContext);
 bool result = false;
 float rectRatio;
 float sizeRatio;
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center;
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fitted;
 rectRatio = (float)0;
 sizeRatio = (float)0;
 center = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 fitted = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
 // When client data is not ready, or either height is 0, the method returns before any division.
 // In that case rect and heightMatched are left unchanged.
 if ( ! clientData.IsReady)
 {
 return result;
 }
 else if (rect.BottomRight.Y == 0 | size.Y == 0)
 {
 return result;
 }
 // Multiplying by 1f forces float division. Integer division would truncate the ratio, for example
 // 3/2 to 1.
 rectRatio = (float)(rect.BottomRight.X * 
(float)1f / rect.BottomRight.Y);
 sizeRatio = (float)(size.X * 
(float)1f / size.Y);
 // Example: box (200,100) has ratio 2.0 and size (400,100) has ratio 4.0. Size is wider, so the
 // width is matched: X = 200, Y = 200/4 = 50, heightMatched = false.
 if (sizeRatio > rectRatio)
 {
 size.X = rect.BottomRight.X;
 size.Y = (short)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(size.X / 
sizeRatio));
 heightMatched.value = false;
 }
 else
 {
 // Example: box (200,100) and size (100,100) give ratio 1.0 ≤ 2.0, so the height is matched: Y =
 // 100, X = 100, heightMatched = true.
 size.Y = rect.BottomRight.Y;
 size.X = (short)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(size.Y * 
sizeRatio));
 heightMatched.value = true;
 }
 // Centring uses integer halves. For the width-matched example, the centre is (100,50), TopLeft is
 // (0,25) and BottomRight is (200,75). For the height-matched example, TopLeft is (50,0) and
 // BottomRight is (150,100).
 center.X = (short)(rect.BottomRight.X / 2);
 center.Y = (short)(rect.BottomRight.Y / 2);
 fitted.TopLeft.X = (short)(center.X - size.X / 2);
 fitted.TopLeft.Y = (short)(center.Y - size.Y / 2);
 fitted.BottomRight.X = (short)(fitted.TopLeft.X + size.X);
 fitted.BottomRight.Y = (short)(fitted.TopLeft.Y + size.Y);
 rect.__MOVE(fitted, GlobalContext);
 return result;
 }
 /// <summary>
 /// Returns false only when Point is exactly (0,0) and Scale is exactly 1.0 (an exact double
 /// comparison). Any other offset or scale returns true.
 /// </summary>
 public bool HasViewTransform( _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState valueState, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 valueState = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState) valueState.__getDeepCopy(GlobalContext);
 bool result = false;
 if (valueState.Point.X == 0 & valueState.Point.Y == 0 & valueState.Scale == 1d)
 {
 result = false;
 }
 else
 {
 result = true;
 }
 return result;
 }
 /// <summary>
 /// Always returns false. The sizing work runs only when the client has focus and update is true.
 /// The view-transform step after it runs whether or not that block ran.
 /// </summary>
 public bool CommitElementLayout( _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool update, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 rect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
 bool result = false;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EditRequest request;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info;
 long infoValue;
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size;
 request = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EditRequest(GlobalContext);
 info = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
 infoValue = 0;
 size = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 // infoValue stays 0 unless ElementInfo answers AccessRead for the TypeReference request. A value
 // of 1 or more selects the hip path and ahg.cli. A value of 0 selects FitRectToAspect and ahg.rk.
 if (clientData.HasFocus & update)
 {
 info.Prepare(false, false, GlobalContext);
 info.RequestedInfo = (int)context.Visuelembase.InfoCodeSet.TypeReference;
 if (((_3S.ElreVia.VisuGenerated.IVisualElementIEC)visualisation).ElementInfo(info, GlobalContext) == context.Visuelembase.InfoCodeSet.AccessRead)
 {
 // Param1 is masked to 32 bits, so it is never negative, and '< 1' is true only for 0.
 infoValue = (long)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DWORD(info.Param1) & 4294967295L;
 }
 size = context.Visuelembase.gwx(visualisation, true, false, GlobalContext);
 if (clientData.IsReady)
 {
 if ( ! (infoValue < 1))
 {
 _3S.ElreVia.ConvertedIECCode.BoolWrapper horizontalWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
 _3S.ElreVia.ConvertedIECCode.ShortWrapper offsetWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(0);
 // The axis and offset that hip returns through its wrappers are not read here. Only its effect on
 // rect is used.
 context.Visuelembase.hip(clientData, size, rect, horizontalWrapper, offsetWrapper, GlobalContext);
 }
 else
 {
 _3S.ElreVia.ConvertedIECCode.BoolWrapper heightMatched = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
 context.Visuelembase.FitRectToAspect(clientData, size, rect, heightMatched, GlobalContext);
 }
 }
 else
 {
 // When client data is not ready, the hip path is skipped. Instead, for a nonzero infoValue,
 // BottomRight grows by one in each axis before being passed to cli.
 if ( ! (infoValue < 1))
 {
 rect.BottomRight.X = (short)(rect.BottomRight.X + 1);
 rect.BottomRight.Y = (short)(rect.BottomRight.Y + 1);
 }
 }
 if ( ! (infoValue < 1))
 {
 clientData.GlobalData.ahg.cli(size, rect, clientData.IsReady, false, false, 0, null, GlobalContext);
 }
 else
 {
 clientData.GlobalData.ahg.rk(size, rect, clientData.IsReady, false, false, 0, null, GlobalContext);
 }
 }
 // When bkc.ezy holds an identity transform, the method stops after the first ahg call.
 if ( ! context.Visuelembase.HasViewTransform(clientData.GlobalData.bkc.ezy, GlobalContext))
 {
 return result;
 }
 // alb works on request.hpa and request.hpb. The transformed state is copied back into bkc.ezy,
 // and request.size and request.rd then go to ahg.rk with the ready flag forced to true.
 request.hpa = clientData.GlobalData.bkc.ezy;
 request.hpb = rect;
 request.alb(GlobalContext);
 clientData.GlobalData.bkc.ezy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState) request.hpa.__getDeepCopy(GlobalContext);
 rect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) request.hpb.__getDeepCopy(GlobalContext);
 clientData.GlobalData.ahg.rk(request.size, request.rd, true, false, false, 0, null, GlobalContext);
 return result;
 }
 /// <summary>
 /// Commits the element's own PrimaryStore rectangle through CommitElementLayout and returns its
 /// result, which is always false.
 /// </summary>
 public bool CommitElement( _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool update, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 result = context.Visuelembase.CommitElementLayout(visualisation, clientData, update, clientData.PrimaryStore, GlobalContext);
 return result;
 }
 /// <summary>
 /// Same sequence as CommitElementLayout, but it reports to ahg.clh instead of cli and to ahg.sn
 /// instead of rk, including the call that follows the view transform. Always returns false.
 /// </summary>
 public bool CommitElementDirect( _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool update, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 rect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
 bool result = false;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EditRequest request;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info;
 long infoValue;
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size;
 request = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EditRequest(GlobalContext);
 info = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
 infoValue = 0;
 size = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 // The focus-and-update gate, the infoValue rule and the not-ready +1 widening match
 // CommitElementLayout step for step, so a change to one usually belongs in the other too.
 if (clientData.HasFocus & update)
 {
 info.Prepare(false, false, GlobalContext);
 info.RequestedInfo = (int)context.Visuelembase.InfoCodeSet.TypeReference;
 if (((_3S.ElreVia.VisuGenerated.IVisualElementIEC)visualisation).ElementInfo(info, GlobalContext) == context.Visuelembase.InfoCodeSet.AccessRead)
 {
 infoValue = (long)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DWORD(info.Param1) & 4294967295L;
 }
 size = context.Visuelembase.gwx(visualisation, true, false, GlobalContext);
 if (clientData.IsReady)
 {
 if ( ! (infoValue < 1))
 {
 _3S.ElreVia.ConvertedIECCode.BoolWrapper horizontalWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
 _3S.ElreVia.ConvertedIECCode.ShortWrapper offsetWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(0);
 context.Visuelembase.hip(clientData, size, rect, horizontalWrapper, offsetWrapper, GlobalContext);
 }
 else
 {
 _3S.ElreVia.ConvertedIECCode.BoolWrapper heightMatched = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
 context.Visuelembase.FitRectToAspect(clientData, size, rect, heightMatched, GlobalContext);
 }
 }
 else
 {
 if ( ! (infoValue < 1))
 {
 rect.BottomRight.X = (short)(rect.BottomRight.X + 1);
 rect.BottomRight.Y = (short)(rect.BottomRight.Y + 1);
 }
 }
 if ( ! (infoValue < 1))
 {
 clientData.GlobalData.ahg.clh(size, rect, clientData.IsReady, false, false, 0, null, GlobalContext);
 }
 else
 {
 clientData.GlobalData.ahg.sn(size, rect, clientData.IsReady, false, false, 0, null, GlobalContext);
 }
 }
 // An identity transform in bkc.ezy ends the method here. Otherwise the transformed size and rd go
 // to ahg.sn with ready forced to true.
 if ( ! context.Visuelembase.HasViewTransform(clientData.GlobalData.bkc.ezy, GlobalContext))
 {
 return result;
 }
 request.hpa = clientData.GlobalData.bkc.ezy;
 request.hpb = rect;
 request.alb(GlobalContext);
 clientData.GlobalData.bkc.ezy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState) request.hpa.__getDeepCopy(GlobalContext);
 rect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) request.hpb.__getDeepCopy(GlobalContext);
 clientData.GlobalData.ahg.sn(request.size, request.rd, true, false, false, 0, null, GlobalContext);
 return result;
 }
 /// <summary>
 /// Commits PrimaryStore through CommitElementDirect and returns its result, which is always false.
 /// </summary>
 public bool CommitElementDefault( _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool update, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EditRequest request;
 request = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EditRequest(GlobalContext);
 result = context.Visuelembase.CommitElementDirect(visualisation, clientData, update, clientData.PrimaryStore, GlobalContext);
 return result;
 }
 /// <summary>
 /// Clears the mask bits and also drops every bit above the low 8. Example: flags 0x01F3 with mask
 /// 0x03 becomes 0x01F0 &amp; 255 = 0xF0. Always returns false.
 /// </summary>
 public bool ClearFlagBits( _3S.ElreVia.ConvertedIECCode.ShortWrapper flags, short mask, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 bool result = false;
 flags.value = (short)((short)(flags.value & ~mask) & 255);
 return result;
 }
 /// <summary>
 /// Runs CommitElement with update forced to true, so the sizing block runs whenever the client has
 /// focus. CommitElement's result is discarded.
 /// </summary>
 public bool RefreshElement( _3S.ElreVia.VisuGenerated.IVisualisationIEC visualisation, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 context.Visuelembase.CommitElement(visualisation, clientData, true, GlobalContext);
 return result;
 }
 /// <summary>
 /// Packs X into the high 16 bits and Y into the low 16 bits of a 32-bit value. Example: (3,5)
 /// becomes 0x00030005 = 196613.
 /// </summary>
 public long PackPointToDword( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 point = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point.__getDeepCopy(GlobalContext);
 long result = 0;
 result = (long)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(point.X) & 4294967295L;
 // The mask after the shift keeps the result within 32 bits, so bits of X above the low 16 are
 // dropped.
 result = result << 16 & 4294967295L;
 result = (result | (long)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(point.Y)) & 4294967295L;
 return result;
 }
 /// <summary>
 /// Sources akj, akh and akg always count. For akn and akm, only events with Sequence 0 and Flags
 /// outside 112..141 count. All other sources return false.
 /// </summary>
 public bool IsTextInputEvent( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 if (visuEvent.Source == context.Cmpvisuhandler.Fd.akj | visuEvent.Source == context.Cmpvisuhandler.Fd.akh | visuEvent.Source == context.Cmpvisuhandler.Fd.akg)
 {
 result = true;
 return result;
 }
 else if (visuEvent.Source == context.Cmpvisuhandler.Fd.akn | visuEvent.Source == context.Cmpvisuhandler.Fd.akm)
 {
 result = visuEvent.Sequence == 0 & ! (visuEvent.Flags >= 112 & visuEvent.Flags <= 141);
 return result;
 }
 return result;
 }
 /// <summary>
 /// True only when every bit of the bkr mask is set in Source. A partial overlap returns false.
 /// </summary>
 public bool IsMaskedEvent( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 result = (visuEvent.Source & context.Cmpvisuhandler.Fd.bkr) == context.Cmpvisuhandler.Fd.bkr;
 return result;
 }
 public long GetEventValue( _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 long result = 0;
 return result;
 }
 /// <summary>
 /// While command.IsBusy, the paint buffer is processed by bhy between fgd and fgg, in that order.
 /// grd then runs whether or not the command was busy, and its answer becomes the result.
 /// </summary>
 public bool ProcessInputEvent( _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand command, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 if (command.IsBusy)
 {
 context.Visuelembase.EventFlags.ColorPalette.fgd(clientData, GlobalContext);
 clientData.PaintBuffer.bhy(GlobalContext);
 context.Visuelembase.EventFlags.ColorPalette.fgg(clientData, GlobalContext);
 }
 {
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventArg = visuEvent;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 target = clientData;
 bool handled = context.Visuelembase.EventFlags.RenderSettings.grd(eventArg, target, GlobalContext);
 if (handled)
 {
 result = true;
 return result;
 }
 }
 return result;
 }
 /// <summary>
 /// True only for masked events whose Flags, converted with DWORD_TO_DINT, equal eventCode.
 /// Unmasked events always give false.
 /// </summary>
 public bool MatchesEventCode( int eventCode, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 {
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventArg = visuEvent;
 bool masked = context.Visuelembase.IsMaskedEvent(eventArg, GlobalContext);
 if (masked)
 {
 result = eventCode == _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(visuEvent.Flags);
 }
 }
 return result;
 }
 /// <summary>
 /// Returns true only when the event was consumed: by acu, or by one of the Flags branches below
 /// that set handled. It mutates visuEvent.Sequence while running and restores the DefaultFour bit
 /// before the final return.
 /// </summary>
 public bool HandleInputEvent( _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 {
 __GlobalContext context = (__GlobalContext)GlobalContext;
 bool result = false;
 bool handled;
 bool tabPending;
 bool modifierSet;
 handled = false;
 tabPending = false;
 modifierSet = false;
 // Only akm, akn and awh events are considered. awh events are offered to acu and then dropped.
 if ( ! (visuEvent.Source == context.Cmpvisuhandler.Fd.akm) & ! (visuEvent.Source == context.Cmpvisuhandler.Fd.akn) & ! (visuEvent.Source == context.Cmpvisuhandler.Fd.awh))
 {
 return result;
 }
 else if (context.Visuelembase.EventFlags.RenderSettings.acu(visuEvent.Source, visuEvent.Flags, visuEvent.Sequence, clientData, GlobalContext))
 {
 result = true;
 return result;
 }
 else if (visuEvent.Source == context.Cmpvisuhandler.Fd.awh)
 {
 return result;
 }
 // ParentBounds receives every akm or akn event that acu did not take, before any lock or phase
 // check.
 if ( ! ((object)context.Visuelembase.EventFlags.ParentBounds == context.Visuelembase.Constants2.NullObject))
 {
 context.Visuelembase.EventFlags.ParentBounds.hqe(visuEvent, clientData, GlobalContext);
 }
 // A locked element blocks all further handling. Outside PhaseTwo and PhaseThree, ado is called
 // and the event is reported as not handled.
 if ( ! ((object)clientData.InputData.afe.Element == context.Visuelembase.Constants2.NullObject) & clientData.InputData.afe.IsLocked)
 {
 return result;
 }
 else if ( ! (context.Visuelembase.Commands.ItemHolder.adm(GlobalContext) == context.Visuelembase.Constants.PhaseTwo) & ! (context.Visuelembase.Commands.ItemHolder.adm(GlobalContext) == context.Visuelembase.Constants.PhaseThree))
 {
 context.Visuelembase.Commands.ItemHolder.ado(clientData, GlobalContext);
 return result;
 }
 // When Flags is 9 and the DefaultFour bit is set, the bit is removed so the Sequence tests below
 // (== 0, == DefaultOne) see the event without it. modifierSet records that the bit was there, so
 // ModeThree is chosen later and the bit is put back at the end.
 if ( ! ((visuEvent.Sequence & context.Visuelembase.Constants2.DefaultFour) == 0) & visuEvent.Flags == 9)
 {
 modifierSet = true;
 visuEvent.Sequence = visuEvent.Sequence & ~context.Visuelembase.Constants2.DefaultFour & 4294967295L;
 }
 // An akm event with Sequence 0 and Flags 9 only sets cub and returns false. The matching akn
 // event then reads it as tabPending.
 if (visuEvent.Source == context.Cmpvisuhandler.Fd.akm && visuEvent.Sequence == 0 && visuEvent.Flags == 9)
 {
 clientData.InputData.cub = true;
 }
 // Example: akm(Seq 0, Flags 9) sets cub. A following akn(Seq 0, Flags 9) calls ads with
 // StatusOne, clears cub and returns true. An akn Flags 9 with no earlier akm skips ads but still
 // returns true.
 tabPending = clientData.InputData.cub;
 if (visuEvent.Source == context.Cmpvisuhandler.Fd.akn)
 {
 if (visuEvent.Sequence == 0)
 {
 // For akn with Sequence 0, handled starts as true, and only the final else for unlisted Flags
 // values resets it.
 handled = true;
 if (visuEvent.Flags == 9)
 {
 if (tabPending)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusOne, modifierSet ? context.Visuelembase.Constants.ModeThree : context.Visuelembase.Constants.ModeOne, GlobalContext);
 }
 clientData.InputData.cub = false;
 }
 else if (visuEvent.Flags == 37)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusFive, context.Visuelembase.Constants.ModeOne, GlobalContext);
 }
 else if (visuEvent.Flags == 38)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusSix, context.Visuelembase.Constants.ModeOne, GlobalContext);
 }
 else if (visuEvent.Flags == 39)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusSeven, context.Visuelembase.Constants.ModeOne, GlobalContext);
 }
 else if (visuEvent.Flags == 40)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusEight, context.Visuelembase.Constants.ModeOne, GlobalContext);
 }
 else if (visuEvent.Flags == 36)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusThree, context.Visuelembase.Constants.ModeOne, GlobalContext);
 }
 else if (visuEvent.Flags == 35)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusFour, context.Visuelembase.Constants.ModeOne, GlobalContext);
 }
 else if (visuEvent.Flags == 13)
 {
 // adp receives the event first. hhn runs only if afc.fte then reports true.
 context.Visuelembase.Commands.ItemHolder.adp(clientData, visuEvent, GlobalContext);
 if (clientData.InputData.afc.fte(GlobalContext))
 {
 context.Visuelembase.hhn(clientData, GlobalContext);
 }
 }
 else
 {
 handled = false;
 }
 }
 else
 {
 // A non-zero akn Sequence is handled only when it equals DefaultOne and Flags is 9, which calls
 // ads with StatusTwo. No cub check applies here.
 if (visuEvent.Sequence == context.Visuelembase.Constants2.DefaultOne)
 {
 if (visuEvent.Flags == 9)
 {
 context.Visuelembase.Commands.ItemHolder.ads(clientData, context.Visuelembase.Constants.StatusTwo, modifierSet ? context.Visuelembase.Constants.ModeThree : context.Visuelembase.Constants.ModeOne, GlobalContext);
 handled = true;
 }
 }
 }
 }
 else
 {
 // akm events are handled only for Flags 13 with Sequence 0, using the same adp-then-hhn step as
 // the akn branch.
 if (visuEvent.Flags == 13 & visuEvent.Sequence == 0)
 {
 context.Visuelembase.Commands.ItemHolder.adp(clientData, visuEvent, GlobalContext);
 if (clientData.InputData.afc.fte(GlobalContext))
 {
 context.Visuelembase.hhn(clientData, GlobalContext);
 }
 handled = true;
 }
 }
 // Puts back the bit removed above, so the caller's event object leaves with its original
 // Sequence.
 if (modifierSet)
 {
 visuEvent.Sequence = (visuEvent.Sequence | context.Visuelembase.Constants2.DefaultFour) & 4294967295L;
 }
 result = handled;
 return result;
 }
 }
}
}
