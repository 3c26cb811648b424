/*
 * Runs the visualization's cyclic task. Each call to Execute first lets UpdateFirstRun decide
 * whether a start or restart is due. On a start it loads the settings into the shared EventFlags
 * and brings the visu up through StartVisu. On later calls it logs when the gap since the previous
 * call exceeds half of DelayMs. Unless IsStopped is set, a cycle either takes the normal path
 * (timer update, init gate, one client and its pending event, download settings, TickCycle, cyclic
 * call) or, while IsBatchMode is on, CycleClients. CycleClients paints a message screen on every
 * client until an input event ends batch mode.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.standard;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{


	public class VisuController
	{
		/// <summary>
		/// Starts true. Execute clears it after the settings block, and UpdateFirstRun sets it
		/// again when TimerState reports a change, which reloads the settings and reruns StartVisu.
		/// </summary>
		public bool IsFirstRun;
		public short StateIndex;
		/// <summary>
		/// Counts cycles for TickCycle. It is reset to 0 each time it equals EventFlags.RetryCount.
		/// </summary>
		public short CycleCounter;
		public long StartTick;
		/// <summary>
		/// Set by StartVisu when no SettingsManager exists, and replaced on each normal cycle by
		/// InitGateState.Refresh. While it is true, Execute skips all per-cycle work except setting
		/// HasRun. No method of this class sets it back to false.
		/// </summary>
		public bool IsStopped;
		public TextValue InitGateState;
		public short ClientId;
		/// <summary>
		/// The client that ProcessNextClient or CycleClients last took from the client manager's
		/// iteration.
		/// </summary>
		public ClientData2 ActiveClient;
		public short VisuIndex;
		public ElementCommand CurrentVisu;
		public bool HasEvent;
		public bool HasPendingEvent;
		public VisuCycleContext CyclicState;
		public __IecString ErrorText;
		/// <summary>
		/// Set by DrainEvents and cleared by CycleClients when an input event arrives. It selects
		/// the batch branch in Execute.
		/// </summary>
		public bool IsBatchMode;
		/// <summary>
		/// Execute compares this value with Commands.IsPaused on every cycle.
		/// </summary>
		public bool WasVisuReady;
		/// <summary>
		/// Environment.TickCount, in milliseconds, at the previous Execute. It is the base for the
		/// long-gap warning.
		/// </summary>
		public long LastCallTick;
		public bool PendingFlag;
		/// <summary>
		/// Set at the end of every Execute, including stopped cycles. HasRunBefore reads it.
		/// </summary>
		public bool HasRun;
		public bool FlagH;
		public bool FlagI;
		
		public VisuController(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			IsFirstRun = true;
			StateIndex = 0;
			CycleCounter = 0;
			StartTick = 0;
			IsStopped = false;
			InitGateState = new TextValue(GlobalContext);
			ClientId = 0;
			ActiveClient = null;
			VisuIndex = 0;
			CurrentVisu = null;
			HasEvent = false;
			HasPendingEvent = false;
			CyclicState = new VisuCycleContext(GlobalContext);
			ErrorText = new __IecString();
			IsBatchMode = false;
			WasVisuReady = false;
			LastCallTick = 0;
			PendingFlag = false;
			HasRun = false;
			FlagH = false;
			FlagI = false;
			
		}
		
		public void Execute(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// This must run before the IsFirstRun test. It may set IsFirstRun again after a
			// TimerState change, and the same call then reloads the settings and restarts.
			UpdateFirstRun(GlobalContext);
			if (IsFirstRun)
			{
				// The app name falls back to VariableNames.ApplicationName. guo receives a copy so
				// that gup can convert it in place while gun keeps the value as read.
				__globalContext.Visuelembase.EventFlags.gun.__MOVE(__globalContext.Visuelembase.Commands.SettingsManager.GetStringValue(__globalContext.Visuelembase.VariableNames.VisuAppnameKey.GetString(), __globalContext.Visuelembase.VariableNames.ApplicationName.GetString(), GlobalContext));
				__globalContext.Visuelembase.EventFlags.guo.__MOVE(__globalContext.Visuelembase.EventFlags.gun);
				__globalContext.Stringutils.gup(__globalContext.Visuelembase.EventFlags.guo.value, GlobalContext);
				__globalContext.Visuelembase.EventFlags.eaq = __globalContext.Visuelembase.Commands.SettingsManager.GetBoolValue(__globalContext.Visuelembase.VariableNames.NoPoolObjectsKey.GetString(), false, GlobalContext);
				__globalContext.Visuelembase.EventFlags.InputState.OnCycle(GlobalContext);
				__globalContext.Visuelembase.EventFlags.gxo = __globalContext.Visuelembase.Commands.SettingsManager.GetBoolValue(__globalContext.Visuelembase.VariableNames.PaintDeactiveElementsGrayedOutKey.GetString(), false, GlobalContext);
				__globalContext.Visuelembase.EventFlags.gxp = __globalContext.Visuelembase.Commands.SettingsManager.GetDintValue(__globalContext.Visuelembase.VariableNames.TouchhandlingFlagsKey.GetString(), 0, GlobalContext);
				__globalContext.Visuelembase.EventFlags.gxq = __globalContext.Visuelembase.Commands.SettingsManager.GetBoolValue(__globalContext.Visuelembase.VariableNames.MultitouchWithScrollbarsKey.GetString(), false, GlobalContext);
				__globalContext.Visuelembase.EventFlags.gwy = __globalContext.Visuelembase.Commands.SettingsManager.GetBoolValue(__globalContext.Visuelembase.VariableNames.ResponsiveVisualizationSizeKey.GetString(), false, GlobalContext);
				// Both text margins default to -1 when the style has no entry. DINT_TO_INT narrows
				// the 32-bit result to an INT field.
				__globalContext.Visuelembase.EventFlags.gnb = __ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT(__globalContext.Visuelembase.StyleKeys.TextMarginHorizontal.GetString(), __ConversionFunctions.SINT_TO_DINT(-1), (LongWrapper)null, GlobalContext));
				__globalContext.Visuelembase.EventFlags.gnc = __ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT(__globalContext.Visuelembase.StyleKeys.TextMarginVertical.GetString(), __ConversionFunctions.SINT_TO_DINT(-1), (LongWrapper)null, GlobalContext));
				__globalContext.Visuelembase.Gxw.gxv.alb(GlobalContext);
				// Cleared before StartVisu runs, so the settings block runs once per start even
				// when StartVisu marks the visu stopped.
				IsFirstRun = false;
				StartVisu(GlobalContext);
				// Seeds the gap measurement, so the next cycle measures from the end of startup.
				LastCallTick = System.Environment.TickCount;
				OnStartComplete(GlobalContext);
			}
			else
			{
				// The limit is half of EventFlags.DelayMs, converted to TIME. This branch only logs a warning
				// and never stops the cycle. LastCallTick is refreshed below on both branches, so
				// each delta is measured from the previous call.
				if (System.Environment.TickCount - LastCallTick > __ConversionFunctions.DWORD_TO_TIME(__globalContext.Visuelembase.EventFlags.DelayMs / 2))
				{
					__globalContext.Visuelembase.Gd(new __IecString(57 , "VISU_PRG: Unexpected long time since last called. Delta: "), __ConversionFunctions.TIME_TO_STRING(System.Environment.TickCount - LastCallTick), new __IecString(30 , " Download or application stop?"), __globalContext.Cmplog.EventFlags.FlagA, GlobalContext);
				}
				LastCallTick = System.Environment.TickCount;
			}
			if (!IsStopped)
			{
				// Passes true while Commands.IsPaused still equals the value StartVisu captured.
				__globalContext.Visuelembase.ets(WasVisuReady == __globalContext.Visuelembase.Commands.IsPaused, GlobalContext);
				if (IsBatchMode)
				{
					// CycleClients makes its own cyclic call. The normal-path steps below do not
					// run in this mode.
					CycleClients(GlobalContext);
				}
				else
				{
					__globalContext.Visuelembase.EventFlags.TimerState.Update(GlobalContext);
					// Refresh reports through the wrapper whether to stop. The result replaces
					// IsStopped, but this cycle still runs ProcessHandlers, and the stop takes
					// effect from the next Execute.
					BoolWrapper __tempvar0 = new BoolWrapper(false);
					InitGateState.Refresh(__tempvar0, GlobalContext);
					IsStopped = (bool)__tempvar0.value;
					ProcessHandlers(GlobalContext);
					// Tested again after ProcessHandlers. If batch mode was switched on during it,
					// the rest of the normal cycle is skipped and the next Execute takes the batch
					// branch.
					if (!IsBatchMode)
					{
						ApplyDownloadSettings(GlobalContext);
						PostProcess(GlobalContext);
						TickCycle(GlobalContext);
						CyclicState.CyclicCall(GlobalContext);
					}
				}
			}
			HasRun = true;
		}
		
		/// <summary>
		/// Returns true when the event source is one of the listed EventKind values (mouse down and
		/// mouse up among them), otherwise false. CycleClients uses the answer to decide when
		/// client input ends batch mode. A null message throws NullReferenceException.
		/// </summary>
		public virtual bool IsInputEvent(VisuEvent message, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool __retval = default(bool);
			if (message.Source == __globalContext.Cmpvisuhandler.EventKind.MouseDown || message.Source == __globalContext.Cmpvisuhandler.EventKind.MouseUp)
			{
				__retval = true;
				return __retval;
			}
			else
				if (message.Source == __globalContext.Cmpvisuhandler.EventKind.akm || message.Source == __globalContext.Cmpvisuhandler.EventKind.akm)
			{
				__retval = true;
				return __retval;
			}
			else
				if (message.Source == __globalContext.Cmpvisuhandler.EventKind.bks || message.Source == __globalContext.Cmpvisuhandler.EventKind.bkt || message.Source == __globalContext.Cmpvisuhandler.EventKind.bku)
			{
				__retval = true;
				return __retval;
			}
			else
				if (message.Source == __globalContext.Cmpvisuhandler.EventKind.bno || message.Source == __globalContext.Cmpvisuhandler.EventKind.bkt || message.Source == __globalContext.Cmpvisuhandler.EventKind.bnp)
			{
				__retval = true;
				return __retval;
			}
			return __retval;
		}
		public virtual void PostProcess(IGlobalContext GlobalContext)
		{
		}
		public virtual void OnRestart(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Stores the flag that TickCycle reports through GetPending. The return value is always
		/// false.
		/// </summary>
		public virtual bool SetPending(bool value, IGlobalContext GlobalContext)
		{
			bool __retval = default(bool);
			PendingFlag = value;
			return __retval;
		}
		
		public virtual bool GetPending(IGlobalContext GlobalContext)
		{
			bool __retval = default(bool);
			bool static_db = default(bool);
			static_db = PendingFlag;
			__retval = static_db;
			return __retval;
		}
		
		public virtual void OnSuspend(IGlobalContext GlobalContext)
		{
		}
		public virtual void OnResume(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Switches to batch mode, then takes each pending event from the cursor and releases it
		/// through InputState without dispatching it. The next Execute therefore goes to
		/// CycleClients.
		/// </summary>
		public virtual void DrainEvents(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ClientCursor cursor = new ClientCursor(GlobalContext);
			IsBatchMode = true;
			while (cursor.ProcessPending(GlobalContext))
			{
				__globalContext.Visuelembase.EventFlags.InputState.ReleaseCurrent(GlobalContext);
			}
		}
		
		public virtual void InitializeVisu(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ElementBatchInitializer elementInitializer = new ElementBatchInitializer(GlobalContext);
			DialogBatchInitializer dialogInitializer = new DialogBatchInitializer(GlobalContext);
			ElementCommand dialogHost = null;
			IDialogManager dialogManager = null;
			// Order matters here. Port must already hold Component (StartVisu assigns it first)
			// and must be an IVisuManager for the cast below. The element notifier is registered
			// before the dialog host is fetched and initialized.
			__globalContext.Visuelembase.Commands.Port.RegisterVisuNotifier(elementInitializer, GlobalContext);
			dialogHost = ((IVisuManager)__globalContext.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
			dialogHost.Initialize(GlobalContext);
			// The dialog host must implement IDialogManager. Otherwise this as-cast yields null
			// and the registration call throws NullReferenceException.
			dialogManager = (object)dialogHost as IDialogManager;
			dialogManager.RegisterDialogNotifier(dialogInitializer, GlobalContext);
		}
		
		public virtual bool HandleEvent(VisuEvent command, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool __retval = default(bool);
			// Acts only on an event that is not Constants2.NullObject and whose Source is aog.
			// Flag aoh marks CyclicState, and flag aoi calls OnSuspend. The result is false on
			// every path.
			if ((object)command != __globalContext.Visuelembase.Constants2.NullObject && command.Source == __globalContext.Cmpvisuhandler.EventKind.aog)
			{
				HasEvent = true;
				if (command.Flags == __globalContext.Cmpvisuhandler.EventKind.aoh)
				{
					CyclicState.IsFlagged = true;
				}
				else
					if (command.Flags == __globalContext.Cmpvisuhandler.EventKind.aoi)
				{
					OnSuspend(GlobalContext);
				}
			}
			return __retval;
		}
		
		public virtual void RenderClient(ClientData2 client, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ChildSlots area = new ChildSlots(GlobalContext);
			FilledColorScheme colors = new FilledColorScheme(GlobalContext);
			FontSettings font = new FontSettings(GlobalContext);
			ElementLook look = new ElementLook(GlobalContext);
			char[] message;
			char[] messageName;
			ZoomableElement zoomable = new ZoomableElement(GlobalContext);
			// Starts from Commands.IsPaused and is forced false when the built-in text is used. It
			// is then passed to DrawCharText.
			bool isReady = __globalContext.Visuelembase.Commands.IsPaused;
			// Paints only while the client's paint buffer is idle. SetBusy below then leaves the
			// buffer busy, so later calls skip this client until the buffer returns to idle.
			if (client.PaintBuffer.IsIdle(GlobalContext))
			{
				client.PaintBuffer.Reset(GlobalContext);
				client.GlobalData.Canvas.SetClientData(client, GlobalContext);
				client.GlobalData.Canvas.Addinfinite(GlobalContext);
				client.GlobalData.ChartMath.CloneSummary(zoomable, GlobalContext);
				client.PaintBuffer.pi(client.GlobalData.Canvas, GlobalContext);
				__globalContext.Visuelembase.SetRectangleCorners(client.PrimaryStore.TopLeft, client.PrimaryStore.BottomRight, area, GlobalContext);
				colors.SecondaryColor = 4290822336;
				colors.PrimaryColor = 4290822336;
				font.Color = 4290777104;
				font.FaceName.__MOVE(__GlobalContext.FontArial);
				font.Height = 20;
				font.Style = 2;
				client.GlobalData.ChartMath.DrawRegionEdges(area, 0, look, colors, true, client, client.PaintBuffer, GlobalContext);
				messageName = __IecString.__toCharArray("VisuExceptionMsg");
				// Looks up the text named VisuExceptionMsg under Commands.SystemName. An empty
				// result falls back to the built-in message below.
				message = __globalContext.Visuelembase.fsa(__globalContext.Visuelembase.Commands.SystemName.value, messageName, GlobalContext);
				if (!(__globalContext.Visuelembase.GetStringLength(message, GlobalContext) > 0))
				{
					message = __IecString.__toCharArray("An exception happened while executing the visualization!\r\n\r\nIf you want to debug the reason of this crash, activate the online-command\r\n'Stop execution on handled exceptions' within your programming system.\r\n\r\nPlease press a key or touch/mouse to try to restart the visualization.");
					isReady = false;
				}
				client.GlobalData.ChartMath.DrawCharText(area, font, message, isReady, 5, true, client, client.PaintBuffer, GlobalContext);
				client.PaintBuffer.SetBusy(GlobalContext);
				// ahn selects the flush path: 4 goes through exv and 8 through fiv. Any other
				// value flushes nothing here, although the buffer is already marked busy.
				if (client.GlobalData.ahn == 4)
				{
					client.GlobalData.exv.FlushPaintBuffer(GlobalContext);
				}
				else
					if (client.GlobalData.ahn == 8)
				{
					client.GlobalData.fiv.FlushPaintBuffer(GlobalContext);
				}
				// The canvas is reset after every paint, matching the Reset that opened this
				// block.
				client.GlobalData.Canvas.Reset(GlobalContext);
			}
		}
		
		public virtual bool HasRunBefore(IGlobalContext GlobalContext)
		{
			bool __retval = default(bool);
			bool static_db = default(bool);
			static_db = HasRun;
			__retval = static_db;
			return __retval;
		}
		
		public virtual bool ProcessNextClient(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool __retval = default(bool);
			ClientCursor cursor = new ClientCursor(GlobalContext);
			VisuGenerated.IVisualisationIEC currentVisu = null;
			VisuElement3 element = new VisuElement3(GlobalContext);
			((VisuGenerated.IClientManager)__globalContext.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
			ActiveClient = (ClientData2)(object)((VisuGenerated.IClientManager)__globalContext.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
			// A pending event goes to the client that owns it, and only when hae accepts its
			// handle and a client is present. The event is released either way. Without an event,
			// the active client's current visu runs its element step with no command.
			if (cursor.ProcessPending(GlobalContext))
			{
				if (__globalContext.Visuelembase.hae(cursor.ClientHandle, GlobalContext))
				{
					if (!((object)cursor.Client == __globalContext.Visuelembase.Constants2.NullObject))
					{
						DispatchEvent(cursor.ClientHandle, cursor.Current, cursor.Client, null, null, GlobalContext);
					}
				}
				__globalContext.Visuelembase.EventFlags.InputState.ReleaseCurrent(GlobalContext);
			}
			else
			{
				currentVisu = ((IVisuManager)__globalContext.Visuelembase.Commands.Port).GetCurrentVisu(ActiveClient, GlobalContext);
				__globalContext.Visuelembase.ProcessElementEventWithOwner(currentVisu, ActiveClient, null, __globalContext.Visuelembase.IsElementEventEnabled(ActiveClient, GlobalContext), false, element, GlobalContext);
			}
			// The result is false on every path.
			return __retval;
		}
		
		public virtual void ProcessHandlers(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// skipClients starts false and nothing changes it, so ProcessNextClient runs on every
			// call. The log is converted only when Commands.Log is set.
			bool skipClients = false;
			if (!skipClients)
			{
				ProcessNextClient(GlobalContext);
			}
			if (!((object)__globalContext.Visuelembase.Commands.Log == __globalContext.Visuelembase.Constants2.NullObject))
			{
				__globalContext.Visuelembase.Commands.Log.Convert(GlobalContext);
			}
		}
		
		public virtual void StartVisu(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// Without a SettingsManager the visu is marked stopped and the failure is logged, so
			// every later Execute skips cycle work.
			if ((object)__globalContext.Visuelembase.Commands.SettingsManager == __globalContext.Visuelembase.Constants2.NullObject)
			{
				IsStopped = true;
				__globalContext.Visuelembase.LogMessage(new __IecString(48 , "Visuinitialization failed, no settings available"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
			}
			else
			{
				__globalContext.Visuelembase.Commands.ErrorCode = 2;
				__globalContext.Visuelembase.Commands.IsPaused = true;
				__globalContext.Visuelembase.Commands.ScratchBuffer = __globalContext.Visuelembase.Commands.TempString.value;
				__globalContext.Visuelembase.Huv.Initialize(GlobalContext);
				// Port is assigned before InitializeVisu, which casts Port to IVisuManager and
				// calls it.
				__globalContext.Visuelembase.Commands.Port = __globalContext.Visuelembase.Commands.Component;
				__globalContext.Visuelembase.Commands.Pump.Initialize(__globalContext.Visuelembase.EventFlags.Priority, GlobalContext);
				// Captures IsPaused as it stands after the setup steps above. Execute compares
				// against this value on every cycle.
				WasVisuReady = __globalContext.Visuelembase.Commands.IsPaused;
				InitializeVisu(GlobalContext);
				__globalContext.Visuelembase.EventFlags.RootObject.InitializeElements(GlobalContext);
				__globalContext.Visuelembase.ipv(GlobalContext);
				__globalContext.Visuelembase.Commands.Clients.CloseManager(GlobalContext);
				__globalContext.Visuelembase.EventFlags.TimerState.Initialize(GlobalContext);
				// The startup language setting, with EmptyKey's string as its default.
				ErrorText.__MOVE(__globalContext.Visuelembase.Commands.SettingsManager.GetStringValue(__globalContext.Visuelembase.VariableNames.VisuStartupLanguageKey.GetString(), __globalContext.Visuelembase.VariableNames.EmptyKey.GetString(), GlobalContext));
				// The configured text replaces Ct.Title and Ct.Caption only when it is not empty. An
				// empty setting keeps the values already there.
				if (!__globalContext.Stringutils.IsTextEmpty(ErrorText.value, GlobalContext))
				{
					__globalContext.Visuelembase.Commands.Title.__MOVE(ErrorText);
					__globalContext.Visuelembase.Commands.Caption.__MOVE(__globalContext.Visuelembase.Commands.Title);
				}
				OnResume(GlobalContext);
			}
			return;
		}
		
		public virtual bool CheckVisuReady(IGlobalContext GlobalContext)
		{
			bool __retval = default(bool);
			VisuElement3 element = new VisuElement3(GlobalContext);
			return __retval;
		}
		
		/// <summary>
		/// Walks every client the manager yields. For each one, a pending cursor event is checked
		/// first. An input event ends batch mode at once (OnVisuExit, IsBatchMode false, event
		/// released) and leaves the remaining clients unpainted for this cycle. Any other event
		/// repaints its own client and is released. The active client is then painted. The cyclic
		/// call runs only when the loop reaches its end.
		/// </summary>
		public virtual void CycleClients(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ClientCursor cursor = new ClientCursor(GlobalContext);
			((VisuGenerated.IClientManager)__globalContext.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
			ActiveClient = (ClientData2)(object)((VisuGenerated.IClientManager)__globalContext.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
			while (!((object)ActiveClient == __globalContext.Visuelembase.Constants2.NullObject))
			{
				if (cursor.ProcessPending(GlobalContext))
				{
					VisuEvent pendingEvent = cursor.Current;
					bool isInput = IsInputEvent(pendingEvent, GlobalContext);
					if (isInput == true)
					{
						OnVisuExit(GlobalContext);
						IsBatchMode = false;
						__globalContext.Visuelembase.EventFlags.InputState.ReleaseCurrent(GlobalContext);
						return;
					}
					ClientData2 eventClient = cursor.Client;
					RenderClient(eventClient, GlobalContext);
					__globalContext.Visuelembase.EventFlags.InputState.ReleaseCurrent(GlobalContext);
				}
				ClientData2 currentClient = ActiveClient;
				RenderClient(currentClient, GlobalContext);
				ActiveClient = (ClientData2)(object)((VisuGenerated.IClientManager)__globalContext.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
			}
			CyclicState.CyclicCall(GlobalContext);
		}
		
		public virtual void UpdateFirstRun(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// On a start, TimerState's changed mark is cleared, so a change recorded before
			// startup does not cause a second start on the next cycle.
			if (IsFirstRun)
			{
				__globalContext.Visuelembase.EventFlags.TimerState.SetChanged(false, GlobalContext);
			}
			else
			{
				// A later change sets IsFirstRun, calls OnRestart and clears the mark. Execute
				// then reloads the settings and calls StartVisu within the same call.
				if (__globalContext.Visuelembase.EventFlags.TimerState.IsChanged(GlobalContext))
				{
					IsFirstRun = true;
					OnRestart(GlobalContext);
					__globalContext.Visuelembase.EventFlags.TimerState.SetChanged(false, GlobalContext);
				}
			}
		}
		
		public virtual void OnVisuExit(IGlobalContext GlobalContext)
		{
		}
		public virtual void OnStartComplete(IGlobalContext GlobalContext)
		{
		}
		public virtual bool IsAlive(IGlobalContext GlobalContext)
		{
			bool __retval = default(bool);
			return __retval;
		}
		
		/// <summary>
		/// Binds the client to its canvas, and iqk reports through the wrapper whether a redraw is
		/// needed. The current visu then decides the route. If iqy handles the event, HasEvent is
		/// set and the watcher leaves its list. Otherwise, when gwr(client.Flags, 4) is true, only
		/// an akr size event is handled and the watcher leaves its list. Otherwise the element step
		/// runs with the watcher and its list. A missing visu is reported together with the client
		/// id.
		/// </summary>
		public virtual void DispatchEvent(short clientId, VisuEvent command, ClientData2 client, IElementCollectionProvider watcher, IElementStack watcherList, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool redrawRequested = false;
			VisuGenerated.IVisualisationIEC currentVisu = null;
			VisuElement3 element = new VisuElement3(GlobalContext);
			client.GlobalData.Canvas.SetClientData(client, GlobalContext);
			VisuEvent commandArg = command;
			BoolWrapper redrawRequestedArg = new BoolWrapper(redrawRequested);
			ClientData2 clientArg = client;
			__globalContext.Visuelembase.iqk(commandArg, redrawRequestedArg, clientArg, GlobalContext);
			redrawRequested = (bool)redrawRequestedArg.value;
			currentVisu = ((IVisuManager)__globalContext.Visuelembase.Commands.Port).GetCurrentVisu(client, GlobalContext);
			if (!((object)currentVisu == __globalContext.Visuelembase.Constants2.NullObject))
			{
				if (__globalContext.Visuelembase.iqy(currentVisu, client, command, GlobalContext))
				{
					HasEvent = true;
					if ((object)watcherList != __globalContext.Visuelembase.Constants2.NullObject && (object)watcher != __globalContext.Visuelembase.Constants2.NullObject)
					{
						// Removal needs both the list and the watcher to be present. If either is
						// missing, nothing is removed.
						watcherList.RemoveElement(watcher, GlobalContext);
					}
				}
				else
				{
					if (__globalContext.Visuelembase.gwr(client.Flags, 4, GlobalContext))
					{
						if (command.Source == __globalContext.Cmpvisuhandler.EventKind.akr)
						{
							__globalContext.Visuelembase.HandleClientSizeEvent(client, command, GlobalContext);
						}
						if ((object)watcherList != __globalContext.Visuelembase.Constants2.NullObject && (object)watcher != __globalContext.Visuelembase.Constants2.NullObject)
						{
							watcherList.RemoveElement(watcher, GlobalContext);
						}
					}
					else
					{
						element.Elements = watcherList;
						element.State = watcher;
						__globalContext.Visuelembase.ProcessElementEventWithOwner(currentVisu, client, command, __globalContext.Visuelembase.IsElementEventEnabled(client, GlobalContext), redrawRequested, element, GlobalContext);
						if (IsBatchMode)
						{
							// Returning here also skips the ClearBuffers at the end, so in batch
							// mode a requested redraw leaves the buffers as they are.
							return;
						}
					}
				}
			}
			else
			{
				__globalContext.Visuelembase.ReportError(new __IecString(41 , "Try to access an invalid visu by client: "), __ConversionFunctions.INT_TO_STRING(clientId), __globalContext.Cmplog.EventFlags.FlagB, GlobalContext);
			}
			if (redrawRequested)
			{
				client.GlobalData.ChartMath.ClearBuffers(GlobalContext);
			}
		}
		
		public virtual void TickCycle(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// The counter runs from 1 up to EventFlags.RetryCount. The pending state is reported once each time
			// it reaches gro. For example, with gro 10 it is reported on cycles 10, 20 and so on.
			// If gro is 0 or less it is never reached before the short counter wraps.
			CycleCounter = (short)(CycleCounter + 1);
			if (CycleCounter == __globalContext.Visuelembase.EventFlags.RetryCount)
			{
				// After the reset, the next increment starts a new run at 1. The value reported is
				// PendingFlag as SetPending last stored it.
				CycleCounter = 0;
				__globalContext.Visuelembase.iqz(GetPending(GlobalContext), GlobalContext);
			}
		}
		
		public virtual void OnIdle(IGlobalContext GlobalContext)
		{
		}
		public virtual void ApplyDownloadSettings(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// The default is taken from VariableNames.IsTouchEnabled. After handling, the request is always cleared
			// through ipj(false), so it is applied once per request.
			if (__globalContext.Visuelembase.Commands.SettingsManager.GetBoolValue(__globalContext.Visuelembase.VariableNames.UseCurrentVisuGloballyKey.GetString(), __globalContext.Visuelembase.VariableNames.IsTouchEnabled, GlobalContext))
			{
				// When Component is ready, its current name becomes LanguageCode and its main name
				// becomes DefaultText. Otherwise the stored LanguageCode is passed with mask 31 to
				// SetMainVisuByMask on Port.
				if (__globalContext.Visuelembase.Commands.Component.GetIsReady(GlobalContext))
				{
					__globalContext.Visuelembase.Commands.LanguageCode = __globalContext.Visuelembase.Commands.Component.GetCurrentName(GlobalContext).GetString();
					__globalContext.Visuelembase.Commands.DefaultText.__MOVE(__globalContext.Visuelembase.Commands.Component.GetMainName(GlobalContext));
				}
				else
				{
					((IVisuManager)__globalContext.Visuelembase.Commands.Port).SetMainVisuByMask(31, new __IecString(__globalContext.Visuelembase.Commands.LanguageCode), GlobalContext);
				}
				__globalContext.Visuelembase.Commands.Component.SetReady(false, GlobalContext);
			}
		}
	}
}
