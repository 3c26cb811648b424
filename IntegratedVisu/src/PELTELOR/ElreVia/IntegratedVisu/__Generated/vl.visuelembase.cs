/*
 * Handles input events and directional navigation for visual elements, as methods of a class
 * nested in the generated global context. ProcessInput passes each event through a fixed chain of
 * handlers: an edit-box shortcut, change notification, style fallback, key input, locked
 * animation, mouse handling and general processing, finally dispatching to an element. Each stage
 * can end the chain early. FindNearestElement picks the next element in a direction: it asks each
 * element's layout handler whether it accepts focus, then scores the accepted ones by squared
 * distance between centers. GetCenter, RectsOverlap, GetDistance, FindIndex and FillDefaults
 * support that search. State is shared through the ClientData2 argument and through fields reached
 * via the cast context, such as DebugFlags.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IVisuGlobalContextProxy8, IVisuGlobalContextProxy7, IVisuGlobalContextProxy6, IVisuGlobalContextProxy5, IVisuGlobalContextProxy4, IVisuGlobalContextProxy3, IVisuGlobalContextProxy2, IVisuGlobalContextProxy, IVisuGlobalContextAccess6, IVisuGlobalContextAccess5, IVisuGlobalContextAccess4, IVisuGlobalContextAccess3, IVisuGlobalContextAccess2, IVisuGlobalContextAccess, IGlobalContext, IVisuGlobalContextTraceAccess, IVisuGlobalContextAlarmTableAccess2, IVisuGlobalContextAlarmTableAccess3
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Runs one event through the input chain for a client. The returned value is true only
			/// when the edit-box shortcut below fires. Every later return, including the final one,
			/// yields false whatever the local processed flag ends up as. Callers therefore cannot
			/// use the result to learn whether a later stage consumed the event.
			/// </summary>
			public bool ProcessInput(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand filter, long eventParam, IGlobalContext GlobalContext)
			{
				// Every helper is reached through this cast, so the context passed in must be the
				// concrete __GlobalContext or the cast throws.
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				bool handled = default(bool);
				bool processed = default(bool);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle savedHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeArgs changeArgs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeArgs(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				// The single | evaluates both comparisons. The point is looked up only for mouse
				// down and mouse up, and stays a fresh VisuPoint for any other event.
				if (evt.Source == GK.Cmpvisuhandler.EventKind.MouseDown | evt.Source == GK.Cmpvisuhandler.EventKind.MouseUp)
				{
					point = GK.Visuelembase.GetEventPoint(evt, GlobalContext);
				}
				
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent simpleEvt = evt;
				bool isSimple = GK.Visuelembase.IsSimpleKind(simpleEvt, GlobalContext);
				// The non-short-circuit & evaluates both edit-box calls and the simple-kind test
				// before combining them. This is the only path that sets handled to true.
				if (clientData.InputData.EditboxInput.eol(GlobalContext) & !clientData.InputData.EditboxInput.exj(GlobalContext) & isSimple)
				{
					handled = true;
					return handled;
				}
				
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent flagsEvt = evt;
				bool hasAllFlags = GK.Visuelembase.HasAllFlags(flagsEvt, GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent emptyEvt = evt;
				long emptyValue = GK.Visuelembase.GetEmptyValue(emptyEvt, GlobalContext);
				// Change notification runs only when every flag is set and the empty value is
				// exactly zero. For example, an event with all flags but an empty value of 3 skips
				// this whole block.
				if (hasAllFlags && emptyValue == 0)
				{
					changeArgs.ahn = clientData.GlobalData.ahn;
					changeArgs.ehs = evt;
					changeArgs.alb(GlobalContext);
					// The event is replaced by a deep copy of what alb left in changeArgs.ehs.
					// Later stages see any change alb made, but do not share the object held by
					// changeArgs.
					evt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) changeArgs.ehs.__getDeepCopy(GlobalContext);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 routeData = clientData;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent routeEvt = evt;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeArgs routeArgs = changeArgs;
					GK.Visuelembase.RefreshAndRoute(routeData, routeEvt, routeArgs, GlobalContext);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent matchEvt = evt;
					bool matches = GK.Visuelembase.MatchesDintValue(clientData.GlobalData.elh, matchEvt, GlobalContext);
					if (matches)
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeArgs notifyArgs = changeArgs;
						clientData.GlobalData.PositionTracker.egv(notifyArgs, GlobalContext);
					}
					
				}
				
				// The flags are tested again on the possibly replaced event, because alb may have
				// altered it.
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent flagsEvt2 = evt;
				bool hasFlags = GK.Visuelembase.HasAllFlags(flagsEvt2, GlobalContext);
				// TryHandle is called first, so it runs even when every flag is set. The early
				// return happens only when it reports success and the flags are not all set.
				if (GK.Visuelembase.Commands.StyleFallback.TryHandle(evt, clientData, GlobalContext) && !hasFlags)
				{
					return handled;
				}
				
				processed = GK.Visuelembase.HandleKeyInput(clientData, evt, GlobalContext);
				// A locked animation element gets a second chance at the event only when key
				// handling did not process it.
				if (!processed && clientData.InputData.Animation.Element != GK.Visuelembase.Constants2.NullObject && clientData.InputData.Animation.IsLocked)
				{
					bool isKeyEvent = false;
					// Three event kinds count as key events for the locked element. Any other kind
					// falls through to the mouse and general stages.
					if (evt.Source == GK.Cmpvisuhandler.EventKind.akm | evt.Source == GK.Cmpvisuhandler.EventKind.akn)
					{
						isKeyEvent = true;
					}
					else if (evt.Source == GK.Cmpvisuhandler.EventKind.awh)
					{
						isKeyEvent = true;
					}
					
					if (isKeyEvent)
					{
						if (clientData.InputData.Animation.Element.HandleInput(evt, GlobalContext))
						{
							return handled;
						}
						
					}
					
				}
				
				// A deep copy of PrimaryStore is taken here. Every
				// ApplyLayoutCore/ApplyLayoutAltCore pair below then works from the same snapshot,
				// even if the calls between them change the store.
				savedHandle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) clientData.PrimaryStore.__getDeepCopy(GlobalContext);
				// Unprocessed mouse events go to flx.fmi, bracketed by the two layout calls with
				// the flag forced to true. The pair appears in this order each time it is used in
				// this method.
				if (!processed & GK.Visuelembase.IsMouseEvent(evt, GlobalContext))
				{
					GK.Visuelembase.ApplyLayoutCore(visualisation, clientData, true, savedHandle, GlobalContext);
					processed = GK.Visuelembase.DebugFlags.flx.fmi(evt, clientData, GlobalContext);
					GK.Visuelembase.ApplyLayoutAltCore(visualisation, clientData, true, savedHandle, GlobalContext);
				}
				
				clientData.InputData.Timers.fed(GlobalContext);
				// IsDirty is cleared only for mouse moves. The check at the end of the method
				// relies on this: if nothing in between sets the flag again, hover state is reset.
				clientData.InputData.IsDirty = !(evt.Source == GK.Cmpvisuhandler.EventKind.MouseMove);
				// This bracket uses clientData.IsPending instead of true. The filter's acd can
				// veto the ProcessEvent call inside it, which runs with parameter 0 and flag true.
				GK.Visuelembase.ApplyLayoutCore(visualisation, clientData, clientData.IsPending, savedHandle, GlobalContext);
				if (!processed & !filter.acd(evt, GlobalContext))
				{
					processed = GK.Visuelembase.ProcessEvent(visualisation, clientData, evt, 0, true, GlobalContext);
				}
				
				GK.Visuelembase.ApplyLayoutAltCore(visualisation, clientData, clientData.IsPending, savedHandle, GlobalContext);
				if (!processed)
				{
					// The fallback runs only while the event is still unprocessed. Events other
					// than akp that IsHandledByIv accepts are dispatched to an element. The
					// handled flag is passed in a BoolWrapper so the callee can write it back.
					if (evt.Source != GK.Cmpvisuhandler.EventKind.akp && GK.Visuelembase.IsHandledByIv(filter, GlobalContext))
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 dispatchData = clientData;
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent dispatchEvt = evt;
						BoolWrapper dispatchHandled = new BoolWrapper(processed);GK.Visuelembase.DispatchEventToElement(dispatchData, dispatchEvt, dispatchHandled, GlobalContext);
						processed = dispatchHandled.value;
					}
					else
					{
						// Otherwise ProcessEvent runs a second time, with the caller's eventParam
						// and flag false, inside a bracket forced to true. Its return value is not
						// stored.
						GK.Visuelembase.ApplyLayoutCore(visualisation, clientData, true, savedHandle, GlobalContext);
						GK.Visuelembase.ProcessEvent(visualisation, clientData, evt, eventParam, false, GlobalContext);
						GK.Visuelembase.ApplyLayoutAltCore(visualisation, clientData, true, savedHandle, GlobalContext);
					}
					
				}
				
				// A mouse move that left IsDirty false resets Scale to 1 and clears HoverElement.
				if (evt.Source == GK.Cmpvisuhandler.EventKind.MouseMove && !clientData.InputData.IsDirty)
				{
					clientData.InputData.Scale = 1;
					clientData.InputData.HoverElement = null;
				}
				
				return handled;
			}
			
			/// <summary>
			/// For mouse down or up, opens the pending fdq object when it is an ILayoutHandler
			/// whose acy returns true. In every other mouse case it activates the item holder
			/// instead. Other event kinds do nothing. The result is never assigned, so the method
			/// returns false in every case.
			/// </summary>
			public bool ResolveMouseTarget(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, IGlobalContext GlobalContext)
			{
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				bool result = default(bool);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutHandler layoutHandler = null;
				bool handled = default(bool);
				if (evt.Source == GK.Cmpvisuhandler.EventKind.MouseDown | evt.Source == GK.Cmpvisuhandler.EventKind.MouseUp)
				{
					handled = false;
					if (clientData.InputData.Timers.fdq != GK.Visuelembase.Constants2.NullObject)
					{
						// The as cast leaves layoutHandler null when fdq is a different type. That
						// case falls through to Activate below.
						if ((layoutHandler = clientData.InputData.Timers.fdq as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutHandler) != null)
						{
							if (layoutHandler.acy(GlobalContext))
							{
								handled = true;
								GK.Visuelembase.Commands.ItemHolder.OpenElement(clientData, clientData.InputData.Timers.fdq, GlobalContext);
							}
							
						}
						
					}
					
					if (!handled)
					{
						GK.Visuelembase.Commands.ItemHolder.Activate(clientData, GlobalContext);
					}
					
				}
				
				return result;
			}
			
			/// <summary>
			/// Re-applies the alternate layout with the flag forced to true. The method returns
			/// false.
			/// </summary>
			public bool RefreshElement(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				bool result = default(bool);
				GK.Visuelembase.ApplyLayoutAlt(visualisation, clientData, true, GlobalContext);
				return result;
			}
			
			public bool ResetState(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, IGlobalContext GlobalContext)
			{
				bool result = default(bool);
				
				return result;
			}
			
			/// <summary>
			/// The request is deep-copied on entry, so dxn can change it without affecting the
			/// caller's object. Each call builds a fresh LayoutTraversal: dxn sets it up and fk
			/// produces the result.
			/// </summary>
			public bool RunTraversal(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, bool firstFlag, bool secondFlag, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutRequest request, IGlobalContext GlobalContext)
			{ request = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutRequest) request.__getDeepCopy(GlobalContext);
				bool result = default(bool);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutTraversal traversal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutTraversal(GlobalContext);
				traversal.dxn(visualisation, clientData, evt, firstFlag, secondFlag, request, GlobalContext);
				result = traversal.fk(GlobalContext);
				return result;
			}
			
			/// <summary>
			/// Publishes clientData in DebugFlags.fxu for the length of the traversal and clears it
			/// to null once RunTraversal returns. Code that reads fxu sees the client only while a
			/// traversal is running.
			/// </summary>
			public bool RunTraversalFor(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, bool firstFlag, bool secondFlag, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutRequest request, IGlobalContext GlobalContext)
			{
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				request = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutRequest) request.__getDeepCopy(GlobalContext);
				bool result = default(bool);
				GK.Visuelembase.DebugFlags.fxu = clientData;
				result = GK.Visuelembase.RunTraversal(visualisation, clientData, evt, firstFlag, secondFlag, request, GlobalContext);
				GK.Visuelembase.DebugFlags.fxu = null;
				return result;
			}
			
			public bool CanSkip(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				bool result = default(bool);
				
				return result;
			}
			
			/// <summary>
			/// Compares the raw string values of the two IEC strings with Stringutils.ffk and
			/// returns its short result unchanged.
			/// </summary>
			public short CompareStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString first, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString second, IGlobalContext GlobalContext)
			{
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				short result = default(short);
				result = GK.Stringutils.ffk(first.value, second.value, GlobalContext);
				return result;
			}
			
			public short GetDefaultIndex(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, IGlobalContext GlobalContext)
			{
				short result = default(short);
				
				return result;
			}
			
			/// <summary>
			/// Splits comma-separated text into integers written to values, starting at index 0.
			/// Empty text returns LevelTwo masked to its low 32 bits. Any other input returns 0.
			/// The values array must have room for MaxIndex entries, because the loop may write
			/// indices 0 to MaxIndex-1.
			/// </summary>
			public long SplitStringToInts(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, short[] values, IGlobalContext GlobalContext)
			{ text = text.__getDeepCopy();
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				long result = default(long);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringSplitter splitter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringSplitter(GlobalContext);
				int tokenLength = default(int);
				bool finished = default(bool);
				short count = default(short);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString token = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
				if (GK.Stringutils.IsTextEmpty(text.value, GlobalContext))
				{
					result = GK.Visuelembase.Constants.LevelTwo & 0xFFFFFFFFL;
					return result;
				}
				
				splitter.Initialize(text, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, ","), GlobalContext);
				// The loop stops at MaxIndex tokens or once the splitter reports it is finished,
				// whichever comes first. Further tokens are ignored.
				while (count < GK.Visuelembase.Constants.MaxIndex && !finished)
				{
					BoolWrapper finishedWrapper = new BoolWrapper(false);IntWrapper lengthWrapper = new IntWrapper(0);IntWrapper positionWrapper = new IntWrapper(0);PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString part = splitter.gxs(finishedWrapper, lengthWrapper, positionWrapper, GlobalContext);
					// The finished flag is checked only at the next loop test, so the token
					// returned with it is still stored. For example, if the splitter reports
					// finished together with its third part, three values are written and count
					// ends at 3.
					finished = finishedWrapper.value;
					tokenLength = lengthWrapper.value;
					token.__MOVE(part);
					// Each token is converted on its own with STRING_TO_INT, so a token that does
					// not parse yields whatever that conversion returns for it.
					values[count] = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_INT(	token);
					count = (short) (count + 1);
				}
				
				return result;
			}
			
			/// <summary>
			/// Marks the client's animation state dirty and zeroes its handle. FindNearestElement
			/// applies the same pair of resets to a candidate after copying it as the best one.
			/// </summary>
			public bool ResetDirtyFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				bool result = default(bool);
				clientData.InputData.Animation.IsDirty = true;
				clientData.InputData.Animation.Handle = 0;
				return result;
			}
			
			/// <summary>
			/// Linear search that returns the position of the first entry equal to value among the
			/// first count entries. It returns -1 when nothing matches, the array is the null
			/// object, or count is zero or negative. For example, values {4, 9, 9} with value 9 and
			/// count 3 returns 1.
			/// </summary>
			public short FindIndex(short value, short[] values, short count, IGlobalContext GlobalContext)
			{
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				short result = default(short);
				short index = default(short);
				result = -1;
				if (values != GK.Visuelembase.Constants2.NullObject && count > 0)
				{
					index = 0;
					for (; index <= count - 1 ; index = (short) (index + 1))
					{
						if (values[index] == value)
						{
							result = index;
							return result;
						}
						
					}
					
				}
				
				return result;
			}
			
			/// <summary>
			/// Sets both slot arrays to NoIndex from start through MaxIndex inclusive. Both arrays
			/// therefore need at least MaxIndex+1 entries. A start above MaxIndex changes nothing.
			/// FindNearestElement calls this to clear a candidate's slots at and below the current
			/// level before each handler query.
			/// </summary>
			public bool FillDefaults(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState elementIndex, short start, IGlobalContext GlobalContext)
			{
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				bool result = default(bool);
				short index = default(short);
				index = start;
				for (; index <= GK.Visuelembase.Constants.MaxIndex ; index = (short) (index + 1))
				{
					elementIndex.PrimarySlots[index] = GK.Visuelembase.Constants.NoIndex;
					elementIndex.SecondarySlots[index] = GK.Visuelembase.Constants.NoIndex;
				}
				
				return result;
			}
			
			/// <summary>
			/// Returns the integer midpoint of the rectangle. The coordinates are added as int
			/// before dividing, and the division truncates toward zero. For example, TopLeft (10,
			/// 20) and BottomRight (31, 41) give (20, 30).
			/// </summary>
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetCenter(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handle, IGlobalContext GlobalContext)
			{ handle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) handle.__getDeepCopy(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				result.X = (short) ((handle.TopLeft.X + handle.BottomRight.X) / 2);
				result.Y = (short) ((handle.TopLeft.Y + handle.BottomRight.Y) / 2);
				return result;
			}
			
			/// <summary>
			/// Tests whether two rectangles overlap on the axis across the direction of travel.
			/// StatusFive and StatusSeven compare Y ranges; StatusSix and StatusEight compare X
			/// ranges. Touching edges count as overlap because the tests use &gt;=, so Y ranges
			/// 0..10 and 10..20 overlap. Any other direction returns false.
			/// </summary>
			public bool RectsOverlap(long direction, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle first, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle second, IGlobalContext GlobalContext)
			{ first = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) first.__getDeepCopy(GlobalContext);second = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) second.__getDeepCopy(GlobalContext);
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				bool result = default(bool);
				if (direction == GK.Visuelembase.Constants.StatusFive | direction == GK.Visuelembase.Constants.StatusSeven)
				{
					result = first.BottomRight.Y >= second.TopLeft.Y & second.BottomRight.Y >= first.TopLeft.Y;
				}
				else if (direction == GK.Visuelembase.Constants.StatusSix | direction == GK.Visuelembase.Constants.StatusEight)
				{
					result = first.BottomRight.X >= second.TopLeft.X & second.BottomRight.X >= first.TopLeft.X;
				}
				
				return result;
			}
			
			/// <summary>
			/// Returns the signed distance from origin to target along the direction. The value is
			/// positive when the target lies that way: StatusFive uses origin.X minus target.X, and
			/// StatusSeven uses target.X minus origin.X. Unrecognized directions give 0. With
			/// perpendicular set, the result is replaced by the absolute difference on the other
			/// axis. For example, origin (100, 50), target (40, 70) and StatusFive give 60, or 20
			/// when perpendicular.
			/// </summary>
			public short GetDistance(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint target, long direction, bool perpendicular, IGlobalContext GlobalContext)
			{ origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) origin.__getDeepCopy(GlobalContext);target = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) target.__getDeepCopy(GlobalContext);
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				short result = default(short);
				if (direction == GK.Visuelembase.Constants.StatusFive)
				{
					result = (short) (origin.X - target.X);
				}
				else if (direction == GK.Visuelembase.Constants.StatusSix)
				{
					result = (short) (origin.Y - target.Y);
				}
				else if (direction == GK.Visuelembase.Constants.StatusSeven)
				{
					result = (short) (target.X - origin.X);
				}
				else if (direction == GK.Visuelembase.Constants.StatusEight)
				{
					result = (short) (target.Y - origin.Y);
				}
				
				if (perpendicular)
				{
					if (direction == GK.Visuelembase.Constants.StatusFive | direction == GK.Visuelembase.Constants.StatusSeven)
					{
						result = (short) System.Math.Abs(target.Y - origin.Y);
					}
					else if (direction == GK.Visuelembase.Constants.StatusSix | direction == GK.Visuelembase.Constants.StatusEight)
					{
						result = (short) System.Math.Abs(target.X - origin.X);
					}
					
				}
				
				return result;
			}
			
			/// <summary>
			/// Chooses the next element from the current state in the given direction and returns a
			/// status; the chosen state is written into candidate. StatusThree and StatusOne scan
			/// forward and take the first element whose handler answers LevelZero or LevelFive.
			/// Other directions scan backward. StatusTwo and StatusFour also take the first
			/// acceptance, while the remaining directions score every LevelZero answer by geometry.
			/// If nothing is found, the method returns LevelOne.
			/// </summary>
			public long FindNearestElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements, short[] elementIds, short elementCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState current, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState candidate, long direction, long mode, short[] path, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC source, short startIndex, short parentId, short level, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, bool wrap, short[] order, short orderCount, IGlobalContext GlobalContext)
			{
				__GlobalContext GK = (__GlobalContext) GlobalContext;
				long result = default(long);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutHandler handler = null;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState best = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint originCenter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint candidateCenter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				short elementIndex = default(short);
				short position = default(short);
				short elementId = default(short);
				short startPosition = default(short);
				bool bestOverlaps = default(bool);
				bool found = default(bool);
				bool overlaps = default(bool);
				bool continueFromParent = default(bool);
				short distance = default(short);
				short offset = default(short);
				float bestScore = (float) 3E+38f;
				float score = (float) 0.0f;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisualProvider provider = null;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle originHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle providerHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle candidateHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				short count = default(short);
				short[] ids = null;
				// Continuing from the stored position applies only to StatusOne and StatusTwo.
				// When a parent id is given, it also requires the slot one level up to hold that
				// parent. This means level must be at least 1 whenever parentId is not NoIndex.
				continueFromParent = direction == GK.Visuelembase.Constants.StatusOne | direction == GK.Visuelembase.Constants.StatusTwo;
				if (continueFromParent && parentId != GK.Visuelembase.Constants.NoIndex)
				{
					continueFromParent = current.SecondarySlots[level - 1] == parentId;
				}
				
				// When an order array is given, it sets the visiting sequence. Each id is still
				// mapped back to its position in elementIds to find the element.
				if (order != GK.Visuelembase.Constants2.NullObject)
				{
					ids = order;
					count = orderCount;
				}
				else
				{
					ids = elementIds;
					count = elementCount;
				}
				
				if (direction == GK.Visuelembase.Constants.StatusThree | direction == GK.Visuelembase.Constants.StatusOne)
				{
					if (count > 0)
					{
						if (continueFromParent && current.SecondarySlots[level] != GK.Visuelembase.Constants.NoIndex)
						{
							// FindIndex returns -1 when the stored id is missing from ids. The
							// check below then skips the forward scan entirely, and the method
							// falls through to return LevelOne.
							startPosition = GK.Visuelembase.FindIndex(current.SecondarySlots[level], ids, count, GlobalContext);
						}
						
						if (startPosition >= 0)
						{
							position = startPosition;
							for (; position <= count - 1 ; position = (short) (position + 1))
							{
								elementId = ids[position];
								elementIndex = GK.Visuelembase.FindIndex(elementId, elementIds, elementCount, GlobalContext);
								PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper wrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();bool gotElement = GK.Visuelembase.TryGetElement(elements[elementIndex], wrapper, GlobalContext);handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutHandler) wrapper.value;
								if (gotElement)
								{
									GK.Visuelembase.FillDefaults(candidate, level, GlobalContext);
									result = handler.acz(clientData, current, candidate, direction, mode, path, source, elementIndex, elementId, level, GlobalContext) & 0xFFFFFFFFL;
									if (result == GK.Visuelembase.Constants.LevelZero | result == GK.Visuelembase.Constants.LevelFive)
									{
										// A startIndex of -1 turns an accepted LevelFive into
										// LevelZero, so the caller sees a single success code.
										if (startIndex == -1)
										{
											result = GK.Visuelembase.Constants.LevelZero & 0xFFFFFFFFL;
										}
										
										return result;
									}
									
								}
								
							}
							
						}
						
					}
					
				}
				else
				{
					// The backward scan starts at the last position, or at the stored id's
					// position when continuing from the parent.
					startPosition = (short) (count - 1);
					if (continueFromParent && current.SecondarySlots[level] != GK.Visuelembase.Constants.NoIndex)
					{
						startPosition = GK.Visuelembase.FindIndex(current.SecondarySlots[level], ids, count, GlobalContext);
					}
					
					// The origin center is computed once from a copy of current.TempStore and
					// reused for every candidate.
					originHandle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) current.TempStore.__getDeepCopy(GlobalContext);
					originCenter = GK.Visuelembase.GetCenter(originHandle, GlobalContext);
					position = startPosition;
					for (; position >= 0 ; position = (short) (position - 1))
					{
						elementId = ids[position];
						elementIndex = GK.Visuelembase.FindIndex(elementId, elementIds, elementCount, GlobalContext);
						PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper wrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();bool gotElement = GK.Visuelembase.TryGetElement(elements[elementIndex], wrapper, GlobalContext);handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutHandler) wrapper.value;
						if (gotElement)
						{
							GK.Visuelembase.FillDefaults(candidate, level, GlobalContext);
							result = handler.acz(clientData, current, candidate, direction, mode, path, source, elementIndex, elementId, level, GlobalContext) & 0xFFFFFFFFL;
							if (result == GK.Visuelembase.Constants.LevelZero | result == GK.Visuelembase.Constants.LevelFive)
							{
								if (direction == GK.Visuelembase.Constants.StatusTwo | direction == GK.Visuelembase.Constants.StatusFour)
								{
									if (startIndex == -1)
									{
										result = GK.Visuelembase.Constants.LevelZero & 0xFFFFFFFFL;
									}
									
									return result;
								}
								else if (result == GK.Visuelembase.Constants.LevelFive)
								{
									if (startIndex == -1)
									{
										result = GK.Visuelembase.Constants.LevelZero & 0xFFFFFFFFL;
									}
									
									return result;
								}
								
								candidateHandle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) candidate.TempStore.__getDeepCopy(GlobalContext);
								if ((provider = handler as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisualProvider) != null)
								{
									providerHandle = provider.gzf(GlobalContext);
									overlaps = GK.Visuelembase.RectsOverlap(direction, originHandle, providerHandle, GlobalContext);
								}
								else
								{
									overlaps = GK.Visuelembase.RectsOverlap(direction, originHandle, candidateHandle, GlobalContext);
								}
								
								// Once an overlapping best has been found, non-overlapping
								// candidates are skipped. Only candidates lying ahead, with a
								// positive distance, are scored.
								if (!bestOverlaps || overlaps)
								{
									candidateCenter = GK.Visuelembase.GetCenter(candidateHandle, GlobalContext);
									distance = GK.Visuelembase.GetDistance(originCenter, candidateCenter, direction, false, GlobalContext);
									if (distance > 0 || result == GK.Visuelembase.Constants.LevelFive)
									{
										if (overlaps)
										{
											score = distance * distance;
										}
										else
										{
											offset = GK.Visuelembase.GetDistance(originCenter, candidateCenter, direction, true, GlobalContext);
											// Non-overlapping candidates pay for the sideways
											// offset as well. For example, distance 30 and offset
											// 40 score 900 + 1600 = 2500.
											score = distance * distance + offset * offset;
										}
										
										// An overlapping candidate replaces a non-overlapping best
										// even with a higher score. An overlapping candidate at
										// distance 60 (score 3600) beats the 2500 above. Otherwise
										// a strictly lower score is needed, so on a tie the
										// earlier-visited, higher-position candidate is kept.
										if ((!bestOverlaps && overlaps) || score < bestScore)
										{
											bestScore = (float) score;
											// The winner is deep-copied into best before candidate
											// is reset. The next handler query can then overwrite
											// candidate freely.
											best = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState) candidate.__getDeepCopy(GlobalContext);
											candidate.IsDirty = true;
											candidate.Handle = 0;
											found = true;
											bestOverlaps = overlaps;
										}
										
									}
									
								}
								
							}
							
						}
						
					}
					
				}
				
				if (found)
				{
					// At this point result holds the last handler answer from the loop, not
					// necessarily the winner's. It is normalized to LevelZero when startIndex is
					// -1 or when that answer was LevelOne, and the best state is then moved into
					// candidate.
					if (startIndex == -1 | result == GK.Visuelembase.Constants.LevelOne)
					{
						result = GK.Visuelembase.Constants.LevelZero & 0xFFFFFFFFL;
					}
					
					candidate.__MOVE(best,GlobalContext);
				}
				else
				{
					result = GK.Visuelembase.Constants.LevelOne & 0xFFFFFFFFL;
				}
				
				return result;
			}
			

		}

	}

}
