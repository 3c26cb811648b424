/*
 * Manages the dialogs of one visualization client at a time. It keeps a registry (fdc) of dialog
 * visualizations with lookup by name. The open and close methods queue requests into the request
 * slots in fdl, and the client's two open lists, dpo and dpp, are reached through fdf.
 * SetClientData switches to a client and calls fgv, which applies the slots that fga or ffo
 * accept: it adds or removes list entries, notifies callbacks and queues the affected areas in fdj
 * through ffl, which GetUpdateRects later invalidates. Paint, HandleInput, GetUpdateRects, ace,
 * acc and bmw wrap each per-dialog step in fdw and ffq, which push and pop the dialog's placement
 * on the client's ChartMath using one shared rectangle computation (ffa, ffp). dio and fdf are
 * null after __init, so SetClientData has to run before any method that reads the lists.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	
	public class Fcr : Cia, Cec, Bug, Iv, Iu, ElementCommand, PELTELOR.ElreVia.VisuGenerated.IDialogManagerBase, PELTELOR.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement, Buk, Cic
	{
		public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] exv;
		
		/// <summary>
		/// Registry of dialogs. RegisterDialog adds through clw and UnregisterDialog removes
		/// through clv. Every index-based lookup (ffh, abz, buj, fgf, feh) walks indexes 0 to
		/// cmi()-1 of it, so an index is only meaningful until the registry changes.
		/// </summary>
		public Clu fdc;
		
		public long[] fdd;
		
		public Clg fde;
		
		/// <summary>
		/// Client whose dialogs are handled right now. It is null after __init and is replaced by
		/// SetClientData, so every method that reads dio or its GlobalData needs a SetClientData
		/// call first.
		/// </summary>
		public ClientData2 dio;
		
		/// <summary>
		/// The current client's DialogElements, refreshed by SetClientData. fgv adds requests whose
		/// abw is true to its dpo list and all others to dpp. In both lists the highest index is
		/// tried first for input and hit tests, and a non-empty dpo takes all input away from dpp.
		/// </summary>
		public Dpj fdf;
		
		/// <summary>
		/// Area used for placing dialogs: the client's SecondaryStore when its width is positive,
		/// else its PrimaryStore, copied in SetClientData. fdw, ffq and ffc start from a deep copy
		/// of it before narrowing it to the focus-and-pending case.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fdg;
		
		/// <summary>
		/// RootVisu of the current client. fgv only processes request slots while it is set, and
		/// fet delivers an event to it before any dialog.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC fdh;
		
		/// <summary>
		/// Set when a FileOpenSave dialog enters dpo in fgv and cleared when fgv closes it. While
		/// it is set, each fgv call first runs ExecuteByTag with Eqf.erg.
		/// </summary>
		public bool fdi;
		
		/// <summary>
		/// Queue of pending invalidation rectangles. ffl stores into the first entry whose bin is
		/// false, and GetUpdateRects enlarges, invalidates and frees every used entry.
		/// </summary>
		public Fdo[] fdj;
		
		/// <summary>
		/// -1 after __init; Initialize sets it to 0.
		/// </summary>
		public int fdk;
		
		/// <summary>
		/// Request slots. bin marks a used slot, and fdq tells an open request (true, written by
		/// ffi) from a close request (false, written by bmv). The other fields carry the dialog,
		/// the client, rd, the flags in agl, the fdn stamp in dpn and the callbacks until fgv
		/// applies them.
		/// </summary>
		public Fdp[] fdl;
		
		/// <summary>
		/// Copied into each new request's dpn. fgv writes that stamp into the client's
		/// DialogElements.Timestamp when it applies the request, and compares the two for requests
		/// with flag bit 64.
		/// </summary>
		public long fdn;
		
		/// <summary>
		/// Runs arm, which ignores both flags and calls the virtual __init. A new instance
		/// therefore starts with fresh arrays, null client references, an empty request table and
		/// fdk at -1.
		/// </summary>
		public Fcr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Resets every field. dio, fdf and fdh stay null until SetClientData, and fdn restarts at
		/// 0, so dpn stamps of later requests start from 0 again.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			Fcr __SL = this;
			int i_1;
			int[] __Strides_19 = new int[1];
			__Strides_19[0] = 21;
			__SL.exv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_19(__Strides_19, GlobalContext);
			__SL.fdc = new Clu(GlobalContext);
			Fcr __SL_1 = this;
			int[] __Strides_10 = new int[1];
			__Strides_10[0] = 21;
			__SL_1.fdd = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_10(__Strides_10, GlobalContext);
			__SL.fde = new Clg(GlobalContext);
			__SL.dio = null;
			__SL.fdf = null;
			__SL.fdg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			__SL.fdh = null;
			__SL.fdi = false;
			Fcr __SL_2 = this;
			int[] __Strides_20 = new int[1];
			__Strides_20[0] = 21;
			__SL_2.fdj = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_20(__Strides_20, GlobalContext);
			// All entries from 0 to 20 get an object because ffl, GetUpdateRects and the slot
			// loops dereference fdj[index] and fdl[slot] for every index they visit.
			for (i_1 = 0; (i_1 < 21); i_1 = (i_1 + 1)) {
				this.fdj[i_1] = new Fdo(GlobalContext);
			}
			// Stays -1 until Initialize sets it to 0.
			__SL.fdk =  -1;
			Fcr __SL_3 = this;
			int[] __Strides_21 = new int[1];
			__Strides_21[0] = 21;
			__SL_3.fdl = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_21(__Strides_21, GlobalContext);
			for (i_1 = 0; (i_1 < 21); i_1 = (i_1 + 1)) {
				this.fdl[i_1] = new Fdp(GlobalContext);
			}
			__SL.fdn = 0;
		}
		
		/// <summary>
		/// Builds a fresh instance through the constructor, so it owns new arrays from __init, and
		/// then lets __MOVE overwrite its fields from this one.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			Fcr __deepCopyResult = new Fcr(GlobalContext);
			__deepCopyResult.__MOVE(this, GlobalContext);
			return __deepCopyResult;
		}
		
		/// <summary>
		/// exv, fdd and fdl are handed to __ArrayCopy.__MOVE with this instance's own arrays as
		/// target, and fdc, fde and fdg are deep copied. dio, fdf, fdh and the fdj array are
		/// assigned by reference, so a copy shares them with its source.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Fcr __source = ((Fcr)(obj));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source.exv, this.exv, GlobalContext);
			this.fdc = ((Clu)(__source.fdc.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source.fdd, this.fdd, GlobalContext);
			this.fde = ((Clg)(__source.fde.__getDeepCopy(GlobalContext)));
			this.dio = __source.dio;
			this.fdf = __source.fdf;
			this.fdg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.fdg.__getDeepCopy(GlobalContext)));
			this.fdh = __source.fdh;
			this.fdi = __source.fdi;
			this.fdj = __source.fdj;
			this.fdk = __source.fdk;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source.fdl, this.fdl, GlobalContext);
			this.fdn = __source.fdn;
		}
		
		/// <summary>
		/// Both flags are ignored; the only effect is a full reinitialisation through __init.
		/// </summary>
		public virtual void arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
		}
		
		/// <summary>
		/// Pushes the dialog's placement onto the client's ChartMath, so that the dialog's drawing,
		/// input and element queries that follow happen in its frame. Every caller follows it with
		/// ffq on the same arguments, which recomputes the same rectangle and pops it. The return
		/// value is always false.
		/// </summary>
		public virtual bool fdw(RenderTarget qp, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, long agl, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle targetRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dialogSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool keepRatio = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC currentVisu = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint visuSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle areaRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool paintFlag = false;
			keepRatio = true;
			// The dialog's own size is the extent that is placed and passed on to PushDialog.
			dialogSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetSize(GlobalContext)));
			// Bit 65536 of wa becomes PushDialog's paint flag. Paint passes its nb here, and all
			// other callers pass 0.
			paintFlag = ((wa & 65536L) != 0L);
			areaRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fdg.__getDeepCopy(GlobalContext)));
			// When the client both has focus and is pending, placement uses the current visu's
			// size at the origin instead of fdg. Example: a current visu of 1024 by 768 turns
			// areaRect into (0,0)-(1024,768).
			if ((this.dio.HasFocus & this.dio.IsPending)) {
				currentVisu = ((IVisuManager)(__GC.Visuelembase.Commands.Port)).GetCurrentVisu(this.dio, GlobalContext);
				visuSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)currentVisu.GetSize(GlobalContext)));
				areaRect.TopLeft.X = 0;
				areaRect.TopLeft.Y = 0;
				areaRect.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(visuSize.__getDeepCopy(GlobalContext)));
			}
			// When dhe accepts og, ffa centers or fits the dialog using the entry's flags.
			// Otherwise og's TopLeft anchors it, with the extent taken from fgy's fitted result in
			// the focus-and-pending case or from the dialog's own size.
			if (__GC.Visuelembase.dhe(og, GlobalContext)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __CALLARG_0 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				__CALLARG_0.value = keepRatio;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result_1 = this.ffa(areaRect, dialogSize, __CALLARG_0, agl, GlobalContext);
				keepRatio = __CALLARG_0.value;
				targetRect = __result_1;
			}
			else {
				if ((this.dio.HasFocus & this.dio.IsPending)) {
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __CALLARG_1 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					__CALLARG_1.value = keepRatio;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result_2 = __GC.Visuelembase.fgy(areaRect, dialogSize, __CALLARG_1, GlobalContext);
					keepRatio = __CALLARG_1.value;
					targetRect = __result_2;
					this.ffp(targetRect, og, targetRect.BottomRight, GlobalContext);
				}
				else {
					this.ffp(targetRect, og, dialogSize, GlobalContext);
				}
			}
			// keepRatio arrives here as ffa or fgy left it; ffa sets it false once a side had to
			// be clipped.
			this.dio.GlobalData.ChartMath.PushDialog(dialogSize, targetRect, true, keepRatio, paintFlag, 0, qp, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Turns dmd into a DialogClosed event whose __Flags carry the request slot, so the
		/// handlers that fgv reaches through fet can read the closing request. The event kind is
		/// masked to its low 32 bits.
		/// </summary>
		public virtual void fdx(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent dmd, Fdp fha, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			dmd.__Flags = fha;
			dmd.Source = (__GC.Cmpvisuhandler.EventKind.DialogClosed & 4294967295L);
		}
		
		/// <summary>
		/// Registering the dialog named FileOpenSave also sets Epi.erj. Returns VisuResultCodes.Success when clw
		/// reports ezs, otherwise VisuResultCodes.Failed.
		/// </summary>
		public virtual short RegisterDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			short result = 0;
			// The name check uses GetName(false) and runs before clw, so Epi.erj is set even when
			// the registration then fails.
			if (((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetName(false, GlobalContext).Equals("FileOpenSave")) {
				__GC.Visuelembase.Epi.erj = true;
			}
			if ((this.fdc.clw(abv, GlobalContext) == __GC.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)) {
				result = __GC.Visuelembase.VisuResultCodes.Success;
				return result;
			}
			else {
				result = __GC.Visuelembase.VisuResultCodes.Failed;
				return result;
			}
		}
		
		/// <summary>
		/// Like OpenDialogCore, but it also stores the callback cie, the calling element, bum and chz in the
		/// request slot. Returns false when no slot is free.
		/// </summary>
		public virtual bool cid(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, ClientData2 abs, bool bou, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, Dqe abx, long bov, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC bow, Bue bum, Cif cie, object chz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			short slot = 0;
			slot = this.ffi(bcx, abs, bou, og, abx, bov, GlobalContext);
			if ((0 <= slot)) {
				result = true;
				// ffi does not touch these four fields, so each open variant writes all of them to
				// keep a reused slot from inheriting the callbacks of its previous request.
				this.fdl[slot].fds = cie;
				this.fdl[slot].bow = bow;
				this.fdl[slot].bum = bum;
				this.fdl[slot].chz = chz;
			}
			return result;
		}
		
		/// <summary>
		/// Opens on behalf of calling element bow. The interface-typed arguments are cast to the
		/// concrete types ffi expects, and the slot's bum, fds and chz are cleared.
		/// </summary>
		public virtual bool OpenDialog4(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, bool bou, PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og, PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList abx, long bov, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC bow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			short slot = 0;
			slot = this.ffi(bcx, ((ClientData2)((object)abs)), bou, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((object)og)), ((Dqe)((object)abx)), bov, GlobalContext);
			if ((0 <= slot)) {
				result = true;
				this.fdl[slot].bow = bow;
				this.fdl[slot].bum = null;
				this.fdl[slot].fds = null;
				this.fdl[slot].chz = null;
			}
			return result;
		}
		
		/// <summary>
		/// Opens with callback bum, which fgv calls through buf or chy when the dialog is closed.
		/// bow, fds and chz are cleared.
		/// </summary>
		public virtual bool bul(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, ClientData2 abs, bool bou, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, Dqe abx, long bov, Bue bum, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			short slot = 0;
			slot = this.ffi(bcx, abs, bou, og, abx, bov, GlobalContext);
			if ((0 <= slot)) {
				result = true;
				this.fdl[slot].bum = bum;
				this.fdl[slot].bow = null;
				this.fdl[slot].fds = null;
				this.fdl[slot].chz = null;
			}
			return result;
		}
		
		/// <summary>
		/// Passes flags 0 to OpenDialogCore, so neither bit 2 (taken by ffa) nor bit 4 (taken by
		/// Paint and HandleInput) is set for the dialog.
		/// </summary>
		public virtual bool OpenDialog2(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, bool abw, PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og, PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList abx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			result = this.OpenDialogCore(abv, ((ClientData2)((object)abs)), abw, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((object)og)), ((Dqe)((object)abx)), 0L, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Queues an open request with every callback field cleared and returns true only when ffi
		/// found a free slot. The dialog is not listed or shown until fgv runs for the client.
		/// </summary>
		public virtual bool OpenDialogCore(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, ClientData2 abs, bool abw, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, Dqe abx, long bjl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			short slot = 0;
			slot = this.ffi(abv, abs, abw, og, abx, bjl, GlobalContext);
			if ((0 <= slot)) {
				result = true;
				this.fdl[slot].bum = null;
				this.fdl[slot].bow = null;
				this.fdl[slot].fds = null;
				this.fdl[slot].chz = null;
			}
			return result;
		}
		
		public virtual bool fdy(bool fhk, fgh fhl, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dgn, long cct, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Switches the manager to client qo and applies that client's queued requests. The order
		/// matters: fdf and fdg must be in place before fgv places and adds dialogs, and ffm(true)
		/// then passes the interfaces before the last loops give every listed dialog the client.
		/// Returns true.
		/// </summary>
		public virtual bool SetClientData(ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			int index = 0;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			this.dio = qo;
			this.fdf = this.dio.GlobalData.DialogElements;
			// A SecondaryStore with zero or negative width counts as unset. Example: (0,0)-(0,0)
			// falls back to PrimaryStore.
			if (((qo.SecondaryStore.BottomRight.X - qo.SecondaryStore.TopLeft.X) > 0)) {
				this.fdg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(qo.SecondaryStore.__getDeepCopy(GlobalContext)));
			}
			else {
				this.fdg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(qo.PrimaryStore.__getDeepCopy(GlobalContext)));
			}
			this.fdh = qo.GlobalData.RootVisu;
			fgv(GlobalContext);
			ffm(true, GlobalContext);
			// cmi()-1 is -1 for an empty list, so the loop body is skipped; the same holds for
			// every list loop in this class.
			for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				if (((object)modelessEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dld.abv)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
				}
			}
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				if (((object)modalEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
				}
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Clears BindPending on the current client but FocusChanged on qo, which need not be the
		/// same client. Returns false.
		/// </summary>
		public virtual bool cib(ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			this.dio.GlobalData.RedrawState.BindPending = false;
			qo.GlobalData.RedrawState.FocusChanged = false;
			return result;
		}
		
		/// <summary>
		/// True while dpo has any entry. In that state HandleInput and ace deal only with the last
		/// dpo entry.
		/// </summary>
		public virtual bool bmx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			result = (this.fdf.dpo.cmi(GlobalContext) > 0);
			return result;
		}
		
		public virtual bool fee(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IDialogInterface fhm, Dqe abx, short aeb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Finds an instance of the dialog registered at feq whose open state for the current
		/// client equals efi. Registrations that share the full name of the one at feq count as its
		/// instances, and later indexes are scanned until one has that name and the wanted state.
		/// Returns null when none matches, and logs the maximum-instances message only when a free
		/// instance was asked for.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC feh(short feq, bool efi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC result = null;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString firstName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			bool matches = false;
			dialog = this.ffh(feq, GlobalContext);
			// fgb reports whether the dialog is listed, or queued to open, for dio.
			matches = (efi == this.fgb(dialog, GlobalContext));
			if (matches) {
				result = dialog;
				return result;
			}
			name.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(true, GlobalContext));
			firstName.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(true, GlobalContext));
			// Example: indexes 3, 4 and 5 share one name, 3 and 4 are open, and efi is false.
			// Index 3 fails, 4 is open, and 5 matches and is returned. If 5 were open too, the
			// loop would end and null would be returned. When feq is already the last index the
			// loop does not run.
			while (((feq < (this.fdc.cmi(GlobalContext) - 1)) 
						&& (matches == false))) {
				feq = ((short)((feq + 1)));
				dialog = this.ffh(feq, GlobalContext);
				name.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(true, GlobalContext));
				matches = (efi == this.fgb(dialog, GlobalContext));
				if (((__GC.Visuelembase.eze(name, firstName, GlobalContext) == 0) 
							&& (matches == true))) {
					result = dialog;
					return result;
				}
			}
			if ((efi == false)) {
				__GC.Visuelembase.LogMessage(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("Visu_FbDialogManager: Maximum number of instances of '", firstName), "' are already open."), __GC.Cmplog.EventFlags.FlagB, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Hit-tests the open dialogs for client qo through fhn. When dpo has any entry, only its
		/// last entry is tried and a miss yields LevelFour. Otherwise dpp entries are tried from
		/// the highest index down, the first LevelZero result wins, and LevelOne is returned when
		/// none hits. On a hit uy.Visualisation names the dialog.
		/// </summary>
		public virtual long ace(ClientData2 qo, VisualElementState ux, VisualElementState uy, long acf, long acg, short[] ach, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC aci, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			long result = 0L;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements = null;
			short[] elementIds = null;
			short count = 0;
			int index = 0;
			bool hit = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = null;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			if ((0 < this.fdf.dpo.cmi(GlobalContext))) {
				// Only the last dpo entry is tested; entries below it get no chance at the point.
				modalEntry = this.fdf.dpo.clc((this.fdf.dpo.cmi(GlobalContext) - 1), GlobalContext);
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(qo)), GlobalContext);
				this.fdw(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
				// ux is replaced by the client's Animation state before fhn runs.
				ux = qo.InputData.Animation;
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __CALLARG_2 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
				PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __result_3 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dld.abv)).GetElementArray(__CALLARG_2, GlobalContext);
				// Both element getters report a count through their wrapper; the count from
				// GetElementIdArray is the one passed to fhn.
				count = __CALLARG_2.value;
				elements = __result_3;
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __CALLARG_3 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
				short[] __result_4 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dld.abv)).GetElementIdArray(__CALLARG_3, GlobalContext);
				count = __CALLARG_3.value;
				elementIds = __result_4;
				result = (__GC.Visuelembase.fhn(qo, elements, elementIds, count, ux, uy, acf, acg, ach, aci, __GC.Visuelembase.Constants.NoIndex, __GC.Visuelembase.Constants.NoIndex, 0, GlobalContext) & 4294967295L);
				if ((result == __GC.Visuelembase.Constants.LevelZero)) {
					uy.Visualisation = modalEntry.dld.abv;
					hit = true;
				}
				// Popped before the miss case is decided, so the push from fdw is balanced on both
				// outcomes.
				this.ffq(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
				if ((hit == false)) {
					result = (__GC.Visuelembase.Constants.LevelFour & 4294967295L);
				}
				return result;
			}
			else {
				if ((0 < this.fdf.dpp.cmi(GlobalContext))) {
					// Tries the highest index first and stops at the first dialog that hits.
					for (index = (this.fdf.dpp.cmi(GlobalContext) - 1); (index >= 0); index = (index - 1)) {
						modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
						dialog = modelessEntry.dld.abv;
						if ((__GC.Visuelembase.Constants2.NullObject != (object)dialog)) {
							((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(qo)), GlobalContext);
							// dpp entries are pushed with flags 0, which matches the flags fgv
							// gives them when placing.
							this.fdw(null, dialog, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
							ux = qo.InputData.Animation;
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __CALLARG_4 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
							PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __result_5 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetElementArray(__CALLARG_4, GlobalContext);
							count = __CALLARG_4.value;
							elements = __result_5;
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __CALLARG_5 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
							short[] __result_6 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetElementIdArray(__CALLARG_5, GlobalContext);
							count = __CALLARG_5.value;
							elementIds = __result_6;
							result = (__GC.Visuelembase.fhn(qo, elements, elementIds, count, ux, uy, acf, acg, ach, aci, __GC.Visuelembase.Constants.NoIndex, __GC.Visuelembase.Constants.NoIndex, 0, GlobalContext) & 4294967295L);
							if ((result == __GC.Visuelembase.Constants.LevelZero)) {
								uy.Visualisation = dialog;
								hit = true;
							}
							this.ffq(null, dialog, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
							if (hit) {
								return result;
							}
						}
					}
				}
				// Reached when dpp is empty or no dialog returned LevelZero; the last fhn value is
				// then replaced.
				result = (__GC.Visuelembase.Constants.LevelOne & 4294967295L);
				return result;
			}
		}
		
		public virtual void fel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Feeds every registered dialog to bui.fk in batches of at most 20, paging through buj
		/// with a growing offset. Example: 45 registrations give batches of 20, 20 and 5, and then
		/// buj returns 0 and the loop ends. The array is reused, so in a short batch the entries
		/// past fetched still hold the previous batch.
		/// </summary>
		public virtual void buh(Btt bui, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short fetched = 0;
			short offset = 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] dialogs;
			int[] __Strides_22 = new int[1];
			__Strides_22[0] = 20;
			dialogs = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_22(__Strides_22, GlobalContext);
			short capacity = 20;
			do {
				fetched = this.buj(dialogs, capacity, offset, GlobalContext);
				if ((fetched > 0)) {
					bui.fk(dialogs, fetched, GlobalContext);
					offset = ((short)((offset + fetched)));
				}
			} while ((fetched > 0));
		}
		
		/// <summary>
		/// Reads each dialog's interface back with GetDialogInterface (ffm with false), the
		/// counterpart of the SetDialogInterface pass done by SetClientData.
		/// </summary>
		public virtual void bea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.ffm(false, GlobalContext);
		}
		
		/// <summary>
		/// Flushes the rectangles queued in fdj to the canvas, then lets each listed dialog report
		/// its own update rects inside its fdw/ffq bracket, with acb as the first index for its
		/// elements. acb grows by each dialog's element count, dpp entries first and dpo entries
		/// after. Returns true.
		/// </summary>
		public virtual bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements = null;
			short count = 0;
			int index = 0;
			bool previousFlag = false;
			// ForceRedraw is turned on only for the Invalidate calls of the queued rectangles and
			// then set back to its earlier value.
			previousFlag = this.dio.GlobalData.RedrawState.ForceRedraw;
			this.dio.GlobalData.RedrawState.ForceRedraw = true;
			for (index = 0; (index <= __GC.Visuelembase.VisuResultCodes.MaxClients); index = (index + 1)) {
				if (this.fdj[index].bin) {
					// Each queued rectangle grows by 10 on every side before it is invalidated.
					// Example: vn (100,50) and vo (300,170) become (90,40) and (310,180).
					this.fdj[index].rd.vn.vf = ((short)((this.fdj[index].rd.vn.vf - 10)));
					this.fdj[index].rd.vn.vg = ((short)((this.fdj[index].rd.vn.vg - 10)));
					this.fdj[index].rd.vo.vf = ((short)((this.fdj[index].rd.vo.vf + 10)));
					this.fdj[index].rd.vo.vg = ((short)((this.fdj[index].rd.vo.vg + 10)));
					this.dio.GlobalData.Canvas.Invalidate(this.fdj[index].rd, GlobalContext);
					// Freeing the entry makes it available to ffl again.
					this.fdj[index].bin = false;
				}
			}
			this.dio.GlobalData.RedrawState.ForceRedraw = previousFlag;
			for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				if (((object)modelessEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					this.fdw(null, modelessEntry.dld.abv, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dld.abv)).GetUpdateRects(acb, GlobalContext);
					this.ffq(null, modelessEntry.dld.abv, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __CALLARG_6 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
					PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __result_7 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modelessEntry.dld.abv)).GetElementArray(__CALLARG_6, GlobalContext);
					count = __CALLARG_6.value;
					elements = __result_7;
					// Example: with acb 5 and a first dialog of 12 elements, the next dialog
					// starts at 17.
					acb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((acb + count));
				}
			}
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				if (((object)modalEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					this.fdw(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
					// Only the last dpo entry turns ForceRedraw on, and this method does not set
					// it back.
					if ((index == (this.fdf.dpo.cmi(GlobalContext) - 1))) {
						this.dio.GlobalData.RedrawState.ForceRedraw = true;
					}
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).GetUpdateRects(acb, GlobalContext);
					this.ffq(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __CALLARG_7 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
					PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __result_8 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dld.abv)).GetElementArray(__CALLARG_7, GlobalContext);
					count = __CALLARG_7.value;
					elements = __result_8;
					acb = ((short)((acb + count)));
				}
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Resolves aby through fgf and returns an instance that is neither listed nor queued to
		/// open for the current client, through feh with efi false. Returns null when the name is
		/// unknown or every instance is in use.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC cee(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aby, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			aby = aby.__getDeepCopy();
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC result = null;
			short index = 0;
			index = this.fgf(aby, GlobalContext);
			if (((index >= 0) 
						&& (index < this.fdc.cmi(GlobalContext)))) {
				result = this.feh(index, false, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Runs fiu for the dialog that the client's InputData.Animation.Visualisation points to,
		/// inside that dialog's fdw/ffq bracket on the PaintBuffer. Both lists are searched and the
		/// method returns true.
		/// </summary>
		public virtual bool acc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			int index = 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC dialog = null;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				if (((object)modelessEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					dialog = modelessEntry.dld.abv;
					if ((((object)this.dio.InputData.Animation.Visualisation != __GC.Visuelembase.Constants2.NullObject) 
								&& ((object)this.dio.InputData.Animation.Visualisation == (object)dialog))) {
						this.fdw(this.dio.PaintBuffer, modelessEntry.dld.abv, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
						__GC.Visuelembase.fiu(modelessEntry.dld.abv, this.dio, GlobalContext);
						this.ffq(this.dio.PaintBuffer, modelessEntry.dld.abv, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
					}
				}
			}
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				dialog = modalEntry.dld.abv;
				// A null dialog cannot equal the Visualisation that was just found to be set, so
				// this loop needs no separate check for a null dialog.
				if ((((object)this.dio.InputData.Animation.Visualisation != __GC.Visuelembase.Constants2.NullObject) 
							&& ((object)this.dio.InputData.Animation.Visualisation == (object)dialog))) {
					this.fdw(this.dio.PaintBuffer, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
					__GC.Visuelembase.fiu(this.fdf.dpo.clc(index, GlobalContext).dld.abv, this.dio, GlobalContext);
					this.ffq(this.dio.PaintBuffer, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
				}
			}
			result = true;
			return result;
		}
		
		public virtual void bcw(Hd bcv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Delivers fiw first to the root visu, then to every dpo entry from the highest index
		/// down, then to every dpp entry from the highest index down. Dialogs get the event without
		/// an fdw/ffq bracket.
		/// </summary>
		public virtual void fet(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent fiw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int index = 0;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.fdh)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(fiw)), GlobalContext);
			for (index = (this.fdf.dpo.cmi(GlobalContext) - 1); (index >= 0); index = (index - 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(fiw)), GlobalContext);
			}
			for (index = (this.fdf.dpp.cmi(GlobalContext) - 1); (index >= 0); index = (index - 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dld.abv)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(fiw)), GlobalContext);
			}
		}
		
		public virtual bool feu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Queues a close request with flags 0, so ffo matches it only for the client passed as
		/// abs. The dialog stays listed until fgv runs for that client.
		/// </summary>
		public virtual bool CloseDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			result = this.bmv(abv, ((ClientData2)((object)abs)), 0L, GlobalContext);
			return result;
		}
		
		public virtual bool fev(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Only sets fdk to 0; the return value is false.
		/// </summary>
		public virtual bool Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			this.fdk = 0;
			return result;
		}
		
		/// <summary>
		/// Computes the rectangle for a dialog of size bzg inside area fgw. The
		/// FixDialogPositionKey setting pins it at the origin. Flag bit 2 of bjl hands placement to
		/// a Visuelembase call with EditboxInput.edo(), fdg and the size. Otherwise the dialog is
		/// centered; a side that does not fit spans fgw, and the other side is then scaled. fgx,
		/// when given, ends false whenever a side was clipped.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ffa(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fgw, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bzg, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fgx, long bjl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			fgw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(fgw.__getDeepCopy(GlobalContext)));
			bzg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(bzg.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle placed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			float scale = 1f;
			bool widthClipped = false;
			bool heightClipped = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint available = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// Example: a 300 by 200 dialog gets (0,0)-(299,199).
			if (__GC.Visuelembase.Commands.SettingsManager.GetBoolValue(__GC.Visuelembase.VariableNames.FixDialogPositionKey.GetString(), __GC.Visuelembase.VariableNames.IsFeatureOneEnabled, GlobalContext)) {
				placed.TopLeft.X = 0;
				placed.TopLeft.Y = 0;
				placed.BottomRight.X = ((short)((bzg.X - 1)));
				placed.BottomRight.Y = ((short)((bzg.Y - 1)));
				result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(placed.__getDeepCopy(GlobalContext)));
				return result;
			}
			if (((bjl & PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(2)) != 0L)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper keepRatio = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				// acd passes null for fgx, so the wrapper is only read and written back when one
				// is given.
				if ((null != (object)fgx)) {
					keepRatio.value = fgx.value;
				}
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle centered = __GC.Visuelembase.fix(this.dio.InputData.EditboxInput.edo(GlobalContext), this.fdg, bzg, keepRatio, GlobalContext);
				if ((null != (object)fgx)) {
					fgx.value = keepRatio.value;
				}
				result = centered;
			}
			else {
				available = __GC.Visuelembase.doq(fgw, GlobalContext);
				// Example: available width 800 and dialog width 300, with the area starting at 0,
				// give TopLeft.X of (800-300)/2 = 250 and BottomRight.X of 549.
				if ((available.X >= bzg.X)) {
					placed.TopLeft.X = ((short)((((available.X - bzg.X) / 2) + fgw.TopLeft.X)));
					placed.BottomRight.X = ((short)(((placed.TopLeft.X + bzg.X) - 1)));
				}
				else {
					placed.TopLeft.X = fgw.TopLeft.X;
					placed.BottomRight.X = fgw.BottomRight.X;
					if (((object)fgx != __GC.Visuelembase.Constants2.NullObject)) {
						fgx.value = false;
					}
					widthClipped = true;
				}
				if ((available.Y >= bzg.Y)) {
					placed.TopLeft.Y = ((short)((((available.Y - bzg.Y) / 2) + fgw.TopLeft.Y)));
					placed.BottomRight.Y = ((short)(((placed.TopLeft.Y + bzg.Y) - 1)));
				}
				else {
					placed.TopLeft.Y = fgw.TopLeft.Y;
					placed.BottomRight.Y = fgw.BottomRight.Y;
					// When the height does not fit but the width did, the width is scaled by
					// available height over dialog height and centered again. Example: available
					// (800,400) and dialog (300,600) give scale 0.667 and width 200, so X runs
					// from 300 to 500.
					if ((widthClipped == false)) {
						scale = ((float)((available.Y * 1f) / bzg.Y));
						bzg.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((bzg.X * scale))));
						placed.TopLeft.X = ((short)((((available.X - bzg.X) / 2) + fgw.TopLeft.X)));
						placed.BottomRight.X = ((short)((placed.TopLeft.X + bzg.X)));
					}
					if (((object)fgx != __GC.Visuelembase.Constants2.NullObject)) {
						fgx.value = false;
					}
					heightClipped = true;
				}
				// When the width was clipped but the height fits, the height is scaled by the
				// width ratio instead. When both sides were clipped, both span fgw without
				// scaling.
				if (((heightClipped == false) 
							&& widthClipped)) {
					scale = ((float)((available.X * 1f) / bzg.X));
					bzg.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((bzg.Y * scale))));
					placed.TopLeft.Y = ((short)((((available.Y - bzg.Y) / 2) + fgw.TopLeft.Y)));
					placed.BottomRight.Y = ((short)((placed.TopLeft.Y + bzg.Y)));
				}
				result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(placed.__getDeepCopy(GlobalContext)));
			}
			return result;
		}
		
		/// <summary>
		/// Returns the rectangle fdw would push for a dialog of size bzg at ach with flags agl,
		/// using agn in place of the client's focus-and-pending test. When agn is set, the result
		/// also goes through TransformRect. fgv uses it to find the area handed to ffl after a
		/// dialog is opened or closed.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ffc(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bzg, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ach, long agl, bool agn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bzg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(bzg.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool keepRatio = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC currentVisu = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint visuSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle areaRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle dialogRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			keepRatio = true;
			areaRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fdg.__getDeepCopy(GlobalContext)));
			if (agn) {
				currentVisu = ((IVisuManager)(__GC.Visuelembase.Commands.Port)).GetCurrentVisu(this.dio, GlobalContext);
				visuSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)currentVisu.GetSize(GlobalContext)));
				areaRect.TopLeft.X = 0;
				areaRect.TopLeft.Y = 0;
				areaRect.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(visuSize.__getDeepCopy(GlobalContext)));
			}
			if (__GC.Visuelembase.dhe(ach, GlobalContext)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __CALLARG_8 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				__CALLARG_8.value = keepRatio;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result_9 = this.ffa(areaRect, bzg, __CALLARG_8, agl, GlobalContext);
				keepRatio = __CALLARG_8.value;
				dialogRect = __result_9;
			}
			else {
				if (agn) {
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __CALLARG_9 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					__CALLARG_9.value = keepRatio;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result_10 = __GC.Visuelembase.fgy(areaRect, bzg, __CALLARG_9, GlobalContext);
					keepRatio = __CALLARG_9.value;
					dialogRect = __result_10;
					this.ffp(dialogRect, ach, dialogRect.BottomRight, GlobalContext);
				}
				else {
					this.ffp(dialogRect, ach, bzg, GlobalContext);
				}
			}
			if (agn) {
				this.dio.GlobalData.ChartMath.TransformRect(dialogRect, GlobalContext);
			}
			result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(dialogRect.__getDeepCopy(GlobalContext)));
			return result;
		}
		
		/// <summary>
		/// Walks all clients through BeginIteration and GetNextClient until NullObject comes back,
		/// tracking the smallest DialogElements.Timestamp. A value of 0 counts as not yet set, so
		/// after a client whose timestamp is 0 the next client seeds the minimum again. The return
		/// value is false.
		/// </summary>
		public virtual bool bmu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			ClientData2 client = null;
			long lowestCounter = 0L;
			((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__GC.Visuelembase.Commands.ClientManager)).BeginIteration(GlobalContext);
			client = ((ClientData2)((object)((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__GC.Visuelembase.Commands.ClientManager)).GetNextClient(GlobalContext)));
			while (((object)client != __GC.Visuelembase.Constants2.NullObject)) {
				if ((lowestCounter == 0L)) {
					lowestCounter = (client.GlobalData.DialogElements.Timestamp & 4294967295L);
				}
				else {
					lowestCounter = (System.Math.Min(lowestCounter, client.GlobalData.DialogElements.Timestamp) & 4294967295L);
				}
				client = ((ClientData2)((object)((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__GC.Visuelembase.Commands.ClientManager)).GetNextClient(GlobalContext)));
			}
			return result;
		}
		
		/// <summary>
		/// Returns the registration at index ls as a dialog; the as-cast gives null when
		/// GetVisualization returns something that is not an IVisualisationDialogIEC.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ffh(int ls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC result = null;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu = null;
			visu = this.fdc.GetVisualization(ls, GlobalContext);
			if (((object)visu != __GC.Visuelembase.Constants2.NullObject)) {
				result = visu as PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC;
			}
			return result;
		}
		
		/// <summary>
		/// Claims the first free request slot among the first VisuResultCodes.MaxClients slots and fills it as an open
		/// request (fdq true). Returns the slot index, or -1 when every slot is taken. Flag 64 is
		/// stripped from the flags here.
		/// </summary>
		public virtual short ffi(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, ClientData2 abs, bool bou, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, Dqe abx, long bov, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			short result = 0;
			short slot = 0;
			for (slot = 0; (slot <= (__GC.Visuelembase.VisuResultCodes.MaxClients - 1)); slot = ((short)((slot + 1)))) {
				if ((this.fdl[slot].bin == false)) {
					this.fdl[slot].abv = bcx;
					this.fdl[slot].abs = abs;
					// Without og, the slot's rd coordinates are zeroed, because a reused slot may
					// still hold the rectangle of an earlier request.
					if (((object)og != __GC.Visuelembase.Constants2.NullObject)) {
						this.fdl[slot].rd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(og.__getDeepCopy(GlobalContext)));
					}
					else {
						this.fdl[slot].rd.vn.vf = 0;
						this.fdl[slot].rd.vn.vg = 0;
						this.fdl[slot].rd.vo.vf = 0;
						this.fdl[slot].rd.vo.vg = 0;
					}
					this.fdl[slot].abw = bou;
					this.fdl[slot].fdq = true;
					this.fdl[slot].bin = true;
					this.fdl[slot].abx = abx;
					bov = (bov & ~64L);
					this.fdl[slot].agl = (bov & 4294967295L);
					// fgv copies dpn into the client's DialogElements.Timestamp when it applies
					// this request.
					this.fdl[slot].dpn = (this.fdn & 4294967295L);
					result = slot;
					__GC.Visuelembase.Commands.ItemHolder.Activate(abs, GlobalContext);
					return result;
				}
			}
			result = -1;
			return result;
		}
		
		/// <summary>
		/// Queues invalidation for a dialog that changed. The dialog's surrounding rect is
		/// transformed while its placement is pushed, and dri is the placement computed by ffc. The
		/// surrounding rect is queued only when Ia returns false for it against dri, while dri is
		/// queued whenever a free fdj entry remains. Returns false.
		/// </summary>
		public virtual bool ffl(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rj, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle dri, long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			rj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rj.__getDeepCopy(GlobalContext)));
			dri = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(dri.__getDeepCopy(GlobalContext)));
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			int slot = 0;
			surroundingRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).GetSurroundingRect(GlobalContext)));
			this.fdw(this.dio.PaintBuffer, abv, rj, nb, 0L, GlobalContext);
			this.dio.GlobalData.ChartMath.TransformRect(surroundingRect, GlobalContext);
			this.ffq(this.dio.PaintBuffer, abv, rj, nb, 0L, GlobalContext);
			// BottomRight is pulled in by one on both axes before the comparison. Example:
			// (10,10)-(210,110) becomes (10,10)-(209,109).
			surroundingRect.BottomRight.X = ((short)((surroundingRect.BottomRight.X - 1)));
			surroundingRect.BottomRight.Y = ((short)((surroundingRect.BottomRight.Y - 1)));
			if ((false == __GC.Visuelembase.Ia(surroundingRect, dri, GlobalContext))) {
				// When all fdj entries are in use, the rectangle is not queued.
				for (slot = 0; (slot <= __GC.Visuelembase.VisuResultCodes.MaxClients); slot = (slot + 1)) {
					if ((this.fdj[slot].bin == false)) {
						this.fdj[slot].rd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(surroundingRect.__getDeepCopy(GlobalContext)));
						this.fdj[slot].bin = true;
						break;
					}
				}
			}
			for (slot = 0; (slot <= __GC.Visuelembase.VisuResultCodes.MaxClients); slot = (slot + 1)) {
				if ((this.fdj[slot].bin == false)) {
					this.fdj[slot].rd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(dri.__getDeepCopy(GlobalContext)));
					this.fdj[slot].bin = true;
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Sends a DialogProperties ElementInfo request with bjn as Param1Object to abv. Before
		/// that it sets the dialog's interface when GetClientInterface returns one. Nothing happens
		/// for a null abv, and the return value is false.
		/// </summary>
		public virtual bool bjm(Ebo bjn, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			ElementInfo info = new ElementInfo(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface dialogInterface = null;
			info.RequestedInfo = __GC.Visuelembase.InfoCodeSet.DialogProperties;
			if (((object)abv != __GC.Visuelembase.Constants2.NullObject)) {
				info.Param1Object = bjn;
				dialogInterface = this.GetClientInterface(abv, this.dio, GlobalContext);
				if (((object)dialogInterface != __GC.Visuelembase.Constants2.NullObject)) {
					abv.SetDialogInterface(dialogInterface, GlobalContext);
				}
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)(info)), GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Gives every listed dialog the current client. Where GetClientInterface returns an
		/// interface, it is set with SetDialogInterface when bin is true, or read back with
		/// GetDialogInterface when bin is false. SetClientData calls this with true, and bea and
		/// the close paths of fgv call it with false. Returns true.
		/// </summary>
		public virtual bool ffm(bool bin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = null;
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface dialogInterface = null;
			int index = 0;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				if (((object)modelessEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					dialog = modelessEntry.dld.abv;
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
					dialogInterface = this.GetClientInterface(dialog, this.dio, GlobalContext);
					if (((object)dialogInterface != __GC.Visuelembase.Constants2.NullObject)) {
						if (bin) {
							dialog.SetDialogInterface(dialogInterface, GlobalContext);
						}
						else {
							dialog.GetDialogInterface(dialogInterface, GlobalContext);
						}
					}
				}
			}
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				if (((object)modalEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					dialog = modalEntry.dld.abv;
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
					dialogInterface = this.GetClientInterface(dialog, this.dio, GlobalContext);
					if (((object)dialogInterface != __GC.Visuelembase.Constants2.NullObject)) {
						if (bin) {
							dialog.SetDialogInterface(dialogInterface, GlobalContext);
						}
						else {
							dialog.GetDialogInterface(dialogInterface, GlobalContext);
						}
					}
				}
			}
			result = true;
			return result;
		}
		
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Returns false only when dpo has an entry, dih accepts vk and the event point lies inside
		/// the last dpo entry's rectangle. In every other case it returns true. The rectangle is
		/// rebuilt the way fdw builds it, but without the focus-and-pending branch and without
		/// TransformRect.
		/// </summary>
		public virtual bool acd(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint eventPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle dialogRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle storedRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dialogSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			Cla modalEntry = null;
			// The non-short-circuit & also evaluates dih when dpo is empty.
			if (((this.fdf.dpo.cmi(GlobalContext) > 0) 
						& __GC.Visuelembase.dih(vk, GlobalContext))) {
				modalEntry = this.fdf.dpo.clc((this.fdf.dpo.cmi(GlobalContext) - 1), GlobalContext);
				eventPoint = __GC.Visuelembase.GetEventPoint(vk, GlobalContext);
				dialogSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dld.abv)).GetSize(GlobalContext)));
				storedRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(modalEntry.dld.rd.__getDeepCopy(GlobalContext)));
				// Example for the ffp branch: stored TopLeft (100,50) and size (200,120) give
				// (100,50)-(300,170).
				if (__GC.Visuelembase.dhe(storedRect, GlobalContext)) {
					dialogRect = this.ffa(this.fdg, dialogSize, null, modalEntry.dld.agl, GlobalContext);
				}
				else {
					this.ffp(dialogRect, storedRect, dialogSize, GlobalContext);
				}
				if ((__GC.Visuelembase.IsPointInRect(eventPoint, dialogRect, GlobalContext) == false)) {
					result = true;
					return result;
				}
				else {
					result = false;
					return result;
				}
			}
			else {
				result = true;
				return result;
			}
		}
		
		/// <summary>
		/// Tells whether abv is open or pending for client qo. A dpp match returns true with bou
		/// untouched, and a dpo match returns true with bou set true. A used open-request slot for
		/// the same client and dialog returns true with bou set to that request's abw. A null qo,
		/// or no match, returns false.
		/// </summary>
		public virtual bool cef(ClientData2 qo, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper bou, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			Dpj dialogLists = null;
			int index = 0;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			if (((object)qo == __GC.Visuelembase.Constants2.NullObject)) {
				result = false;
				return result;
			}
			dialogLists = qo.GlobalData.DialogElements;
			result = false;
			// The lists come from qo rather than from fdf, so any client can be queried, while the
			// request slots below are shared by all clients.
			for (index = 0; (index <= (dialogLists.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = dialogLists.dpp.clc(index, GlobalContext);
				if ((((object)modelessEntry != __GC.Visuelembase.Constants2.NullObject) 
							&& ((object)modelessEntry.dld.abv == (object)abv))) {
					result = true;
					return result;
				}
			}
			for (index = 0; (index <= (dialogLists.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = dialogLists.dpo.clc(index, GlobalContext);
				if ((((object)modalEntry != __GC.Visuelembase.Constants2.NullObject) 
							&& ((object)modalEntry.dld.abv == (object)abv))) {
					result = true;
					bou.value = true;
					return result;
				}
			}
			// Close requests (fdq false) are skipped, so a dialog that is asked to close but still
			// listed was already caught by the loops above.
			for (index = 0; (index <= (__GC.Visuelembase.VisuResultCodes.MaxClients - 1)); index = (index + 1)) {
				if (this.fdl[index].bin) {
					if ((this.fdl[index].fdq 
								&& ((object)this.fdl[index].abs == (object)qo) 
								&& ((object)this.fdl[index].abv == (object)abv))) {
						result = true;
						bou.value = this.fdl[index].abw;
						return result;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Decides whether the close-request slot fja targets the listed dialog bcx for client qo.
		/// Open requests (fdq true) never match. With flag bit 64 the dialog alone decides and any
		/// client matches; otherwise fja.abs must also be qo.
		/// </summary>
		public virtual bool ffo(ClientData2 qo, Fdp fja, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			if ((fja.fdq == true)) {
				return result;
			}
			result = true;
			if ((((fja.agl & 64L) != 0L) 
						&& ((object)bcx == (object)fja.abv))) {
				return result;
			}
			else {
				if ((((object)fja.abs == (object)qo) 
							&& ((object)bcx == (object)fja.abv))) {
					return result;
				}
			}
			result = false;
			return result;
		}
		
		/// <summary>
		/// Returns the registration that fgf finds for aby, whatever its open state, unlike cee and
		/// ced, which pick an instance through feh. Returns null when fgf gives -1.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC GetDialog(string aby, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC result = null;
			short index = 0;
			index = this.fgf(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(aby), GlobalContext);
			if (((index >= 0) 
						&& (index < this.fdc.cmi(GlobalContext)))) {
				result = this.ffh(index, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Writes into fgz a rectangle anchored at om's TopLeft with extent bzg; om's BottomRight
		/// is not used. Example: TopLeft (100,50) and bzg (200,120) give BottomRight (300,170).
		/// Returns false.
		/// </summary>
		public virtual bool ffp(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fgz, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle om, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bzg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bzg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(bzg.__getDeepCopy(GlobalContext)));
			bool result = false;
			fgz.TopLeft.X = om.TopLeft.X;
			fgz.TopLeft.Y = om.TopLeft.Y;
			fgz.BottomRight.X = ((short)((om.TopLeft.X + bzg.X)));
			fgz.BottomRight.Y = ((short)((om.TopLeft.Y + bzg.Y)));
			return result;
		}
		
		/// <summary>
		/// For the current client only, queues a close request for every dialog in both lists
		/// through CloseDialog. Nothing is closed until fgv runs. Returns false in every case.
		/// </summary>
		public virtual bool bct(ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			int index = 0;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			// A different client returns at once, since fdf holds only dio's lists.
			if (((object)qo != (object)this.dio)) {
				return result;
			}
			for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				if (((object)modelessEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					this.CloseDialog(modelessEntry.dld.abv, qo, GlobalContext);
				}
			}
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				if (((object)modalEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					this.CloseDialog(modalEntry.dld.abv, qo, GlobalContext);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Counterpart of fdw: it computes the rectangle from the same inputs in the same way and
		/// pops it with PopDialog. Callers pass the same arguments they gave the matching fdw, so
		/// both calls compute one rectangle.
		/// </summary>
		public virtual bool ffq(RenderTarget qp, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, long agl, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle targetRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dialogSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool keepRatio = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC currentVisu = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint visuSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle areaRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool paintFlag = false;
			keepRatio = true;
			dialogSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetSize(GlobalContext)));
			paintFlag = ((wa & 65536L) != 0L);
			areaRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fdg.__getDeepCopy(GlobalContext)));
			if ((this.dio.HasFocus & this.dio.IsPending)) {
				currentVisu = ((IVisuManager)(__GC.Visuelembase.Commands.Port)).GetCurrentVisu(this.dio, GlobalContext);
				visuSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)currentVisu.GetSize(GlobalContext)));
				areaRect.TopLeft.X = 0;
				areaRect.TopLeft.Y = 0;
				areaRect.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(visuSize.__getDeepCopy(GlobalContext)));
			}
			if (__GC.Visuelembase.dhe(og, GlobalContext)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __CALLARG_12 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				__CALLARG_12.value = keepRatio;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result_13 = this.ffa(areaRect, dialogSize, __CALLARG_12, agl, GlobalContext);
				keepRatio = __CALLARG_12.value;
				targetRect = __result_13;
			}
			else {
				if ((this.dio.HasFocus & this.dio.IsPending)) {
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __CALLARG_13 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					__CALLARG_13.value = keepRatio;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result_14 = __GC.Visuelembase.fgy(areaRect, dialogSize, __CALLARG_13, GlobalContext);
					keepRatio = __CALLARG_13.value;
					targetRect = __result_14;
					this.ffp(targetRect, og, targetRect.BottomRight, GlobalContext);
				}
				else {
					this.ffp(targetRect, og, dialogSize, GlobalContext);
				}
			}
			this.dio.GlobalData.ChartMath.PopDialog(dialogSize, targetRect, true, keepRatio, paintFlag, 0, qp, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Returns null when abv reports an interface size of 0 or abs is not a client.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IDialogInterface GetClientInterface(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface result = null;
			if (((abv.GetDialogInterfaceSize(GlobalContext) == 0) 
						| ((object)((ClientData2)((object)abs)) == __GC.Visuelembase.Constants2.NullObject))) {
				result = null;
				return result;
			}
			return result;
		}
		
		/// <summary>
		/// Paints each listed dialog inside its fdw/ffq bracket on the PaintBuffer, dpp entries
		/// first and dpo entries after, so the dpo dialogs are painted last. Returns true.
		/// </summary>
		public virtual bool Paint(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			int index = 0;
			RenderTarget paintTarget = null;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			ElementInfo info = new ElementInfo(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements = null;
			short count = 0;
			Ddw savedClip = new Ddw(GlobalContext);
			Ddw emptyClip = new Ddw(GlobalContext);
			ChildSlots dialogArea = new ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lowerRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool visible = false;
			visible = true;
			paintTarget = this.dio.PaintBuffer;
			for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				if (((object)modelessEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					this.fdw(paintTarget, modelessEntry.dld.abv, modelessEntry.dld.rd, 0L, nb, GlobalContext);
					// With bit 65536 in nb, a dialog is painted only if DrawRegion accepts its
					// area. nb is the same for every entry, so without that bit visible keeps its
					// initial true.
					if ((65536L == (nb & 65536L))) {
						visible = false;
						lowerRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modelessEntry.dld.abv)).GetSize(GlobalContext)));
						// Example: vn (100,50) and dialog size (200,120) give the region's other
						// corner (300,170).
						lowerRight.X = ((short)((modelessEntry.dld.rd.vn.vf + lowerRight.X)));
						lowerRight.Y = ((short)((modelessEntry.dld.rd.vn.vg + lowerRight.Y)));
						__GC.Visuelembase.SetRectangleCorners(modelessEntry.dld.rd.vn, lowerRight, dialogArea, GlobalContext);
						if (this.dio.GlobalData.ChartMath.DrawRegion(dialogArea, this.dio, GlobalContext)) {
							visible = true;
						}
					}
					if (visible) {
						((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dld.abv)).Paint(nb, GlobalContext);
					}
					this.ffq(paintTarget, modelessEntry.dld.abv, modelessEntry.dld.rd, 0L, nb, GlobalContext);
				}
			}
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				if (((object)modalEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					this.fdw(paintTarget, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, nb, GlobalContext);
					if ((65536L == (nb & 65536L))) {
						visible = false;
						lowerRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dld.abv)).GetSize(GlobalContext)));
						lowerRight.X = ((short)((modalEntry.dld.rd.vn.vf + lowerRight.X)));
						lowerRight.Y = ((short)((modalEntry.dld.rd.vn.vg + lowerRight.Y)));
						__GC.Visuelembase.SetRectangleCorners(modalEntry.dld.rd.vn, lowerRight, dialogArea, GlobalContext);
						if (this.dio.GlobalData.ChartMath.DrawRegion(dialogArea, this.dio, GlobalContext)) {
							visible = true;
						}
					}
					if (visible) {
						// ForceRedraw is turned on just before the last dpo entry paints and is
						// left on.
						if ((index == (this.fdf.dpo.cmi(GlobalContext) - 1))) {
							this.dio.GlobalData.RedrawState.ForceRedraw = true;
						}
						((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).Paint(nb, GlobalContext);
					}
					this.ffq(paintTarget, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, nb, GlobalContext);
					// For a flag-4 modal dialog, the EditElement element info is requested once, on the
					// first paint, guarded by dpr. On success the element at the returned index is
					// passed to dzx. edp is then called on every paint of that dialog.
					if (((modalEntry.dld.agl & PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4)) != 0L)) {
						if ((modalEntry.dld.dpr == false)) {
							modalEntry.dld.dpr = true;
							info.RequestedInfo = __GC.Visuelembase.InfoCodeSet.EditElement;
							if ((((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)(info)), GlobalContext) == __GC.Visuelembase.InfoCodeSet.AccessRead)) {
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __CALLARG_14 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
								PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __result_15 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(modalEntry.dld.abv)).GetElementArray(__CALLARG_14, GlobalContext);
								count = __CALLARG_14.value;
								elements = __result_15;
								// When a draw context is set and the client is not both focused
								// and pending, that context is swapped for an empty one around dzx
								// and put back afterwards.
								savedClip = this.dio.GlobalData.ChartMath.GetDrawContext(GlobalContext);
								if ((savedClip.dgd(GlobalContext) 
											&& (false == (this.dio.HasFocus & this.dio.IsPending)))) {
									this.dio.GlobalData.ChartMath.CloneSummary(emptyClip, GlobalContext);
								}
								// dzx gets its own fdw/ffq bracket because the ffq above has
								// already popped the dialog's placement.
								this.fdw(paintTarget, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, nb, GlobalContext);
								this.dio.InputData.EditboxInput.dzx(elements[info.Param1], this.dio, modalEntry.dld.abv, GlobalContext);
								this.ffq(paintTarget, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, nb, GlobalContext);
								if ((savedClip.dgd(GlobalContext) 
											&& (false == (this.dio.HasFocus & this.dio.IsPending)))) {
									this.dio.GlobalData.ChartMath.CloneSummary(savedClip, GlobalContext);
								}
							}
						}
					}
					if (((modalEntry.dld.agl & PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4)) != 0L)) {
						this.dio.InputData.EditboxInput.edp(GlobalContext);
					}
				}
			}
			result = true;
			return result;
		}
		
		public virtual bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Queues a close request (fdq false). Only bit 64 of the flags is kept. Returns false when
		/// no free slot exists among the first VisuResultCodes.MaxClients.
		/// </summary>
		public virtual bool bmv(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, ClientData2 abs, long bjl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			short slot = 0;
			for (slot = 0; (slot <= (__GC.Visuelembase.VisuResultCodes.MaxClients - 1)); slot = ((short)((slot + 1)))) {
				if ((this.fdl[slot].bin == false)) {
					this.fdl[slot].abv = abv;
					this.fdl[slot].abs = abs;
					this.fdl[slot].fdq = false;
					this.fdl[slot].bin = true;
					// Example: bjl 68 (64 plus 4) keeps 64, and bjl 4 becomes 0.
					bjl = (bjl & 64L);
					this.fdl[slot].agl = (bjl & 4294967295L);
					// Stamps the request with the current fdn for fgv's timestamp handling.
					this.fdl[slot].dpn = (this.fdn & 4294967295L);
					result = true;
					__GC.Visuelembase.Commands.ItemHolder.Activate(abs, GlobalContext);
					return result;
				}
			}
			result = false;
			return result;
		}
		
		/// <summary>
		/// Same lookup as cee, but with efi true: it returns an instance that is already listed or
		/// queued to open for the current client, or null if there is none.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ced(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aby, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			aby = aby.__getDeepCopy();
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC result = null;
			short index = 0;
			index = this.fgf(aby, GlobalContext);
			if (((index >= 0) 
						&& (index < this.fdc.cmi(GlobalContext)))) {
				result = this.feh(index, true, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Decides whether the open-request slot fja is to be applied for client qo. Close requests
		/// return false. With bit 64 any client is accepted; otherwise the request must come from
		/// qo. A dpo-bound request (abw true) is then accepted at once, while a dpp-bound one is
		/// rejected when the dialog is already in dpp.
		/// </summary>
		public virtual bool fga(ClientData2 qo, Fdp fja, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			int index = 0;
			Clf modelessEntry = null;
			if ((fja.fdq == false)) {
				return result;
			}
			result = true;
			if (((fja.agl & 64L) != 0L)) {
				return result;
			}
			else {
				if (((object)fja.abs == (object)qo)) {
					if (fja.abw) {
						return result;
					}
					else {
						for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
							modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
							// A dialog already in dpp is not added twice: the slot is freed here
							// as a side effect, and false is returned.
							if (((object)modelessEntry.dld.abv == (object)fja.abv)) {
								result = false;
								fja.bin = false;
							}
						}
						return result;
					}
				}
			}
			result = false;
			return result;
		}
		
		/// <summary>
		/// Calls Update on every listed dialog, dpp first and dpo after, without an fdw/ffq
		/// bracket. Returns true.
		/// </summary>
		public virtual bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			int index = 0;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			for (index = 0; (index <= (this.fdf.dpp.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
				if (((object)modelessEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modelessEntry.dld.abv)).Update(GlobalContext);
				}
			}
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				if (((object)modalEntry.dld.abv != __GC.Visuelembase.Constants2.NullObject)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).Update(GlobalContext);
				}
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Pushes and pops each dpo entry in order, and calls djx.bmw for the last entry while its
		/// placement is pushed. The earlier entries are pushed and popped with nothing in between.
		/// Returns null.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bmw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC result = null;
			int index = 0;
			Cla modalEntry = null;
			for (index = 0; (index <= (this.fdf.dpo.cmi(GlobalContext) - 1)); index = (index + 1)) {
				modalEntry = this.fdf.dpo.clc(index, GlobalContext);
				this.fdw(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
				if ((index == (this.fdf.dpo.cmi(GlobalContext) - 1))) {
					this.dio.GlobalData.djx.bmw(this.dio, modalEntry.dld.abv, GlobalContext);
				}
				this.ffq(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Asks cef about the current client dio; the modal flag that cef may report is discarded.
		/// </summary>
		public virtual bool fgb(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper isModal = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
			result = this.cef(this.dio, abv, isModal, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Returns VisuResultCodes.Success when clv reports ezs, otherwise VisuResultCodes.NotFound.
		/// </summary>
		public virtual short UnregisterDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			short result = 0;
			// NotFound is the default, so any clv result other than ErrorCode0 maps to it.
			result = __GC.Visuelembase.VisuResultCodes.NotFound;
			if ((this.fdc.clv(abv, GlobalContext) == __GC.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)) {
				result = __GC.Visuelembase.VisuResultCodes.Success;
			}
			return result;
		}
		
		/// <summary>
		/// Copies registrations from index 0 into aca, stopping after ey entries or at the end of
		/// fdc, and returns the count. Example: 30 registrations and ey 20 fill aca[0] to aca[19]
		/// and return 20. A null aca or ey 0 returns 0.
		/// </summary>
		public virtual short abz(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] aca, short ey, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			short result = 0;
			int index = 0;
			if ((((object)aca == __GC.Visuelembase.Constants2.NullObject) 
						|| (ey == 0))) {
				result = 0;
				return result;
			}
			for (index = 0; (index <= (this.fdc.cmi(GlobalContext) - 1)); index = (index + 1)) {
				// The break keeps result below ey, so aca needs room for only ey entries.
				if ((result >= ey)) {
					break;
				}
				aca[result] = this.ffh(index, GlobalContext);
				result = ((short)((result + 1)));
			}
			return result;
		}
		
		/// <summary>
		/// Resolves a dialog name to a registration index. A full-name match (GetName(true))
		/// returns at once. Otherwise the first index whose short name matches fjb(edx) is kept as
		/// candidate. Only when no candidate exists, a second pass returns the first index for
		/// which FindString(edx, short name, 0) is above 0. Returns -1 when nothing matches.
		/// </summary>
		public virtual short fgf(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString edx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			edx = edx.__getDeepCopy();
			short result = 0;
			short index = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fullName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString shortName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString requestedShortName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			short candidate = -1;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = null;
			for (index = 0; (index <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((this.fdc.cmi(GlobalContext) - 1))); index = ((short)((index + 1)))) {
				dialog = this.ffh(index, GlobalContext);
				fullName.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(true, GlobalContext));
				// A full-name match wins even if an earlier index already matched by short name.
				// Example: index 0 matches by short name and index 2 by full name, so 2 is
				// returned.
				if ((__GC.Visuelembase.eze(fullName, edx, GlobalContext) == 0)) {
					result = index;
					return result;
				}
				if ((candidate == -1)) {
					requestedShortName.__MOVE(__GC.Visuelembase.fjb(edx, GlobalContext));
					shortName.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(false, GlobalContext));
					if ((__GC.Visuelembase.eze(shortName, requestedShortName, GlobalContext) == 0)) {
						candidate = index;
					}
				}
			}
			if ((candidate == -1)) {
				for (index = 0; (index <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((this.fdc.cmi(GlobalContext) - 1))); index = ((short)((index + 1)))) {
					dialog = this.ffh(index, GlobalContext);
					fullName.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetName(false, GlobalContext));
					if ((__GC.Stringutils.FindString(edx, fullName, 0, GlobalContext) > 0)) {
						result = index;
						return result;
					}
				}
			}
			if ((candidate != -1)) {
				result = candidate;
			}
			else {
				result = -1;
			}
			return result;
		}
		
		public virtual bool bcu(Hd bcv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Routes vk to the current client's dialogs. When dpo has any entry, only its last entry
		/// gets the event and true is returned (false only for MeasureResult), so the dpp dialogs
		/// see nothing. A last dpo entry with flag bit 4 takes the event without dispatching it.
		/// Otherwise dpp entries are tried from the highest index down until one returns true.
		/// </summary>
		public virtual bool HandleInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			int index = 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = null;
			Cla modalEntry = null;
			Clf modelessEntry = null;
			Ddw savedClip = new Ddw(GlobalContext);
			Ddw emptyClip = new Ddw(GlobalContext);
			fgh inputState = new fgh(GlobalContext);
			bool hasClip = false;
			if ((this.fdf.dpo.cmi(GlobalContext) > 0)) {
				modalEntry = this.fdf.dpo.clc((this.fdf.dpo.cmi(GlobalContext) - 1), GlobalContext);
				if (((modalEntry.dld.agl & PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4)) != 0L)) {
					result = true;
					return result;
				}
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
				// The current draw context is saved. When one is set and the client is not
				// pending, an empty context replaces it for the dispatch, and the saved one is put
				// back after ffq.
				savedClip = this.dio.GlobalData.ChartMath.GetDrawContext(GlobalContext);
				hasClip = savedClip.dgd(GlobalContext);
				if ((hasClip 
							&& (false == this.dio.IsPending))) {
					this.dio.GlobalData.ChartMath.CloneSummary(emptyClip, GlobalContext);
				}
				this.fdw(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
				__GC.Visuelembase.fji(this.dio.InputData.Styles, GlobalContext);
				// fdy brackets the dispatch, with true before and false after, passing the entry's
				// dpn.
				this.fdy(true, inputState, modalEntry.dld.abv, modalEntry.dld.dpn, GlobalContext);
				result = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(modalEntry.dld.abv)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(vk)), GlobalContext);
				this.fdy(false, inputState, modalEntry.dld.abv, modalEntry.dld.dpn, GlobalContext);
				this.ffq(null, modalEntry.dld.abv, modalEntry.dld.rd, modalEntry.dld.agl, 0L, GlobalContext);
				if ((hasClip 
							&& (false == this.dio.IsPending))) {
					this.dio.GlobalData.ChartMath.CloneSummary(savedClip, GlobalContext);
				}
				result = true;
				// A MeasureResult event is the one case that reports false after the dispatch to
				// the last dpo entry.
				if ((vk.Source == __GC.Cmpvisuhandler.EventKind.MeasureResult)) {
					result = false;
				}
			}
			else {
				if ((0 < this.fdf.dpp.cmi(GlobalContext))) {
					for (index = (this.fdf.dpp.cmi(GlobalContext) - 1); (index >= 0); index = (index - 1)) {
						modelessEntry = this.fdf.dpp.clc(index, GlobalContext);
						dialog = modelessEntry.dld.abv;
						if ((__GC.Visuelembase.Constants2.NullObject != (object)dialog)) {
							((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
							savedClip = this.dio.GlobalData.ChartMath.GetDrawContext(GlobalContext);
							hasClip = savedClip.dgd(GlobalContext);
							if ((hasClip 
										&& (false == this.dio.IsPending))) {
								this.dio.GlobalData.ChartMath.CloneSummary(emptyClip, GlobalContext);
							}
							this.fdw(null, dialog, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
							__GC.Visuelembase.fji(this.dio.InputData.Styles, GlobalContext);
							this.fdy(true, inputState, dialog, modelessEntry.dld.dpn, GlobalContext);
							result = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(vk)), GlobalContext);
							this.fdy(false, inputState, dialog, modelessEntry.dld.dpn, GlobalContext);
							this.ffq(null, dialog, modelessEntry.dld.rd, 0L, 0L, GlobalContext);
							if ((hasClip 
										&& (false == this.dio.IsPending))) {
								this.dio.GlobalData.ChartMath.CloneSummary(savedClip, GlobalContext);
							}
							if (result) {
								break;
							}
						}
					}
				}
				else {
					result = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Like abz, but starting at registration awj; aca[0] receives the dialog at awj. Example:
		/// with 45 registrations and ey 20, awj 20 fills 20 entries, awj 40 fills 5, and awj 45
		/// returns 0.
		/// </summary>
		public virtual short buj(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] aca, short ey, short awj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			short result = 0;
			int index = 0;
			if ((((object)aca == __GC.Visuelembase.Constants2.NullObject) 
						|| (ey == 0))) {
				result = 0;
				return result;
			}
			for (index = awj; (index <= (this.fdc.cmi(GlobalContext) - 1)); index = (index + 1)) {
				// index - awj is the position in aca; reaching ey stops the copy.
				if (((index - awj) < ey)) {
					aca[(index - awj)] = this.ffh(index, GlobalContext);
					result = ((short)((result + 1)));
				}
				else {
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Registration count narrowed to a short by DINT_TO_INT.
		/// </summary>
		public virtual short acj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.fdc.cmi(GlobalContext));
			return result;
		}
		
		/// <summary>
		/// Applies the queued request slots to the current client; SetClientData calls it after
		/// switching clients. For a used slot that fga accepts, the dialog is added to dpo or dpp,
		/// its fds callback is notified and the area is queued through ffl. Otherwise the first
		/// listed dialog that ffo matches is closed: bum is notified, or a DialogClosed event goes
		/// out through fet when bum is null, the entry is removed and the area is queued.
		/// </summary>
		public virtual bool fgv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			short slot = 0;
			int index = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle placedRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle storedRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dialogSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog = null;
			long flags = 0L;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent closeEvent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface dialogInterface = null;
			CommandParameters commandParameters = new CommandParameters(GlobalContext);
			Cla newModal = new Cla(GlobalContext);
			Cla openModal = null;
			Clf newModeless = new Clf(GlobalContext);
			Clf openModeless = null;
			Chx callbackWithData = null;
			this.feu(GlobalContext);
			// While a FileOpenSave dialog is in dpo, this tag command runs on every call.
			if (this.fdi) {
				__GC.Visuelembase.Cwv.cwy.ExecuteByTag(__GC.Visuelembase.Eqf.erg, ((PELTELOR.ElreVia.VisuGenerated.IVisu_InternCommandParameters)(commandParameters)), GlobalContext);
			}
			// Without a root visu no slot is touched, and requests stay queued for a later call.
			if (((object)this.fdh != __GC.Visuelembase.Constants2.NullObject)) {
				for (slot = 0; (slot <= (__GC.Visuelembase.VisuResultCodes.MaxClients - 1)); slot = ((short)((slot + 1)))) {
					if ((this.fdl[slot].bin == true)) {
						// InputData.Scale is reset to 1 for every used slot, whether or not the
						// slot is applied.
						this.dio.InputData.Scale = 1;
						if (this.fga(this.dio, this.fdl[slot], GlobalContext)) {
							// Timers and bindings are reset and djx.bkg runs before the dialog
							// lists change.
							this.dio.InputData.Timers.Reset(GlobalContext);
							this.dio.InputData.Bindings.Reset(this.dio.InputData, GlobalContext);
							this.dio.GlobalData.djx.bkg(GlobalContext);
							// A request without bit 64 is freed once applied. With bit 64 it stays
							// and is applied once per client: it is skipped while the client's
							// Timestamp is already at least dpn, and applying it raises Timestamp
							// to dpn. Example: with dpn 7, client A at 5 applies it and moves to
							// 7, and A's next call skips it, while client B at 6 still applies it.
							if (((this.fdl[slot].agl & 64L) == 0L)) {
								this.fdl[slot].bin = false;
							}
							else {
								if ((this.dio.GlobalData.DialogElements.Timestamp >= this.fdl[slot].dpn)) {
									continue;
								}
							}
							this.dio.GlobalData.RedrawState.FocusChanged = true;
							this.dio.GlobalData.DialogElements.Timestamp = (this.fdl[slot].dpn & 4294967295L);
							if (((object)this.fdl[slot].fds != __GC.Visuelembase.Constants2.NullObject)) {
								// fds first gets cht with 1 and the requesting client, then cig
								// with the dialog's short name.
								this.fdl[slot].fds.cht(1, this.fdl[slot].abs, GlobalContext);
								this.fdl[slot].fds.cig(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(this.fdl[slot].abv)).GetName(false, GlobalContext)), GlobalContext);
							}
							storedRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fdl[slot].rd.__getDeepCopy(GlobalContext)));
							// abw true puts the dialog into dpo together with its flags. Other
							// requests go into dpp with flags 0, so flag bits only affect the
							// placement of dpo entries.
							if (this.fdl[slot].abw) {
								newModal.dld.bow = this.fdl[slot].bow;
								newModal.dld.bum = this.fdl[slot].bum;
								newModal.dld.chz = this.fdl[slot].chz;
								dialog = this.fdl[slot].abv;
								newModal.dld.abv = this.fdl[slot].abv;
								newModal.dld.rd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(storedRect.__getDeepCopy(GlobalContext)));
								flags = (this.fdl[slot].agl & 4294967295L);
								newModal.dld.agl = (this.fdl[slot].agl & 4294967295L);
								// Opening FileOpenSave sets fdi, so the tag command at the top
								// runs on later calls.
								if (((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(this.fdl[slot].abv)).GetName(false, GlobalContext).Equals("FileOpenSave")) {
									this.fdi = true;
								}
								// The request's abx becomes the entry's dqd, which is later passed
								// to fee when the dialog closes.
								newModal.dqd = this.fdl[slot].abx;
								newModal.dld.dpn = (this.fdl[slot].dpn & 4294967295L);
								this.fdf.dpo.clb(newModal, GlobalContext);
							}
							else {
								newModeless.dld.bow = this.fdl[slot].bow;
								newModeless.dld.bum = this.fdl[slot].bum;
								newModeless.dld.chz = this.fdl[slot].chz;
								dialog = this.fdl[slot].abv;
								newModeless.dld.abv = this.fdl[slot].abv;
								newModeless.dld.rd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(storedRect.__getDeepCopy(GlobalContext)));
								newModeless.dqd = this.fdl[slot].abx;
								newModeless.dld.dpn = (this.fdl[slot].dpn & 4294967295L);
								flags = 0L;
								this.fdf.dpp.clb(newModeless, GlobalContext);
							}
							((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
							dialogSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(dialog)).GetSize(GlobalContext)));
							// flags and the focus-and-pending state reproduce fdw's placement, so
							// ffl queues the area that the dialog now covers.
							placedRect = this.ffc(dialogSize, storedRect, flags, (this.dio.IsPending & this.dio.HasFocus), GlobalContext);
							this.ffl(dialog, storedRect, placedRect, flags, GlobalContext);
							// fjj gets true as its second argument for an opened dialog and false
							// for a closed one.
							__GC.Visuelembase.fjj(dialog, true, true, GlobalContext);
						}
						else {
							// Close requests search dpo from the highest index down and close at
							// most one matching entry per slot.
							for (index = (this.fdf.dpo.cmi(GlobalContext) - 1); (index >= 0); index = (index - 1)) {
								openModal = this.fdf.dpo.clc(index, GlobalContext);
								if (this.ffo(this.dio, this.fdl[slot], openModal.dld.abv, GlobalContext)) {
									this.dio.InputData.Timers.Reset(GlobalContext);
									this.dio.InputData.Bindings.Reset(this.dio.InputData, GlobalContext);
									this.dio.GlobalData.djx.bkg(GlobalContext);
									if (((this.fdl[slot].agl & 64L) == 0L)) {
										this.fdl[slot].bin = false;
									}
									else {
										if ((this.dio.GlobalData.DialogElements.Timestamp >= this.fdl[slot].dpn)) {
											// This continue moves on to the next dpo entry, not to
											// the next slot.
											continue;
										}
									}
									this.dio.GlobalData.RedrawState.FocusChanged = true;
									this.dio.GlobalData.DialogElements.Timestamp = (this.fdl[slot].dpn & 4294967295L);
									// Closing FileOpenSave clears fdi and runs the tag command one
									// more time.
									if (((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(this.fdl[slot].abv)).GetName(false, GlobalContext).Equals("FileOpenSave")) {
										this.fdi = false;
										__GC.Visuelembase.Cwv.cwy.ExecuteByTag(__GC.Visuelembase.Eqf.erg, ((PELTELOR.ElreVia.VisuGenerated.IVisu_InternCommandParameters)(commandParameters)), GlobalContext);
									}
									dialog = openModal.dld.abv;
									flags = (openModal.dld.agl & 4294967295L);
									storedRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(openModal.dld.rd.__getDeepCopy(GlobalContext)));
									dialogInterface = this.GetClientInterface(dialog, this.dio, GlobalContext);
									this.fee(dialog, dialogInterface, openModal.dqd, dialog.GetResult(GlobalContext), GlobalContext);
									// The entry's callbacks are copied into the slot, so that fdx
									// and the notification below read them from the slot.
									this.fdl[slot].bow = openModal.dld.bow;
									this.fdl[slot].bum = openModal.dld.bum;
									this.fdl[slot].chz = openModal.dld.chz;
									// A missing bum sends a DialogClosed event that carries the
									// slot through fet. A bum that is also a Chx, with chz set,
									// gets chy with that data, and any other bum gets buf.
									if (((object)this.fdl[slot].bum == __GC.Visuelembase.Constants2.NullObject)) {
										this.fdx(closeEvent, this.fdl[slot], GlobalContext);
										this.fet(closeEvent, GlobalContext);
									}
									else if ((((callbackWithData = ((object)this.fdl[slot].bum) as Chx) != null) 
												&& ((object)this.fdl[slot].chz != __GC.Visuelembase.Constants2.NullObject))) {
										callbackWithData.chy(this.fdl[slot].abv, this.fdl[slot].abs, this.fdl[slot].chz, GlobalContext);
									}
									else {
										this.fdl[slot].bum.buf(this.fdl[slot].abv, this.fdl[slot].abs, GlobalContext);
									}
									// ffm(false) reads the interfaces back from all listed
									// dialogs, including the one being closed, which is removed
									// only after placement is computed.
									this.ffm(false, GlobalContext);
									dialogSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(openModal.dld.abv)).GetSize(GlobalContext)));
									placedRect = this.ffc(dialogSize, storedRect, flags, (this.dio.IsPending & this.dio.HasFocus), GlobalContext);
									this.ffl(openModal.dld.abv, storedRect, placedRect, openModal.dld.agl, GlobalContext);
									// Removal comes after ffl, so the dialog's size and stored rd
									// were still read from the listed entry.
									this.fdf.dpo.cld(index, GlobalContext);
									((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
									__GC.Visuelembase.fjj(dialog, false, true, GlobalContext);
									break;
								}
							}
							// The dpp close path follows the dpo path, but it skips djx.bkg and
							// the FileOpenSave handling and passes flags 0 to ffl.
							for (index = (this.fdf.dpp.cmi(GlobalContext) - 1); (index >= 0); index = (index - 1)) {
								openModeless = this.fdf.dpp.clc(index, GlobalContext);
								if (this.ffo(this.dio, this.fdl[slot], openModeless.dld.abv, GlobalContext)) {
									this.dio.InputData.Timers.Reset(GlobalContext);
									this.dio.InputData.Bindings.Reset(this.dio.InputData, GlobalContext);
									if (((this.fdl[slot].agl & 64L) == 0L)) {
										this.fdl[slot].bin = false;
									}
									else {
										if ((this.dio.GlobalData.DialogElements.Timestamp >= this.fdl[slot].dpn)) {
											continue;
										}
									}
									this.dio.GlobalData.RedrawState.FocusChanged = true;
									this.dio.GlobalData.DialogElements.Timestamp = (this.fdl[slot].dpn & 4294967295L);
									dialog = openModeless.dld.abv;
									storedRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(openModeless.dld.rd.__getDeepCopy(GlobalContext)));
									dialogInterface = this.GetClientInterface(dialog, this.dio, GlobalContext);
									this.fee(dialog, dialogInterface, openModeless.dqd, dialog.GetResult(GlobalContext), GlobalContext);
									this.fdl[slot].bow = openModeless.dld.bow;
									this.fdl[slot].bum = openModeless.dld.bum;
									this.fdl[slot].chz = openModeless.dld.chz;
									if (((object)this.fdl[slot].bum == __GC.Visuelembase.Constants2.NullObject)) {
										this.fdx(closeEvent, this.fdl[slot], GlobalContext);
										this.fet(closeEvent, GlobalContext);
									}
									else if ((((callbackWithData = ((object)this.fdl[slot].bum) as Chx) != null) 
												&& ((object)this.fdl[slot].chz != __GC.Visuelembase.Constants2.NullObject))) {
										callbackWithData.chy(this.fdl[slot].abv, this.fdl[slot].abs, this.fdl[slot].chz, GlobalContext);
									}
									else {
										this.fdl[slot].bum.buf(this.fdl[slot].abv, this.fdl[slot].abs, GlobalContext);
									}
									this.ffm(false, GlobalContext);
									dialogSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(openModeless.dld.abv)).GetSize(GlobalContext)));
									placedRect = this.ffc(dialogSize, storedRect, flags, (this.dio.IsPending & this.dio.HasFocus), GlobalContext);
									this.ffl(openModeless.dld.abv, storedRect, placedRect, 0L, GlobalContext);
									this.fdf.dpp.cld(index, GlobalContext);
									((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.dio)), GlobalContext);
									__GC.Visuelembase.fjj(dialog, false, true, GlobalContext);
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Shortest open variant: no output info list and, through OpenDialog2, flags 0.
		/// </summary>
		public virtual bool OpenDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, bool abw, PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = ((__GlobalContext)(GlobalContext));
			bool result = false;
			result = this.OpenDialog2(abv, ((ClientData2)((object)abs)), abw, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((object)og)), null, GlobalContext);
			return result;
		}
	}
}
