/*
 * Manages dialogs for visualisation clients through three stores: a registry of dialog instances
 * in fur, a fixed table of queued open and close requests in fva, and the bound client's list of
 * open dialogs in fuu. Open and close calls only claim a request slot and may activate the client;
 * fzb later applies the requests for the client bound by SetClientData, opens through fzu before
 * closes through fxa, adding or removing list entries and queuing repaint areas in fuy. Painting,
 * hit-testing, input routing and update-rectangle collection walk fuu, bracketing each dialog with
 * fvu and fzd to push and pop its drawing context. SetClientData must run before any method that
 * reads csd or fuu, because __init leaves both null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using System;
	
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	
	
	/// <summary>
	/// One instance serves whichever client was bound last. csd, fuu, fuv and fuw describe that
	/// client, while fur, fva and fuy keep entries for every client, and each fva slot records its
	/// own client in ClientData.
	/// </summary>
	public class Fty : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ctt, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cia, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cec, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bug, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand, PELTELOR.ElreVia.VisuGenerated.IDialogManagerBase, PELTELOR.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Buk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cic {
		
		/// <summary>
		/// Created with 21 entries by __init and copied entry by entry in __MOVE through
		/// __ArrayCopy.__MOVE.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] fno;
		
		/// <summary>
		/// Registry of dialog instances, addressed by index 0 to cvs-1. fye reads an entry through
		/// GetVisualization, RegisterDialog adds through cvg and UnregisterDialog removes through
		/// cvf, so every index-based lookup (fzs, fwe, buj, abz) depends on this order.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cve fur;
		
		/// <summary>
		/// Created with 21 entries by __init and copied entry by entry in __MOVE.
		/// </summary>
		public long[] fus;
		
		/// <summary>
		/// Created by __init and replaced by a deep copy of the source's value in __MOVE.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cuq fut;
		
		/// <summary>
		/// Client bound by SetClientData. It is null after __init, so Paint, GetUpdateRects, fvu,
		/// fzd and every other method that reads csd need SetClientData to have run first.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 csd;
		
		/// <summary>
		/// The bound client's GlobalData.DialogElements list. Its Tracker holds the open dialogs in
		/// stacking order: index 0 is the bottom dialog and GetCount-1 the top, which is why paint
		/// loops run upwards and hit-test and input loops run downwards.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList2 fuu;
		
		/// <summary>
		/// Reference area for dialog placement, copied by SetClientData from the client's
		/// SecondaryStore when that has a positive width, else from PrimaryStore. fvu, fzd, fxr and
		/// acd copy it before changing it, so it keeps its value between calls.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fuv;
		
		/// <summary>
		/// The client's root visualisation, taken from GlobalData.RootVisu in SetClientData. While
		/// it is null, fzb applies no queued opens or closes, and fwr sends each event to it before
		/// the dialogs.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC fuw;
		
		/// <summary>
		/// Set by fzu when a modal dialog with the short name FileOpenSave is opened and cleared by
		/// fxa when that dialog closes. While it is set, every fzb call runs the CommandL command.
		/// </summary>
		public bool fux;
		
		/// <summary>
		/// Pending repaint areas, 21 slots. bin marks a used slot and rd holds its rectangle; fym
		/// fills the first free slots and GetUpdateRects invalidates and frees them. Both loops run
		/// to MaxClients inclusive, so MaxClients must stay below 21.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fvf[] fuy;
		
		/// <summary>
		/// Set to -1 by __init and to 0 by Initialize.
		/// </summary>
		public int fuz;
		
		/// <summary>
		/// Queued requests, 21 slots. IsLocked marks a used slot, IsVisible true is an open request
		/// and false a close request, bit 64 of OffsetX marks a close for every client, Extent
		/// holds the fvc stamp and Sequence the client's external id used to detect a changed
		/// client.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] fva;
		
		/// <summary>
		/// Stamp copied into Extent of each new request. When fzu or fxa applies a request they
		/// copy Extent into the client's DialogElements.Timestamp, which the bit-64 check compares
		/// against.
		/// </summary>
		public long fvc;
		
		/// <summary>
		/// Active element owner set by SetActiveElement. When it is set, fyi does not activate the
		/// client, ace asks it first, bbl forwards input to it and fyp gives it mouse-down events.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner fvd;
		
		/// <summary>
		/// Four-bit counter in the range 0 to 15, advanced by fwl and read by cpx.
		/// </summary>
		public short fve;
		
		/// <summary>
		/// The constructor goes through arm, which only runs __init, so every field has its
		/// starting value before any other member runs.
		/// </summary>
		public Fty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Resets every field: the four arrays get 21 entries, csd, fuu, fuw and fvd become null,
		/// fux false, fuz -1, fvc 0 and fve 0. Because csd is null afterwards, SetClientData must
		/// be called again before painting or input.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.fno = __Predefined.__ArrayCopy.__CREATE_18(new int[] {
						21}, GlobalContext);
			this.fur = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cve(GlobalContext);
			this.fus = __Predefined.__ArrayCopy.__CREATE_9(new int[] {
						21}, GlobalContext);
			this.fut = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cuq(GlobalContext);
			this.csd = null;
			this.fuu = null;
			this.fuv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			this.fuw = null;
			this.fux = false;
			this.fuy = __Predefined.__ArrayCopy.__CREATE_19(new int[] {
						21}, GlobalContext);
			int i;
			// Each repaint slot gets its own Fvf object, so fym and GetUpdateRects can read and
			// set bin and rd on any slot without a null check.
			for (i = 0; (i < 21); i = (i + 1)) {
				this.fuy[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fvf(GlobalContext);
			}
			// fuz starts at -1 and only Initialize changes it, to 0.
			this.fuz = -1;
			this.fva = __Predefined.__ArrayCopy.__CREATE_20(new int[] {
						21}, GlobalContext);
			// Each request slot gets its own DialogVisualState, so fyi, bmv, fzo, fzu and fxa can
			// read IsLocked on every slot from the start.
			for (i = 0; (i < 21); i = (i + 1)) {
				this.fva[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState(GlobalContext);
			}
			this.fvc = 0;
			this.fvd = null;
			this.fve = ((short)(0));
		}
		
		/// <summary>
		/// Builds a fresh instance through the constructor, which runs __init, and then overwrites
		/// its state from this one with __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fty __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fty(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		
		/// <summary>
		/// obj must be an Fty, or the cast throws. fno, fus and fva go through __ArrayCopy.__MOVE
		/// into this instance's arrays, fur, fut and fuv are replaced by deep copies, and the
		/// remaining fields, including the fuy array, are assigned by reference, so both instances
		/// then use the same fuy slots and the same client.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fty __casted = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fty)(obj));
			__Predefined.__ArrayCopy.__MOVE(__casted.fno, this.fno, GlobalContext);
			// fur, fut and fuv are replaced by new deep copies rather than filled in place.
			this.fur = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cve)(__casted.fur.__getDeepCopy(GlobalContext)));
			__Predefined.__ArrayCopy.__MOVE(__casted.fus, this.fus, GlobalContext);
			this.fut = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cuq)(__casted.fut.__getDeepCopy(GlobalContext)));
			// csd, fuu and fuw are plain reference assignments, so both instances are bound to the
			// same client and the same open-dialog list.
			this.csd = __casted.csd;
			this.fuu = __casted.fuu;
			this.fuv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__casted.fuv.__getDeepCopy(GlobalContext)));
			this.fuw = __casted.fuw;
			this.fux = __casted.fux;
			// Assigning the array reference means the copy and the source share one set of repaint
			// slots; a slot freed by one is free for the other.
			this.fuy = __casted.fuy;
			this.fuz = __casted.fuz;
			// fva is moved into this instance's existing array, unlike fuy.
			__Predefined.__ArrayCopy.__MOVE(__casted.fva, this.fva, GlobalContext);
			this.fvc = __casted.fvc;
			this.fvd = __casted.fvd;
			this.fve = __casted.fve;
		}
		
		/// <summary>
		/// dbd and baj have no effect; the method only runs __init.
		/// </summary>
		public virtual void arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
		}
		
		/// <summary>
		/// Paints every open dialog, bottom first. Only the topmost entry sets eeb, so only the top
		/// dialog draws with that flag. After a PaintsDynamic pass, bit 1 of ecl is cleared.
		/// </summary>
		public virtual bool Paint(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Requires SetClientData to have run, since csd and fuu are read without a null check.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget wz = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry xa = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo lt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] xb = null;
			short xc = ((short)(0));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fvm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fvi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			// The paint buffer is read once and used for the bracketing fvu and fzd calls of the
			// second pass below.
			wz = this.csd.PaintBuffer;
			mk = 0;
			// The loop runs from the bottom entry to the top one, so later dialogs are drawn over
			// earlier ones. GetCount is read again on each pass, so entries added during painting
			// are still reached.
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				xa = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if ((xa.Payload.Dialog != __global.Visuelembase.Constants2.NullObject)) {
					// ForceRedraw is switched on just before the topmost dialog is drawn and is
					// not switched back here. GetUpdateRects follows the same pattern.
					if ((mk == (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
						this.csd.GlobalData.RedrawState.ForceRedraw = true;
					}
					// fxo pushes this dialog's drawing context, paints the dialog and pops the
					// context again.
					this.fxo(nb, xa, GlobalContext);
					if (__global.Visuelembase.PaintsDynamic(nb, GlobalContext)) {
						// The mask -2 clears only the lowest bit, and the second mask keeps the
						// value within 32 bits. For example an Offset of 7 becomes 6 and an Offset
						// of 6 stays 6.
						xa.Payload.Offset = ((xa.Payload.Offset & ((long)(-2))) & 4294967295);
					}
					// A dialog with flag bit 4 is painted a second time through afc.enw the first
					// time only, as eci records. The display transform is swapped out around that
					// call and then restored when rw reports dry and the client is not both scaled
					// and agn.
					if (((xa.Payload.Timestamp & ((long)(4))) != ((long)(0)))) {
						// IsActive is set before the second pass starts, so that pass runs at most
						// once per entry, even if the ElementInfo check below fails.
						if ((xa.Payload.IsActive == false)) {
							xa.Payload.IsActive = true;
							lt.RequestedInfo = __global.Visuelembase.InfoCodeSet.EditElement;
							// The dialog is asked for its EditElement info. Only an AccessRead
							// answer continues, and Param1 is then used as an index into the
							// dialog's element array, so it must be below the returned count.
							if (((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(xa.Payload.Dialog)).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)(lt)), GlobalContext) == __global.Visuelembase.InfoCodeSet.AccessRead) {
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tmp1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
								PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] tmp2 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(xa.Payload.Dialog)).GetElementArray(tmp1, GlobalContext);
								xc = tmp1.value;
								xb = tmp2;
								// fvm holds the current draw context so that it can be put back
								// after the edit pass.
								fvm = this.csd.GlobalData.ChartMath.GetDrawContext(GlobalContext);
								if ((fvm.HasTransform(GlobalContext) && ((this.csd.HasFocus && this.csd.IsPending) == false))) {
									this.csd.GlobalData.ChartMath.CloneSummary(fvi, GlobalContext);
								}
								// The edit pass runs inside the same fvu and fzd bracket as normal
								// painting, with the same rectangle and flags, so the push and pop
								// match.
								this.fvu(wz, xa.Payload.Dialog, xa.Payload.StateHandler, xa.Payload.Timestamp, nb, GlobalContext);
								// enw receives the element chosen by Param1, the client and the
								// dialog.
								this.csd.InputData.EditboxInput.enw(xb[lt.Param1], this.csd, xa.Payload.Dialog, GlobalContext);
								this.fzd(wz, xa.Payload.Dialog, xa.Payload.StateHandler, xa.Payload.Timestamp, nb, GlobalContext);
								// Puts the saved draw context back, with the same condition as the
								// replacement above.
								if ((fvm.HasTransform(GlobalContext) && ((this.csd.HasFocus && this.csd.IsPending) == false))) {
									this.csd.GlobalData.ChartMath.CloneSummary(fvm, GlobalContext);
								}
							}
						}
					}
					// erm runs on every Paint call for an entry with bit 4 set, not only on the
					// pass where IsActive was first set.
					if (((xa.Payload.Timestamp & ((long)(4))) != ((long)(0)))) {
						this.csd.InputData.EditboxInput.erm(GlobalContext);
					}
				}
				mk = ((int)((mk + 1)));
			}
			// Paint returns true whether or not any dialog was drawn.
			ux = true;
			return ux;
		}
		
		/// <summary>
		/// Lists all registered dialogs to bui in blocks. buj fills aca from index awj and returns
		/// how many it copied; each block goes to bui.fk with that count, and awj moves on by the
		/// same amount until buj returns 0.
		/// </summary>
		public virtual void buh(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Btt bui, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short fzz = ((short)(0));
			short awj = ((short)(0));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] aca = __Predefined.__ArrayCopy.__CREATE_21(new int[] {
						20}, GlobalContext);
			// ey matches the size of aca, 20, so buj never writes past the array. For 45
			// registered dialogs buj returns 20, 20, 5 and then 0.
			short ey = ((short)(20));
			do {
				fzz = this.buj(aca, ey, awj, GlobalContext);
				if ((fzz > 0)) {
					// The same array is reused for every block. On the last, shorter block the
					// entries past fzz still hold the previous block's dialogs, so fk must use fzz
					// as the count.
					bui.fk(aca, fzz, GlobalContext);
					awj = ((short)((awj + fzz)));
				}
			}
			while ((fzz > 0));
		}
		
		/// <summary>
		/// Returns fvd as set by SetActiveElement, which is null until an owner has been set.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner GetActiveElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner ctv = null;
			ctv = this.fvd;
			return ctv;
		}
		
		/// <summary>
		/// Sets up the drawing context for one dialog before it is painted or given input, and fzd
		/// must follow each call to undo it. Bit 65536 of wa is passed through as the last flag. A
		/// dialog whose InfoCodeSet.TypeReference info reports at least 1 uses cli instead of rk.
		/// </summary>
		public virtual bool fvu(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, long agl, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle mv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint nc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool mw = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC cll = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fwb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fwc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool fwd = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo oo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			// mw starts true. fxk and fzx can clear it through the wrapper, and its final value is
			// passed as the fourth argument of PushDialog or PushScaledDialog.
			mw = true;
			// nc is the dialog's size; it is used both for placement and as the first argument of
			// the push call.
			nc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetSize(GlobalContext)));
			fwd = ((wa & ((long)(65536))) != ((long)(0)));
			// fwc starts as a copy of fuv, so the changes below never alter fuv itself.
			fwc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fuv.__getDeepCopy(GlobalContext)));
			// For a client that is both focused and pending, the reference area becomes 0,0 to the
			// size of the client's current visualisation instead of fuv.
			if ((this.csd.HasFocus && this.csd.IsPending)) {
				cll = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)(__global.Visuelembase.Commands.Port)).GetCurrentVisu(this.csd, GlobalContext);
				fwb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(cll.GetSize(GlobalContext)));
				fwc.TopLeft.X = ((short)(0));
				fwc.TopLeft.Y = ((short)(0));
				fwc.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(fwb.__getDeepCopy(GlobalContext)));
			}
			// When dub accepts the stored rectangle og, placement is computed by fxk from fwc, the
			// dialog size and the flags agl; otherwise og supplies the top-left corner.
			if (__global.Visuelembase.dub(og, GlobalContext)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper tmp0 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				tmp0.value = mw;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp1 = this.fxk(fwc, nc, tmp0, agl, GlobalContext);
				mw = tmp0.value;
				mv = tmp1;
			}
			else {
				// fzx gives the scaled rectangle, and fzc then keeps og's top-left corner and adds
				// mv.BottomRight as the size. For example og at 10,20 and a BottomRight of 300,200
				// give 10,20 to 310,220.
				if ((this.csd.HasFocus && this.csd.IsPending)) {
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper tmp2 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					tmp2.value = mw;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp3 = __global.Visuelembase.fzx(fwc, nc, tmp2, GlobalContext);
					mw = tmp2.value;
					mv = tmp3;
					this.fzc(mv, og, mv.BottomRight, GlobalContext);
				}
				else {
					// mv is a fresh rectangle here, filled by fzc from og's top-left and the
					// dialog size. For example og at 50,40 and a size of 200 by 100 give 50,40 to
					// 250,140.
					this.fzc(mv, og, nc, GlobalContext);
				}
			}
			// The ElementInfo object is prepared and then asked for TypeReference; the answer
			// chooses between the scaled and the plain push, and fzd repeats the same query to
			// pick the matching pop.
			oo.Prepare(false, false, GlobalContext);
			oo.RequestedInfo = __global.Visuelembase.InfoCodeSet.TypeReference;
			if (((((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)(oo)), GlobalContext) == __global.Visuelembase.InfoCodeSet.AccessRead) 
						&& (oo.Param1 >= ((long)(1))))) {
				this.csd.GlobalData.ChartMath.PushScaledDialog(nc, mv, true, mw, fwd, 0, qp, GlobalContext);
			}
			else {
				this.csd.GlobalData.ChartMath.PushDialog(nc, mv, true, mw, fwd, 0, qp, GlobalContext);
			}
			// ux is never set, so fvu returns false.
			return ux;
		}
		
		/// <summary>
		/// Used by fyp for mouse-down events while an active element owner is set. It lets cqa
		/// refresh its client data and always reports the event as handled.
		/// </summary>
		public virtual bool HandleElementAction(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner cqa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			cqa.UpdateClientData(GlobalContext);
			ux = true;
			return ux;
		}
		
		public virtual int fvv(int fzz, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent gaa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			int ux = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent qo = gaa;
			// fzz is converted with WORD_TO_INT and passed to gab together with the event.
			short wn = __global.Visuelembase.gab(__ConversionFunctions.WORD_TO_INT(fzz), qo, GlobalContext);
			// The mask keeps the result within 0 to 65535, the range fyp compares with each
			// entry's Mode. A gab result of -1, for example, comes out as 65535.
			ux = ((int)((__ConversionFunctions.INT_TO_WORD(wn) & 65535)));
			return ux;
		}
		
		/// <summary>
		/// Queues an open request like OpenDialogCore, but also keeps the callback target, element,
		/// style and payload that fzu later copies into the open-dialog entry. Returns false when
		/// no request slot is free.
		/// </summary>
		public virtual bool cid(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, bool bou, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Edf abx, long bov, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC bow, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue bum, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cif cie, object chz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			short ls = ((short)(0));
			// fyi claims the slot and fills the request fields; it leaves Target, Element, Style
			// and Payload as the slot's previous user left them.
			ls = this.fyi(bcx, abs, bou, og, abx, bov, GlobalContext);
			if ((0 <= ls)) {
				ux = true;
				// All four fields are written, so no value from an earlier request in the same
				// slot survives.
				this.fva[ls].Target = cie;
				this.fva[ls].Element = bow;
				this.fva[ls].Style = bum;
				this.fva[ls].Payload = chz;
			}
			return ux;
		}
		
		/// <summary>
		/// Interface-typed overload: abs, og and abx are cast to the concrete types, and a non-null
		/// argument of another type makes the cast throw. Only the element bow is kept with the
		/// request.
		/// </summary>
		public virtual bool OpenDialog4(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, bool bou, PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og, PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList abx, long bov, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC bow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			// bov is passed to fyi, which clears bit 64 before storing it.
			ls = this.fyi(bcx, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(abs)), bou, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(og)), ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Edf)(abx)), bov, GlobalContext);
			if ((0 <= ls)) {
				ux = true;
				// Style, Target and Payload are cleared, so fxa will send the closed notification
				// as an event rather than through a callback.
				this.fva[ls].Element = bow;
				this.fva[ls].Style = null;
				this.fva[ls].Target = null;
				this.fva[ls].Payload = null;
			}
			return ux;
		}
		
		/// <summary>
		/// Queues an open request whose close is reported through the callback bum; Element, Target
		/// and Payload are cleared so nothing from a previous use of the slot remains.
		/// </summary>
		public virtual bool bul(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, bool bou, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Edf abx, long bov, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue bum, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			ls = this.fyi(bcx, abs, bou, og, abx, bov, GlobalContext);
			if ((0 <= ls)) {
				ux = true;
				// With Style set, fxa later calls bum.buf or, for a Chx with a payload, chy,
				// instead of sending an event.
				this.fva[ls].Style = bum;
				this.fva[ls].Element = null;
				this.fva[ls].Target = null;
				this.fva[ls].Payload = null;
			}
			return ux;
		}
		
		/// <summary>
		/// Casts the interface arguments and queues the request with flags 0, so neither bit 2
		/// placement nor any other request flag is used.
		/// </summary>
		public virtual bool OpenDialog2(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, bool abw, PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og, PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList abx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			// Returns false only when every request slot is already taken.
			ux = this.OpenDialogCore(abv, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(abs)), abw, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(og)), ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Edf)(abx)), 0, GlobalContext);
			return ux;
		}
		
		/// <summary>
		/// Queues a plain open request through fyi with the given flags and clears the four
		/// callback fields of the claimed slot. Returns true when a slot was claimed, false when
		/// all are in use.
		/// </summary>
		public virtual bool OpenDialogCore(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, bool abw, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Edf abx, long bjl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			ls = this.fyi(abv, abs, abw, og, abx, bjl, GlobalContext);
			if ((0 <= ls)) {
				ux = true;
				// Clearing all four fields makes fxa send a DialogClosed event through fwr when
				// this dialog closes.
				this.fva[ls].Style = null;
				this.fva[ls].Element = null;
				this.fva[ls].Target = null;
				this.fva[ls].Payload = null;
			}
			return ux;
		}
		
		public virtual bool fvw(bool gaf, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState gag, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dsk, long cct, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			int mk = 0;
			return ux;
		}
		
		/// <summary>
		/// Reports whether a request slot has bit 64 of OffsetX set. Only close requests can carry
		/// it, because fyi clears the bit and bmv keeps only that bit; for example OffsetX 0x44
		/// gives true and 0x04 false.
		/// </summary>
		public virtual bool fvx(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState gah, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			ux = ((gah.OffsetX & ((long)(64))) != ((long)(0)));
			return ux;
		}
		
		/// <summary>
		/// Binds the manager to a client. The client's own rectangle bec is used as the reference
		/// area when it has a positive width, otherwise ago is used. Queued requests are then
		/// applied and every open dialog is rebound to the client.
		/// </summary>
		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// qo becomes the bound client for every later call, and the queued requests for it are
			// applied straight away.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fwl = null;
			// csd and fuu are set first because fzb and the loop below read them.
			this.csd = qo;
			this.fuu = this.csd.GlobalData.DialogElements;
			// Width is BottomRight.X minus TopLeft.X. A SecondaryStore running from 0 to 0 has
			// width 0, so PrimaryStore is used.
			if (((qo.SecondaryStore.BottomRight.X - qo.SecondaryStore.TopLeft.X) > 0)) {
				this.fuv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(qo.SecondaryStore.__getDeepCopy(GlobalContext)));
			}
			else {
				this.fuv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(qo.PrimaryStore.__getDeepCopy(GlobalContext)));
			}
			// fuw is set before fzb runs, because fzb applies queued requests only while fuw is
			// not null; a client with no RootVisu keeps its requests queued.
			this.fuw = qo.GlobalData.RootVisu;
			// fzb applies pending opens and closes for the new client, so the open list may change
			// before the loop below.
			this.fzb(GlobalContext);
			mk = 0;
			// Runs after fzb, so dialogs that fzb just added are rebound and dialogs it removed
			// are not.
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				fwl = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if ((fwl.Payload.Dialog != __global.Visuelembase.Constants2.NullObject)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(fwl.Payload.Dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.csd)), GlobalContext);
				}
				mk = ((int)((mk + 1)));
			}
			ux = true;
			return ux;
		}
		
		/// <summary>
		/// Clears BindPending on the bound client and FocusChanged on qo; the two can be different
		/// clients. Returns false.
		/// </summary>
		public virtual bool cib(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fbf = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fbg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint mm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fwg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			long ssx = 0;
			this.csd.GlobalData.RedrawState.BindPending = false;
			qo.GlobalData.RedrawState.FocusChanged = false;
			return ux;
		}
		
		/// <summary>
		/// Returns true as soon as any open dialog is modal, scanning from the bottom; false for an
		/// empty list.
		/// </summary>
		public virtual bool bmx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fbf = null;
			mk = 0;
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				fbf = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if (fbf.Payload.IsEnabled) {
					ux = true;
					return ux;
				}
				mk = ((int)((mk + 1)));
			}
			return ux;
		}
		
		public virtual bool fwb(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IDialogInterface gai, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Edf abx, short aeb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			return ux;
		}
		
		/// <summary>
		/// Starting at index fwo, finds a registered dialog instance with the same name whose open
		/// state equals efc. When every instance is already open and a closed one was wanted, it
		/// logs that the maximum is reached and returns null.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC fwe(short fwo, bool efc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Example: with instances A at index 0 and 1, both open for the client, and B at index
			// 2, a call with fwo 0 and efc false checks 0, 1 and 2, finds no closed A, logs the
			// message and returns null.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ux = null;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC mv = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fwf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			bool fwm = false;
			// The starting index itself is tested first, without any name comparison.
			mv = this.fye(fwo, GlobalContext);
			// fxf checks whether the instance is open or queued to open for the bound client; efc
			// true asks for such an instance and false for one that is neither.
			fwm = (efc == this.fxf(mv, GlobalContext));
			if (fwm) {
				ux = mv;
				return ux;
			}
			// fwf keeps the starting instance's full name for comparison, while fwp is refreshed
			// for each later index.
			fwp.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(mv)).GetName(true, GlobalContext));
			fwf.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(mv)).GetName(true, GlobalContext));
			// The scan only moves forward from fwo and stops at the last registered index, so
			// instances before fwo are never considered.
			while (((fwo < (this.fur.cvs(GlobalContext) - 1)) 
						&& (fwm == false))) {
				fwo = ((short)((fwo + 1)));
				mv = this.fye(fwo, GlobalContext);
				fwp.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(mv)).GetName(true, GlobalContext));
				fwm = (efc == this.fxf(mv, GlobalContext));
				// fot returning 0 counts as a name match, as in fzs; the instance must both match
				// the name and have the wanted open state.
				if (((__global.Visuelembase.fot(fwp, fwf, GlobalContext) == 0) 
							&& (fwm == true))) {
					ux = mv;
					return ux;
				}
			}
			// The message is logged only when a closed instance was wanted; a failed search for an
			// open one just returns null.
			if ((efc == false)) {
				__global.Visuelembase.LogMessage(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("Visu_FbDialogManager: Maximum number of instances of \'", fwf), "\' are already open."), __global.Cmplog.EventFlags.FlagB, GlobalContext);
			}
			return ux;
		}
		
		/// <summary>
		/// Hit-tests a point against the open dialogs from the top down. fvd can claim the hit
		/// first. A modal dialog ends the search and reports Cv.abc when it misses, so dialogs
		/// below it are never reached. With no hit anywhere the result is Cv.aaz.
		/// </summary>
		public virtual long ace(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy, long acf, long acg, short[] ach, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC aci, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Hit-tests the bound client's open dialogs for qo's input, from the top dialog
			// downwards. Every dialog's drawing context is pushed with fvu before gaj tests it.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			long result = 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] fwh = null;
			short[] fwq = null;
			short fwj = ((short)(0));
			int mk = 0;
			bool nnm = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC fbx = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ctt weo = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner xob = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement xof = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			bool xom = false;
			// Starts from the top entry; an empty list skips the loop and gives LevelOne.
			mk = ((int)((this.fuu.Tracker.GetCount(GlobalContext) - 1)));
			while ((mk >= 0)) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(seo.Payload.Dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(qo)), GlobalContext);
				// fvu uses a null render target and flags 0; each branch below ends with a
				// matching fzd, except a LevelOne result once xom is set, which installs a cleared
				// xof instead.
				this.fvu(null, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
				// The ux argument is replaced by the client's Animation state before each test, so
				// the value passed in is not what gets tested.
				ux = qo.InputData.Animation;
				// fwj is set twice; the count that reaches gaj is the one returned with the
				// element id array.
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tmp4 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
				PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] tmp5 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(seo.Payload.Dialog)).GetElementArray(tmp4, GlobalContext);
				fwj = tmp4.value;
				fwh = tmp5;
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tmp6 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
				short[] tmp7 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(seo.Payload.Dialog)).GetElementIdArray(tmp6, GlobalContext);
				fwj = tmp6.value;
				fwq = tmp7;
				// The active element owner is asked first; a LevelFive or LevelZero answer ends
				// the whole search with LevelZero after the context is popped.
				if ((this.fvd != __global.Visuelembase.Constants2.NullObject)) {
					// ux.Level indexes both slot arrays, so it must be a valid index into
					// PrimarySlots and SecondarySlots.
					result = (this.fvd.GetPaintFlags(qo, ux, uy, acf, acg, ach, aci, ux.PrimarySlots[((int)(ux.Level))], ux.SecondarySlots[((int)(ux.Level))], ux.Level, GlobalContext) & 4294967295);
					if (((result == __global.Visuelembase.Constants.LevelFive) 
								|| (result == __global.Visuelembase.Constants.LevelZero))) {
						result = ((__global.Visuelembase.Constants.LevelZero & 4294967295));
						nnm = true;
						this.fzd(null, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
						return result;
					}
				}
				// For a dialog that is also an ElementOwner, CreateDialogState supplies a draw
				// state before gaj runs, and that state is installed with CloneSummary afterwards.
				if (((xob = (seo.Payload.Dialog as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner)) != null)) {
					xof = xob.CreateDialogState(qo, GlobalContext);
					// All results are masked to 32 bits, and both gaj calls pass NoIndex for the
					// two index arguments and 0 as the last one.
					result = (__global.Visuelembase.gaj(qo, fwh, fwq, fwj, ux, uy, acf, acg, ach, aci, __global.Visuelembase.Constants.NoIndex, __global.Visuelembase.Constants.NoIndex, ((int)((0))), GlobalContext) & 4294967295);
					qo.GlobalData.ChartMath.CloneSummary(xof, GlobalContext);
					xom = true;
				}
				else {
					result = (__global.Visuelembase.gaj(qo, fwh, fwq, fwj, ux, uy, acf, acg, ach, aci, __global.Visuelembase.Constants.NoIndex, __global.Visuelembase.Constants.NoIndex, ((int)((0))), GlobalContext) & 4294967295);
				}
				// LevelZero means this dialog was hit; it is recorded in uy.Visualisation so the
				// caller knows which dialog took the point.
				if ((result == __global.Visuelembase.Constants.LevelZero)) {
					uy.Visualisation = seo.Payload.Dialog;
					nnm = true;
				}
				// xom stays true after the first ElementOwner dialog, so the else branch is taken
				// for any later LevelOne result as well.
				if (((result != __global.Visuelembase.Constants.LevelOne) 
							|| (xom == false))) {
					this.fzd(null, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
				}
				else {
					xof.Clear(GlobalContext);
					qo.GlobalData.ChartMath.CloneSummary(xof, GlobalContext);
				}
				// A modal dialog ends the search: a hit keeps its result and a miss becomes
				// LevelFour, so dialogs below a modal one are never tested.
				if (seo.Payload.IsEnabled) {
					if ((nnm == false)) {
						result = ((__global.Visuelembase.Constants.LevelFour & 4294967295));
					}
					return result;
				}
				// A hit on a modeless dialog also ends the search; a miss moves on to the dialog
				// below.
				if (nnm) {
					return result;
				}
				mk = ((int)((mk - 1)));
			}
			// Reached when no dialog claimed the point, including when no dialogs are open.
			result = ((__global.Visuelembase.Constants.LevelOne & 4294967295));
			return result;
		}
		
		public virtual void fwk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Counter that wraps from 15 back to 0.
		/// </summary>
		public virtual bool fwl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// For example fve 15 becomes (15+1) % 16 = 0 and fve 3 becomes 4. The method always
			// returns false.
			bool ux = false;
			this.fve = ((short)((((this.fve + 1)) 
						% 16)));
			return ux;
		}
		
		/// <summary>
		/// Reads the dialog interface back out of every open dialog through fyq(false).
		/// </summary>
		public virtual void bea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.fyq(false, GlobalContext);
		}
		
		/// <summary>
		/// Horizontal alignment with the element ctl: 0 left, 1 centred, 2 right. For example, ctl
		/// 100..300 with a width of 80 centres at 200-40 = 160.
		/// </summary>
		public virtual bool fwm(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fyv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults fxm, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ctl, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cpw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Only the X coordinates of fyv and cpw are written; the Y values are left to the
			// caller.
			bool ux = false;
			// Step 0 aligns left: ctl 100 to 300 with width 80 gives 100 to 180.
			if ((fxm.Step == ((short)(0)))) {
				fyv.TopLeft.X = ((short)(ctl.TopLeft.X));
				fyv.BottomRight.X = ((short)((ctl.TopLeft.X + fxm.MaxWidth)));
			}
			else {
				// Both halves use integer division, so odd widths round down: ctl 100 to 301 with
				// width 80 gives 100+100-40 = 160 to 240.
				if ((fxm.Step == ((short)(1)))) {
					fyv.TopLeft.X = ((short)((ctl.TopLeft.X + ((short)(((ctl.BottomRight.X - ctl.TopLeft.X) 
											/ 2))))));
					fyv.TopLeft.X = ((short)((fyv.TopLeft.X - (fxm.MaxWidth / 2))));
					fyv.BottomRight.X = ((short)((fyv.TopLeft.X + fxm.MaxWidth)));
				}
				else {
					// Step 2 aligns right: ctl 100 to 300 with width 80 gives 220 to 300. Any
					// other Step leaves fyv's X values as they were.
					if ((fxm.Step == ((short)(2)))) {
						fyv.TopLeft.X = ((short)((ctl.BottomRight.X - fxm.MaxWidth)));
						fyv.BottomRight.X = ((short)(ctl.BottomRight.X));
					}
				}
			}
			// cpw.X always follows fyv's left edge, even when no Step matched.
			cpw.X = ((short)(fyv.TopLeft.X));
			return ux;
		}
		
		/// <summary>
		/// First flushes the areas recorded in fuy, grown by 10 pixels on each side. For example,
		/// 100,100–200,150 becomes 90,90–210,160. Then each open dialog reports its update areas,
		/// with acb advanced by that dialog's element count.
		/// </summary>
		public virtual bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Requires a bound client; the areas in fuy are shared by every client, so the first
			// client to run this flushes them all.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fbf = null;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] tuu = null;
			short tfo = ((short)(0));
			int mk = 0;
			bool tef = false;
			// The saved ForceRedraw value is put back after the invalidation loop, so the forced
			// value does not leak into the loop over dialogs.
			tef = this.csd.GlobalData.RedrawState.ForceRedraw;
			this.csd.GlobalData.RedrawState.ForceRedraw = true;
			mk = 0;
			// This loop runs to MaxClients inclusive, unlike the request loops that stop at
			// MaxClients-1.
			while ((mk <= __global.Visuelembase.VisuResultCodes.MaxClients)) {
				if (this.fuy[mk].bin) {
					this.fuy[mk].rd.vn.vf = ((short)((this.fuy[mk].rd.vn.vf - ((short)(10)))));
					this.fuy[mk].rd.vn.vg = ((short)((this.fuy[mk].rd.vn.vg - ((short)(10)))));
					this.fuy[mk].rd.vo.vf = ((short)((this.fuy[mk].rd.vo.vf + ((short)(10)))));
					this.fuy[mk].rd.vo.vg = ((short)((this.fuy[mk].rd.vo.vg + ((short)(10)))));
					this.csd.GlobalData.Canvas.Invalidate(this.fuy[mk].rd, GlobalContext);
					// The slot is freed after its area has been invalidated, so fym can reuse it.
					this.fuy[mk].bin = false;
				}
				mk = ((int)((mk + 1)));
			}
			this.csd.GlobalData.RedrawState.ForceRedraw = tef;
			mk = 0;
			// Dialogs are visited from the bottom up, each inside an fvu and fzd bracket with a
			// null render target and flags 0.
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				fbf = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if ((fbf.Payload.Dialog != __global.Visuelembase.Constants2.NullObject)) {
					this.fvu(null, fbf.Payload.Dialog, fbf.Payload.StateHandler, fbf.Payload.Timestamp, ((long)(0)), GlobalContext);
					// ForceRedraw is switched on before the topmost dialog reports and stays on
					// after the loop.
					if ((mk == (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
						this.csd.GlobalData.RedrawState.ForceRedraw = true;
					}
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tmp0 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
					PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] tmp1 = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(fbf.Payload.Dialog)).GetElementArray(tmp0, GlobalContext);
					tfo = tmp0.value;
					tuu = tmp1;
					// A new entry, marked by bit 1 of Offset in fzu, first has its whole element
					// range passed to gbz. With acb 10 and 5 elements the range is 10 to 15.
					if (((fbf.Payload.Offset & ((long)(1))) != ((long)(0)))) {
						__global.Visuelembase.gbz(acb, ((short)((acb + tfo))), this.csd, GlobalContext);
					}
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(fbf.Payload.Dialog)).GetUpdateRects(acb, GlobalContext);
					this.fzd(null, fbf.Payload.Dialog, fbf.Payload.StateHandler, fbf.Payload.Timestamp, ((long)(0)), GlobalContext);
					// acb moves on by each dialog's element count, so three dialogs with 4, 6 and
					// 3 elements starting at 0 report from 0, 4 and 10.
					acb = ((short)((acb + tfo)));
				}
				mk = ((int)((mk + 1)));
			}
			// Always returns true.
			ux = true;
			return ux;
		}
		
		/// <summary>
		/// Finds the first instance with the given name that is neither open nor queued to open for
		/// the bound client, starting at the index fzs returns. Returns null when the name is
		/// unknown or every matching instance is in use.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC cee(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aby, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			aby = aby.__getDeepCopy();
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ux = null;
			short tvf = ((short)(0));
			tvf = this.fzs(aby, GlobalContext);
			if (((tvf >= 0) 
						&& (tvf < this.fur.cvs(GlobalContext)))) {
				// efc false asks fwe for an instance not yet open; fwe also logs when none is
				// left.
				ux = this.fwe(tvf, false, GlobalContext);
			}
			return ux;
		}
		
		/// <summary>
		/// Refreshes the elements of every open dialog that is the client's current Animation
		/// visualisation, each inside an fvu and fzd bracket on the paint buffer. Always returns
		/// true.
		/// </summary>
		public virtual bool acc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC rd = null;
			mk = 0;
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				rd = seo.Payload.Dialog;
				if ((seo.Payload.Dialog != __global.Visuelembase.Constants2.NullObject)) {
					// rd holds the entry's dialog; only an entry whose dialog equals
					// Animation.Visualisation is updated.
					if ((this.csd.InputData.Animation.Visualisation == rd)) {
						// The push and pop use the client's paint buffer and flags 0 so
						// UpdateDialogElements runs in the dialog's own coordinates.
						this.fvu(this.csd.PaintBuffer, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
						__global.Visuelembase.UpdateDialogElements(seo.Payload.Dialog, this.csd, GlobalContext);
						this.fzd(this.csd.PaintBuffer, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
					}
				}
				mk = ((int)((mk + 1)));
			}
			ux = true;
			return ux;
		}
		
		public virtual void bcw(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hd bcv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		public virtual void fwr(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent gcc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Sends gcc first to the root visualisation fuw, which must not be null, and then to
			// every open dialog from the top down. Dialogs get no client binding or drawing
			// context here.
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fbf = null;
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.fuw)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(gcc)), GlobalContext);
			// When fxa calls this, the entry being closed has not yet been removed, so the closing
			// dialog receives the event too.
			mk = ((int)((this.fuu.Tracker.GetCount(GlobalContext) - 1)));
			while ((mk >= 0)) {
				fbf = this.fuu.Tracker.GetAt(mk, GlobalContext);
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(fbf.Payload.Dialog)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(gcc)), GlobalContext);
				mk = ((int)((mk - 1)));
			}
		}
		
		public virtual bool fws(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			return ux;
		}
		
		public virtual void fwt(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent dyl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState gcd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			// Turns dyl into a DialogClosed event that carries the request slot gcd in __Flags, so
			// receivers can see which request closed the dialog.
			dyl.__Flags = gcd;
			dyl.Source = ((__global.Cmpvisuhandler.EventKind.DialogClosed & 4294967295));
		}
		
		/// <summary>
		/// Processes the queued close requests for the current client. For each one it searches the
		/// open list from the top down, restores the dialog interface, notifies the caller, marks
		/// the old area for repaint and removes the entry.
		/// </summary>
		public virtual bool fxa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// A close request is applied once per matching open entry; the search breaks after the
			// first removal.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle wij = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle vcs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ich = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC seo = null;
			long ssx = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent stx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface gai = null;
			long wwy = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fmi xqk = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandParameters fom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandParameters(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hd bcv = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Chx qqq = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fbf = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner qca = null;
			ls = ((short)(0));
			// The slot loop stops at VisuResultCodes.MaxClients - 1, while fva holds 21 entries. This matches fyi,
			// bmv and fzo, so every request loop covers the same range.
			while ((ls <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
				// A slot whose client no longer matches its stored external id is freed and
				// skipped; fzu does the same, so whichever runs first frees it.
				if ((this.fva[ls].IsLocked == true)) {
					if ((__global.Visuelembase.Commands.Clients.MatchClientExternalId(this.fva[ls].ClientData, this.fva[ls].Sequence, GlobalContext) == false)) {
						this.fva[ls].IsLocked = false;
						ls = ((short)((ls + 1)));
						continue;
					}
				}
				// A bit-64 slot passes this test for any client, so one close can be applied to
				// each client in turn.
				if ((((this.fva[ls].IsLocked == true) 
							&& (this.fva[ls].ClientData == this.csd)) 
							|| ((this.fva[ls].OffsetX & ((long)(64))) != ((long)(0))))) {
					// Input Scale is set to 1 for every slot that passes, even before a matching
					// dialog is found.
					this.csd.InputData.Scale = ((short)(1));
					// Only close requests are handled here; open requests are left for fzu.
					if ((this.fva[ls].IsVisible == false)) {
						// The search runs from the top entry down, so when a dialog appears twice
						// the upper entry is closed first.
						mk = ((int)((this.fuu.Tracker.GetCount(GlobalContext) - 1)));
						while ((mk >= 0)) {
							fbf = this.fuu.Tracker.GetAt(mk, GlobalContext);
							// fys matches a close slot against this open entry. The match succeeds
							// when the slot is for the same client, or when bit 64 is set, for any
							// client.
							if (this.fys(this.csd, this.fva[ls], fbf.Payload.Dialog, GlobalContext)) {
								// Timers and bindings of the client input are reset before the
								// dialog is closed.
								this.csd.InputData.Timers.Reset(GlobalContext);
								PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuInputData btz = this.csd.InputData;
								this.csd.InputData.Bindings.Reset(btz, GlobalContext);
								// OnDialogClosing is called for a modal dialog or for one that is
								// an ElementOwner; the qca assignment only serves the type test.
								if ((fbf.Payload.IsEnabled || ((qca = (fbf.Payload.Dialog as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner)) != null))) {
									this.csd.GlobalData.Application.OnDialogClosing(GlobalContext);
								}
								PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState tmp4 = this.fva[ls];
								bool tmp5 = this.fvx(tmp4, GlobalContext);
								if (tmp5) {
									// A broadcast close (bit 64) is skipped for a client whose ecf
									// has already reached the slot's stamp. Any other close frees
									// its slot as soon as it is matched.
									if ((this.csd.GlobalData.DialogElements.Timestamp >= this.fva[ls].Extent)) {
										mk = ((int)((mk - 1)));
										continue;
									}
								}
								else {
									this.fva[ls].IsLocked = false;
								}
								// Writing Extent into the client's Timestamp is what makes the
								// bit-64 check skip this request for this client next time. For
								// example Extent 7 and Timestamp 5: the close runs and Timestamp
								// becomes 7; next time 7 >= 7 skips it.
								this.csd.GlobalData.RedrawState.FocusChanged = true;
								this.csd.GlobalData.DialogElements.Timestamp = ((this.fva[ls].Extent & 4294967295));
								// Closing the modal dialog named "FileOpenSave" clears fux and
								// runs the CommandTags.FileDialogClose command. fzb runs the same command while fux stays
								// set.
								if ((this.fva[ls].IsEnabled && ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(this.fva[ls].Dialog)).GetName(false, GlobalContext).Equals("FileOpenSave"))) {
									this.fux = false;
									wwy = (__global.Visuelembase.EventFlags.ParentContext.ExecuteByTag(__global.Visuelembase.VisuConstants2.CommandL, ((PELTELOR.ElreVia.VisuGenerated.IVisu_InternCommandParameters)(fom)), GlobalContext) & 4294967295);
								}
								// The client's Animation state is restored from the copy that fzu
								// took when this dialog was opened, and marked dirty.
								this.csd.InputData.Animation = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState)(fbf.Payload.Initializer.__getDeepCopy(GlobalContext)));
								this.csd.InputData.Animation.IsDirty = true;
								// The dialog, its flags and its stored rectangle are read before
								// the entry is removed.
								seo = fbf.Payload.Dialog;
								ssx = ((fbf.Payload.Timestamp & 4294967295));
								vcs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(fbf.Payload.StateHandler.__getDeepCopy(GlobalContext)));
								// fwb is given the dialog's result from GetResult together with
								// the interface and the entry's Owner.
								gai = this.GetClientInterface(seo, this.csd, GlobalContext);
								this.fwb(seo, gai, fbf.Owner, seo.GetResult(GlobalContext), GlobalContext);
								// The callbacks stored on the open entry are copied back into the
								// slot, so the ones set when the dialog was opened are used, not
								// any on the close request.
								this.fva[ls].Element = fbf.Payload.Element;
								this.fva[ls].Style = fbf.Payload.ElementLink;
								this.fva[ls].Payload = fbf.Payload.Payload;
								// With no bum callback, the close is sent as a synthetic Fd.aks
								// event through fwr to the root visualisation and to every open
								// dialog. Otherwise the callback is invoked, using chy when it is
								// a Chx and chz is set.
								if ((this.fva[ls].Style == __global.Visuelembase.Constants2.NullObject)) {
									PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent tmp6 = stx;
									PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState tmp7 = this.fva[ls];
									// fwt writes the slot and the DialogClosed kind into stx
									// before fwr sends it.
									this.fwt(tmp6, tmp7, GlobalContext);
									this.fwr(stx, GlobalContext);
								}
								else {
									if ((((qqq = (this.fva[ls].Style as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Chx)) != null) 
												&& (this.fva[ls].Payload != __global.Visuelembase.Constants2.NullObject))) {
										qqq.chy(this.fva[ls].Dialog, this.fva[ls].ClientData, this.fva[ls].Payload, GlobalContext);
									}
									else {
										this.fva[ls].Style.buf(this.fva[ls].Dialog, this.fva[ls].ClientData, GlobalContext);
									}
								}
								// Reading the dialog interface back (fyq(false)) comes before the
								// entry is removed from the list, while the dialog can still be
								// found.
								this.fyq(false, GlobalContext);
								// The area the dialog covered is computed from its size, stored
								// rectangle and flags, with the same placement rules as when it
								// was opened.
								ich = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(fbf.Payload.Dialog)).GetSize(GlobalContext)));
								// fym queues both the dialog's surrounding area and this rectangle
								// for repaint in fuy.
								wij = this.fxr(ich, vcs, ssx, (this.csd.IsPending & this.csd.HasFocus), GlobalContext);
								this.fym(fbf.Payload.Dialog, vcs, wij, fbf.Payload.Timestamp, GlobalContext);
								// The entry is removed only after its area has been queued for
								// repaint. The break afterwards is needed because the list indices
								// have shifted.
								this.fuu.Tracker.RemoveAt(mk, GlobalContext);
								((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(seo)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.csd)), GlobalContext);
								// gci is called with false here and with true in fzu when a dialog
								// is opened.
								__global.Visuelembase.gci(seo, false, true, GlobalContext);
								// Leaves the search for this slot; the outer loop goes on with the
								// next slot.
								break;
							}
							mk = ((int)((mk - 1)));
						}
					}
				}
				ls = ((short)((ls + 1)));
			}
			// ux is never set, so fxa returns false.
			return ux;
		}
		
		public virtual bool fxb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			return ux;
		}
		
		public virtual bool fxf(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cun fxg = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cup ssc = null;
			PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper bou = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
			// Asks cef for the bound client and drops the modal flag it writes.
			bool vk = this.cef(this.csd, abv, bou, GlobalContext);
			ux = vk;
			return ux;
		}
		
		/// <summary>
		/// Computes the rectangle for a dialog placed without an explicit position. The result
		/// depends on three cases: a configuration switch that pins the dialog at 0,0 with its own
		/// size; bit 2 of the flags, which defers to gcm; or centring within fyt with proportional
		/// shrinking when the dialog is larger.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fxk(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fyt, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bzg, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fzw, long bjl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Example with fyt 0,0 to 799,599 wide enough and a dialog of 400 by 300: both axes
			// fit and the dialog is centred on each.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			// Both arguments are replaced by copies, since bzg is changed below and callers pass
			// their own objects.
			fyt = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(fyt.__getDeepCopy(GlobalContext)));
			bzg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(bzg.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ux = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fxm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			float fxn = ((float)(1));
			bool fxo = false;
			bool fxp = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fyr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// When the setting is on (default IsFeatureOneEnabled), the dialog sits at 0,0 with
			// its own size: 400 by 300 gives 0,0 to 399,299.
			if (__global.Visuelembase.Commands.SettingsManager.GetBoolValue(__global.Visuelembase.VariableNames.FixDialogPositionKey.GetString(), __global.Visuelembase.VariableNames.IsFeatureOneEnabled, GlobalContext)) {
				fxm.TopLeft.X = ((short)(0));
				fxm.TopLeft.Y = ((short)(0));
				fxm.BottomRight.X = ((short)((bzg.X - 1)));
				fxm.BottomRight.Y = ((short)((bzg.Y - 1)));
				ux = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(fxm.__getDeepCopy(GlobalContext)));
				return ux;
			}
			// Bit 2 of the flags hands placement to gcm, which works from the edit-box position,
			// fuv and the dialog size rather than from fyt.
			if (((bjl & __ConversionFunctions.INT_TO_DWORD(2)) != ((long)(0)))) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper tmp8 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				if ((null != fzw)) {
					tmp8.value = fzw.value;
				}
				// fzw can be null, as from acd, so its value is copied in and out only when it is
				// present.
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp9 = __global.Visuelembase.gcm(this.csd.InputData.EditboxInput.erl(GlobalContext), this.fuv, bzg, tmp8, GlobalContext);
				if ((null != fzw)) {
					fzw.value = tmp8.value;
				}
				ux = tmp9;
			}
			else {
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp10 = fyt;
				// fyr holds the extent that eba derives from fyt, and each axis of the dialog is
				// compared against it.
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmp11 = __global.Visuelembase.eba(tmp10, GlobalContext);
				fyr = tmp11;
				// Centring example: an area 800 wide and a dialog 400 wide give a left edge of
				// (800-400)/2 = 200 plus the area's own left edge.
				if ((fyr.X >= bzg.X)) {
					fxm.TopLeft.X = ((short)(((((short)(((fyr.X - bzg.X) 
											/ 2)))) + fyt.TopLeft.X)));
					// The right edge is inclusive: left 200 and width 400 give 200 to 599.
					fxm.BottomRight.X = ((short)((fxm.TopLeft.X + ((short)((bzg.X - 1))))));
				}
				else {
					// A dialog that is too wide spans the whole width of fyt, and fxo records that
					// the width overflowed.
					fxm.TopLeft.X = ((short)(fyt.TopLeft.X));
					fxm.BottomRight.X = ((short)(fyt.BottomRight.X));
					// The caller's flag is cleared whenever the dialog has to be shrunk to fit.
					if ((fzw != __global.Visuelembase.Constants2.NullObject)) {
						fzw.value = false;
					}
					fxo = true;
				}
				if ((fyr.Y >= bzg.Y)) {
					fxm.TopLeft.Y = ((short)(((((short)(((fyr.Y - bzg.Y) 
											/ 2)))) + fyt.TopLeft.Y)));
					fxm.BottomRight.Y = ((short)((fxm.TopLeft.Y + ((short)((bzg.Y - 1))))));
				}
				else {
					fxm.TopLeft.Y = ((short)(fyt.TopLeft.Y));
					fxm.BottomRight.Y = ((short)(fyt.BottomRight.Y));
					// When only the height is too large, the width is scaled by the same ratio.
					// For example, an area 300 high and a dialog 600 high give a ratio of 0.5, so
					// a dialog 400 wide becomes 200 wide, centred horizontally.
					if ((fxo == false)) {
						fxn = ((float)((((fyr.Y * ((float)(1)))) 
										/ bzg.Y)));
						// REAL_TO_INT converts the scaled width back to an integer; here the right
						// edge is left plus width, without the -1 used when the dialog fits.
						bzg.X = __ConversionFunctions.REAL_TO_INT(((float)(((bzg.X * fxn)))));
						fxm.TopLeft.X = ((short)(((((short)(((fyr.X - bzg.X) 
												/ 2)))) + fyt.TopLeft.X)));
						// When both width and height overflow, neither axis is scaled and the
						// dialog fills fyt.
						fxm.BottomRight.X = ((short)((fxm.TopLeft.X + bzg.X)));
					}
					if ((fzw != __global.Visuelembase.Constants2.NullObject)) {
						fzw.value = false;
					}
					fxp = true;
				}
				// The reverse case. When only the width overflows, the height is scaled by fyr.vf
				// / bzg.vf, and the dialog is then centred vertically.
				if (((fxp == false) 
							&& (fxo == true))) {
					fxn = ((float)((((fyr.X * ((float)(1)))) 
									/ bzg.X)));
					bzg.Y = __ConversionFunctions.REAL_TO_INT(((float)(((bzg.Y * fxn)))));
					fxm.TopLeft.Y = ((short)(((((short)(((fyr.Y - bzg.Y) 
											/ 2)))) + fyt.TopLeft.Y)));
					fxm.BottomRight.Y = ((short)((fxm.TopLeft.Y + bzg.Y)));
				}
				// A copy of fxm is returned, so the caller owns the result.
				ux = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(fxm.__getDeepCopy(GlobalContext)));
			}
			return ux;
		}
		
		public virtual void fxo(long nb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fvl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Paints one open-dialog entry inside an fvu and fzd bracket on the paint buffer,
			// passing nb on to both.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool fxr = true;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots fxs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fxt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.fvu(this.csd.PaintBuffer, fvl.Payload.Dialog, fvl.Payload.StateHandler, fvl.Payload.Timestamp, nb, GlobalContext);
			// With bit 65536 set, the dialog is painted only when DrawRegion accepts its area;
			// without the bit it is always painted.
			if (((nb & ((long)(65536))) == ((long)(65536)))) {
				fxr = false;
				// The area runs from the stored top-left to top-left plus size. For example 100,50
				// and a size of 200 by 80 give corners 100,50 and 300,130.
				fxt = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(fvl.Payload.Dialog)).GetSize(GlobalContext)));
				fxt.X = ((short)((fvl.Payload.StateHandler.TopLeft.X + fxt.X)));
				fxt.Y = ((short)((fvl.Payload.StateHandler.TopLeft.Y + fxt.Y)));
				__global.Visuelembase.SetRectangleCorners(fvl.Payload.StateHandler.TopLeft, fxt, fxs, GlobalContext);
				if (this.csd.GlobalData.ChartMath.DrawRegion(fxs, this.csd, GlobalContext)) {
					fxr = true;
				}
			}
			if ((fxr == true)) {
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(fvl.Payload.Dialog)).Paint(nb, GlobalContext);
			}
			// The context is popped whether or not the dialog was painted.
			this.fzd(this.csd.PaintBuffer, fvl.Payload.Dialog, fvl.Payload.StateHandler, fvl.Payload.Timestamp, nb, GlobalContext);
		}
		
		public virtual bool fxp(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Returns true when a close request for this dialog and client is already queued; bmv
			// uses it to avoid queuing a second one.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			ls = ((short)(0));
			while ((ls <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
				// Only used slots that are close requests count; open requests and bit-64 flags
				// are not checked here.
				if ((this.fva[ls].IsLocked == true)) {
					if ((this.fva[ls].IsVisible == false)) {
						if ((this.fva[ls].ClientData == abs)) {
							if ((this.fva[ls].Dialog == abv)) {
								ux = true;
								return ux;
							}
						}
					}
				}
				ls = ((short)((ls + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Computes and returns a copy of a dialog's on-screen rectangle. A zero rectangle (per
		/// dub) is laid out by fxk; otherwise the given top-left corner is kept and the dialog's
		/// size is added, scaled through fzx when the client uses scaling. With scaling on (agn),
		/// the result is also passed to sx.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fxr(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bzg, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ach, long agl, bool agn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			// bzg is copied so that the caller's point is left unchanged.
			bzg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(bzg.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ux = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool fxo = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC cll = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fwb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fwc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fxu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			fxo = true;
			// fwc starts as a copy of fuv, so fuv itself stays unchanged.
			fwc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fuv.__getDeepCopy(GlobalContext)));
			// With agn set, placement is done against the current visualisation's size from 0,0
			// instead of fuv, as in fvu.
			if (agn) {
				cll = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)(__global.Visuelembase.Commands.Port)).GetCurrentVisu(this.csd, GlobalContext);
				fwb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(cll.GetSize(GlobalContext)));
				fwc.TopLeft.X = ((short)(0));
				fwc.TopLeft.Y = ((short)(0));
				fwc.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(fwb.__getDeepCopy(GlobalContext)));
			}
			// The branches here match fvu, so the rectangle computed for repaint is the one the
			// dialog was drawn in.
			if (__global.Visuelembase.dub(ach, GlobalContext)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper tmp0 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				tmp0.value = fxo;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp1 = this.fxk(fwc, bzg, tmp0, agl, GlobalContext);
				fxo = tmp0.value;
				ux = tmp1;
			}
			else {
				if (agn) {
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper tmp2 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					tmp2.value = fxo;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp3 = __global.Visuelembase.fzx(fwc, bzg, tmp2, GlobalContext);
					fxo = tmp2.value;
					ux = tmp3;
					// The scaled rectangle's BottomRight serves as the size added to ach's
					// top-left.
					this.fzc(ux, ach, ux.BottomRight, GlobalContext);
				}
				else {
					this.fzc(ux, ach, bzg, GlobalContext);
				}
			}
			// With agn set the rectangle is also passed through TransformRect before it is
			// returned.
			if (agn) {
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp4 = ux;
				this.csd.GlobalData.ChartMath.TransformRect(tmp4, GlobalContext);
			}
			// Returns a copy, so later changes by the caller do not reach ux.
			fxu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(ux.__getDeepCopy(GlobalContext)));
			return fxu;
		}
		
		/// <summary>
		/// Sets fuz to 0 and returns false.
		/// </summary>
		public virtual bool Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC fbx = null;
			this.fuz = 0;
			return ux;
		}
		
		public virtual bool bmu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Walks every client: BeginIteration first, then GetNextClient until it gives
			// NullObject. ssx tracks the smallest DialogElements.Timestamp, with 0 treated as not
			// yet set, so timestamps 5, 3 and 8 give 5, 3 and 3.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs = null;
			long ssx = ((long)(0));
			short ls = ((short)(0));
			short btl = ((short)(0));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString vqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fir = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__global.Visuelembase.Commands.ClientManager)).BeginIteration(GlobalContext);
			abs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__global.Visuelembase.Commands.ClientManager)).GetNextClient(GlobalContext)));
			while ((abs != __global.Visuelembase.Constants2.NullObject)) {
				if ((ssx == ((long)(0)))) {
					ssx = ((abs.GlobalData.DialogElements.Timestamp & 4294967295));
				}
				else {
					ssx = ((global::System.Math.Min(ssx, abs.GlobalData.DialogElements.Timestamp) & 4294967295));
				}
				abs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__global.Visuelembase.Commands.ClientManager)).GetNextClient(GlobalContext)));
			}
			return ux;
		}
		
		/// <summary>
		/// Routes an input event from the topmost dialog downwards. A dialog with flag bit 4
		/// absorbs it immediately. A modal dialog stops propagation, but reports it as unhandled
		/// for the Fd.awi and Fd.akp event types.
		/// </summary>
		public virtual bool fyd(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Requires a bound client. A dialog hit further up never passes the event to dialogs
			// below it.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fyc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement beq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState gag = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState(GlobalContext);
			bool tef = false;
			// Starts at the top entry; with no open dialogs the loop is skipped and false is
			// returned.
			mk = ((int)((this.fuu.Tracker.GetCount(GlobalContext) - 1)));
			while ((mk >= 0)) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				// A flag bit 4 entry absorbs the event before any binding or context push, so no
				// fzd is needed.
				if (((seo.Payload.Timestamp & ((long)(4))) != ((long)(0)))) {
					ux = true;
					return ux;
				}
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(seo.Payload.Dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.csd)), GlobalContext);
				// fyc holds the current context; when it has a transform and the client is not
				// pending, the transform is replaced by a fresh ZoomableElement for the dialog and
				// restored afterwards.
				fyc = this.csd.GlobalData.ChartMath.GetDrawContext(GlobalContext);
				tef = fyc.HasTransform(GlobalContext);
				if ((tef && (this.csd.IsPending == false))) {
					this.csd.GlobalData.ChartMath.CloneSummary(beq, GlobalContext);
				}
				// fvu and fzd bracket the delivery with a null target and flags 0, so the dialog
				// sees the event in its own coordinates.
				this.fvu(null, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
				// The event cache is cleared before each dialog, so one dialog's cached state does
				// not reach the next.
				__global.Visuelembase.ClearEventCache(this.csd.InputData.Styles, GlobalContext);
				this.fvw(true, gag, seo.Payload.Dialog, seo.Payload.Sequence, GlobalContext);
				// fvw is called with true before HandleInput and false after it.
				ux = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(seo.Payload.Dialog)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(vk)), GlobalContext);
				this.fvw(false, gag, seo.Payload.Dialog, seo.Payload.Sequence, GlobalContext);
				this.fzd(null, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
				// Restores the saved context under the same condition as the replacement.
				if ((tef && (this.csd.IsPending == false))) {
					this.csd.GlobalData.ChartMath.CloneSummary(fyc, GlobalContext);
				}
				// A modal dialog stops the walk whether or not it handled the event.
				if (seo.Payload.IsEnabled) {
					ux = true;
					if ((vk.Source == __global.Cmpvisuhandler.EventKind.MeasureResult)) {
						ux = false;
					}
					if ((vk.Source == __global.Cmpvisuhandler.EventKind.akp)) {
						ux = false;
					}
					return ux;
				}
				// A modeless dialog that handled the event also stops the walk; otherwise the next
				// lower dialog gets it.
				if (ux) {
					return ux;
				}
				mk = ((int)((mk - 1)));
			}
			return ux;
		}
		
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC fye(int ls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Maps a registry index to a dialog.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ux = null;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC ji = null;
			// Returns null when the registry has nothing at ls or when the entry is not an
			// IVisualisationDialogIEC, because of the as-cast.
			ji = this.fur.GetVisualization(ls, GlobalContext);
			if ((ji != __global.Visuelembase.Constants2.NullObject)) {
				ux = ji as PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC;
			}
			return ux;
		}
		
		/// <summary>
		/// Claims the first free request slot for an open request and returns its index, or -1 when
		/// all slots up to VisuResultCodes.MaxClients - 1 are taken. The slot is marked as an open request (fvi true)
		/// and stamped with the current fvc value and the client's cza value, so a later pass can
		/// drop it if the client has changed.
		/// </summary>
		public virtual short fyi(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, bool bou, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Edf abx, long bov, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Used by every open variant; the caller fills the four callback fields afterwards.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			short ux = 0;
			short ls = 0;
			int mk = 0;
			long fqz = 0;
			long fql = 0;
			bool tt = false;
			ls = ((short)(0));
			// Slots are scanned from 0, so the lowest free slot is taken.
			while ((ls <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
				if ((this.fva[ls].IsLocked == false)) {
					this.fva[ls].Dialog = bcx;
					this.fva[ls].ClientData = abs;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 fut = abs;
					// The client's external id is stored in Sequence so that fzu and fxa can free
					// the slot if the client changes.
					long wyq = __global.Visuelembase.Commands.Clients.GetClientExternalId(fut, GlobalContext);
					fql = ((wyq & 4294967295));
					this.fva[ls].Sequence = ((fql & 4294967295));
					// Without a rectangle the slot's Handler is set to all zero instead of copied.
					if ((og != __global.Visuelembase.Constants2.NullObject)) {
						this.fva[ls].Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(og.__getDeepCopy(GlobalContext)));
					}
					else {
						this.fva[ls].Handler.vn.vf = ((short)(0));
						this.fva[ls].Handler.vn.vg = ((short)(0));
						this.fva[ls].Handler.vo.vf = ((short)(0));
						this.fva[ls].Handler.vo.vg = ((short)(0));
					}
					// IsEnabled keeps the modal flag, IsVisible true marks an open request and
					// IsLocked takes the slot.
					this.fva[ls].IsEnabled = bou;
					this.fva[ls].IsVisible = true;
					this.fva[ls].IsLocked = true;
					this.fva[ls].Layout = abx;
					// Bit 64 is cleared from the caller's flags, so an open request never carries
					// the bit that bmv sets for close requests and fvx reports.
					bov = ((bov & ((long)(-65))));
					this.fva[ls].OffsetX = ((bov & 4294967295));
					// The stamp from fvc lets fzu and fxa tell whether this client has already
					// seen the request.
					this.fva[ls].Extent = ((this.fvc & 4294967295));
					ux = ls;
					// With no fvd set, the client is flagged through aac.ado so that it processes
					// the queued request.
					if ((this.fvd == __global.Visuelembase.Constants2.NullObject)) {
						__global.Visuelembase.Commands.ItemHolder.Activate(abs, GlobalContext);
					}
					return ux;
				}
				ls = ((short)((ls + 1)));
			}
			// All slots up to MaxClients-1 are taken.
			ux = -1;
			return ux;
		}
		
		public virtual void fyj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fyn, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fvn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// fyn gets a zero offset and, for a pending client, the current context's scale,
			// otherwise 1:1; fvn receives a copy of the current context so the caller can restore
			// it.
			fyn.SetOffset(((float)(0)), ((float)(0)), GlobalContext);
			fvn.__MOVE(this.csd.GlobalData.ChartMath.GetDrawContext(GlobalContext), GlobalContext);
			if (this.csd.IsPending) {
				fyn.SetScale(((float)(fvn.ScaleX)), ((float)(fvn.ScaleY)), GlobalContext);
			}
			else {
				fyn.SetScale(((float)(1)), ((float)(1)), GlobalContext);
			}
		}
		
		/// <summary>
		/// Records the dialog's old surrounding rectangle, shrunk by one pixel, and its new
		/// rectangle csz in the free fuy slots so that GetUpdateRects repaints both. The old area
		/// is skipped when Ia reports it against csz. When no slot is free the area is dropped.
		/// </summary>
		public virtual bool fym(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rj, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle csz, long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Both rectangles are queued, so the uncovered old area and the new area are both
			// repainted.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			// Both rectangles are copied so the caller's objects stay unchanged.
			rj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rj.__getDeepCopy(GlobalContext)));
			csz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(csz.__getDeepCopy(GlobalContext)));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle at = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			int mk = 0;
			// The surrounding rectangle is transformed while the dialog's own context is pushed,
			// using rj as its position and nb as its flags.
			at = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).GetSurroundingRect(GlobalContext)));
			this.fvu(this.csd.PaintBuffer, abv, rj, nb, ((long)(0)), GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp12 = at;
			this.csd.GlobalData.ChartMath.TransformRect(tmp12, GlobalContext);
			this.fzd(this.csd.PaintBuffer, abv, rj, nb, ((long)(0)), GlobalContext);
			// Shrinking by one pixel turns the right and bottom edges into inclusive coordinates.
			at.BottomRight.X = ((short)((at.BottomRight.X - ((short)(1)))));
			at.BottomRight.Y = ((short)((at.BottomRight.Y - ((short)(1)))));
			// The old area is queued only when Ia returns false for it against csz.
			if ((__global.Visuelembase.Ia(at, csz, GlobalContext) == false)) {
				mk = 0;
				// Takes the first free slot from 0 to MaxClients inclusive.
				while ((mk <= __global.Visuelembase.VisuResultCodes.MaxClients)) {
					if ((this.fuy[mk].bin == false)) {
						this.fuy[mk].rd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(at.__getDeepCopy(GlobalContext)));
						this.fuy[mk].bin = true;
						break;
					}
					mk = ((int)((mk + 1)));
				}
			}
			mk = 0;
			// A second scan, so the new area takes the next free slot after the old one; if none
			// is free it is not queued.
			while ((mk <= __global.Visuelembase.VisuResultCodes.MaxClients)) {
				if ((this.fuy[mk].bin == false)) {
					this.fuy[mk].rd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(csz.__getDeepCopy(GlobalContext)));
					this.fuy[mk].bin = true;
					break;
				}
				mk = ((int)((mk + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Delivers an event only to the dialog whose ecj id equals the value from fvv. The display
		/// transform is reset to a 1:1 scale around HandleInput and restored afterwards.
		/// </summary>
		public virtual bool fyp(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Requires a bound client.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState gag = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState(GlobalContext);
			int rph = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fsn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner qca = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent qxm = vk;
			// The value from the list's edq goes through fvv, and rph keeps its low 16 bits for
			// comparison with Mode.
			int tmp0 = this.fvv(this.fuu.edq(GlobalContext), qxm, GlobalContext);
			rph = ((tmp0 & 65535));
			mk = ((int)((this.fuu.Tracker.GetCount(GlobalContext) - 1)));
			while ((mk >= 0)) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				// Mode was set from the request's Level when fzu opened the entry.
				if ((seo.Payload.Mode == rph)) {
					// A flag bit 4 entry absorbs the event with nothing delivered.
					if (((seo.Payload.Timestamp & ((long)(4))) != ((long)(0)))) {
						ux = true;
						return ux;
					}
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(seo.Payload.Dialog)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.csd)), GlobalContext);
					__global.Visuelembase.ClearEventCache(this.csd.InputData.Styles, GlobalContext);
					this.fvw(true, gag, seo.Payload.Dialog, seo.Payload.Sequence, GlobalContext);
					// fom keeps the current context to be restored after HandleInput.
					fom = this.csd.GlobalData.ChartMath.GetDrawContext(GlobalContext);
					fsn.SetWithDivisors(((float)(0)), ((float)(0)), ((float)(fom.ScaleX)), ((float)(fom.ScaleY)), ((float)(1)), ((float)(1)), GlobalContext);
					this.csd.GlobalData.ChartMath.CloneSummary(fsn, GlobalContext);
					// cnm and cny bracket the delivery on the paint buffer with the entry's Mode.
					this.csd.PaintBuffer.cnm(seo.Payload.Mode, GlobalContext);
					ux = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(seo.Payload.Dialog)).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(vk)), GlobalContext);
					this.csd.PaintBuffer.cny(seo.Payload.Mode, GlobalContext);
					this.csd.GlobalData.ChartMath.CloneSummary(fom, GlobalContext);
					this.fvw(false, gag, seo.Payload.Dialog, seo.Payload.Sequence, GlobalContext);
					// The first matching entry ends the search; a modal one reports true unless
					// the event is a MeasureResult.
					if (seo.Payload.IsEnabled) {
						ux = true;
						if ((vk.Source == __global.Cmpvisuhandler.EventKind.MeasureResult)) {
							ux = false;
						}
						return ux;
					}
					return ux;
				}
				// Reached for each entry whose Mode does not match. With an active owner set, a
				// mouse-down goes to it at the first non-matching entry and the search ends.
				qca = this.GetActiveElement(GlobalContext);
				if (((qca != __global.Visuelembase.Constants2.NullObject) 
							&& (vk.Source == __global.Cmpvisuhandler.EventKind.MouseDown))) {
					this.HandleElementAction(qca, GlobalContext);
					ux = true;
					return ux;
				}
				mk = ((int)((mk - 1)));
			}
			return ux;
		}
		
		public virtual bool bjm(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Epl bjn, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Sends the DialogProperties request with bjn to the dialog, after giving it the
			// client's dialog interface when there is one. Returns false.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo lt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface gai = null;
			lt.RequestedInfo = __global.Visuelembase.InfoCodeSet.DialogProperties;
			if ((abv != __global.Visuelembase.Constants2.NullObject)) {
				// bjn travels as Param1Object of the info request.
				lt.Param1Object = bjn;
				gai = this.GetClientInterface(abv, this.csd, GlobalContext);
				if ((gai != __global.Visuelembase.Constants2.NullObject)) {
					abv.SetDialogInterface(gai, GlobalContext);
				}
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)(lt)), GlobalContext);
			}
			return ux;
		}
		
		public virtual bool CloseDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			// Flags 0 mean the close applies only to this client and carries no bit 64.
			ux = this.bmv(abv, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(abs)), 0, GlobalContext);
			return ux;
		}
		
		/// <summary>
		/// Walks every open dialog and binds it to the current client. It then pushes the client's
		/// dialog interface into the dialog when the argument is true, or pulls it out when false.
		/// Dialogs without an interface are skipped.
		/// </summary>
		public virtual bool fyq(bool bin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv = null;
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface gai = null;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			// Entries are visited from the bottom up; empty dialogs are skipped.
			mk = 0;
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if ((seo.Payload.Dialog != __global.Visuelembase.Constants2.NullObject)) {
					abv = seo.Payload.Dialog;
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.csd)), GlobalContext);
					// The interface is obtained per dialog for the bound client.
					gai = this.GetClientInterface(abv, this.csd, GlobalContext);
					if ((gai != __global.Visuelembase.Constants2.NullObject)) {
						if (bin) {
							abv.SetDialogInterface(gai, GlobalContext);
						}
						else {
							abv.GetDialogInterface(gai, GlobalContext);
						}
					}
				}
				mk = ((int)((mk + 1)));
			}
			ux = true;
			return ux;
		}
		
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Reports whether a point lies outside the topmost modal dialog, in which case the result
		/// is false. With no modal dialog it always returns true.
		/// </summary>
		public virtual bool acd(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The event position comes from GetEventPoint, and the dialog's rectangle is rebuilt
			// the same way as in fvu.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ps = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fws = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle vcs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint nem = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			// Scans from the top; only the first modal dialog found is tested.
			mk = ((int)((this.fuu.Tracker.GetCount(GlobalContext) - 1)));
			while ((mk >= 0)) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if ((seo.Payload.IsEnabled == true)) {
					ps = __global.Visuelembase.GetEventPoint(vk, GlobalContext);
					nem = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(seo.Payload.Dialog)).GetSize(GlobalContext)));
					vcs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(seo.Payload.StateHandler.__getDeepCopy(GlobalContext)));
					// dub chooses placement by fxk over fuv with the entry's flags, or the stored
					// top-left plus size through fzc.
					if (__global.Visuelembase.dub(vcs, GlobalContext)) {
						fws = this.fxk(this.fuv, nem, null, seo.Payload.Timestamp, GlobalContext);
					}
					else {
						this.fzc(fws, vcs, nem, GlobalContext);
					}
					// A point inside the modal dialog gives false; a point outside it gives true.
					if (__global.Visuelembase.IsPointInRect(ps, fws, GlobalContext)) {
						ux = false;
					}
					else {
						ux = true;
					}
					return ux;
				}
				mk = ((int)((mk - 1)));
			}
			ux = true;
			return ux;
		}
		
		/// <summary>
		/// Returns true when the dialog is open for the client or queued to open for it, and writes
		/// its modal flag to bou. An open entry is found before a pending request.
		/// </summary>
		public virtual bool cef(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper bou, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The modal flag is written only on a match; on false bou keeps its value.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList2 gbt = null;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			// A null client gives false at once.
			if ((qo == __global.Visuelembase.Constants2.NullObject)) {
				ux = false;
				return ux;
			}
			gbt = qo.GlobalData.DialogElements;
			mk = 0;
			// The open list is checked first, from the bottom up, so an open entry wins over a
			// queued open.
			while ((mk <= (gbt.Tracker.GetCount(GlobalContext) - 1))) {
				seo = gbt.Tracker.GetAt(mk, GlobalContext);
				if (((seo != __global.Visuelembase.Constants2.NullObject) 
							&& (seo.Payload.Dialog == abv))) {
					ux = true;
					bou.value = seo.Payload.IsEnabled;
					return ux;
				}
				mk = ((int)((mk + 1)));
			}
			mk = 0;
			// Only queued open requests count; close requests are ignored.
			while ((mk <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
				if (this.fva[mk].IsLocked) {
					if (this.fva[mk].IsVisible) {
						if (((this.fva[mk].ClientData == qo) 
									&& (this.fva[mk].Dialog == abv))) {
							ux = true;
							bou.value = this.fva[mk].IsEnabled;
							return ux;
						}
					}
				}
				mk = ((int)((mk + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Matches a close slot against an open dialog. Open requests never match. A bit-64 slot
		/// matches the same dialog for any client.
		/// </summary>
		public virtual bool fys(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState gch, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			// An open request (IsVisible true) never matches.
			if (gch.IsVisible) {
				return ux;
			}
			ux = true;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState tmp2 = gch;
			// A close with bit 64 matches by dialog alone, whatever client it was queued for.
			bool tmp3 = this.fvx(tmp2, GlobalContext);
			if ((tmp3 && (bcx == gch.Dialog))) {
				return ux;
			}
			// Without bit 64, both client and dialog must match.
			if (((gch.ClientData == qo) 
						&& (bcx == gch.Dialog))) {
				return ux;
			}
			ux = false;
			return ux;
		}
		
		/// <summary>
		/// Places a dialog next to element bow, above it (fua 0), below it (fua 1), or below with a
		/// fallback to above (fua 2). fwm then sets the horizontal alignment. The result is written
		/// to cpu, and its top-left corner to cpw.
		/// </summary>
		public virtual bool ComputeDropRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle cpu, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cpv, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC bow, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cpw, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults ctr, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement cts, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// cpv is not read; cts converts the element's corners and sizes.
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fbg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fbh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool fbi = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC cll = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fwb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fwc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			float sof = ((float)(0));
			float btv = ((float)(0));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fyr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults ymx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults(GlobalContext);
			// The client area follows the same rule as SetClientData: SecondaryStore when it has a
			// positive width, else PrimaryStore.
			if (((qo.SecondaryStore.BottomRight.X - qo.SecondaryStore.TopLeft.X) > 0)) {
				fbg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(qo.SecondaryStore.__getDeepCopy(GlobalContext)));
			}
			else {
				fbg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(qo.PrimaryStore.__getDeepCopy(GlobalContext)));
			}
			// bow's surrounding rectangle gives the anchor, and both corners are passed to
			// cts.OnVisualChanged.
			fbh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(bow.GetSurroundingRect(GlobalContext)));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmp18 = fbh.TopLeft;
			cts.OnVisualChanged(tmp18, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmp19 = fbh.BottomRight;
			cts.OnVisualChanged(tmp19, GlobalContext);
			// Working on a copy of ctr leaves the caller's defaults unchanged while MaxHeight and
			// MaxWidth are converted through cts.
			ymx = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults)(ctr.__getDeepCopy(GlobalContext)));
			ymx.MaxHeight = cts.ForwardCount(ymx.MaxHeight, GlobalContext);
			ymx.MaxWidth = cts.ForwardIndex(ymx.MaxWidth, GlobalContext);
			// Scale 2 places below when it fits, else above.
			if ((ctr.Scale == ((short)(2)))) {
				cpw.X = ((short)(fbh.TopLeft.X));
				this.fwm(fwc, ymx, fbh, cpw, GlobalContext);
				// The test is strict. With an element bottom of 500, height 120 and area bottom
				// 600, 620 is not below 600, so the dialog goes above: an element top of 460 gives
				// 340 to 460.
				if (((fbh.BottomRight.Y + ymx.MaxHeight) < fbg.BottomRight.Y)) {
					fwc.TopLeft.Y = ((short)(fbh.BottomRight.Y));
					fwc.BottomRight.Y = ((short)((fbh.BottomRight.Y + ymx.MaxHeight)));
					cpw.Y = ((short)(fbh.BottomRight.Y));
				}
				else {
					// The above placement matches Scale 0.
					fwc.TopLeft.Y = ((short)((fbh.TopLeft.Y - ymx.MaxHeight)));
					fwc.BottomRight.Y = ((short)(fbh.TopLeft.Y));
					cpw.Y = ((short)((fbh.TopLeft.Y - ymx.MaxHeight)));
				}
			}
			else {
				// Scale 0 places the dialog directly above the element.
				if ((ctr.Scale == ((short)(0)))) {
					fwc.TopLeft.Y = ((short)((fbh.TopLeft.Y - ymx.MaxHeight)));
					fwc.BottomRight.Y = ((short)(fbh.TopLeft.Y));
					cpw.Y = ((short)((fbh.TopLeft.Y - ymx.MaxHeight)));
					this.fwm(fwc, ymx, fbh, cpw, GlobalContext);
				}
				else {
					// Scale 1 places it directly below; any other Scale leaves fwc at its default
					// and cpw unchanged.
					if ((ctr.Scale == ((short)(1)))) {
						fwc.TopLeft.Y = ((short)(fbh.BottomRight.Y));
						fwc.BottomRight.Y = ((short)((fbh.BottomRight.Y + ymx.MaxHeight)));
						cpw.Y = ((short)(fbh.BottomRight.Y));
						this.fwm(fwc, ymx, fbh, cpw, GlobalContext);
					}
				}
			}
			// The computed rectangle is copied into cpu.
			cpu.__MOVE(fwc, GlobalContext);
			return ux;
		}
		
		/// <summary>
		/// Per-client refresh. Pending opens are applied before pending closes, so an open and a
		/// close queued in the same cycle both take effect in that order. Nothing is processed
		/// until fuw has been set by SetClientData.
		/// </summary>
		public virtual bool fzb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Requires csd and fuu from SetClientData.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			int mk = 0;
			int rcg = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle csz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle hmi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fgh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fyi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC hak = null;
			long ssx = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent stx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface gai = null;
			long wwy = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fmi xqk = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandParameters fom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandParameters(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hd bcv = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Chx qqq = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fom2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner qca = null;
			this.fws(GlobalContext);
			// While fux is set, the CommandL command runs on every refresh.
			if (this.fux) {
				__global.Visuelembase.EventFlags.ParentContext.ExecuteByTag(__global.Visuelembase.VisuConstants2.CommandL, ((PELTELOR.ElreVia.VisuGenerated.IVisu_InternCommandParameters)(fom)), GlobalContext);
			}
			// fzu adds opened dialogs, fyq(true) gives every open dialog the client's interface,
			// and fxa then removes closed ones.
			if ((this.fuw != __global.Visuelembase.Constants2.NullObject)) {
				this.fzu(GlobalContext);
				this.fyq(true, GlobalContext);
				this.fxa(GlobalContext);
			}
			return ux;
		}
		
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC GetDialog(string aby, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Returns the registry entry for a name regardless of whether it is open.
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ux = null;
			short tvf = ((short)(0));
			tvf = this.fzs(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(aby), GlobalContext);
			if (((tvf >= 0) 
						&& (tvf < this.fur.cvs(GlobalContext)))) {
				// An index of -1 or beyond the registry returns null.
				ux = this.fye(tvf, GlobalContext);
			}
			return ux;
		}
		
		public virtual bool fzc(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fzy, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle om, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bzg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// bzg is copied first, so it is read unchanged even when a caller passes fzy's own
			// BottomRight, as fvu and fxr do.
			bzg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(bzg.__getDeepCopy(GlobalContext)));
			bool ux = false;
			// fzy takes om's top-left and adds the size. For example 30,40 and 100 by 50 give
			// 30,40 to 130,90.
			fzy.TopLeft.X = ((short)(om.TopLeft.X));
			fzy.TopLeft.Y = ((short)(om.TopLeft.Y));
			fzy.BottomRight.X = ((short)((om.TopLeft.X + bzg.X)));
			fzy.BottomRight.Y = ((short)((om.TopLeft.Y + bzg.Y)));
			return ux;
		}
		
		public virtual bool bct(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Queues a close for every dialog open on the bound client.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hd bcv = null;
			// Only the bound client is handled; any other client returns false at once.
			if ((qo != this.csd)) {
				return ux;
			}
			mk = 0;
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if ((seo.Payload.Dialog != __global.Visuelembase.Constants2.NullObject)) {
					// Each close goes through bmv, which checks cef, cancels matching opens
					// through fzo and claims a slot.
					this.CloseDialog(seo.Payload.Dialog, qo, GlobalContext);
				}
				mk = ((int)((mk + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Mirror of fvu. The rectangle is computed the same way, so that clh or sn undo exactly
		/// what cli or rk set up.
		/// </summary>
		public virtual bool fzd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, long agl, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// og, agl and wa must be the values passed to the matching fvu, or the rectangle
			// popped differs from the one pushed.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fws = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fwb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool fwm = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC cll = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fxc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fxd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fxq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool fxr = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo oo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			// fwm starts true and may be cleared by fxk or fzx, as in fvu.
			fwm = true;
			fwb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetSize(GlobalContext)));
			// Bit 65536 is passed on as the last flag, as in fvu.
			fxr = ((wa & ((long)(65536))) != ((long)(0)));
			fxd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fuv.__getDeepCopy(GlobalContext)));
			if ((this.csd.HasFocus && this.csd.IsPending)) {
				cll = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)(__global.Visuelembase.Commands.Port)).GetCurrentVisu(this.csd, GlobalContext);
				fxc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(cll.GetSize(GlobalContext)));
				fxd.TopLeft.X = ((short)(0));
				fxd.TopLeft.Y = ((short)(0));
				fxd.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(fxc.__getDeepCopy(GlobalContext)));
			}
			// Same placement branches as fvu, so the popped rectangle equals the pushed one.
			if (__global.Visuelembase.dub(og, GlobalContext)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper tmp0 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				tmp0.value = fwm;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp1 = this.fxk(fxd, fwb, tmp0, agl, GlobalContext);
				fwm = tmp0.value;
				fws = tmp1;
			}
			else {
				if ((this.csd.HasFocus && this.csd.IsPending)) {
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper tmp2 = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					tmp2.value = fwm;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp3 = __global.Visuelembase.fzx(fxd, fwb, tmp2, GlobalContext);
					fwm = tmp2.value;
					fws = tmp3;
					this.fzc(fws, og, fws.BottomRight, GlobalContext);
				}
				else {
					this.fzc(fws, og, fwb, GlobalContext);
				}
			}
			oo.Prepare(false, false, GlobalContext);
			oo.RequestedInfo = __global.Visuelembase.InfoCodeSet.TypeReference;
			// The same TypeReference query as fvu chooses PopScaledDialog or PopDialog.
			if (((((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(abv)).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)(oo)), GlobalContext) == __global.Visuelembase.InfoCodeSet.AccessRead) 
						&& (oo.Param1 >= ((long)(1))))) {
				this.csd.GlobalData.ChartMath.PopScaledDialog(fwb, fws, true, fwm, fxr, 0, qp, GlobalContext);
			}
			else {
				this.csd.GlobalData.ChartMath.PopDialog(fwb, fws, true, fwm, fxr, 0, qp, GlobalContext);
			}
			return ux;
		}
		
		public virtual PELTELOR.ElreVia.VisuGenerated.IDialogInterface GetClientInterface(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IDialogInterface ux = null;
			int mk = 0;
			int bh = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fma = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fnk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			if (((abv.GetDialogInterfaceSize(GlobalContext) == 0) 
						|| ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(abs) == __global.Visuelembase.Constants2.NullObject))) {
				ux = null;
				return ux;
			}
			return ux;
		}
		
		public virtual bool bbl(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Returns the active owner's HandleInput result, or false when there is no owner or it
			// is not a visual element.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC seo = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fbf = null;
			int mk = 0;
			int bh = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent stx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			if ((this.fvd != __global.Visuelembase.Constants2.NullObject)) {
				// fvd is tried as an IVisualElementIEC; any other owner gets nothing.
				seo = this.fvd as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
				if ((seo != __global.Visuelembase.Constants2.NullObject)) {
					ux = seo.HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)(vk)), GlobalContext);
				}
			}
			return ux;
		}
		
		public virtual bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			return ux;
		}
		
		/// <summary>
		/// Queues a close request for a dialog that cef reports as open or as already queued to
		/// open for this client. It returns false if the dialog is unknown, if an identical close
		/// is already pending, or if no slot is free.
		/// </summary>
		public virtual bool bmv(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, long bjl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Queues a close request, returning true only when a new slot was claimed.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			long ssx = ((long)(0));
			PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper bou = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
			// A dialog neither open nor queued to open for this client cannot be closed.
			bool vk = this.cef(abs, abv, bou, GlobalContext);
			if ((vk == false)) {
				return ux;
			}
			// fzo runs first so that an open and a close for the same dialog and client cancel
			// each other before the duplicate check and before a new slot is taken.
			this.fzo(GlobalContext);
			// An identical close already queued makes this call return false.
			if (this.fxp(abv, abs, GlobalContext)) {
				return ux;
			}
			ls = ((short)(0));
			// The lowest free slot is used, as in fyi.
			while ((ls <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
				if ((this.fva[ls].IsLocked == false)) {
					this.fva[ls].Dialog = abv;
					this.fva[ls].ClientData = abs;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 fut = abs;
					long wyq = __global.Visuelembase.Commands.Clients.GetClientExternalId(fut, GlobalContext);
					ssx = ((wyq & 4294967295));
					this.fva[ls].Sequence = ((ssx & 4294967295));
					// IsVisible false marks the slot as a close request.
					this.fva[ls].IsVisible = false;
					this.fva[ls].IsLocked = true;
					// Only bit 64 of the caller's flags survives on a close request. This is the
					// reverse of fyi, which clears that bit.
					bjl = ((bjl & ((long)(64))));
					this.fva[ls].OffsetX = ((bjl & 4294967295));
					this.fva[ls].Extent = ((this.fvc & 4294967295));
					ux = true;
					// The client is always activated here, while fyi skips activation when an
					// active owner is set.
					__global.Visuelembase.Commands.ItemHolder.Activate(abs, GlobalContext);
					return ux;
				}
				ls = ((short)((ls + 1)));
			}
			// No free slot left; nothing is queued.
			ux = false;
			return ux;
		}
		
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ced(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aby, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Finds an instance with this name that is open or queued to open for the bound
			// client.
			aby = aby.__getDeepCopy();
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ux = null;
			short tvf = ((short)(0));
			tvf = this.fzs(aby, GlobalContext);
			if (((tvf >= 0) 
						&& (tvf < this.fur.cvs(GlobalContext)))) {
				// efc true asks fwe for an instance already in use; no message is logged if none
				// is found.
				ux = this.fwe(tvf, true, GlobalContext);
			}
			return ux;
		}
		
		public virtual bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Calls Update on every open dialog from the bottom up and returns true.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			mk = 0;
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				if ((seo.Payload.Dialog != __global.Visuelembase.Constants2.NullObject)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(seo.Payload.Dialog)).Update(GlobalContext);
				}
				mk = ((int)((mk + 1)));
			}
			ux = true;
			return ux;
		}
		
		public virtual bool SetActiveElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner cps, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			// Passing null clears the active owner, which restores activation in fyi and removes
			// fvd from ace, bbl and fyp.
			this.fvd = cps;
			return ux;
		}
		
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bmw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Each open dialog's context is pushed and popped in turn, with Application.bmw called
			// for the topmost one.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ux = null;
			int mk = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = null;
			mk = 0;
			while ((mk <= (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
				seo = this.fuu.Tracker.GetAt(mk, GlobalContext);
				this.fvu(null, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
				// Only the last entry, the topmost dialog, reaches Application.bmw.
				if ((mk == (this.fuu.Tracker.GetCount(GlobalContext) - 1))) {
					this.csd.GlobalData.Application.bmw(this.csd, seo.Payload.Dialog, GlobalContext);
				}
				this.fzd(null, seo.Payload.Dialog, seo.Payload.StateHandler, seo.Payload.Timestamp, ((long)(0)), GlobalContext);
				mk = ((int)((mk + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Paints one dialog with the client-specific scale from fyj. For a dialog that is not
		/// flagged with bit 4 or crg, bit 65536 draws a shadow through cnn, with the size clamped
		/// to at least 0 and the colour used only when enabled. Bit 2 adds bit 16 and sets crg, so
		/// this happens only once per dialog.
		/// </summary>
		public virtual void fzk(long nb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry fvl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Requires a bound client; the paint context is fully restored at the end.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fzr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool fqm = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC fzg = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fzs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fzh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			long oqx = 0;
			short ls = 0;
			bool tef = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fya = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement fsn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement tuo = fsn;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement afr = fya;
			// fyj sets up fsn with a zero offset and the client's scale and stores the current
			// context in fya.
			this.fyj(tuo, afr, GlobalContext);
			// fsn is installed before painting and fya is installed again at the end.
			this.csd.GlobalData.ChartMath.CloneSummary(fsn, GlobalContext);
			// cnm and cny bracket the paint on the paint buffer with the entry's Mode.
			this.csd.PaintBuffer.cnm(fvl.Payload.Mode, GlobalContext);
			// The non-short-circuit & evaluates both tests; the shadow and bit-2 handling run only
			// without bit 4 in nb and before crg is set.
			if (((nb & ((long)(4))) == ((long)(0))) & !fvl.Payload.crg) {
				if (((nb & ((long)(65536))) != ((long)(0)))) {
					// Bit 131072 is added to the flags passed to Paint.
					nb = (((nb | ((long)(131072)))) & 4294967295);
					fzs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(fvl.Payload.Dialog)).GetSize(GlobalContext)));
					fzr = this.fxr(fzs, fvl.Payload.StateHandler, fvl.Payload.Timestamp, (this.csd.IsPending && this.csd.HasFocus), GlobalContext);
					// The shadow size comes from the dfc setting, default 200, and is clamped to
					// at least 0, so -5 becomes 0.
					ls = ((short)((global::System.Math.Max(((short)(0)), __ConversionFunctions.DINT_TO_INT(__global.Visuelembase.Commands.SettingsManager.GetDintValue(__global.Visuelembase.VariableNames.dfc.GetString(), 200, GlobalContext))))));
					// With the dfb setting true (its default), the colour is read from the style;
					// otherwise it stays 0.
					tef = __global.Visuelembase.Commands.SettingsManager.GetBoolValue(__global.Visuelembase.VariableNames.dfb.GetString(), true, GlobalContext);
					if (tef) {
						oqx = ((__global.Visuelembase.Commands.Style.GetColor(__global.Visuelembase.Gct.ghk.GetString(), ((long)(1711276032)), null, GlobalContext) & 4294967295));
					}
					// The dialog size is transformed before the shadow is filled at the
					// rectangle's top-left.
					fzh = this.csd.GlobalData.ChartMath.TransformSize(fzs, GlobalContext);
					this.csd.PaintBuffer.FillShadow(fzr.TopLeft.X, fzr.TopLeft.Y, fzh.X, fzh.Y, ls, oqx, GlobalContext);
				}
				if (((nb & ((long)(2))) != ((long)(0)))) {
					// Bit 16 is added to the paint flags, and crg stops this branch from running
					// again for the entry.
					nb = (((nb | ((long)(16)))) & 4294967295);
					fvl.Payload.crg = true;
				}
			}
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(fvl.Payload.Dialog)).Paint(nb, GlobalContext);
			// Restores the paint buffer mode and then the saved context.
			this.csd.PaintBuffer.cny(fvl.Payload.Mode, GlobalContext);
			this.csd.GlobalData.ChartMath.CloneSummary(fya, GlobalContext);
		}
		
		/// <summary>
		/// Cancels pairs of queued requests that undo each other. When one slot is an open and
		/// another is a close (fvi differs) for the same dialog and client, both slots are freed.
		/// Slots with bit 64 set are skipped on both sides.
		/// </summary>
		public virtual void fzo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Example: slot 3 opens A for client C and slot 7 closes A for C; both are freed and
			// neither is applied.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			short ls = ((short)(0));
			short kdt = ((short)(0));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState gch = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState yyk = null;
			ls = ((short)(0));
			// Every pair of used slots is compared, so the work grows with the square of
			// MaxClients.
			while ((ls <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState ecd = this.fva[ls];
				bool tmp23 = this.fvx(ecd, GlobalContext);
				// Bit-64 slots are skipped here.
				if ((this.fva[ls].IsLocked && (tmp23 == false))) {
					gch = this.fva[ls];
					kdt = ((short)(0));
					while ((kdt <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState rol = this.fva[kdt];
						bool tmp24 = this.fvx(rol, GlobalContext);
						if (((this.fva[kdt].IsLocked && (ls != kdt)) 
									&& (tmp24 == false))) {
							yyk = this.fva[kdt];
							// The XOR requires one open and one close; two opens or two closes are
							// left alone.
							if ((gch.IsVisible ^ yyk.IsVisible)) {
								if (((gch.Dialog == yyk.Dialog) 
											&& (gch.ClientData == yyk.ClientData))) {
									gch.IsLocked = false;
									yyk.IsLocked = false;
								}
							}
						}
						kdt = ((short)((kdt + 1)));
					}
				}
				ls = ((short)((ls + 1)));
			}
		}
		
		public virtual short UnregisterDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Returns Success when cvf reports ErrorCode0 and NotFound otherwise.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			short ux = 0;
			ux = __global.Visuelembase.VisuResultCodes.NotFound;
			if ((this.fur.cvf(abv, GlobalContext) == __global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)) {
				ux = __global.Visuelembase.VisuResultCodes.Success;
			}
			return ux;
		}
		
		public virtual short abz(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] aca, short ey, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Copies registered dialogs from index 0 into aca, up to ey entries, and returns how
			// many it copied.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			short ux = 0;
			int mk = 0;
			// A null array or ey 0 gives 0.
			if (((aca == __global.Visuelembase.Constants2.NullObject) 
						|| (ey == 0))) {
				ux = 0;
				return ux;
			}
			mk = 0;
			// With 30 registered and ey 20, indices 0 to 19 are copied and 20 is returned.
			while ((mk <= (this.fur.cvs(GlobalContext) - 1))) {
				if ((ux >= ey)) {
					break;
				}
				aca[ux] = this.fye(mk, GlobalContext);
				ux = ((short)((ux + 1)));
				mk = ((int)((mk + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Returns the counter that fwl advances, always in 0 to 15.
		/// </summary>
		public virtual short cpx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short ux = 0;
			ux = this.fve;
			return ux;
		}
		
		/// <summary>
		/// Looks up a dialog's index by name. An exact match on the full name is tried first, then
		/// a match on the short name against giq of the query, then any short name containing the
		/// query (giu &gt; 0). It returns -1 when nothing matches.
		/// </summary>
		public virtual short fzs(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString eru, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The query is copied, so the caller's string is left as it was.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			eru = eru.__getDeepCopy();
			short ux = ((short)(0));
			int mk = 0;
			// The three work strings hold up to 255 characters.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fti = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fre = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ssw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			short acl = ((short)(-1));
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC qgu = null;
			mk = 0;
			// The first pass tries full names and remembers the first short-name match.
			while ((mk <= __ConversionFunctions.DINT_TO_INT((this.fur.cvs(GlobalContext) - 1)))) {
				qgu = this.fye(mk, GlobalContext);
				fti.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(qgu)).GetName(true, GlobalContext));
				// An exact full-name match returns at once, even when a short-name match was found
				// earlier.
				if ((__global.Visuelembase.fot(fti, eru, GlobalContext) == 0)) {
					ux = ((short)(mk));
					return ux;
				}
				// Only the first short-name match is kept; later ones are ignored.
				if ((acl == ((short)(-1)))) {
					ssw.__MOVE(__global.Visuelembase.giq(eru, GlobalContext));
					fre.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(qgu)).GetName(false, GlobalContext));
					if ((__global.Visuelembase.fot(fre, ssw, GlobalContext) == 0)) {
						acl = ((short)(mk));
					}
				}
				mk = ((int)((mk + 1)));
			}
			// The containment pass runs only when no short name matched.
			if ((acl == ((short)(-1)))) {
				mk = 0;
				while ((mk <= __ConversionFunctions.DINT_TO_INT((this.fur.cvs(GlobalContext) - 1)))) {
					qgu = this.fye(mk, GlobalContext);
					fti.__MOVE(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(qgu)).GetName(false, GlobalContext));
					// The first dialog whose short name contains the query wins.
					if ((__global.Stringutils.FindString(eru, fti, 0, GlobalContext) > ((short)(0)))) {
						ux = ((short)(mk));
						return ux;
					}
					mk = ((int)((mk + 1)));
				}
			}
			// The short-name match is used when found, otherwise -1.
			if ((acl != ((short)(-1)))) {
				ux = acl;
			}
			else {
				ux = ((short)(-1));
			}
			return ux;
		}
		
		public virtual bool bcu(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hd bcv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			short ls = ((short)(0));
			return ux;
		}
		
		/// <summary>
		/// Delegates to fyd, which walks the dialogs from the top down.
		/// </summary>
		public virtual bool HandleInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ux = false;
			ux = this.fyd(vk, GlobalContext);
			return ux;
		}
		
		/// <summary>
		/// Copies up to ey registered dialogs, starting at index awj, into aca and returns how many
		/// were copied. buh calls it repeatedly in blocks of 20 until it returns 0.
		/// </summary>
		public virtual short buj(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] aca, short ey, short awj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Example: 45 registered, awj 40 and ey 20 copy indices 40 to 44 into aca 0 to 4 and
			// return 5.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			short ux = 0;
			int mk = 0;
			// A null array or ey 0 gives 0.
			if (((aca == __global.Visuelembase.Constants2.NullObject) 
						|| (ey == 0))) {
				ux = 0;
				return ux;
			}
			// An awj at or beyond the registry count skips the loop and returns 0, which ends buh.
			mk = awj;
			while ((mk <= (this.fur.cvs(GlobalContext) - 1))) {
				// Entries are written from aca[0] onwards, and copying stops once ey entries are
				// filled.
				if (((mk - awj) < ey)) {
					aca[mk - awj] = this.fye(mk, GlobalContext);
					ux = ((short)((ux + 1)));
				}
				else {
					break;
				}
				mk = ((int)((mk + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Returns the number of registered dialogs, converted with DINT_TO_INT.
		/// </summary>
		public virtual short acj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short ux = 0;
			short ls = ((short)(0));
			ux = __ConversionFunctions.DINT_TO_INT(this.fur.cvs(GlobalContext));
			return ux;
		}
		
		public virtual short RegisterDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			short ux = 0;
			short ls = 0;
			// Fes.fgt is set for a FileOpenSave dialog before registration, even if registration
			// then fails.
			if (((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(abv)).GetName(false, GlobalContext).Equals("FileOpenSave")) {
				__global.Visuelembase.Fes.fgt = true;
			}
			// Returns Success when cvg reports ErrorCode0 and Failed otherwise.
			if ((this.fur.cvg(abv, GlobalContext) == __global.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)) {
				ux = __global.Visuelembase.VisuResultCodes.Success;
				return ux;
			}
			ux = __global.Visuelembase.VisuResultCodes.Failed;
			return ux;
		}
		
		public virtual bool OpenDialog(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC abv, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData abs, bool abw, PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle og, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			// abx is passed as null, so no output-info list is kept with the request.
			ux = this.OpenDialog2(abv, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(abs)), abw, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(og)), null, GlobalContext);
			return ux;
		}
		
		/// <summary>
		/// Processes the queued open requests for the current client. Each one is turned into an
		/// entry in the open-dialog list, sized, placed and marked for repaint. Slots whose client
		/// no longer passes czb with the stored fvh are freed without being processed.
		/// </summary>
		public virtual bool fzu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// seo is created once before the loop and filled again for each open request.
			__GlobalContext __global = ((__GlobalContext)(GlobalContext));
			bool ux = false;
			short ls = ((short)(0));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle csz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fgh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fyi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC hak = null;
			long ssx = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hd bcv = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry seo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry(GlobalContext);
			ls = ((short)(0));
			// Stops at MaxClients-1, like the other request loops.
			while ((ls <= (__global.Visuelembase.VisuResultCodes.MaxClients - 1))) {
				if ((this.fva[ls].IsLocked == true)) {
					// A slot whose client no longer matches its stored id is freed and skipped.
					if ((__global.Visuelembase.Commands.Clients.MatchClientExternalId(this.fva[ls].ClientData, this.fva[ls].Sequence, GlobalContext) == false)) {
						this.fva[ls].IsLocked = false;
						ls = ((short)((ls + 1)));
						continue;
					}
				}
				// A slot is handled when it belongs to this client or when it has bit 64 set,
				// whatever client it belongs to.
				if ((((this.fva[ls].IsLocked == true) 
							&& (this.fva[ls].ClientData == this.csd)) 
							|| ((this.fva[ls].OffsetX & ((long)(64))) != ((long)(0))))) {
					// Input Scale is set to 1 for every slot that passes the filter.
					this.csd.InputData.Scale = ((short)(1));
					// Only open requests are handled; close requests wait for fxa.
					if ((this.fva[ls].IsVisible == true)) {
						// Timers and bindings are reset and OnDialogClosing is called before each
						// new dialog is added.
						this.csd.InputData.Timers.Reset(GlobalContext);
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuInputData btz = this.csd.InputData;
						this.csd.InputData.Bindings.Reset(btz, GlobalContext);
						this.csd.GlobalData.Application.OnDialogClosing(GlobalContext);
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState tmp3 = this.fva[ls];
						bool tmp4 = this.fvx(tmp3, GlobalContext);
						// A bit-64 slot stays queued for other clients. It is skipped here if this
						// client's ecf has already reached the slot's stamp, which keeps one
						// request from being applied twice to the same client.
						if (tmp4) {
							if ((this.csd.GlobalData.DialogElements.Timestamp >= this.fva[ls].Extent)) {
								ls = ((short)((ls + 1)));
								continue;
							}
						}
						else {
							this.fva[ls].IsLocked = false;
						}
						// The client's Timestamp takes the slot's stamp, so a bit-64 request is
						// not applied to it again. For example stamp 4 and Timestamp 2: the
						// request runs and Timestamp becomes 4.
						this.csd.GlobalData.RedrawState.FocusChanged = true;
						this.csd.GlobalData.DialogElements.Timestamp = ((this.fva[ls].Extent & 4294967295));
						// A Target callback is given 1, the client and the dialog's short name.
						if ((this.fva[ls].Target != __global.Visuelembase.Constants2.NullObject)) {
							this.fva[ls].Target.cht(1, this.fva[ls].ClientData, GlobalContext);
							this.fva[ls].Target.cig(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(this.fva[ls].Dialog)).GetName(false, GlobalContext)), GlobalContext);
						}
						// The stored rectangle, callbacks, dialog, layout, stamp and modal flag
						// move from the slot into the entry.
						fgh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.fva[ls].Handler.__getDeepCopy(GlobalContext)));
						seo.Payload.Element = this.fva[ls].Element;
						seo.Payload.ElementLink = this.fva[ls].Style;
						seo.Payload.Payload = this.fva[ls].Payload;
						hak = this.fva[ls].Dialog;
						seo.Payload.Dialog = this.fva[ls].Dialog;
						seo.Payload.StateHandler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(fgh.__getDeepCopy(GlobalContext)));
						seo.Owner = this.fva[ls].Layout;
						seo.Payload.Sequence = ((this.fva[ls].Extent & 4294967295));
						seo.Payload.IsEnabled = this.fva[ls].IsEnabled;
						// Mode keeps the low 16 bits of Level; fyp matches input against it.
						seo.Payload.Mode = ((this.fva[ls].Level & 65535));
						// A copy of the client's Animation state is kept with the entry, and fxa
						// restores it when the dialog closes.
						seo.Payload.Initializer = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState)(this.csd.InputData.Animation.__getDeepCopy(GlobalContext)));
						// Only a modal dialog keeps the request flags as its placement flags and
						// entry flags.
						if (this.fva[ls].IsEnabled) {
							ssx = ((this.fva[ls].OffsetX & 4294967295));
							seo.Payload.Timestamp = ((this.fva[ls].OffsetX & 4294967295));
							// Opening a modal FileOpenSave sets fux, so fzb runs the CommandL
							// command until it closes.
							if (((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(this.fva[ls].Dialog)).GetName(false, GlobalContext).Equals("FileOpenSave")) {
								this.fux = true;
							}
						}
						else {
							ssx = 0;
						}
						// Bit 1 of ecl marks the new entry as needing a full redraw. Paint clears
						// it once the entry has been drawn, and GetUpdateRects checks it first.
						seo.Payload.Offset = (((seo.Payload.Offset | ((long)(1)))) & 4294967295);
						// The entry is added at the end of the list, so a new dialog is drawn on
						// top.
						this.fuu.Tracker.Add(seo, GlobalContext);
						((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(hak)).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.csd)), GlobalContext);
						// The size is read after the client is bound, and the rectangle is then
						// computed against the same reference area as painting.
						fyi = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(hak)).GetSize(GlobalContext)));
						// Only a modal dialog passes its flags on to placement. A modeless one
						// uses 0, so the bit-2 placement path in fxk is never taken for it.
						csz = this.fxr(fyi, fgh, ssx, (this.csd.IsPending && this.csd.HasFocus), GlobalContext);
						// Both the stored rectangle and the new one are queued for repaint.
						this.fym(hak, fgh, csz, ssx, GlobalContext);
						// gci is called with true here and with false in fxa.
						__global.Visuelembase.gci(hak, true, true, GlobalContext);
					}
				}
				ls = ((short)((ls + 1)));
			}
			return ux;
		}
		
		/// <summary>
		/// Translates the bits of bov into the flag bits of fyf. Bit 4 is always set, and the other
		/// bits are OR-ed on top, never cleared.
		/// </summary>
		public virtual bool fzv(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper bov, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper fyf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Example: bov 4096 plus 8192 turns an fyf of 0 into 4 + 16 + 32 = 52.
			bool ux = false;
			// Every result is masked to 32 bits.
			fyf.value = (((fyf.value | ((long)(4)))) & 4294967295);
			// Bits 4096, 8192, 2048 and 16384 map to 16, 32, 128 and 64.
			if (((bov.value & ((long)(4096))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(16)))) & 4294967295);
			}
			if (((bov.value & ((long)(8192))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(32)))) & 4294967295);
			}
			if (((bov.value & ((long)(2048))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(128)))) & 4294967295);
			}
			if (((bov.value & ((long)(16384))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(64)))) & 4294967295);
			}
			if (((bov.value & ((long)(131072))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(512)))) & 4294967295);
			}
			if (((bov.value & ((long)(262144))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(1024)))) & 4294967295);
			}
			if (((bov.value & ((long)(524288))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(2048)))) & 4294967295);
			}
			// Bits 131072, 262144, 524288 and 32768 map to 512, 1024, 2048 and 256.
			if (((bov.value & ((long)(32768))) != ((long)(0)))) {
				fyf.value = (((fyf.value | ((long)(256)))) & 4294967295);
			}
			return ux;
		}
	}
}
