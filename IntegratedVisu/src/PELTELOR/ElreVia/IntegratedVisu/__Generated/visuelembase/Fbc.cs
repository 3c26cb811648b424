/*
 * Drives one update-and-paint cycle for a visualisation element and routes its input events. dxu
 * stores the visu, client data, event criterion and two mode flags in fields that every other
 * method reads. dxu must run before fk, because a new instance holds null references after __init.
 * fk checks visibility, hands client data to the visu and the dialog host path, dispatches any
 * pending event through fbx and fbv, then runs update and paint passes, each bracketed by so/sm
 * and fby/fcd. Touch events go through fbr and fcc, which turn them into mouse events before fcb
 * dispatches them.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class Fbc
{
	/// <summary>
	/// Visualisation set by dxu; it is cast to IVisualElementIEC for Update, GetUpdateRects and
	/// Paint, and compared by reference with RootVisu and the current visu.
	/// </summary>
	public IVisualisationIEC fbd;
	/// <summary>
	/// Client data set by dxu. Nearly every method dereferences it without a null check.
	/// </summary>
	public ClientData2 evh;
	/// <summary>
	/// Pending event criterion. fk and p compare it with Constants2.NullObject to decide whether an
	/// event is waiting.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent fbe;
	/// <summary>
	/// Repaint mode from dxu. fk compares it with evh.aoj to detect a change.
	/// </summary>
	public bool fbf;
	/// <summary>
	/// Trace-mark switch from dxu. When true, fk writes the Cog.crd mark before the update pass and
	/// the Cog.cre mark after the closing path paint.
	/// </summary>
	public bool fbg;
	/// <summary>
	/// When true, each call into fbd (Update, GetUpdateRects, Paint) is skipped, but the path is
	/// still handled. fbt sets it to false before fk's update pass.
	/// </summary>
	public bool fbh;
	/// <summary>
	/// Calls arm, which calls __init, so a new instance starts with null references and false
	/// flags. Casting GlobalContext to __GlobalContext throws if another implementation is passed.
	/// </summary>
	public Fbc(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		this.fbd = null;
		this.evh = null;
		this.fbe = null;
		this.fbf = false;
		this.fbg = false;
		this.fbh = false;
	}
	/// <summary>
	/// Builds a fresh instance and then copies fields over with __MOVE. The fields are plain
	/// assignments of the source's values, and no nested __getDeepCopy is called on them.
	/// </summary>
	public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Fbc r = new Fbc(GlobalContext);
		r.__MOVE(this, GlobalContext);
		return r;
	}
	/// <summary>
	/// The cast throws InvalidCastException when obj is not an Fbc.
	/// </summary>
	public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		Fbc a = (Fbc)obj;
		this.fbd = a.fbd;
		this.evh = a.evh;
		this.fbe = a.fbe;
		this.fbf = a.fbf;
		this.fbg = a.fbg;
		this.fbh = a.fbh;
	}
	/// <summary>
	/// Resets every field through __init. It returns false, the default value of new Boolean().
	/// </summary>
	public virtual Boolean arm(Boolean bInitRetains, Boolean bInCopyCode, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		Boolean Visu_FctElementInit = new Boolean();
		return Visu_FctElementInit;
	}
	/// <summary>
	/// With saveContext true, the update is wrapped in so/sm. fk passes false because it has
	/// already called so before this and calls sm afterwards. ViewRange.Offset is zeroed before the
	/// visu and path update.
	/// </summary>
	public virtual void fbi(ElementCommand path, Boolean saveContext, IGlobalContext GlobalContext)
	{
		if (saveContext) {
			so(GlobalContext);
		}
		this.evh.ViewRange.Offset = 0;
		if (!this.fbh) {
			((IVisualElementIEC)fbd).Update(GlobalContext);
		}
		path.Update(GlobalContext);
		if (saveContext) {
			sm(GlobalContext);
		}
	}
	/// <summary>
	/// Stores the call inputs for the following fk. fbh is not touched.
	/// </summary>
	public virtual void dxu(IVisualisationIEC visu, ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventCrit, Boolean repaintMode, Boolean writeTraceMarks, IGlobalContext GlobalContext)
	{
		this.fbd = visu;
		this.evh = clientData;
		this.fbe = eventCrit;
		this.fbf = repaintMode;
		this.fbg = writeTraceMarks;
	}
	/// <summary>
	/// Passes the client data to the visu first and to the path last. When a TertiaryReference is
	/// set, GlobalData.awf is first replaced by its mapped value, keyed by GlobalData.ahn, so the
	/// path sees the mapped awf. Returns false.
	/// </summary>
	public virtual Boolean fbj(ElementCommand path, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Boolean VisuElement_SetClientData = new Boolean();
		Int16 i = 0;
		((IVisualElementIEC)fbd).SetClientData((IVisuStructClientData)this.evh, GlobalContext);
		if (!((Object)__oevctx.Visuinterfaces.ElementReferences.TertiaryReference == __oevctx.Visuelembase.Constants2.NullObject)) {
			i = this.evh.GlobalData.ahn;
			this.evh.GlobalData.awf = __oevctx.Visuinterfaces.ElementReferences.TertiaryReference.GetMappedValue(this.evh.GlobalData.awf, i, GlobalContext);
			__oevctx.Visuinterfaces.ElementReferences.TertiaryReference.IsMapped(this.evh.GlobalData.awf, GlobalContext);
		}
		path.SetClientData(this.evh, GlobalContext);
		return VisuElement_SetClientData;
	}
	public virtual void alb(IGlobalContext GlobalContext)
	{
	}
	/// <summary>
	/// Forwards to the path's bea and returns false. fk calls it as the final step of a completed
	/// paint.
	/// </summary>
	public virtual Boolean bea(ElementCommand path, IGlobalContext GlobalContext)
	{
		Boolean VisuElement_Reset = new Boolean();
		path.bea(GlobalContext);
		return VisuElement_Reset;
	}
	/// <summary>
	/// Acts only when the DINT setting looked up under Cog.ctl is nonzero and dli.dmf reports true.
	/// The non-short-circuit &amp; means dmf is evaluated even when the setting is zero. A path
	/// that is an Iv and whose bmx returns true handles bmw itself and returns early. Otherwise
	/// dli.bmw runs with the client data and visu.
	/// </summary>
	public virtual void fbl(ElementCommand path, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Iv r = null;
		if (!(__oevctx.Visuelembase.Commands.SettingsManager.GetDintValue(__oevctx.Visuelembase.Cog.ctl.GetString(), 0, GlobalContext) == 0) & evh.GlobalData.dli.dmf(GlobalContext)) {
			if ((r = (Object)path as Iv) != null) {
				if (r.bmx(GlobalContext)) {
					r.bmw(GlobalContext);
					return;
				}
			}
			this.evh.GlobalData.dli.bmw(this.evh, fbd, GlobalContext);
		}
	}
	/// <summary>
	/// Returns false while the paint buffer is not idle. It also returns false when there is no
	/// pending event, ahn is 4 and dks.p is false. For example, fbe null, ahn 4 and dks.p false
	/// gives false, while the same case with a pending event gives true.
	/// </summary>
	public virtual Boolean p(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Boolean VisuElement_CheckVisibility = new Boolean();
		if (!evh.PaintBuffer.IsIdle(GlobalContext)) {
			return VisuElement_CheckVisibility;
		}
		if ((Object)fbe == __oevctx.Visuelembase.Constants2.NullObject & this.evh.GlobalData.ahn == 4) {
			if (!evh.GlobalData.dks.p(GlobalContext)) {
				return VisuElement_CheckVisibility;
			}
		}
		VisuElement_CheckVisibility = true;
		return VisuElement_CheckVisibility;
	}
	/// <summary>
	/// Runs only when fau reports flag 8 in evh.Flags. ezg takes a ShortWrapper, so Flags is copied
	/// in and the possibly changed value is copied back.
	/// </summary>
	public virtual void fbo(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Int64 paintFlags = new Int64();
		Int32 piLmType = new Int32();
		if (__oevctx.Visuelembase.fau(this.evh.Flags, 8, GlobalContext)) {
			ShortWrapper __vl_flags = new ShortWrapper();
			__vl_flags.value = this.evh.Flags;
			__oevctx.Visuelembase.ezg(__vl_flags, 8, GlobalContext);
			this.evh.Flags = __vl_flags.value;
			paintFlags = 0;
			// The event mask always includes BaseFlag1, BaseFlag4 and BaseFlag8. BaseFlag2 is
			// added only when bit 0 of the Cog.ctm setting is set. Each step is masked to 32 bits.
			paintFlags = (paintFlags | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag1) & 0xffffffff;
			piLmType = __oevctx.Visuelembase.Commands.SettingsManager.GetDintValue(__oevctx.Visuelembase.Cog.ctm.GetString(), 0, GlobalContext);
			if ((__Predefined.__ConversionFunctions.DINT_TO_UDINT(piLmType) & 1) != 0) {
				paintFlags = (paintFlags | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag2) & 0xffffffff;
			}
			paintFlags = (paintFlags | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag4 | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag8) & 0xffffffff;
			evh.PaintBuffer.SendEventMask(paintFlags, GlobalContext);
			// Gain and Threshold are sent as hundredths, converted through REAL to DWORD. A Gain
			// of 0.5 is sent as 50.
			evh.PaintBuffer.SendSetting(((__GlobalContext)GlobalContext).Visuelembase.BaseMode1, __Predefined.__ConversionFunctions.REAL_TO_DWORD((float)(__oevctx.Visuelembase.Commands.Gain * 100d)), GlobalContext);
			evh.PaintBuffer.SendSetting(((__GlobalContext)GlobalContext).Visuelembase.BaseMode2, __Predefined.__ConversionFunctions.REAL_TO_DWORD((float)(__oevctx.Visuelembase.Commands.Threshold * 100d)), GlobalContext);
			evh.PaintBuffer.SendSetting(((__GlobalContext)GlobalContext).Visuelembase.BaseMode3, __Predefined.__ConversionFunctions.BOOL_TO_DWORD(__oevctx.Visuelembase.Commands.IsEnabled), GlobalContext);
			evh.GlobalData.dli.bkg(GlobalContext);
		}
	}
	/// <summary>
	/// Dhj receives ahn and the incoming criterion, and after alb the criterion is read back from
	/// cvz, since alb may replace it. dib selects touch handling; otherwise the call is only
	/// logged.
	/// </summary>
	public virtual void fbr(ElementCommand path, Int64 param, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventCrit, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Dhj touchInfo = new Dhj(GlobalContext);
		Int16 nIdxEvent = new Int16();
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent mouseCrit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
		Boolean allPressed = true;
		touchInfo.ahn = this.evh.GlobalData.ahn;
		touchInfo.cvz = eventCrit;
		touchInfo.alb(GlobalContext);
		eventCrit = touchInfo.cvz;
		if (touchInfo.dib) {
			nIdxEvent = 0;
			// The loop runs while nIdxEvent <= bmz - 1, so bmz = 3 visits entries 0, 1 and 2. If
			// every entry has ei == 1, the timer bmg runs. With bmz = 0 the loop is skipped,
			// allPressed stays true and bmg still runs.
			for (; !(nIdxEvent > touchInfo.dhk.dhw.bmz - 1); nIdxEvent++) {
				if (!(touchInfo.dhk.dhw.dhv[(int)(nIdxEvent)].ei == 1)) {
					allPressed = false;
					break;
				}
			}
			if (allPressed) {
				this.evh.InputData.Timers.bmg(GlobalContext);
			}
			nIdxEvent = 0;
			// Each touch entry is converted to a mouse criterion by fcc and dispatched through fcb
			// in index order.
			for (; !(nIdxEvent > touchInfo.dhk.dhw.bmz - 1); nIdxEvent++) {
				ElementState4 touchEvent = touchInfo.dhk.dhw.dhv[(int)(nIdxEvent)];
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent convertedCrit = fcc(touchEvent, GlobalContext);
				mouseCrit = convertedCrit;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent currentCrit = mouseCrit;
				fcb(path, param, currentCrit, GlobalContext);
			}
		} else {
			__oevctx.Visuelembase.LogMessage(new __Predefined.__IecString(54, "Unexpected call to ExtractAndExecuteTouchToMouseEvents"), __oevctx.Cmplog.EventFlags.FlagB, GlobalContext);
		}
	}
	/// <summary>
	/// Clears fbh, so the next update and paint passes reach fbd again. Returns false.
	/// </summary>
	public virtual Boolean fbt(IGlobalContext GlobalContext)
	{
		Boolean VisuElement_DoupdateRects = new Boolean();
		this.fbh = false;
		return VisuElement_DoupdateRects;
	}
	/// <summary>
	/// Opens the context bracket through fcr. sm closes it through fdy, and the two are used as a
	/// pair.
	/// </summary>
	public virtual void so(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		__oevctx.Visuelembase.fcr(fbd, evh, GlobalContext);
	}
	/// <summary>
	/// fdg runs on the criterion before its Source is tested. Sources bnq and bnr take the touch
	/// route through fbr, and all others go straight to fcb. Dfi.dwi.dwj runs after either route,
	/// and the result is always false.
	/// </summary>
	public virtual Boolean fbv(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventCrit, ElementCommand path, Int64 param, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Boolean result = new Boolean();
		Boolean bGoodEvent = new Boolean();
		__oevctx.Visuelembase.fdg(eventCrit, GlobalContext);
		if (eventCrit.Source == __oevctx.Cmpvisuhandler.EventKind.bnq | eventCrit.Source == __oevctx.Cmpvisuhandler.EventKind.bnr) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent oEvCrit1 = eventCrit;
			fbr(path, param, oEvCrit1, GlobalContext);
			bGoodEvent = true;
		}
		if (!bGoodEvent) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent oEvCrit1 = eventCrit;
			fcb(path, param, oEvCrit1, GlobalContext);
		}
		__oevctx.Visuelembase.Dfi.dwi.dwj(GlobalContext);
		return result;
	}
	/// <summary>
	/// Dispatches the stored criterion first. For MouseDown/MouseUp, and separately for akm, dwg is
	/// given a freshly constructed criterion and looks up an upper element. A follow-up criterion
	/// (MouseMove, or awh for akm) is dispatched only when the upper element is this same client
	/// data object, compared by reference. Returns false.
	/// </summary>
	public virtual Boolean fbx(ElementCommand path, Int64 param, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Boolean VisuElement_FindEventCrit1 = new Boolean();
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent oEvCrit1out = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
		ClientData2 piUpperElem = null;
		fbv(fbe, path, param, GlobalContext);
		if (fbe.Source == __oevctx.Cmpvisuhandler.EventKind.MouseDown | fbe.Source == __oevctx.Cmpvisuhandler.EventKind.MouseUp) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent oEvCrit1 = oEvCrit1out;
			ShortWrapper nUpperElemIndex = new ShortWrapper((Int16)(0));
			ClientData2 upperElem = __oevctx.Visuelembase.dwg(oEvCrit1, nUpperElemIndex, GlobalContext);
			piUpperElem = upperElem;
			if (oEvCrit1out.Source == __oevctx.Cmpvisuhandler.EventKind.MouseMove & (Object)piUpperElem == (Object)this.evh) {
				fbv(oEvCrit1out, path, param, GlobalContext);
			}
		}
		if (__oevctx.Cmpvisuhandler.EventKind.akm == fbe.Source) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent oEvCrit1 = oEvCrit1out;
			ShortWrapper nUpperElemIndex = new ShortWrapper((Int16)(0));
			ClientData2 upperElem = __oevctx.Visuelembase.dwg(oEvCrit1, nUpperElemIndex, GlobalContext);
			piUpperElem = upperElem;
			if (__oevctx.Cmpvisuhandler.EventKind.awh == oEvCrit1out.Source & (Object)piUpperElem == (Object)this.evh) {
				fbv(oEvCrit1out, path, param, GlobalContext);
			}
		}
		return VisuElement_FindEventCrit1;
	}
	/// <summary>
	/// Delegates to fcs with the given option. fk pairs it with fcd around fbj and again around the
	/// path's GetUpdateRects.
	/// </summary>
	public virtual void fby(Boolean option, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		__oevctx.Visuelembase.fcs(fbd, evh, option, GlobalContext);
	}
	/// <summary>
	/// dqh.dqk is cleared before fdk dispatches the event. fdv runs only when ItemHolder reports
	/// PhaseOne or PhaseThree. A bpm source is followed by a second fdk dispatch of a deep copy
	/// turned into MouseUp, with Flags built from the point (-32768, -32768), the Int16 minimum.
	/// dke.dkn always receives the original criterion last.
	/// </summary>
	public virtual void fcb(ElementCommand path, Int64 param, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventCrit, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent FEvCritDblClk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		cState.X = -32768;
		cState.Y = -32768;
		evh.GlobalData.dqh.dqk = false;
		__oevctx.Visuelembase.fdk(fbd, evh, eventCrit, path, param, GlobalContext);
		if (__oevctx.Visuelembase.Commands.ItemHolder.GetFlags(GlobalContext) == __oevctx.Visuelembase.Constants.PhaseOne | __oevctx.Visuelembase.Commands.ItemHolder.GetFlags(GlobalContext) == __oevctx.Visuelembase.Constants.PhaseThree) {
			__oevctx.Visuelembase.fdv(evh, eventCrit, GlobalContext);
		}
		if (eventCrit.Source == __oevctx.Cmpvisuhandler.EventKind.bpm) {
			FEvCritDblClk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)eventCrit.__getDeepCopy(GlobalContext);
			FEvCritDblClk.Flags = __oevctx.Visuelembase.fdx(cState, GlobalContext) & 0xffffffff;
			FEvCritDblClk.Source = __oevctx.Cmpvisuhandler.EventKind.MouseUp & 0xffffffff;
			__oevctx.Visuelembase.fdk(fbd, evh, FEvCritDblClk, path, param, GlobalContext);
		}
		evh.GlobalData.dke.dkn(eventCrit, GlobalContext);
	}
	/// <summary>
	/// Closes the context bracket opened by so, through fdy.
	/// </summary>
	public virtual void sm(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		__oevctx.Visuelembase.fdy(fbd, evh, GlobalContext);
	}
	/// <summary>
	/// Index 1 maps to MouseDown, 2 to MouseMove and 3 to MouseUp. Any other Index leaves Source as
	/// the VisuEvent constructor set it.
	/// </summary>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent fcc(ElementState4 touchEvent, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent EvCrit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
		if (touchEvent.Index == 1) {
			EvCrit.Source = __oevctx.Cmpvisuhandler.EventKind.MouseDown & 0xffffffff;
		} else {
			if (touchEvent.Index == 2) {
				EvCrit.Source = __oevctx.Cmpvisuhandler.EventKind.MouseMove & 0xffffffff;
			} else {
				if (touchEvent.Index == 3) {
					EvCrit.Source = __oevctx.Cmpvisuhandler.EventKind.MouseUp & 0xffffffff;
				}
			}
		}
		EvCrit.IsActive = true;
		EvCrit.Flags = __oevctx.Visuelembase.fdx(touchEvent.Origin, GlobalContext) & 0xffffffff;
		// Id is placed in bits 16 and up and ORed with bmq, and bmr is added for an active touch.
		// The 32-bit mask drops Id bits above 15, so Id 5 becomes 0x50000 | bmq.
		EvCrit.Sequence = touchEvent.Id & 0xffffffff;
		EvCrit.Sequence = (EvCrit.Sequence << 16 | __oevctx.Visuelembase.Constants2.bmq) & 0xffffffff;
		if (touchEvent.IsActive) {
			EvCrit.Sequence = (EvCrit.Sequence | __oevctx.Visuelembase.Constants2.bmr) & 0xffffffff;
		}
		return EvCrit;
	}
	/// <summary>
	/// Delegates to fdz with the given option. It is the closing partner of fby.
	/// </summary>
	public virtual void fcd(Boolean option, IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		__oevctx.Visuelembase.fdz(fbd, evh, option, GlobalContext);
	}
	public virtual Boolean fk(IGlobalContext GlobalContext)
	{
		__GlobalContext __oevctx = (__GlobalContext)GlobalContext;
		Boolean VisuElement_Paint = new Boolean();
		Boolean bSkipBackGround = false;
		IVisualisationIEC vElem = null;
		ElementCommand PiPth = null;
		Cia piHdlTchPth = null;
		Int16 i = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle eStruct = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		ElementLook upperRect = new ElementLook(GlobalContext);
		Boolean isPercent = false;
		Boolean bStatusLineChange = false;
		Int64 lastChecksum = new Int64();
		Boolean mustRepaintStatusLine = false;
		FilledColorScheme BckCol = new FilledColorScheme(GlobalContext);
		ElementLook frameStyle = new ElementLook(GlobalContext);
		ChildSlots UpperRectArr = new ChildSlots(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle visuRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		Int64 currentTick = new Int64();
		// Runs before the flag and visibility checks, so it happens even when fk returns false
		// early.
		this.evh.GlobalData.ChartMath.CloneSummary(((__GlobalContext)GlobalContext).Visuelembase.__Fbc__dxf, GlobalContext);
		// The dialog host is later used without a null check for SetClientData, GetUpdateRects and
		// Paint.
		PiPth = ((IVisuManager)__oevctx.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
		// The whole cycle is skipped when fau reports flag 4, and when p reports the element not
		// visible. In both cases fk returns false.
		if (!__oevctx.Visuelembase.fau(this.evh.Flags, 4, GlobalContext)) {
			if (p(GlobalContext)) {
				evh.GlobalData.Canvas.SetClientData(evh, GlobalContext);
				// When fenvavel reports true, the call ends after cdr and t (and dkz for ahn == 4), and
				// returns false without updating or painting.
				if (evh.PaintBuffer.fenvavel(GlobalContext)) {
					evh.PaintBuffer.cdr(GlobalContext);
					evh.PaintBuffer.SetBusy(GlobalContext);
					if (evh.GlobalData.ahn == 4) {
						evh.GlobalData.dks.dkz(GlobalContext);
					}
					return VisuElement_Paint;
				}
				// Client data reaches the visu and path between fby and fcd. The paint buffer is
				// then reset before any setup or painting.
				fby(evh.IsPending, GlobalContext);
				fbj(PiPth, GlobalContext);
				fcd(evh.IsPending, GlobalContext);
				evh.PaintBuffer.Reset(GlobalContext);
				// Per-visu setup (bbn, fea, PositionTracker reset, the name passed to azs, bkg) runs only when
				// fbd differs from the visu stored in ahp; ahp is updated right after, so it runs
				// once per change.
				if (!((Object)fbd == (Object)evh.GlobalData.RootVisu)) {
					__oevctx.Visuelembase.Commands.StyleFallback.ClearTarget(evh, GlobalContext);
					__oevctx.Visuelembase.fea(evh, fbd, GlobalContext);
					evh.GlobalData.PositionTracker.Reset(GlobalContext);
					evh.GlobalData.ChartMath.azs(new __Predefined.__IecString(fbd.GetName(true, GlobalContext)), evh.PaintBuffer, GlobalContext);
					evh.GlobalData.dli.bkg(GlobalContext);
				}
				evh.GlobalData.RootVisu = fbd;
				// A change of repaint mode invalidates the whole canvas once. Storing fbf in aoj
				// stops the invalidation from repeating on later cycles.
				if (!(fbf == evh.aoj)) {
					evh.GlobalData.Canvas.Addinfinite(GlobalContext);
					evh.aoj = fbf;
				}
				// A pending event is dispatched before the update pass, so its effects appear in
				// this cycle's paint.
				if (!((Object)fbe == __oevctx.Visuelembase.Constants2.NullObject)) {
					fbx(PiPth, 0, GlobalContext);
				}
				if (evh.InputData.EditboxInput.eqg(GlobalContext)) {
					__oevctx.Visuelembase.fas(evh, evh.GlobalData.dkr, GlobalContext);
				}
				__oevctx.Visuelembase.feb(evh, GlobalContext);
				// Flag 2, or a status line change reported by PositionTracker.dmo, triggers eyx.
				// dli.bkg also runs, but only when the status line changed.
				bStatusLineChange = evh.GlobalData.PositionTracker.dmo(GlobalContext);
				if (__oevctx.Visuelembase.fau(evh.Flags, 2, GlobalContext) | bStatusLineChange) {
					ShortWrapper __vl_flags = new ShortWrapper();
					__vl_flags.value = evh.Flags;
					__oevctx.Visuelembase.Visu_FctSetByteFlag(__vl_flags, 2, GlobalContext);
					evh.Flags = __vl_flags.value;
					__oevctx.Visuelembase.eyx(evh, GlobalContext);
					if (bStatusLineChange) {
						evh.GlobalData.dli.bkg(GlobalContext);
					}
				}
				fbo(GlobalContext);
				// Opens the update phase. fbt clears fbh before fbi runs with saveContext false,
				// and the sm after fbl closes the bracket. dqh.dql is cleared before each
				// GetUpdateRects or Paint call.
				so(GlobalContext);
				if ((piHdlTchPth = (Object)PiPth as Cia) != null) {
					piHdlTchPth.cib(evh, GlobalContext);
				}
				fbt(GlobalContext);
				fbi(PiPth, false, GlobalContext);
				evh.GlobalData.dqh.dql = false;
				if (!fbh) {
					((IVisualElementIEC)fbd).GetUpdateRects(0, GlobalContext);
				}
				fbl(PiPth, GlobalContext);
				sm(GlobalContext);
				fby(evh.IsPending, GlobalContext);
				PiPth.GetUpdateRects(__Predefined.__ConversionFunctions.DINT_TO_INT(__oevctx.Visuelembase.Commands.Flags), GlobalContext);
				fcd(evh.IsPending, GlobalContext);
				evh.GlobalData.dqh.dql = false;
				if (fbg) {
					evh.GlobalData.ChartMath.sc(__oevctx.Visuelembase.Cog.crd, new __Predefined.__IecString(0, ""), new __Predefined.__IecString(0, ""), evh.PaintBuffer, GlobalContext);
				}
				// Opens the paint phase. sm closes it after the background and status steps,
				// whether or not background painting is skipped.
				so(GlobalContext);
				if (evh.InputData.Animation.IsDirty) {
					upperRect = (ElementLook)__oevctx.Visuelembase.Commands.ItemHolder.GetConfigCopy(GlobalContext).__getDeepCopy(GlobalContext);
					// The margin is Version + 1, plus the magnitude of a negative priority.
					// Version 2 and priority -3 give i = 6, so feh gets -6 on every side. Both
					// rectangles are deep copies, so OutputStore and TempStore keep their values,
					// and IsDirty is cleared after both invalidations.
					i = (Int16)(upperRect.Version + 1);
					if (__oevctx.Visuelembase.Commands.ItemHolder.GetPriority(GlobalContext) < 0) {
						i -= __oevctx.Visuelembase.Commands.ItemHolder.GetPriority(GlobalContext);
					}
					eStruct = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)evh.InputData.Animation.OutputStore.__getDeepCopy(GlobalContext);
					__oevctx.Visuelembase.feh(eStruct, (Int16)(-i), (Int16)(-i), (Int16)(-i), (Int16)(-i), GlobalContext);
					evh.GlobalData.Canvas.Invalidate(eStruct, GlobalContext);
					eStruct = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)evh.InputData.Animation.TempStore.__getDeepCopy(GlobalContext);
					__oevctx.Visuelembase.feh(eStruct, (Int16)(-i), (Int16)(-i), (Int16)(-i), (Int16)(-i), GlobalContext);
					evh.GlobalData.Canvas.Invalidate(eStruct, GlobalContext);
					evh.InputData.Animation.IsDirty = false;
				}
				// While awg is set, the background and closing passes are skipped. The exception
				// is a pending MeasureResult event, which clears awg and invalidates the whole
				// canvas.
				bSkipBackGround = false;
				if (evh.GlobalData.awg) {
					if ((Object)fbe == __oevctx.Visuelembase.Constants2.NullObject) {
						bSkipBackGround = true;
					} else {
						if (!(fbe.Source == __oevctx.Cmpvisuhandler.EventKind.MeasureResult)) {
							bSkipBackGround = true;
						} else {
							evh.GlobalData.awg = false;
							evh.GlobalData.Canvas.Addinfinite(GlobalContext);
						}
					}
				}
				evh.GlobalData.ChartMath.aut(0, GlobalContext);
				if (!fbh) {
					((IVisualElementIEC)fbd).Paint(4, GlobalContext);
				}
				PiPth.Paint(4, GlobalContext);
				// A positive aus result after the pass-4 paints sets awg, so later cycles keep
				// skipping until a MeasureResult event arrives.
				if (evh.GlobalData.ChartMath.aus(evh.PaintBuffer, GlobalContext) > 0) {
					evh.GlobalData.awg = true;
					bSkipBackGround = true;
				}
				if (!bSkipBackGround) {
					// SecondaryValue is read before and after the visu's Paint(65536). The
					// background frame is drawn only when the client data is ready and that value
					// changed.
					lastChecksum = evh.PaintBuffer.GetBuffer(GlobalContext).SecondaryValue & 0xffffffff;
					if (!fbh) {
						((IVisualElementIEC)fbd).Paint(65536, GlobalContext);
					}
					if (evh.IsReady & !(evh.PaintBuffer.GetBuffer(GlobalContext).SecondaryValue == lastChecksum)) {
						BckCol.PrimaryColor = __oevctx.Visuelembase.Commands.Style.GetColor("Visualization-Background-Color", (Int64)(4294967295), (LongWrapper)null, GlobalContext) & 0xffffffff;
						BckCol.SecondaryColor = __oevctx.Visuelembase.Commands.Style.GetColor("Visualization-Background-Color", (Int64)(4294967295), (LongWrapper)null, GlobalContext) & 0xffffffff;
						frameStyle.Version = 0;
						frameStyle.ValueA = 0;
						frameStyle.ValueB = 0;
						visuRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)evh.PrimaryStore.__getDeepCopy(GlobalContext);
						BoolWrapper isPerc = new BoolWrapper(false);
						__oevctx.Visuelembase.fcz(evh, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(Object)fbd.GetSize(GlobalContext), visuRect, isPerc, GlobalContext);
						isPercent = isPerc.value;
						// For a percent result, BottomRight.Y is zeroed and X grows by 1.
						// Otherwise X is zeroed and Y grows by 1. The rectangle from that corner
						// to PrimaryStore.BottomRight is deflated by -10 on its last two sides and
						// drawn between DrawPixel 1 and DrawPixel 0.
						if (isPercent) {
							visuRect.BottomRight.Y = 0;
							visuRect.BottomRight.X = (Int16)(visuRect.BottomRight.X + 1);
						} else {
							visuRect.BottomRight.X = 0;
							visuRect.BottomRight.Y = (Int16)(visuRect.BottomRight.Y + 1);
						}
						__oevctx.Visuelembase.SetRectangleCorners(visuRect.BottomRight, evh.PrimaryStore.BottomRight, UpperRectArr, GlobalContext);
						__oevctx.Visuelembase.DeflateRegion(UpperRectArr, 0, 0, -10, -10, GlobalContext);
						evh.GlobalData.ChartMath.DrawPixel(1, evh, GlobalContext);
						evh.GlobalData.ChartMath.bop(UpperRectArr, 0, frameStyle, BckCol, true, evh, evh.PaintBuffer, false, GlobalContext);
						evh.GlobalData.ChartMath.DrawPixel(0, evh, GlobalContext);
					}
					__oevctx.Visuelembase.Commands.Log.ezv(evh, GlobalContext);
					// When Scale differs from Opacity, nt may adjust Scale through the wrapper.
					// Opacity is then set equal to Scale, so the step runs once per change.
					if (!(evh.InputData.Scale == evh.InputData.Opacity)) {
						IntWrapper zoomValue = new IntWrapper();
						zoomValue.value = evh.InputData.Scale;
						evh.PaintBuffer.nt(zoomValue, GlobalContext);
						evh.InputData.Scale = (Int16)zoomValue.value;
						evh.InputData.Opacity = evh.InputData.Scale;
					}
					evh.PaintBuffer.pi(evh.GlobalData.Canvas, GlobalContext);
					evh.GlobalData.dqh.dql = false;
					if (!fbh) {
						((IVisualElementIEC)fbd).Paint(3, GlobalContext);
					}
					mustRepaintStatusLine = false;
					// A style fallback target forces status line repainting in the closing fcs/fdz
					// calls.
					if (__oevctx.Visuelembase.Commands.StyleFallback.HasTarget(evh, GlobalContext)) {
						mustRepaintStatusLine = true;
					}
					// ewt runs only when the animation belongs to this visu, compared by
					// reference, and is non-null.
					if (!((Object)evh.InputData.Animation.Visualisation == __oevctx.Visuelembase.Constants2.NullObject) & (Object)evh.InputData.Animation.Visualisation == (Object)fbd) {
						__oevctx.Visuelembase.ewt(fbd, evh, GlobalContext);
					}
				}
				sm(GlobalContext);
				if (!bSkipBackGround) {
					fby(evh.IsPending, GlobalContext);
					evh.GlobalData.dqh.dql = false;
					// The closing path paints use passes 458760 and then 11, and ChartMath buffers
					// are cleared between them. fcs and fdz here use mustRepaintStatusLine instead
					// of IsPending.
					PiPth.Paint(458760, GlobalContext);
					evh.GlobalData.ChartMath.ClearBuffers(GlobalContext);
					evh.GlobalData.dqh.dql = false;
					PiPth.Paint(11, GlobalContext);
					PiPth.acc(GlobalContext);
					fcd(evh.IsPending, GlobalContext);
					__oevctx.Visuelembase.fcs(fbd, evh, mustRepaintStatusLine, GlobalContext);
					__oevctx.Visuelembase.Commands.StyleFallback.NotifyTarget(3, evh, GlobalContext);
					__oevctx.Visuelembase.fdz(fbd, evh, mustRepaintStatusLine, GlobalContext);
					if (fbg) {
						evh.GlobalData.ChartMath.sc(__oevctx.Visuelembase.Cog.cre, new __Predefined.__IecString(0, ""), new __Predefined.__IecString(0, ""), evh.PaintBuffer, GlobalContext);
					}
					evh.InputData.Bindings.els(evh.InputData, evh.GlobalData.Canvas, evh.PaintBuffer, GlobalContext);
				}
				// cdd moves from 1 to 2 after bzc and records the tick. In state 2, once more than
				// 10000 ms have passed, cdd, dkc and dkd return to 0 and bze(0) runs. For example,
				// dkd 1000 and a current tick of 11500 differ by 10500, which resets them.
				if (evh.GlobalData.cdd == 1) {
					evh.GlobalData.ChartMath.bzc(evh.PaintBuffer, GlobalContext);
					evh.GlobalData.cdd = 2;
					evh.GlobalData.dkd = System.Environment.TickCount;
				} else {
					if (evh.GlobalData.cdd == 2) {
						currentTick = System.Environment.TickCount;
						if (System.Math.Abs(currentTick - evh.GlobalData.dkd) > 10000) {
							evh.GlobalData.cdd = 0;
							evh.GlobalData.dkc = 0;
							evh.GlobalData.dkd = 0;
							evh.GlobalData.ChartMath.bze(0, GlobalContext);
						}
					}
				}
				// Marks the buffer busy and, for ahn 4, calls dks.dkz, matching the early-return
				// path, before the tick is recorded and the canvas reset.
				evh.PaintBuffer.SetBusy(GlobalContext);
				if (evh.GlobalData.ahn == 4) {
					evh.GlobalData.dks.dkz(GlobalContext);
				}
				evh.GlobalData.LastUpdateTick = System.Environment.TickCount;
				evh.GlobalData.Canvas.Reset(GlobalContext);
				if (!bSkipBackGround) {
					// Flags 1 and 2 go through ezg only after a full paint of the visu that Port
					// reports as current.
					vElem = ((IVisuManager)__oevctx.Visuelembase.Commands.Port).GetCurrentVisu(evh, GlobalContext);
					if ((Object)fbd == (Object)vElem) {
						ShortWrapper flags1 = new ShortWrapper();
						flags1.value = evh.Flags;
						__oevctx.Visuelembase.ezg(flags1, 1, GlobalContext);
						evh.Flags = flags1.value;
						ShortWrapper flags2 = new ShortWrapper();
						flags2.value = evh.Flags;
						__oevctx.Visuelembase.ezg(flags2, 2, GlobalContext);
						evh.Flags = flags2.value;
					}
				}
				// Success is recorded before bea resets the path, and the method returns true.
				VisuElement_Paint = true;
				bea(PiPth, GlobalContext);
			}
		}
		return VisuElement_Paint;
	}
};
}
