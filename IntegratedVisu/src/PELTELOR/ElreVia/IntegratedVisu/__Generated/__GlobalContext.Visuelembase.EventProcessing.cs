/*
 * Routes one visualisation client event to the code that handles it. ProcessEvent is the entry
 * point: it compares the event Source with known kinds, sends edit box results, file dialog
 * results and client size changes to their handlers, and sends other events through a fallback
 * chain. That chain runs bindings, the timer notification, dispatch to a found element, the dialog
 * host, the element itself and the timer hit test. Each handler checks the Source again and
 * returns early on a mismatch, so it can also be called directly. While an event is processed,
 * clientData.PaintBufferOverride holds the client's paint buffer and is cleared before
 * ProcessEvent returns.
 */
using System;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	
	public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IVisuGlobalContextProxy8, IVisuGlobalContextProxy7, IVisuGlobalContextProxy6, IVisuGlobalContextProxy5, IVisuGlobalContextProxy4, IVisuGlobalContextProxy3, IVisuGlobalContextProxy2, IVisuGlobalContextProxy, IVisuGlobalContextAccess6, IVisuGlobalContextAccess5, IVisuGlobalContextAccess4, IVisuGlobalContextAccess3, IVisuGlobalContextAccess2, IVisuGlobalContextAccess, IGlobalContext, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess2, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess3
	{
		
		#region IEC - CFC-Implementation:VisuElement_Base
		public partial class __Visuelembase
		{

			/// <summary>
			/// Reads the text of an edit box commit from the event into a new IEC string of
			/// capacity 255. The ByteBuffer is set up from the event Data and the value that fby
			/// returns for the event. AppendChars then writes into the string's value with a limit
			/// of 256, one more than that capacity.
			/// </summary>
			public __IecString GetEditboxInputString(__Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				// The cast throws InvalidCastException when the passed context is not a
				// __GlobalContext, so every caller must pass the global context object itself.
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				__IecString Visu_ElementEditResult = new __IecString(255);
				__Generated.visuelembase.ByteBuffer tWSTRING_InputResult = new __Generated.visuelembase.ByteBuffer(GlobalContext);
				
				// With no event Data the empty string is returned, so HandleEditboxResult then
				// writes an empty input string.
				if (elementEvent.Data == ctxt.Visuelembase.Constants2.NullObject)
				{
					return Visu_ElementEditResult;
				}
				__Generated.cmpvisuhandler.VisuEvent eventRef = elementEvent;
				long __PointerTemp0 = ctxt.Visuelembase.fby(eventRef, GlobalContext);
				// The third argument is 1 here and 0 in GetEditboxInputWString; apart from AppendChars
				// versus cnc, this is the only difference between the two methods.
				tWSTRING_InputResult.Initialize(elementEvent.Data, (long) __PointerTemp0, (short) 1, GlobalContext);
				BoolWrapper bHandleInputReturn = new BoolWrapper(false);
				tWSTRING_InputResult.AppendChars(Visu_ElementEditResult.value, (short) 256, bHandleInputReturn, GlobalContext);
				return Visu_ElementEditResult;
			}
			

			/// <summary>
			/// Wide-string variant used for edit box result flag 3; it returns the same
			/// 255-capacity string type and fills it through cnc instead of AppendChars.
			/// </summary>
			public __IecString GetEditboxInputWString(__Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				__IecString Visu_ElementEditResult = new __IecString(255);
				__Generated.visuelembase.ByteBuffer tWSTRING_InputResult = new __Generated.visuelembase.ByteBuffer(GlobalContext);
				short i = (short) (0);
				
				// As in the narrow variant, missing event Data yields an empty result string.
				if (elementEvent.Data == ctxt.Visuelembase.Constants2.NullObject)
				{
					return Visu_ElementEditResult;
				}
				__Generated.cmpvisuhandler.VisuEvent eventRef = elementEvent;
				long __PointerTemp1 = ctxt.Visuelembase.fby(eventRef, GlobalContext);
				tWSTRING_InputResult.Initialize(elementEvent.Data, (long) __PointerTemp1, (short) 0, GlobalContext);
				BoolWrapper bHandleInputReturn = new BoolWrapper(false);
				tWSTRING_InputResult.cnc(Visu_ElementEditResult.value, (short) 256, bHandleInputReturn, GlobalContext);
				return Visu_ElementEditResult;
			}
			

			/// <summary>
			/// Handles an edit box result event and always returns false. Event Flags choose the
			/// action: 1 commits the narrow string, 2 discards the input and 3 commits the wide
			/// string. Any other value is only logged. All of this happens only while the client's
			/// edit box reports active input.
			/// </summary>
			public bool HandleEditboxResult(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				bool Visu_HandleEditboxResult = false;
				short VisuErrorReturn = (short) (0);
				__Generated.cmpvisuhandler.VisuRectangle iResultHandle = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				
				// Any Source other than ako leaves the client untouched, so ProcessEvent may call
				// this only for that kind.
				if (!(elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.ako))
				{
					return Visu_HandleEditboxResult;
				}
				
				// edit box returns here
				if (clientData.InputData.EditboxInput.IsInputActive(GlobalContext))
				{
					// The dialog rectangle is read before any write or reset. The same rectangle
					// is invalidated after whichever flag branch ran, including the unknown-flag
					// branch.
					iResultHandle = clientData.InputData.EditboxInput.GetDialogRect(GlobalContext);
					if (elementEvent.Flags == 1)
					{
						// The write result is passed to PaintBuffer.nr whether or not it
						// succeeded. ShortNone counts as success.
						VisuErrorReturn = clientData.InputData.EditboxInput.WriteInputString(ctxt.Visuelembase.GetEditboxInputString(elementEvent, GlobalContext).GetString(), clientData, GlobalContext);
						clientData.PaintBuffer.nr(VisuErrorReturn, GlobalContext);
						if (VisuErrorReturn == ctxt.Visuelembase.Constants2.ShortNone)
						{
							// On a successful narrow commit the client data is stored back into
							// the edit box before the input is reset. The wide commit below only
							// resets.
							clientData.InputData.EditboxInput.SetClientData(clientData, GlobalContext);
							clientData.InputData.EditboxInput.ResetInput(GlobalContext);
						}
						else
						{
							// On a failed write the input is not reset. The error code goes to
							// UpdateDialogInfo, so the dialog stays active with that information.
							clientData.InputData.EditboxInput.UpdateDialogInfo(VisuErrorReturn, GlobalContext);
						}
					}
					else if (elementEvent.Flags == 2)
					{
						// Flag 2 drops the input without writing any value.
						clientData.InputData.EditboxInput.ResetInput(GlobalContext);
					}
					else if (elementEvent.Flags == 3)
					{
						VisuErrorReturn = clientData.InputData.EditboxInput.WriteWideString(ctxt.Visuelembase.GetEditboxInputWString(elementEvent, GlobalContext).GetString(), clientData, GlobalContext);
						clientData.PaintBuffer.nr(VisuErrorReturn, GlobalContext);
						if (VisuErrorReturn == ctxt.Visuelembase.Constants2.ShortNone)
						{
							clientData.InputData.EditboxInput.ResetInput(GlobalContext);
						}
						else
						{
							clientData.InputData.EditboxInput.UpdateDialogInfo(VisuErrorReturn, GlobalContext);
						}
					}
					else
					{
						// An unknown Flags value is logged with FlagB; the input stays active.
						ctxt.Visuelembase.LogMessage(new __IecString(143, "Visu_HandleEditboxResult: Event Editboxresult sent with an unknown input result, known are commit (return), commitw (return WSTRING) and escape"), ctxt.Cmplog.EventFlags.FlagB, GlobalContext);
					}
					// see sended events
					clientData.GlobalData.Canvas.Invalidate(iResultHandle, GlobalContext);
				}
				else
				{
					// No active edit box: only a FlagA log entry is written and nothing is
					// invalidated.
					ctxt.Visuelembase.LogMessage(new __IecString(98, "Visu_HandleEditboxResult: Event Editboxresult sent but no open Editbox is available, so do nothing"), ctxt.Cmplog.EventFlags.FlagA, GlobalContext);
				}
				return Visu_HandleEditboxResult;
			}
			

			/// <summary>
			/// Handles a file dialog result and always returns false. Only akq events are
			/// considered. When Scrolling reports its input done, the whole event goes to
			/// Scrolling.HandleEditboxResult; otherwise the event is only logged.
			/// </summary>
			public bool HandleFileDialogResult(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				bool Visu_HandleEditboxResult = false;
				
				// Events of any other Source return at once with no logging.
				if (!(elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.akq))
				{
					return Visu_HandleEditboxResult;
				}
				
				if (clientData.InputData.Scrolling.IsInputDone(GlobalContext))
				{
					// the destination of the dialog can evaluate the whole event structure
					clientData.InputData.Scrolling.HandleEditboxResult(elementEvent, GlobalContext);
				}
				else
				{
					ctxt.Visuelembase.LogMessage(new __IecString(101, "Visu_HandleEditboxResult: Event FileDlgResult sent but no open FileDialog is available, so do nothing"), ctxt.Cmplog.EventFlags.FlagA, GlobalContext);
				}
				return Visu_HandleEditboxResult;
			}
			

			/// <summary>
			/// Acts only on akr events. It updates the client's window flags and bounds, delivers
			/// them through ReadEventRect, marks the client with byte flag 2 and reports the size change. The
			/// return value is always false.
			/// </summary>
			public bool HandleClientSizeEvent(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				bool Visu_HandleEditboxResult = false;
				bool windowPosordered = false;
				bool callbackComplete = false;
				short activeScreenCounter = (short) (0);
				IClientManager4 meUpWin = null;
				
				if (!(elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.akr))
				{
					return Visu_HandleEditboxResult;
				}
				
				// activeScreenCounter is 0 when ahn equals 4 and 1 for any other value; it is
				// passed to every ReadEventRect call below.
				if (clientData.GlobalData.ahn == 4)
				{
					activeScreenCounter = (short) (0);
				}
				else
				{
					activeScreenCounter = (short) (1);
				}
				// When Sequence shares any bit with StepValue, the rectangle goes to
				// SecondaryStore and the method returns. In that case the flags, PrimaryStore,
				// byte flag and client manager are all left untouched.
				if ((elementEvent.Sequence & ctxt.Visuelembase.VariableNames.StepValue) > 0)
				{
					ctxt.Visuelembase.ReadEventRect(elementEvent, activeScreenCounter, clientData.SecondaryStore, GlobalContext);
					return Visu_HandleEditboxResult;
				}
				
				if (clientData.GlobalData.ahn == 4)
				{
					// With ahn 4 the three client flags come from the settings manager, each
					// defaulting to false when its key has no value.
					clientData.HasFocus = ctxt.Visuelembase.Commands.SettingsManager.GetBoolValue(ctxt.Visuelembase.VariableNames.BestFitKey.GetString(), false, GlobalContext);
					clientData.IsPending = ctxt.Visuelembase.Commands.SettingsManager.GetBoolValue(ctxt.Visuelembase.VariableNames.BestFitForDialogsKey.GetString(), false, GlobalContext);
					clientData.IsReady = ctxt.Visuelembase.Commands.SettingsManager.GetBoolValue(ctxt.Visuelembase.VariableNames.ScaleTypeIsotropicKey.GetString(), false, GlobalContext);
					
					//check position and size
					windowPosordered = ctxt.Visuelembase.Commands.SettingsManager.GetBoolValue(ctxt.Visuelembase.VariableNames.AutoDetectKey.GetString(), false, GlobalContext);
					// If dhi is set, the current ago is delivered unchanged. Otherwise ago is
					// reset from the dictionary sizes and ReadEventRect is not called.
					if (windowPosordered)
					{
						callbackComplete = true;
					}
					else
					{
						// This branch discards the event rectangle and rebuilds PrimaryStore from
						// the stored client size, anchored at 0,0.
						clientData.PrimaryStore.TopLeft.X = (short) (0);
						clientData.PrimaryStore.TopLeft.Y = (short) (0);
						// The stored width is converted to INT and reduced by one to give an
						// inclusive right edge. With the default 1024 the rectangle spans X from 0
						// to 1023, and with the default height 768 it spans Y from 0 to 767.
						clientData.PrimaryStore.BottomRight.X = (short) (__ConversionFunctions.DINT_TO_INT(ctxt.Visuelembase.Commands.SettingsManager.GetDintValue(ctxt.Visuelembase.VariableNames.ClientWidthKey.GetString(), 1024, GlobalContext)) - 1);
						clientData.PrimaryStore.BottomRight.Y = (short) (__ConversionFunctions.DINT_TO_INT(ctxt.Visuelembase.Commands.SettingsManager.GetDintValue(ctxt.Visuelembase.VariableNames.ClientHeightKey.GetString(), 768, GlobalContext)) - 1);
					}
				}
				else
				{
					// For any ahn other than 4 the rectangle is always taken from the event, and
					// the client flags come from the event Flags bits.
					callbackComplete = true;
					// DWORD_TO_BOOL is true for any nonzero Flags. For example, Flags 6 sets
					// HasFocus, IsReady (bit 2) and IsPending (bit 4), while Flags 1 sets only
					// HasFocus.
					clientData.HasFocus = __ConversionFunctions.DWORD_TO_BOOL(elementEvent.Flags);
					clientData.IsReady = (elementEvent.Flags & 2) > 0;
					clientData.IsPending = (elementEvent.Flags & 4) > 0;
				}
				
				// deliver the new position+size back to the instance of visu element window base
				if (callbackComplete)
				{
					// Only this call writes the event rectangle into PrimaryStore. It is skipped
					// when the stored size was used instead.
					ctxt.Visuelembase.ReadEventRect(elementEvent, activeScreenCounter, clientData.PrimaryStore, GlobalContext);
				}
				
				// Visu_FctSetByteFlag works on a ShortWrapper, so Flags is copied in, modified,
				// then copied back. Without the copy back the change would be lost.
				ShortWrapper VisuErrorReturn = new ShortWrapper();
				VisuErrorReturn.value = clientData.Flags;
				ctxt.Visuelembase.Visu_FctSetByteFlag(VisuErrorReturn, 2, GlobalContext);
				clientData.Flags = VisuErrorReturn.value;
				
				// Invalidates PrimaryStore, which is the event rectangle or the rebuilt one
				// depending on the branch taken.
				clientData.GlobalData.Canvas.Invalidate(clientData.PrimaryStore, GlobalContext);
				
				//inform Measured size for window clients changed
				IClientManager5 rmUpWin = ctxt.Visuelembase.Commands.ClientManager;
				meUpWin = rmUpWin;
				// Without a client manager the size change is not reported, but the flags and
				// invalidation above have already been applied.
				if (meUpWin != null)
				{
					meUpWin.ClientSizeChanged((IVisuStructClientData) clientData, GlobalContext);
				}
				return Visu_HandleEditboxResult;
			}
			

			/// <summary>
			/// Returns false and changes nothing; ProcessEvent still treats the event as handled
			/// after calling it.
			/// </summary>
			public bool HandleSetFocusEvent(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
				bool Visu_HandleEditboxResult = false;
				
				return Visu_HandleEditboxResult;
			}
			

			/// <summary>
			/// Like HandleSetFocusEvent, this returns false with no effect.
			/// </summary>
			public bool HandleKillFocusEvent(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
				bool Visu_HandleEditboxResult = false;
				
				return Visu_HandleEditboxResult;
			}
			

			/// <summary>
			/// Empty handlers; ProcessEvent calls them for their event codes and then marks the
			/// result modified.
			/// </summary>
			public void HandleMouseEnterEvent(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
			}
			

			public void HandleMouseLeaveEvent(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
			}
			

			public void HandleMouseMoveEvent(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
			}
			

			public void HandleKeyEvent(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
			}
			

			/// <summary>
			/// Ends the input that the client's edit box marked pending: the callers run it
			/// when the edit box reports its pending mark (IsPending2, set by MarkPendingIfOpen while its dialog is open) after
			/// the Enter key (HandleKeyInput) or after an element handled an event (ProcessEvent); CloseDialogState clears the
			/// mark and marks the open dialog dismissed.
			/// </summary>
			public void gas(__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				clientData.InputData.EditboxInput.CloseDialogState(GlobalContext);
			}

			/// <summary>
			/// Passes the event to the client's timer handler and always returns false.
			/// ProcessEvent ignores the return value.
			/// </summary>
			public bool NotifyInputEvent(__Generated.cmpvisuhandler.VisuEvent elementEvent, __Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
			{
				
				bool Visu_NormalizeEvent = false;
				__Generated.cmpvisuhandler.VisuEvent returnEvent = elementEvent;
				clientData.InputData.Timers.UpdateHandler(returnEvent, GlobalContext);
				
				
				return Visu_NormalizeEvent;
			}
			

			/// <summary>
			/// Looks up the element and provider host for the event. It lets that element handle
			/// the event and returns true whenever it did so, even if the element reported the
			/// event unhandled. The element's own result goes out through handled, which is written
			/// only on this path.
			/// </summary>
			public bool DispatchEventToElement(__Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, BoolWrapper handled, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				bool performCopy = false;
				__Generated.visuelembase.ZoomableElement savedData = new __Generated.visuelembase.ZoomableElement(GlobalContext);
				__Generated.visuelembase.ZoomableElement evVisuDebugGuardTemp = null;
				IVisualElementIEC meClient = null;
				__Generated.visuelembase.IProviderHost mhClient = null;
				__Generated.visuelembase.DialogState2 dTemp = new __Generated.visuelembase.DialogState2(GlobalContext);
				__Generated.visuelembase.DialogState2 tTemp = new __Generated.visuelembase.DialogState2(GlobalContext);
				__Generated.cmpvisuhandler.VisuEvent eventRef = elementEvent;
				__GenericWrapper rSrcClient = new __GenericWrapper();
				__GenericWrapper rTrgMemberClient = new __GenericWrapper();
				// TryFindElement returns both targets through wrappers; they are cast before the
				// success check and are only used after it.
				bool tmpVisu_FindClientTypeMemberLink = clientData.InputData.Palette.TryFindElement(eventRef, rSrcClient, rTrgMemberClient, GlobalContext);
				meClient = (IVisualElementIEC) rSrcClient.value;
				mhClient = (__Generated.visuelembase.IProviderHost) rTrgMemberClient.value;
				
				// The non-short-circuit & evaluates gbu even when the lookup failed; both must be
				// true.
				if ((ctxt.Visuelembase.gbu(elementEvent, GlobalContext)) & tmpVisu_FindClientTypeMemberLink)
				{
					//clone the actual data into the client specific data information
					savedData = clientData.GlobalData.ChartMath.CloneSummary(mhClient.GetValue(GlobalContext), GlobalContext);
					
					//set the ButtonFlag for ActionPerformed
					elementEvent.Sequence = ((elementEvent.Sequence | ctxt.Visuelembase.Constants2.StepFour) & (long) (UInt32.MaxValue));
					
					//let the instance of the IVisualElement perform the event
					handled.value = meClient.HandleInput(elementEvent, GlobalContext);
					
					// Styles is replaced by a deep copy of a freshly constructed DialogState2.
					// This discards any DialogIds and DialogCount stored earlier by
					// SetElementIdArray.
					dTemp = (__Generated.visuelembase.DialogState2) tTemp.__getDeepCopy(GlobalContext);
					clientData.InputData.Styles = dTemp;
					
					//copy the content back to the instance data (with new actual values)
					clientData.GlobalData.ChartMath.CloneSummary(savedData, GlobalContext);
					
					// When gbv holds for the event, the palette slot for it is released after the
					// element has run.
					if (ctxt.Visuelembase.gbv(elementEvent, GlobalContext))
					{
						__Generated.cmpvisuhandler.VisuEvent returnEvent = elementEvent;
						clientData.InputData.Palette.ReleaseSlot(returnEvent, GlobalContext);
					}
					performCopy = true;
				}
				return performCopy;
			}
			

			/// <summary>
			/// Gives the dialog host's active element the event through ApplyFullState and returns
			/// its result. The manager object must also be a ParentRef, or the cast below throws
			/// InvalidCastException.
			/// </summary>
			public bool TryHandleAsEditor(__Generated.visuelembase.ElementCommand parent, __Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				bool Visu_HandleEventFromChild = false;
				__Generated.visuelembase.ElementOwner rpVkVisuchild = null;
				__Generated.visuelembase.IFullDialogManager visublas = null;
				
				// A parent that is not an IFullDialogManager, or that has no active element, yields false.
				visublas = (object) parent as __Generated.visuelembase.IFullDialogManager;
				if (!((object) visublas == ctxt.Visuelembase.Constants2.NullObject))
				{
					rpVkVisuchild = ((__Generated.visuelembase.ParentRef) visublas).GetActiveElement(GlobalContext);
					if (!((object) rpVkVisuchild == ctxt.Visuelembase.Constants2.NullObject))
					{
						Visu_HandleEventFromChild = visublas.ApplyFullState(elementEvent, GlobalContext);
					}
				}
				return Visu_HandleEventFromChild;
			}
			

			/// <summary>
			/// Returns false and leaves eventCache unchanged. ProcessEvent calls it before
			/// SetElementIdArray and ignores the result.
			/// </summary>
			public bool ClearEventCache(__Generated.visuelembase.DialogState2 eventCache, IGlobalContext GlobalContext)
			{
				bool Visu_ImageHandleInput = false;
				short i = (short) (0);
				return Visu_ImageHandleInput;
			}
			

			/// <summary>
			/// Copies the visualisation's element ids into the client's Styles and always returns
			/// false. DialogCount is the length reported through the wrapper, not the array's own
			/// Length.
			/// </summary>
			public bool SetElementIdArray(__Generated.visuelembase.ClientData2 clientData, IVisualisationIEC visualisation, IGlobalContext GlobalContext)
			{
				bool tmpRetVal = false;
				short i = (short) (0);
				ShortWrapper aIdsTrgarr_Length = new ShortWrapper((short) (0));
				short[] aIdsTrgarr = visualisation.GetElementIdArray(aIdsTrgarr_Length, GlobalContext);
				i = aIdsTrgarr_Length.value;
				
				clientData.InputData.Styles.DialogIds = aIdsTrgarr;
				clientData.InputData.Styles.DialogCount = i;
				return tmpRetVal;
			}
			

			/// <summary>
			/// Runs the host's element action for its active element and returns that result. It
			/// yields false for a null parent, a parent that is not an IFullDialogManager, or one
			/// with no active element. The manager must also be a ParentRef for the cast to
			/// succeed.
			/// </summary>
			public bool CheckEditableInput(__Generated.visuelembase.ElementCommand parent, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				bool Visu_ExecuteUserActions = false;
				__Generated.visuelembase.ElementOwner rpVkVisuchild = null;
				__Generated.visuelembase.IFullDialogManager visublas = null;
				
				// A parent that is not an IFullDialogManager, or that has no active element, yields false.
				visublas = (object) parent as __Generated.visuelembase.IFullDialogManager;
				if (!((object) visublas == ctxt.Visuelembase.Constants2.NullObject))
				{
					rpVkVisuchild = ((__Generated.visuelembase.ParentRef) visublas).GetActiveElement(GlobalContext);
					if (!((object) rpVkVisuchild == ctxt.Visuelembase.Constants2.NullObject))
					{
						Visu_ExecuteUserActions = ((__Generated.visuelembase.ParentRef) visublas).HandleElementAction(rpVkVisuchild, GlobalContext);
					}
				}
				return Visu_ExecuteUserActions;
			}
			

			/// <summary>
			/// Returns the handled state only when isHandleInput is true; otherwise it always
			/// returns false. flags is tested only against DefaultScale to decide whether a pending
			/// edit box input is closed.
			/// </summary>
			public bool ProcessEvent(IVisualElementIEC element, __Generated.visuelembase.ClientData2 clientData, __Generated.cmpvisuhandler.VisuEvent elementEvent, long flags, bool isHandleInput, IGlobalContext GlobalContext)
			{
#pragma warning disable 219
				__GlobalContext ctxt = (__GlobalContext) GlobalContext;
#pragma warning restore 219
				bool Visu_HandleInput = false;
				__Generated.visuelembase.RenderTarget cstThisVisuHeader = null;
				bool resultModified = false;
				bool continueChildSend = false;
				__Generated.visuelembase.ZoomableElement fVisuDebugGuardTemp = new __Generated.visuelembase.ZoomableElement(GlobalContext);
				__Generated.visuelembase.ElementCommand meVisuparent = null;
				__Generated.visuelembase.ParentRef rpVkVisuchild = null;
				IVisualisationIEC miImg = null;
				short activeScreenCounter = (short) (0);
				short idx = (short) (0);
				bool isImg = false;
				bool elementIsvisible = false;
				bool notDispatched = false;
				long VisuRetCode = (long) (0);
				bool resSelectStackFlag = false;
				
				cstThisVisuHeader = clientData.PaintBuffer;
				
				// qp points at cb while the event is processed and is set back to null at the end
				// of the normal path and before the early aof return.
				clientData.PaintBufferOverride = cstThisVisuHeader;
				
				
				// The & requires isHandleInput to be false. With isHandleInput true, an aof event
				// is not stopped here and goes through the later comparisons instead.
				if ((elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.aof) & !isHandleInput)
				{
					ctxt.Visuelembase.Commands.Log.NotifyElementInfo(clientData, elementEvent, GlobalContext);
					clientData.PaintBufferOverride = null;
					return Visu_HandleInput;
				}
				else if (elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.ako)
				{
					// edit box was left, the user input is now part of the structure
					ctxt.Visuelembase.HandleEditboxResult(clientData, elementEvent, GlobalContext);
					// Every special Source branch sets resultModified to true, so with
					// isHandleInput the caller gets true even for the no-op focus and mouse
					// handlers.
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.akq)
				{
					// a file selection dialog was used and an open or save result is in the event structure
					ctxt.Visuelembase.HandleFileDialogResult(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.akr)
				{
					// the client reports a changed window position or size
					ctxt.Visuelembase.HandleClientSizeEvent(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Visuelembase.Constants2.Code521)
				{
					ctxt.Visuelembase.HandleSetFocusEvent(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Visuelembase.Constants2.Code528)
				{
					ctxt.Visuelembase.HandleKillFocusEvent(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Visuelembase.Constants2.Code529)
				{
					ctxt.Visuelembase.HandleMouseEnterEvent(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Visuelembase.Constants2.Code530)
				{
					ctxt.Visuelembase.HandleMouseLeaveEvent(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Visuelembase.Constants2.Code531)
				{
					ctxt.Visuelembase.HandleMouseMoveEvent(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Visuelembase.Constants2.Code532)
				{
					ctxt.Visuelembase.HandleKeyEvent(clientData, elementEvent, GlobalContext);
					resultModified = true;
				}
				else if (elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.MouseUp & clientData.InputData.IsEnabled)
				{
					// the createmode-flag was set for this instance of the visu element;
					// after the first HandleInput, the missing initialization reset is done
					clientData.InputData.IsEnabled = false;
				}
				else
				{
					// a standard event like kbd, mause or window event was sent from a client
					if (ctxt.Visuelembase.EventFlags.IsVisible)
					{
						// Bindings see the event only while EventFlags.IsVisible is set; the rest
						// of the chain runs either way.
						clientData.InputData.Bindings.HandleEvent(elementEvent, GlobalContext);
					}
					
					// IsMouseEvent gates both NotifyInputEvent here and the fec call on bni below, so an
					// event passes through fea and, if still unhandled, through fec.
					if (ctxt.Visuelembase.IsMouseEvent(elementEvent, GlobalContext))
					{
						ctxt.Visuelembase.NotifyInputEvent(elementEvent, clientData, GlobalContext);
					}
					
					// handled starts as false here, because resultModified is still false in this
					// branch, and keeps that value unless an element was dispatched.
					BoolWrapper handled = new BoolWrapper(resultModified);
					bool dispatched = ctxt.Visuelembase.DispatchEventToElement(clientData, elementEvent, handled, GlobalContext);
					resultModified = handled.value;
					// Whether the event was dispatched to an element decides whether the
					// fallback chain below runs.
					notDispatched = !dispatched;
					
					if (notDispatched)
					{
						// The dialog host is fetched only on the fallback path. When an element
						// was dispatched, meVisuparent stays null, and the CheckEditableInput call
						// at the end then yields false.
						meVisuparent = ((__Generated.visuelembase.IVisuManager) ctxt.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
						// For a MouseDown that no element took, the order is: TryHandleAsEditor,
						// then the host's HandleInput, then the element's own HandleInput, then
						// the timer hit test for mouse events. Each step runs only while every
						// earlier step returned false.
						if (!resultModified & (elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.MouseDown))
						{
							// first try: send event for actual edited value with callback
							resultModified = ctxt.Visuelembase.TryHandleAsEditor(meVisuparent, elementEvent, GlobalContext);
						}
						if (!resultModified)
						{
							//second try: send event for actual edited value with polling
							resultModified = meVisuparent.HandleInput(elementEvent, GlobalContext);
						}
						
						// The element itself is asked only for calls made with isHandleInput
						// false.
						if (!resultModified & !isHandleInput)
						{
							// the event is still unhandled: update the element ids and let the element handle it
							ctxt.Visuelembase.ClearEventCache(clientData.InputData.Styles, GlobalContext);
							// The id array is refreshed only when the element is also an
							// IVisualisationIEC.
							miImg = element as IVisualisationIEC;
							if (miImg != null)
							{
								ctxt.Visuelembase.SetElementIdArray(clientData, miImg, GlobalContext);
							}
							
							resultModified = element.HandleInput(elementEvent, GlobalContext);
						}
						
						if (!resultModified & ctxt.Visuelembase.IsMouseEvent(elementEvent, GlobalContext))
						{
							__Generated.cmpvisuhandler.VisuEvent returnEvent = elementEvent;
							// HandleHit is reached only for mouse events that remained unhandled
							// after every earlier step.
							clientData.InputData.Timers.HandleHit(returnEvent, GlobalContext);
						}
					}
					// Client data is handed back to the element after every event in this branch,
					// whether or not the event was dispatched.
					element.SetClientData(clientData, GlobalContext);
					
					if (clientData.InputData.EditboxInput.IsPending2(GlobalContext))
					{
						// The pending edit box input is closed only when flags has none of the
						// DefaultScale bits.
						if ((flags & ctxt.Visuelembase.VariableNames.DefaultScale) == 0)
						{
							ctxt.Visuelembase.gas(clientData, GlobalContext);
						}
					}
				}
				
				
				// A non-empty event Area marks the canvas and invalidates that area after every
				// branch except the early aof return.
				if (!ctxt.Visuelembase.IsEmptyRect(elementEvent.Area, GlobalContext))
				{
					clientData.GlobalData.enl.enr = true;
					clientData.GlobalData.Canvas.Invalidate(elementEvent.Area, GlobalContext);
				}
				
				clientData.PaintBufferOverride = null;
				
				// The return value is fixed here, before the MouseDown retry below, so that
				// retry's result never changes what this method returns.
				if (isHandleInput)
				{
					// only in HandleInput: set return value
					Visu_HandleInput = resultModified;
				}
				// The retry passes meVisuparent, which holds the host only if the fallback chain
				// ran; otherwise it is null and the retry yields false.
				if (!resultModified & (elementEvent.Source == ctxt.Cmpvisuhandler.EventKind.MouseDown))
				{
					// second try: when event was not resolved, send callback event for edited value again
					resultModified = ctxt.Visuelembase.CheckEditableInput(meVisuparent, GlobalContext);
				}
				return Visu_HandleInput;
			}
			

			/// <summary>
			/// Returns whether the parent has a blocking dialog. A null parent also gives false,
			/// because the as cast yields null.
			/// </summary>
			public bool IsHandledByIv(__Generated.visuelembase.ElementCommand parent, IGlobalContext GlobalContext)
			{
				bool Visu_IsOpenedAsWindow = false;
				__Generated.visuelembase.IDialogProvider rpVkVisuimage = null;
				
				// A parent that is not an IDialogProvider yields false.
				if ((rpVkVisuimage = (object) parent as __Generated.visuelembase.IDialogProvider) != null)
				{
					Visu_IsOpenedAsWindow = rpVkVisuimage.HasBlockingDialog(GlobalContext);
				}
				else
				{
					Visu_IsOpenedAsWindow = false;
				}
				return Visu_IsOpenedAsWindow;
			}
		}
		#endregion
	}
}
