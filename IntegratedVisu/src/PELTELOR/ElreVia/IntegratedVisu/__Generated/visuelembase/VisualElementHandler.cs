/*
 * Runs one client's visualisation cycle: ExecuteVisu checks the client, prepares the paint buffer,
 * dispatches queued input, runs update and paint passes on the visualisation and the dialog host,
 * then clears per-cycle flags. Input comes from PendingEvent and from the Store.Elements queue.
 * DispatchPendingEvents, DispatchEvent and TryGetStoreEntry pop entries from that queue, and
 * ProcessEvent hands each one to SendEventToVisu or splits touch events into per-contact mouse
 * events. Most state is shared through ClientData, whose Flags values 1, 2, 4, 8, 16 and 32 gate
 * steps across cycles. Bind, or __MOVE from a bound instance, must fill ClientData and
 * Visualisation before ExecuteVisu runs, because __init leaves them null.
 */
using System;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Holds one client's binding: the visualisation, its ClientData, the pending event and a Store
	/// of its own, whose Elements queue buffers further input between cycles.
	/// </summary>
	public class VisualElementHandler
	{
		public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC Visualisation;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData;
		/// <summary>
		/// Compared against Constants2.NullObject rather than null before DispatchPendingEvents
		/// runs; HasPendingTouch and IsPendingEvent read its Source and Flags.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent PendingEvent;
		/// <summary>
		/// ExecuteVisu compares this with ClientData.IsChanged. A mismatch triggers
		/// Canvas.Addinfinite, and IsPrimary is then copied into IsChanged, so the call happens
		/// once per change.
		/// </summary>
		public bool IsPrimary;
		/// <summary>
		/// When true, ExecuteVisu passes two extra entries to ChartMath.sc, one with ThreadPriority
		/// and one with ThrottleLevel.
		/// </summary>
		public bool IsTraceEnabled;
		/// <summary>
		/// Owned per instance: __MOVE and Bind deep-copy it, while the other reference fields are
		/// shared with their source.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement3 Store;
		public bool IsLocked;
		/// <summary>
		/// Runs Configure, which resets every field through __init; its returned value is ignored.
		/// </summary>
		public VisualElementHandler(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Configure(false, false, GlobalContext);
		}
		/// <summary>
		/// Store gets a fresh VisuElement3, but Visualisation, ClientData and PendingEvent become
		/// null, so methods that dereference ClientData need Bind or __MOVE to run first.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Visualisation = null;
			ClientData = null;
			PendingEvent = null;
			IsPrimary = false;
			IsTraceEnabled = false;
			Store = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement3(GlobalContext);
			IsLocked = false;
		}
		/// <summary>
		/// Builds a freshly initialised instance and then overwrites all of its fields from this
		/// one through __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisualElementHandler copy = new VisualElementHandler(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when obj is not a VisualElementHandler.
			VisualElementHandler __inst = (VisualElementHandler)obj;
			Visualisation = __inst.Visualisation;
			ClientData = __inst.ClientData;
			PendingEvent = __inst.PendingEvent;
			IsPrimary = __inst.IsPrimary;
			IsTraceEnabled = __inst.IsTraceEnabled;
			// Only Store is deep-copied; the copy shares Visualisation, ClientData and
			// PendingEvent with the source instance.
			Store = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement3)__inst.Store.__getDeepCopy(GlobalContext);
			IsLocked = __inst.IsLocked;
		}
		/// <summary>
		/// Neither option is read. The call only re-runs __init and always returns false.
		/// </summary>
		public virtual bool Configure(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		/// <summary>
		/// force is not read. Each call turns clipping off on the shared canvas and returns false.
		/// </summary>
		public virtual bool RefreshClientState(bool force, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			ClientData.GlobalData.Canvas.SetClipping(false, GlobalContext);
			return result;
		} //end of RefreshClientState
		/// <summary>
		/// True only for MouseDown and MouseUp; MouseMove and every other kind give false.
		/// </summary>
		public virtual bool IsTouchEvent(long eventType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			result = (eventType == __globalContext.Cmpvisuhandler.EventKind.MouseDown || eventType == __globalContext.Cmpvisuhandler.EventKind.MouseUp);
			return result;
		} //end of IsTouchEvent
		/// <summary>
		/// Passes the given mask and argument to PaintForClient with one target; each call in
		/// ExecuteVisu supplies either the visualisation or the dialog host and null for the other.
		/// Always returns false.
		/// </summary>
		public virtual bool ForwardToVisuElement(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, long eventMask, int argument, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			__globalContext.Visuelembase.PaintForClient(visualisation, command, eventMask, argument, ClientData, GlobalContext);
			return result;
		} //end of ForwardToVisuElement
		public virtual void SetStage(short stage, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		} //end of SetStage
		/// <summary>
		/// Hands ClientData to the visualisation through IVisualElementIEC, then passes command,
		/// ClientData and attach to hha. The cast throws if Visualisation does not implement
		/// IVisualElementIEC. Always returns false.
		/// </summary>
		public virtual bool AttachClient(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, bool attach, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)Visualisation).SetClientData((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)ClientData, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			__globalContext.Visuelembase.hha(command, ClientData, attach, GlobalContext);
			return result;
		} //end of AttachClient
		/// <summary>
		/// True only while PaintBuffer.IsIdle reports true; ExecuteVisu skips the whole cycle
		/// otherwise.
		/// </summary>
		public virtual bool IsReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			if (!ClientData.PaintBuffer.IsIdle(GlobalContext))
			{
				return result;
			}
			result = true;
			return result;
		} //end of IsReady
		/// <summary>
		/// True for an akm event whose Flags is above zero; an akm with Flags 0 does not count.
		/// </summary>
		public virtual bool IsPendingEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			if (visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.akm && visuEvent.Flags > 0)
			{
				result = true;
			}
			return result;
		} //end of IsPendingEvent
		/// <summary>
		/// Returns true only when the second Pop returns 0 and its value is an
		/// IElementCollectionProvider. Because &amp;&amp; short-circuits, entry.value is written
		/// only when that Pop returned 0; otherwise it keeps its earlier content, which is null for
		/// a new wrapper.
		/// </summary>
		public virtual bool TryGetStoreEntry(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper entry, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementNode list = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper firstWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
			// Pop is called twice in a row. Any change in the store's state made by the first call
			// happens before the second call, whose values are the ones used.
			short firstResult = Store.Elements.Pop(firstWrapper, GlobalContext);
			list = (PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementNode)firstWrapper.value;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper secondWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
			short secondResult = Store.Elements.Pop(secondWrapper, GlobalContext);
			list = (PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementNode)secondWrapper.value;
			result = (secondResult == 0 && (entry.value = ((object)list as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider)) != null);
			return result;
		} //end of TryGetStoreEntry
		/// <summary>
		/// Pulls one queued entry and, unless it is a MeasureResult, processes it when force is set
		/// or its Source equals expectedSource. Only a processed entry is removed from
		/// Store.Elements and reported through dispatchedSource; a non-matching entry stays queued
		/// and dispatchedSource keeps its prior value. Always returns false.
		/// </summary>
		public virtual bool DispatchEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, long commandParam, bool force, long expectedSource, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper dispatchedSource, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent queued_event = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider candidate = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper entryWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
			bool hasEntry = TryGetStoreEntry(entryWrapper, GlobalContext);
			// When no entry was found, the wrapper still holds null, so candidate is null and is
			// not dereferenced because hasEntry is false.
			candidate = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider)entryWrapper.value;
			if (hasEntry)
			{
				queued_event = candidate.GetElements(GlobalContext);
				// A MeasureResult entry is never processed here and stays in the queue, even when
				// force is true.
				if (queued_event.Source == __globalContext.Cmpvisuhandler.EventKind.MeasureResult)
				{
					return result;
				}
				// With force false, only an entry whose Source matches expectedSource is processed
				// and removed.
				if (force || expectedSource == queued_event.Source)
				{
					ProcessEvent(queued_event, command, commandParam, GlobalContext);
					dispatchedSource.value = (uint)queued_event.Source;
					Store.Elements.RemoveElement(candidate, GlobalContext);
				}
			}
			return result;
		} //end of DispatchEvent
		/// <summary>
		/// Returns whatever RouteInputEvent returns, which is always false.
		/// </summary>
		public virtual bool HandleInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			result = RouteInputEvent(command, GlobalContext);
			return result;
		} //end of HandleInput
		/// <summary>
		/// Returns true only when the cycle reaches NotifyUpdate; every early exit returns false.
		/// Each exit leaves fiq false: ValidateClient clears it on failure, the paint-buffer branch
		/// clears it, and the end of the method clears it on all other paths.
		/// </summary>
		public virtual bool ExecuteVisu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			bool results_have_to_be_updated = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC new_vis = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand dialog_host = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogBinder dialog_binder = null;
			short v_delta_max = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle anti_snake_old = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook new_pos_info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle null_rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			long client_clicked_element = 0;
			long event_mask = 0;
			bool opt_click_from_runtime = false;
			bool LayoutForkTriggered = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.QueuedEvent fake_mouse_event = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.QueuedEvent(GlobalContext);
			ClientData.GlobalData.fiq = true;
			ClientData.GlobalData.ChartMath.CloneSummary(((__GlobalContext)GlobalContext).Visuelembase.__Hdt__hbl, GlobalContext);
			// The host is fetched once and used as the command target for every step below;
			// NotifyUpdate detaches its dialog interfaces at the end of the cycle.
			dialog_host = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)__globalContext.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
			// Runs only when Dex.dey has moved since the last cycle: Flags is passed through
			// Visu_FctSetByteFlag with 2, and fil records the new dey, so a later cycle with the
			// same dey skips this.
			if (!(__globalContext.Visuelembase.Dex.dey == ClientData.GlobalData.fil))
			{
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
				flagWrapper.value = ClientData.Flags;
				__globalContext.Visuelembase.Visu_FctSetByteFlag(flagWrapper, 2, GlobalContext);
				ClientData.Flags = flagWrapper.value;
				ClientData.GlobalData.fil = __globalContext.Visuelembase.Dex.dey;
			}
			// An invalid client id stops the cycle here with false; the counter for repeated
			// failures is kept in ValidateClient.
			if (!ValidateClient(GlobalContext))
			{
				return result;
			}
			if (!IsValidState(GlobalContext))
			{
				return result;
			}
			// When flag value 4 is set in Flags, no work runs and the method falls through to
			// clear fiq and return false.
			if (!__globalContext.Visuelembase.gwr(ClientData.Flags, 4, GlobalContext))
			{
				if (IsReady(GlobalContext))
				{
					// A nonzero eyf count is logged once and then reset with eyh(0), so a later
					// ready cycle does not log it again. Example: eyf returning 3 logs the message
					// with "3" between its two texts.
					if (ClientData.GlobalData.exv.eyf(GlobalContext) != 0)
					{
						__globalContext.Visuelembase.Gd(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(35, "VisuFctExecuteVisu: Recovery after "), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(ClientData.GlobalData.exv.eyf(GlobalContext)), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(20, " additional retries."), __globalContext.Cmplog.EventFlags.FlagA, GlobalContext);
						ClientData.GlobalData.exv.eyh(0, GlobalContext);
					}
					// The canvas receives ClientData here, before either the early paint-buffer
					// exit or the full path.
					ClientData.GlobalData.Canvas.SetClientData(ClientData, GlobalContext);
					// When fenvavel reports true, the cycle ends here after flushing the paint buffer.
					// No input or update steps run, and false is returned.
					if (ClientData.PaintBuffer.fenvavel(GlobalContext))
					{
						// cdr and SetBusy run before FinishCycle, the same order used at the end
						// of the full path.
						ClientData.PaintBuffer.cdr(GlobalContext);
						ClientData.PaintBuffer.SetBusy(GlobalContext);
						FinishCycle(GlobalContext);
						ClientData.GlobalData.fiq = false;
						return result;
					}
					// Clears cro and resets the paint buffer before SetBusy and AttachClient run.
					ClientData.InputData.cro = null;
					ClientData.PaintBuffer.Reset(GlobalContext);
					// SetBusy and SetRedrawFlag bracket a step with the same IsPending value:
					// ApplyLayout before, ApplyLayoutAlt after. The same pairing repeats around
					// the dialog host's update rectangles and around the final dialog pass.
					SetBusy(ClientData.IsPending, GlobalContext);
					AttachClient(dialog_host, true, GlobalContext);
					SetRedrawFlag(ClientData.IsPending, GlobalContext);
					ClientData.Handler.Send(GlobalContext);
					// Per-visualisation setup runs only when the bound visualisation differs from
					// RootVisu; RootVisu is updated right after, so a client that stays on one
					// visualisation runs this once.
					if (!((object)Visualisation == (object)ClientData.GlobalData.RootVisu))
					{
						__globalContext.Visuelembase.Commands.StyleFallback.ClearTarget(ClientData, GlobalContext);
						__globalContext.Visuelembase.SetElementIdArray(ClientData, Visualisation, GlobalContext);
						ClientData.GlobalData.PositionTracker.Reset(GlobalContext);
						ClientData.GlobalData.ChartMath.azs(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(Visualisation.GetName(true, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)), ClientData.PaintBuffer, GlobalContext);
						ClientData.GlobalData.DrawBatch.MarkDirty(GlobalContext);
					}
					ClientData.GlobalData.RootVisu = Visualisation;
					// Pairs with the copy of IsPrimary into IsChanged near the end of the cycle,
					// so Addinfinite runs only in the first cycle after the two differ.
					if (!(IsPrimary == ClientData.IsChanged))
					{
						ClientData.GlobalData.Canvas.Addinfinite(GlobalContext);
					}
					// Runs only when PendingEvent is not the NullObject constant; queued Store
					// entries are handled inside DispatchPendingEvents.
					if (!(PendingEvent == __globalContext.Visuelembase.Constants2.NullObject))
					{
						DispatchPendingEvents(dialog_host, 0, GlobalContext);
					}
					// fir wins over fis: when both are set only the 128 request is made and fis
					// waits for a later cycle. Each flag is cleared after its single RequestMode
					// call.
					if (ClientData.GlobalData.fir)
					{
						fake_mouse_event.Source = 128;
						__globalContext.Visuelembase.Commands.ItemHolder.RequestMode(ClientData, fake_mouse_event, GlobalContext);
						ClientData.GlobalData.fir = false;
					}
					else if (ClientData.GlobalData.fis)
					{
						fake_mouse_event.Source = 256;
						__globalContext.Visuelembase.Commands.ItemHolder.RequestMode(ClientData, fake_mouse_event, GlobalContext);
						ClientData.GlobalData.fis = false;
					}
					// Edit-box state is copied to the client only while IsPending2 reports true.
					if (ClientData.InputData.EditboxInput.IsPending2(GlobalContext))
					{
						__globalContext.Visuelembase.CopyEditBoxStateToClient(ClientData, GlobalContext);
					}
					__globalContext.Visuelembase.CheckClientData(ClientData, GlobalContext);
					// Sends the event mask and settings only when flag value 8 is set, and clears
					// that value.
					UpdateStatusBits(GlobalContext);
					SetStage(1, GlobalContext);
					// Captures flag 2 before the update. The refresh below then runs only when the
					// flag was newly set during this cycle and IsRedrawSuppressed is true.
					LayoutForkTriggered = IsFlagTwoSet(GlobalContext);
					ClientData.GlobalData.ChartMath.Matrix.Clear(GlobalContext);
					SyncVisuState(GlobalContext);
					// The dialog is bound only when the dialog host also implements IDialogBinder;
					// otherwise this step is skipped.
					if ((dialog_binder = dialog_host as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogBinder)!= null)
					{
						dialog_binder.BindDialog(ClientData, GlobalContext);
					}
					// First update pass: clipping off, then RequestUpdate without sync or partial,
					// so the dialog host is updated even when canvas redraws are suppressed.
					RefreshClientState(false, GlobalContext);
					RequestUpdate(dialog_host, false, false, GlobalContext);
					// ForceRedraw is cleared after this pass and cleared again after later passes.
					ClientData.GlobalData.RedrawState.ForceRedraw = false;
					if (!ClientData.GlobalData.Canvas.IsRedrawSuppressed(GlobalContext))
					{
						((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)Visualisation).GetUpdateRects((short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					// Second pass: input routing, then a visualisation refresh, then the dialog
					// host's update rectangles using Commands.Flags narrowed to INT.
					HandleInput(dialog_host, GlobalContext);
					UpdateVisu(GlobalContext);
					SetBusy(ClientData.IsPending, GlobalContext);
					dialog_host.GetUpdateRects(__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Flags), GlobalContext);
					SetRedrawFlag(ClientData.IsPending, GlobalContext);
					// The non-short-circuit & makes all three operands evaluate, so IsRedrawSuppressed is always
					// called here.
					if (!LayoutForkTriggered & IsFlagTwoSet(GlobalContext) & ClientData.GlobalData.Canvas.IsRedrawSuppressed(GlobalContext))
					{
						RefreshClientState(true, GlobalContext);
						RefreshFrame(GlobalContext);
					}
					ClientData.GlobalData.RedrawState.ForceRedraw = false;
					if (IsTraceEnabled)
					{
						// Both text arguments of the trace entry are empty strings.
						ClientData.GlobalData.ChartMath.sc(__globalContext.Visuelembase.VariableNames.ThreadPriority, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), ClientData.PaintBuffer, GlobalContext);
					}
					SyncVisuState(GlobalContext);
					// Runs when the animation is marked dirty. Each stored rectangle goes through
					// DeflateRect with the negated margin on all four sides and is then passed to
					// cvx.
					if (ClientData.InputData.Animation.IsDirty)
					{
						new_pos_info = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__globalContext.Visuelembase.Commands.ItemHolder.GetConfigCopy(GlobalContext).__getDeepCopy(GlobalContext);
						// The margin is Version + 1, widened by the size of a negative priority.
						// Example: Version 2 and priority -3 give 3 - (-3) = 6, so DeflateRect
						// receives -6 for each side; a priority of 0 or more leaves 3.
						v_delta_max = (short)(new_pos_info.Version + 1);
						if (__globalContext.Visuelembase.Commands.ItemHolder.GetPriority(GlobalContext) < 0)
						{
							v_delta_max -= (short)__globalContext.Visuelembase.Commands.ItemHolder.GetPriority(GlobalContext);
						}
						// Deep copies keep DeflateRect from altering the stored rectangles, and
						// InputStore and OutputStore are replaced by copies of null_rect rather
						// than by null_rect itself.
						anti_snake_old = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)ClientData.InputData.Animation.InputStore.__getDeepCopy(GlobalContext);
						// The InputStore and OutputStore rectangles are handled and reset to null_rect only when
						// IsEmptyRect rejects them. The TempStore rectangle is always handled and is not reset.
						if (!(__globalContext.Visuelembase.IsEmptyRect(anti_snake_old, GlobalContext)))
						{
							__globalContext.Visuelembase.DeflateRect(anti_snake_old, (short)-v_delta_max, (short)-v_delta_max, (short)-v_delta_max, (short)-v_delta_max, GlobalContext);
							ClientData.GlobalData.Canvas.cvx(anti_snake_old, 0, true, GlobalContext);
							ClientData.InputData.Animation.InputStore = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)null_rect.__getDeepCopy(GlobalContext);
						}
						anti_snake_old = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)ClientData.InputData.Animation.OutputStore.__getDeepCopy(GlobalContext);
						if (!(__globalContext.Visuelembase.IsEmptyRect(anti_snake_old, GlobalContext)))
						{
							__globalContext.Visuelembase.DeflateRect(anti_snake_old, (short)-v_delta_max, (short)-v_delta_max, (short)-v_delta_max, (short)-v_delta_max, GlobalContext);
							ClientData.GlobalData.Canvas.cvx(anti_snake_old, 0, true, GlobalContext);
							ClientData.InputData.Animation.OutputStore = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)null_rect.__getDeepCopy(GlobalContext);
						}
						anti_snake_old = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)ClientData.InputData.Animation.TempStore.__getDeepCopy(GlobalContext);
						__globalContext.Visuelembase.DeflateRect(anti_snake_old, (short)-v_delta_max, (short)-v_delta_max, (short)-v_delta_max, (short)-v_delta_max, GlobalContext);
						ClientData.GlobalData.Canvas.cvx(anti_snake_old, 0, true, GlobalContext);
						ClientData.InputData.Animation.IsDirty = false;
					}
					// opt_click_from_runtime decides whether the remaining paint, layout and
					// flag-clearing steps run. With awg set it becomes true unless PendingEvent is
					// a MeasureResult, which instead clears awg and turns clipping off. With awg
					// clear, both targets get mask 4, and a positive aus count sets awg and skips
					// the rest for this cycle.
					if (ClientData.GlobalData.awg)
					{
						if (PendingEvent == __globalContext.Visuelembase.Constants2.NullObject)
						{
							opt_click_from_runtime = true;
						}
						else if (!(PendingEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MeasureResult))
						{
							opt_click_from_runtime = true;
						}
						else
						{
							ClientData.GlobalData.awg = false;
							RefreshClientState(true, GlobalContext);
						}
					}
					else
					{
						ClientData.GlobalData.ChartMath.aut(0, GlobalContext);
						ForwardToVisuElement(Visualisation, null, 4, 0, GlobalContext);
						ForwardToVisuElement(null, dialog_host, 4, __globalContext.Visuelembase.Commands.Flags, GlobalContext);
						if (ClientData.GlobalData.ChartMath.aus(ClientData.PaintBuffer, GlobalContext) > 0)
						{
							ClientData.GlobalData.awg = true;
							opt_click_from_runtime = true;
						}
					}
					// event_mask records pt before the forwarding below; comparing it with pt
					// afterwards shows whether this pass changed it.
					if (!opt_click_from_runtime)
					{
						event_mask = (uint)ClientData.PaintBuffer.pt(GlobalContext);
						if (!ClientData.GlobalData.Canvas.IsRedrawSuppressed(GlobalContext))
						{
							// ConsumeDirty is called only while redraws are not suppressed. When
							// it or flag 2 is set, Flags passes through Visu_FctSetByteFlag with 2
							// and then 1, element state is reset and ApplyFlagsIfNeeded runs;
							// DrawBatch is marked dirty only for the tracker case.
							LayoutForkTriggered = ClientData.GlobalData.PositionTracker.ConsumeDirty(GlobalContext);
							if (IsFlagTwoSet(GlobalContext) | LayoutForkTriggered)
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper changedFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
								changedFlagWrapper.value = ClientData.Flags;
								__globalContext.Visuelembase.Visu_FctSetByteFlag(changedFlagWrapper, 2, GlobalContext);
								ClientData.Flags = changedFlagWrapper.value;
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper updateFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
								updateFlagWrapper.value = ClientData.Flags;
								__globalContext.Visuelembase.Visu_FctSetByteFlag(updateFlagWrapper, 1, GlobalContext);
								ClientData.Flags = updateFlagWrapper.value;
								__globalContext.Visuelembase.ResetElementState(ClientData, GlobalContext);
								ApplyFlagsIfNeeded(GlobalContext);
								if (LayoutForkTriggered)
								{
									ClientData.GlobalData.DrawBatch.MarkDirty(GlobalContext);
								}
							}
							// Mask 65536 goes to the visualisation only while canvas redraws are
							// not suppressed.
							ForwardToVisuElement(Visualisation, null, 65536, 0, GlobalContext);
						}
						// All four operands are evaluated because & is used, so pt and GetCount
						// are called even when IsReady is false. Invalid regions are handled only
						// when the client is ready, pt changed during this cycle, the canvas count
						// is above zero and eyq is false.
						if (ClientData.IsReady & !(event_mask == (uint)ClientData.PaintBuffer.pt(GlobalContext)) & ClientData.GlobalData.Canvas.GetCount(GlobalContext) > 0 & !ClientData.GlobalData.eyq)
						{
							__globalContext.Visuelembase.HandleInvalidRegions(Visualisation, ClientData, GlobalContext);
						}
						__globalContext.Visuelembase.Commands.Log.UnregisterElement(ClientData, GlobalContext);
						// When Scale and Opacity differ, Scale goes through nt and the result, cut
						// to short, is written to both, so they match until Scale changes again.
						if (!(ClientData.InputData.Scale == ClientData.InputData.Opacity))
						{
							PELTELOR.ElreVia.ConvertedIECCode.IntWrapper eventMaskWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
							eventMaskWrapper.value = ClientData.InputData.Scale;
							ClientData.PaintBuffer.nt(eventMaskWrapper, GlobalContext);
							ClientData.InputData.Scale = (short)eventMaskWrapper.value;
							ClientData.InputData.Opacity = ClientData.InputData.Scale;
						}
						// Flag value 32 suppresses both the canvas transfer through pi and the
						// mask-3 forward below; the value is cleared near the end of the full
						// path.
						if (!__globalContext.Visuelembase.gwr(ClientData.Flags, 32, GlobalContext))
						{
							ClientData.PaintBuffer.pi(ClientData.GlobalData.Canvas, GlobalContext);
						}
						ClientData.GlobalData.RedrawState.ForceRedraw = false;
						if (!(opt_click_from_runtime) && !ClientData.GlobalData.Canvas.IsRedrawSuppressed(GlobalContext) && !__globalContext.Visuelembase.gwr(ClientData.Flags, 32, GlobalContext))
						{
							ForwardToVisuElement(Visualisation, null, 3, 0, GlobalContext);
						}
						results_have_to_be_updated = false;
						if (__globalContext.Visuelembase.Commands.StyleFallback.HasTarget(ClientData, GlobalContext))
						{
							results_have_to_be_updated = true;
						}
						// RefreshElementAt runs only when the animation is bound to this same
						// visualisation object; a NullObject animation target is excluded first.
						if (!((object)ClientData.InputData.Animation.Visualisation == __globalContext.Visuelembase.Constants2.NullObject) & (object)ClientData.InputData.Animation.Visualisation == (object)Visualisation)
						{
							__globalContext.Visuelembase.RefreshElementAt(Visualisation, ClientData, GlobalContext);
						}
					}
					// Runs on the opt_click_from_runtime path too, so every cycle that gets this
					// far refreshes the visualisation.
					UpdateVisu(GlobalContext);
					if (!(opt_click_from_runtime))
					{
						// Final dialog pass: two forwards to the dialog host, 458760 and then 11,
						// with ChartMath buffers cleared between them, followed by
						// RefreshActiveDialogs.
						SetBusy(ClientData.IsPending, GlobalContext);
						ClientData.GlobalData.RedrawState.ForceRedraw = false;
						client_clicked_element = 458760;
						client_clicked_element = (uint)client_clicked_element;
						ForwardToVisuElement(null, dialog_host, client_clicked_element, __globalContext.Visuelembase.Commands.Flags, GlobalContext);
						ClientData.GlobalData.ChartMath.ClearBuffers(GlobalContext);
						ClientData.GlobalData.RedrawState.ForceRedraw = false;
						client_clicked_element = 11;
						ForwardToVisuElement(null, dialog_host, client_clicked_element, __globalContext.Visuelembase.Commands.Flags, GlobalContext);
						dialog_host.RefreshActiveDialogs(GlobalContext);
						SetRedrawFlag(ClientData.IsPending, GlobalContext);
						// cxp is a one-shot request: it is cleared before ReplacePage runs.
						if (ClientData.InputData.cxp)
						{
							ClientData.InputData.cxp = false;
							__globalContext.Visuelembase.Commands.ItemHolder.ReplacePage(ClientData, __globalContext.Visuelembase.Constants.StatusOne, __globalContext.Visuelembase.Constants.ModeOne, GlobalContext);
						}
						// Both layout calls receive results_have_to_be_updated, which is true only
						// when StyleFallback had a target earlier in this cycle.
						__globalContext.Visuelembase.ApplyLayout(Visualisation, ClientData, results_have_to_be_updated, GlobalContext);
						__globalContext.Visuelembase.Commands.StyleFallback.NotifyTarget(3, ClientData, GlobalContext);
						__globalContext.Visuelembase.ApplyLayoutAlt(Visualisation, ClientData, results_have_to_be_updated, GlobalContext);
						if (IsTraceEnabled)
						{
							ClientData.GlobalData.ChartMath.sc(__globalContext.Visuelembase.VariableNames.ThrottleLevel, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), ClientData.PaintBuffer, GlobalContext);
						}
						if (__globalContext.Visuelembase.EventFlags.grk)
						{
							ClientData.InputData.Bindings.Execute(GlobalContext);
						}
					}
					if (!(IsPrimary == ClientData.IsChanged))
					{
						ClientData.IsChanged = IsPrimary;
					}
					// cdd moves from 1 to 2 after a single bzc call, so bzc runs in one cycle
					// only; other cdd values skip it.
					if (ClientData.GlobalData.cdd == 1)
					{
						ClientData.GlobalData.ChartMath.bzc(ClientData.PaintBuffer, GlobalContext);
						ClientData.GlobalData.cdd = 2;
					}
					ClientData.PaintBuffer.SetBusy(GlobalContext);
					FinishCycle(GlobalContext);
					// Environment.TickCount is milliseconds since system start as an int, so it
					// wraps around and can be negative.
					ClientData.GlobalData.LastUpdateTick = Environment.TickCount;
					// On the full path, flag value 32 is always cleared, while values 1 and 2 are
					// cleared only when the manager's current visualisation is still this one;
					// after a switch they stay set for the next cycle.
					if (!(opt_click_from_runtime))
					{
						ClientData.GlobalData.Canvas.Reset(GlobalContext);
						PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper postProcessFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
						postProcessFlagWrapper.value = ClientData.Flags;
						__globalContext.Visuelembase.ClearWrapperBits(postProcessFlagWrapper, 32, GlobalContext);
						ClientData.Flags = postProcessFlagWrapper.value;
						ClientData.GlobalData.by.ResetStopPoint(GlobalContext);
						new_vis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)__globalContext.Visuelembase.Commands.Port).GetCurrentVisu(ClientData, GlobalContext);
						if ((object)Visualisation == (object)new_vis)
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper firstFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
							firstFlagWrapper.value = ClientData.Flags;
							__globalContext.Visuelembase.ClearWrapperBits(firstFlagWrapper, 1, GlobalContext);
							ClientData.Flags = firstFlagWrapper.value;
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper secondFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
							secondFlagWrapper.value = ClientData.Flags;
							__globalContext.Visuelembase.ClearWrapperBits(secondFlagWrapper, 2, GlobalContext);
							ClientData.Flags = secondFlagWrapper.value;
						}
					}
					result = true;
					// Detaches the dialog interfaces of the host fetched at the start of the
					// cycle.
					NotifyUpdate(dialog_host, GlobalContext);
				} //end of if
				else if (ClientData.GlobalData.ahn == 4)
				{
					ClientData.GlobalData.exv.CountRetry(GlobalContext);
				}
			} //end of if
			ClientData.GlobalData.fiq = false;
			return result;
		} //end of ExecuteVisu
		public virtual bool FinishCycle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		} //end of FinishCycle
		/// <summary>
		/// Always true when TertiaryReference is the NullObject constant. Otherwise the client is
		/// rejected when the remapped awf equals ElementIndex. exd counts rejections in a row and
		/// returns to 0 on success; the error is logged on each rejection once exd exceeds 5, that
		/// is, from the sixth rejection in a row onward.
		/// </summary>
		public virtual bool ValidateClient(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			short old_id = 0;
			result = true;
			if (!(__globalContext.Visuinterfaces.ElementReferences.TertiaryReference == __globalContext.Visuelembase.Constants2.NullObject))
			{
				old_id = ClientData.GlobalData.ahn;
				// ahn is saved as old_id and passed with the current awf to GetMappedValue, whose
				// result replaces awf before the comparison below.
				ClientData.GlobalData.awf = __globalContext.Visuinterfaces.ElementReferences.TertiaryReference.GetMappedValue(ClientData.GlobalData.awf, old_id, GlobalContext);
				__globalContext.Visuinterfaces.ElementReferences.TertiaryReference.IsMapped(ClientData.GlobalData.awf, GlobalContext);
				if (ClientData.GlobalData.awf == __globalContext.Visuinterfaces.ElementIndexHolder.ElementIndex)
				{
					ClientData.GlobalData.exd = (short)(ClientData.GlobalData.exd + 1);
					if (ClientData.GlobalData.exd > 5)
					{
						__globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(51, "CurrentClientId has been invalid for several cycles"), __globalContext.Cmplog.EventFlags.FlagE, GlobalContext);
					}
					// Clearing fiq here matters because ExecuteVisu returns right after a failed
					// check and skips its own final clear.
					ClientData.GlobalData.fiq = false;
					result = false;
				}
				else
				{
					ClientData.GlobalData.exd = 0;
				}
			}
			return result;
		} //end of ValidateClient
		/// <summary>
		/// Runs a layout request, RequestUpdate with no command, update rectangles and a refresh.
		/// Unlike the first pass in ExecuteVisu, GetUpdateRects runs here without checking
		/// IsRedrawSuppressed.
		/// </summary>
		public virtual void RefreshFrame(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SyncVisuState(GlobalContext);
			RequestUpdate(null, false, false, GlobalContext);
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)Visualisation).GetUpdateRects((short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			UpdateVisu(GlobalContext);
		} //end of RefreshFrame
		/// <summary>
		/// StepCommand may rewrite the event. Its result is read back into touchEvent before the
		/// contacts in Data.Anchor2 are walked.
		/// </summary>
		public virtual void ExecuteTouchToMouse(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, long commandParam, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent touchEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// StepCommand is given this client's ahn and the event; after Execute, HasAngle and
			// Data.Anchor2 are read.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand creator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand(GlobalContext);
			short i = 0;
			bool IsLeftMouseClick = true;
			creator.Index = ClientData.GlobalData.ahn;
			creator.Info = touchEvent;
			creator.Execute(GlobalContext);
			// The reassignment changes only this method's parameter, not the caller's reference.
			touchEvent = creator.Info;
			if (creator.HasAngle)
			{
				i = 0;
				// Walks indices 0 through Level-1. When Level is 0 or less, neither loop runs.
				while (!(i > creator.Data.Anchor2.Level - 1))
				{
					if (!(creator.Data.Anchor2.Items[i].Index == 1))
					{
						IsLeftMouseClick = false;
					}
					i = (short)(i + 1);
				}
				// DetachFlagged runs only when every contact has Index 1; an empty contact list also counts
				// as all Index 1. Example: Index values {1,1} call it, while {1,3} does not.
				if (IsLeftMouseClick)
				{
					ClientData.InputData.Timers.DetachFlagged(GlobalContext);
				}
				// Each contact becomes its own mouse event and is sent in list order, so contacts
				// with Index {1,2,3} yield MouseDown, MouseMove and MouseUp in that order.
				i = 0;
				while (!(i > creator.Data.Anchor2.Level - 1))
				{
					PELTELOR.ElreVia.ConvertedIECCode.LongWrapper timestampWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper firstCoordinateWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper secondCoordinateWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent new_event = BuildEvent(creator.Data.Anchor2.Items[i], timestampWrapper, firstCoordinateWrapper, secondCoordinateWrapper, GlobalContext);
					SendEventToVisu(command, commandParam, new_event, GlobalContext);
					i = (short)(i + 1);
				}
			}
			else
			{
				// Without HasAngle nothing is sent; the event is only logged.
				__globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(54, "Unexpected call to ExtractAndExecuteTouchToMouseEvents"), __globalContext.Cmplog.EventFlags.FlagB, GlobalContext);
			}
		} //end of ExecuteTouchToMouse
		/// <summary>
		/// Always returns false. A ParentRef command with a blocking dialog or an active owner only
		/// gets its dialog close processed; otherwise DrawBatch renders the frame, with a null
		/// dialog host when command is not an IDialogHost.
		/// </summary>
		public virtual bool RouteInputEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef parent = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogHost dialog_host = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner owner = null;
			// Input is routed only when gxp is nonzero and IsDirty is true. Both operands are
			// evaluated because & is used.
			if (!(!(__globalContext.Visuelembase.EventFlags.gxp == 0) & ClientData.GlobalData.DrawBatch.IsDirty(GlobalContext)))
			{
				return result;
			}
			if ((parent = command as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef)!= null)
			{
				owner = parent.GetActiveElement(GlobalContext);
				// The cast to IDialogProvider throws when the ParentRef does not implement it.
				if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogProvider)parent).HasBlockingDialog(GlobalContext) || !(owner == __globalContext.Visuelembase.Constants2.NullObject))
				{
					((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogProvider)parent).ProcessDialogClose(GlobalContext);
					return result;
				}
			}
			dialog_host = command as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogHost;
			ClientData.GlobalData.DrawBatch.RenderFrame(ClientData, Visualisation, dialog_host, GlobalContext);
			return result;
		} //end of RouteInputEvent
		/// <summary>
		/// Reads PendingEvent.Source directly, so PendingEvent must be set; true only when that
		/// Source is bvf.
		/// </summary>
		public virtual bool HasPendingTouch(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			result = (PendingEvent.Source == __globalContext.Cmpvisuhandler.EventKind.bvf);
			return result;
		} //end of HasPendingTouch
		/// <summary>
		/// Requests a layout for this visualisation and client; ExecuteVisu calls it before and
		/// after the update passes, and RequestUpdate calls it only when sync is true.
		/// </summary>
		public virtual void SyncVisuState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			__globalContext.Visuelembase.RequestLayout(Visualisation, ClientData, GlobalContext);
		} //end of SyncVisuState
		/// <summary>
		/// Flag value 16 is set before SetSpecialFlag and SetStage(2) run, and no method of this
		/// class clears it, so later calls do nothing while it stays set.
		/// </summary>
		public virtual void ApplyFlagsIfNeeded(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			if (!__globalContext.Visuelembase.gwr(ClientData.Flags, 16, GlobalContext))
			{
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
				flagWrapper.value = ClientData.Flags;
				__globalContext.Visuelembase.Visu_FctSetByteFlag(flagWrapper, 16, GlobalContext);
				ClientData.Flags = flagWrapper.value;
				SetSpecialFlag(GlobalContext);
				SetStage(2, GlobalContext);
			} // end of if
		} //end of ApplyFlagsIfNeeded
		/// <summary>
		/// BindPending is cleared before dispatch. A bpm event is sent with its Flags replaced by
		/// the packed point, then followed by a MouseUp copy carrying the same point. Hover
		/// handling runs when the ItemHolder flags equal PhaseOne or PhaseThree; GetFlags is called
		/// twice because | evaluates both sides. The original event, after any Flags rewrite, is
		/// captured in both LastInputEvent stores.
		/// </summary>
		public virtual void SendEventToVisu(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, long commandParam, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent up_event = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pt_fake = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// -32768 is the smallest short value, used for both coordinates.
			pt_fake.X = -32768;
			pt_fake.Y = -32768;
			ClientData.GlobalData.RedrawState.BindPending = false;
			if (visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.bpm)
			{
				visuEvent.Flags = (uint)__globalContext.Visuelembase.PackSizeToDword(pt_fake, GlobalContext);
			}
			__globalContext.Visuelembase.DispatchInputEvent(Visualisation, ClientData, visuEvent, command, commandParam, GlobalContext);
			if (__globalContext.Visuelembase.Commands.ItemHolder.GetFlags(GlobalContext) == __globalContext.Visuelembase.Constants.PhaseOne | __globalContext.Visuelembase.Commands.ItemHolder.GetFlags(GlobalContext) == __globalContext.Visuelembase.Constants.PhaseThree)
			{
				__globalContext.Visuelembase.HandleHoverTarget(ClientData, visuEvent, GlobalContext);
			} //end of if 
			if (visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.bpm)
			{
				// The copy keeps every field of the sent event except Flags and Source, which are
				// overwritten next.
				up_event = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent.__getDeepCopy(GlobalContext);
				up_event.Flags = (uint)__globalContext.Visuelembase.PackSizeToDword(pt_fake, GlobalContext);
				up_event.Source = (uint)__globalContext.Cmpvisuhandler.EventKind.MouseUp;
				__globalContext.Visuelembase.DispatchInputEvent(Visualisation, ClientData, up_event, command, commandParam, GlobalContext);
			} //end of if 
			ClientData.GlobalData.LastInputEvent.Capture(visuEvent, GlobalContext);
			ClientData.InputData.LastInputEvent.Capture(visuEvent, GlobalContext);
		} //end of SendEventToVisu
		/// <summary>
		/// Forwards value to ApplyLayout for this visualisation and client; SetRedrawFlag is its
		/// ApplyLayoutAlt counterpart.
		/// </summary>
		public virtual void SetBusy(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			__globalContext.Visuelembase.ApplyLayout(Visualisation, ClientData, value, GlobalContext);
		} //end of SetBusy
		/// <summary>
		/// Always true, so the check in ExecuteVisu never stops the cycle.
		/// </summary>
		public virtual bool IsValidState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			result = true;
			return result;
		} //end of IsValidState
		/// <summary>
		/// command is dereferenced without a check; ExecuteVisu passes the dialog host. Always
		/// returns false.
		/// </summary>
		public virtual bool NotifyUpdate(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			command.DetachDialogInterfaces(GlobalContext);
			return result;
		} //end of NotifyUpdate
		/// <summary>
		/// Processes PendingEvent first, then works through Store.Elements. With fiu above zero,
		/// queued entries are processed in order until an akn with positive Flags follows a seen
		/// akm with positive Flags. Otherwise a bvf pending event pulls one entry by force, a
		/// MouseDown or MouseUp pulls one more if NeedsRefresh accepts it, an akm pulls one awh
		/// entry, entries are then taken while NeedsRefresh holds, and one final bvg entry is
		/// dispatched.
		/// </summary>
		public virtual void DispatchPendingEvents(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, long commandParam, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent up_event = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider candidate = null;
			long event_up = 0;
			bool mouse_did_leave = false;
			long currentEventMask = 0;
			// PendingEvent is processed even when Store.Elements is the NullObject constant and no
			// queued entry follows.
			ProcessEvent(PendingEvent, command, commandParam, GlobalContext);
			if (!(Store.Elements == __globalContext.Visuelembase.Constants2.NullObject))
			{
				// fiu above zero selects the take-everything path, which returns; the per-kind
				// steps below run only when fiu is zero or less.
				if (ClientData.GlobalData.fiu > 0)
				{
					// A pending akm with positive Flags sets mouse_did_leave before any queued
					// entry is looked at.
					if (IsPendingEvent(PendingEvent, GlobalContext))
					{
						mouse_did_leave = true;
					}
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper leaveWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
					bool hasLeaveEntry = TryGetStoreEntry(leaveWrapper, GlobalContext);
					candidate = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider)leaveWrapper.value;
					// Each pass removes the processed entry before popping the next, so the loop
					// ends once TryGetStoreEntry finds no provider.
					while (hasLeaveEntry)
					{
						up_event = candidate.GetElements(GlobalContext);
						if (!mouse_did_leave && IsPendingEvent(up_event, GlobalContext))
						{
							mouse_did_leave = true;
						}
						// That akn entry remains queued, because the return comes before
						// RemoveElement.
						if (up_event.Source == __globalContext.Cmpvisuhandler.EventKind.akn && up_event.Flags > 0 && mouse_did_leave)
						{
							return;
						}
						ProcessEvent(up_event, command, commandParam, GlobalContext);
						Store.Elements.RemoveElement(candidate, GlobalContext);
						hasLeaveEntry = TryGetStoreEntry(leaveWrapper, GlobalContext);
						candidate = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider)leaveWrapper.value;
					}
					return;
				}
				// event_up starts as the pending event's kind; after the forced DispatchEvent it
				// becomes the dispatched entry's Source, or 0 when nothing was dispatched.
				event_up = (uint)PendingEvent.Source;
				if (HasPendingTouch(GlobalContext))
				{
					PELTELOR.ElreVia.ConvertedIECCode.LongWrapper touchSourceWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
					// force is true, so currentEventMask, which is 0, does not filter the entry;
					// only a MeasureResult entry is refused.
					DispatchEvent(command, commandParam, true, currentEventMask, touchSourceWrapper, GlobalContext);
					event_up = touchSourceWrapper.value;
				}
				// A MouseDown or MouseUp kind, including one just dispatched from the queue, pulls
				// this one extra entry.
				if (IsTouchEvent(event_up, GlobalContext))
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper touchWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
					bool hasTouchEntry = TryGetStoreEntry(touchWrapper, GlobalContext);
					candidate = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider)touchWrapper.value;
					if (hasTouchEntry)
					{
						up_event = candidate.GetElements(GlobalContext);
						if (NeedsRefresh(up_event, GlobalContext))
						{
							ProcessEvent(up_event, command, commandParam, GlobalContext);
							Store.Elements.RemoveElement(candidate, GlobalContext);
						}
					}
				}
				// After an akm, one queued entry is dispatched only when its Source equals awh.
				if (__globalContext.Cmpvisuhandler.EventKind.akm == event_up)
				{
					PELTELOR.ElreVia.ConvertedIECCode.LongWrapper leaveSourceWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
					DispatchEvent(command, commandParam, false, __globalContext.Cmpvisuhandler.EventKind.awh, leaveSourceWrapper, GlobalContext);
				}
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper queueWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
				bool hasQueueEntry = TryGetStoreEntry(queueWrapper, GlobalContext);
				candidate = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider)queueWrapper.value;
				while (hasQueueEntry)
				{
					up_event = candidate.GetElements(GlobalContext);
					// The first entry that NeedsRefresh rejects ends the loop and stays queued for
					// the final bvg dispatch below.
					if (!NeedsRefresh(up_event, GlobalContext))
					{
						break;
					}
					ProcessEvent(up_event, command, commandParam, GlobalContext);
					Store.Elements.RemoveElement(candidate, GlobalContext);
					hasQueueEntry = TryGetStoreEntry(queueWrapper, GlobalContext);
					candidate = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCollectionProvider)queueWrapper.value;
				}
				PELTELOR.ElreVia.ConvertedIECCode.LongWrapper finalSourceWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
				// Dispatches at most one more entry, and only one whose Source equals bvg.
				DispatchEvent(command, commandParam, false, __globalContext.Cmpvisuhandler.EventKind.bvg, finalSourceWrapper, GlobalContext);
			}
		} //end of DispatchPendingEvents
		/// <summary>
		/// Maps contact Index 1, 2 and 3 to MouseDown, MouseMove and MouseUp; any other Index
		/// leaves Source as the VisuEvent constructor set it. Flags holds the packed Origin.
		/// Sequence puts Id in the upper 16 bits and ORs in bmq, plus bmr for an active contact.
		/// Example: Id 3 gives 3 &lt;&lt; 16 = 196608 before those bits are added.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent BuildEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 state, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper timestamp, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper coordinateA, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper coordinateB, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			if (state.Index == 1)
			{
				result.Source = (uint)__globalContext.Cmpvisuhandler.EventKind.MouseDown;
			}
			else if (state.Index == 2)
			{
				result.Source = (uint)__globalContext.Cmpvisuhandler.EventKind.MouseMove;
			}
			else if (state.Index == 3)
			{
				result.Source = (uint)__globalContext.Cmpvisuhandler.EventKind.MouseUp;
			}
			result.IsActive = true;
			result.Flags = (uint)__globalContext.Visuelembase.PackSizeToDword(state.Origin, GlobalContext);
			result.Sequence = (uint)state.Id;
			result.Sequence = (uint)(result.Sequence << 16 | __globalContext.Visuelembase.Constants2.bmq);
			if (state.IsActive)
			{
				result.Sequence = (uint)(result.Sequence | __globalContext.Visuelembase.Constants2.bmr);
			}
			return result;
		} //end of BuildEvent
		/// <summary>
		/// Same gate as RouteInputEvent, but renders without a dialog host and without the
		/// ParentRef dialog check. Always returns false.
		/// </summary>
		public virtual bool ClearInput(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!(!(__globalContext.Visuelembase.EventFlags.gxp == 0) & ClientData.GlobalData.DrawBatch.IsDirty(GlobalContext)))
			{
				return result;
			}
			ClientData.GlobalData.DrawBatch.RenderFrame(ClientData, Visualisation, null, GlobalContext);
			return result;
		} //end of ClearInput
		/// <summary>
		/// Reports flag value 2 through gwr; ExecuteVisu reads it before and after the update
		/// passes to detect a value newly set during the cycle.
		/// </summary>
		public virtual bool IsFlagTwoSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			bool bHasChanged = false;
			bHasChanged = __globalContext.Visuelembase.gwr(ClientData.Flags, 2, GlobalContext);
			result = bHasChanged;
			return result;
		} //end of IsFlagTwoSet
		/// <summary>
		/// Calls RefreshElement2 for this visualisation and client; used after update passes and by
		/// RequestUpdate when sync is true.
		/// </summary>
		public virtual void UpdateVisu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			__globalContext.Visuelembase.RefreshElement2(Visualisation, ClientData, GlobalContext);
		} //end of UpdateVisu
		/// <summary>
		/// Acts once per setting of flag value 8: it clears the value, then sends an event mask and
		/// three settings. The mask is BaseFlag1, BaseFlag4 and BaseFlag8, plus BaseFlag2 when bit
		/// 0 of the FeatureFlagKey setting is set. Gain and Threshold are scaled by 100 before
		/// REAL_TO_DWORD, so a Gain of 0.25 is sent as 25. dif is skipped when ahn is 4, and
		/// DrawBatch is marked dirty either way.
		/// </summary>
		public virtual void UpdateStatusBits(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			long new_event_bitmask = 0;
			int vis_prio = 0;
			if (__globalContext.Visuelembase.gwr(ClientData.Flags, 8, GlobalContext))
			{
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
				flagWrapper.value = ClientData.Flags;
				__globalContext.Visuelembase.ClearWrapperBits(flagWrapper, 8, GlobalContext);
				ClientData.Flags = flagWrapper.value;
				new_event_bitmask = 0;
				new_event_bitmask = (uint)(new_event_bitmask | __globalContext.Visuelembase.BaseFlag1);
				// The same setting is read again in SetSpecialFlag: bit 0 controls BaseFlag2 here,
				// and the value 2 controls BaseMode4 there.
				vis_prio = __globalContext.Visuelembase.Commands.SettingsManager.GetDintValue(__globalContext.Visuelembase.VariableNames.FeatureFlagKey.GetString(), 0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ((__ConversionFunctions.DINT_TO_UDINT(vis_prio) & 1) != 0)
				{
					new_event_bitmask = (uint)(new_event_bitmask | __globalContext.Visuelembase.BaseFlag2);
				}
				SetStage(0, GlobalContext);
				new_event_bitmask = (uint)(new_event_bitmask | __globalContext.Visuelembase.BaseFlag4 | __globalContext.Visuelembase.BaseFlag8);
				ClientData.PaintBuffer.SendEventMask(new_event_bitmask, GlobalContext);
				ClientData.PaintBuffer.SendSetting(__globalContext.Visuelembase.BaseMode1, __ConversionFunctions.REAL_TO_DWORD((float)(__globalContext.Visuelembase.Commands.Gain * 100d)), GlobalContext);
				ClientData.PaintBuffer.SendSetting(__globalContext.Visuelembase.BaseMode2, __ConversionFunctions.REAL_TO_DWORD((float)(__globalContext.Visuelembase.Commands.Threshold * 100d)), GlobalContext);
				ClientData.PaintBuffer.SendSetting(__globalContext.Visuelembase.BaseMode3, __ConversionFunctions.BOOL_TO_DWORD(__globalContext.Visuelembase.Commands.IsEnabled), GlobalContext);
				if (__ConversionFunctions.INT_TO_UINT(ClientData.GlobalData.ahn) != 4)
				{
					ClientData.PaintBuffer.dif(GlobalContext);
				}
				ClientData.GlobalData.DrawBatch.MarkDirty(GlobalContext);
			}
		} //end of UpdateStatusBits
		public virtual void Prepare(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		} //end of Prepare
		public virtual void SetRedrawFlag(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			__globalContext.Visuelembase.ApplyLayoutAlt(Visualisation, ClientData, value, GlobalContext);
		} //end of SetRedrawFlag
		/// <summary>
		/// Sends BaseMode4 with 1 only when the FeatureFlagKey setting has the value 2 set;
		/// otherwise nothing is sent.
		/// </summary>
		public virtual void SetSpecialFlag(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			int vis_prio = 0;
			vis_prio = __globalContext.Visuelembase.Commands.SettingsManager.GetDintValue(__globalContext.Visuelembase.VariableNames.FeatureFlagKey.GetString(), 0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			if ((__ConversionFunctions.DINT_TO_UDINT(vis_prio) & 2) != 0)
			{
				ClientData.PaintBuffer.SendSetting(__globalContext.Visuelembase.BaseMode4, __ConversionFunctions.USINT_TO_DWORD(1), GlobalContext);
			}
		} //end of SetSpecialFlag
		/// <summary>
		/// With sync, a layout request comes before the updates and RefreshElement2 after them. The
		/// visualisation's Update is skipped while canvas redraws are suppressed, but a command
		/// that is not the NullObject constant is updated either way. Offset is reset to 0 on every
		/// call.
		/// </summary>
		public virtual void RequestUpdate(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, bool sync, bool partial, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			if (sync)
			{
				SyncVisuState(GlobalContext);
			}
			// IsActive is true only while the updates run. partial is recorded in IsOpen for the same
			// span.
			ClientData.ViewRange.IsActive = true;
			ClientData.ViewRange.Offset = 0;
			ClientData.ViewRange.IsOpen = partial;
			if (!(ClientData.GlobalData.Canvas.IsRedrawSuppressed(GlobalContext)))
			{
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)Visualisation).Update((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			}
			if (!(command == __globalContext.Visuelembase.Constants2.NullObject))
			{
				command.Update(GlobalContext);
			}
			ClientData.ViewRange.IsActive = false;
			if (sync)
			{
				UpdateVisu(GlobalContext);
			}
		} //end of RequestUpdate
		/// <summary>
		/// True for deu and MouseMove without further checks; both comparisons run because | is
		/// used. Other kinds are accepted only when AllItemsOfKindTwo finds every contact with
		/// Index 2.
		/// </summary>
		public virtual bool NeedsRefresh(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			if (visuEvent.Source == __globalContext.Visuelembase.Constants2.deu | visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseMove)
			{
				result = true;
			}
			else
			{
				result = AllItemsOfKindTwo(visuEvent, GlobalContext);
			}
			return result;
		} //end of NeedsRefresh
		/// <summary>
		/// store is deep-copied twice, once into the parameter and again into Store, so Store never
		/// refers to the caller's object. The other arguments are kept as given and shared with the
		/// caller; IsLocked is left unchanged.
		/// </summary>
		public virtual void Bind(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent pendingEvent, bool isPrimary, bool isTraceEnabled, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement3 store, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			store = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement3)store.__getDeepCopy(GlobalContext);
			Visualisation = visualisation;
			ClientData = clientData;
			PendingEvent = pendingEvent;
			IsPrimary = isPrimary;
			IsTraceEnabled = isTraceEnabled;
			Store = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement3)store.__getDeepCopy(GlobalContext);
		} //end of Bind
		/// <summary>
		/// ProbeEventTarget sees every event first. bnq and bnr events are split into per-contact
		/// mouse events and are not sent whole. A MouseDown or akm records ViewChangeCount in fih
		/// for the later release check. On every path, Store.State is removed from Store.Elements
		/// and cleared when both are set. Always returns false.
		/// </summary>
		public virtual bool ProcessEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand command, long commandParam, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			bool repeat = false;
			__globalContext.Visuelembase.ProbeEventTarget(visuEvent, GlobalContext);
			if (visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.bnq || visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.bnr)
			{
				ExecuteTouchToMouse(command, commandParam, visuEvent, GlobalContext);
				repeat = true;
			}
			if (visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseDown || visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.akm)
			{
				ClientData.GlobalData.fih = ClientData.GlobalData.ViewChangeCount;
			}
			else if (visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseUp || visuEvent.Source == __globalContext.Cmpvisuhandler.EventKind.akn)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper positionWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
				bool isInside = ClientData.InputData.Palette.TryLookupElement(visuEvent, positionWrapper, GlobalContext);
				// A release (akh/akn) is swallowed when ViewChangeCount differs from the value saved at the
				// last press, hsi is false, and blw reports the point as not inside.
				if (!(ClientData.GlobalData.ViewChangeCount == ClientData.GlobalData.fih) & (__globalContext.Visuelembase.EventFlags.hsi == false) & !isInside)
				{
					repeat = true;
					ClientData.InputData.IsEnabled = false;
				}
			}
			if (!repeat)
			{
				SendEventToVisu(command, commandParam, visuEvent, GlobalContext);
			}
			if (!(Store.Elements == __globalContext.Visuelembase.Constants2.NullObject) && !(Store.State == __globalContext.Visuelembase.Constants2.NullObject))
			{
				Store.Elements.RemoveElement(Store.State, GlobalContext);
				Store.State = null;
			}
			return result;
		} //end of ProcessEvent
		/// <summary>
		/// True only when StepCommand reports HasAngle and every contact has Index 2; an empty
		/// contact list with HasAngle also gives true. Example: Index values {2,2} give true, while
		/// {2,1} gives false at the second item. Without HasAngle the result is false.
		/// </summary>
		public virtual bool AllItemsOfKindTwo(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand creator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand(GlobalContext);
			short i = 0;
			creator.Index = ClientData.GlobalData.ahn;
			creator.Info = visuEvent;
			creator.Execute(GlobalContext);
			// The reassignment changes only this method's parameter, not the caller's event
			// reference.
			visuEvent = creator.Info;
			if (creator.HasAngle)
			{
				i = 0;
				while (!(i > creator.Data.Anchor2.Level - 1))
				{
					if (!(creator.Data.Anchor2.Items[i].Index == 2))
					{
						return result;
					}
					i = (short)(i + 1);
				}
				result = true;
			}
			return result;
		} //end of AllItemsOfKindTwo
	}// end of class VisualElementHandler
} // end of namespace
