/*
 * Runs one update-and-paint cycle of a visualisation for one client and routes that client's input
 * events into it. The owner first binds the visualisation, the client data, the current event and
 * two switches through fkv. Later methods read those fields, and most of them dereference euo, so
 * fkv must have run with non-null client data. fk is the per-cycle entry: it checks that the
 * client may paint, wires client data into the visualisation and dialog host, and dispatches the
 * pending event through glx, gmg, glv and glr. It then updates the elements, paints them in
 * several passes and marks the paint buffer busy. Paired helpers bracket this work: so and sm, and
 * glw and gmd, each hand the same visualisation and client data to a matching pair of module
 * calls.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public  class Gko
	{
		/// <summary>
		/// Visualisation that is updated and painted. fk compares it by reference with
		/// euo.GlobalData.RootVisu to detect a change of screen, and several casts here require it
		/// to also implement IVisualElementIEC.
		/// </summary>
		public  PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC gkp; // Visualisation

		/// <summary>
		/// Per-client data shared with the global modules. Most methods dereference it without a
		/// check, so it must be set through fkv before they run.
		/// </summary>
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 euo; // VisualisationInfo

		/// <summary>
		/// Event for the current cycle, or null. When it is null, fk dispatches nothing through
		/// glx, p consults dvk for kind 4 clients, and a pending awg state cannot be released.
		/// </summary>
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent gkq; // MouseInputEvent*

		/// <summary>
		/// Compared with euo.aoj each cycle. When the two differ, fk calls Canvas.Addinfinite once
		/// and copies this value into aoj.
		/// </summary>
		public  bool gkr; // BOOL*

		/// <summary>
		/// When true, fk writes the Cyv.dbt marker through ChartMath.sc before the paint passes and
		/// the Cyv.dbu marker after them.
		/// </summary>
		public  bool gks; // BOOL*
		/// <summary>
		/// Puts a new instance into the empty state of __init by way of arm.
		/// </summary>
		public Gko(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			arm( false, false, GlobalContext);
		}
		
		#region Methods

		/// <summary>
		/// Clears all five fields. An instance in this state must be bound with fkv before fk or
		/// the event methods run.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			gkp = null;
			euo = null;
			gkq = null;
			gkr = false;
			gks = false;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			// The copy is built empty and then overwritten by __MOVE, so it refers to the same
			// visualisation, client data and event objects as this instance.
			var __result = new Gko(GlobalContext);
			__result.__MOVE(this,GlobalContext);
			return __result;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not a Gko. The fields are assigned,
			// not cloned.
			var srccast = (Gko)obj;
			gkp = srccast.gkp;
			euo = srccast.euo;
			gkq = srccast.gkq;
			gkr = srccast.gkr;
			gks = srccast.gks;
		}

		/// <summary>
		/// arm(dbd : BOOL; baj : BOOL) : BOOL;   //  Initialize a object before using it.
		/// </summary>
		/// <param name="dbd">[BOOL]</param>
		/// <param name="baj">[BOOL]</param>
		public virtual bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			// Resets through __init and returns false whatever dbd and baj hold.
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// gku(gmh : BOOL) : BOOL;
		/// </summary>
		/// <param name="gmh">[BOOL]</param>
		public virtual bool gku(bool gmh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			
			// Forwards the flag to the canvas through ckx. fk calls this with false before the
			// update pass, and with true only when flag 2 became set during the cycle.
			euo.GlobalData.Canvas.ckx( gmh, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// gkv(gmi : Visualisation; gmj : Cx; nb : DWORD; crq : DINT) : BOOL;     //  Paint the Visualisation and its IVisualElements
		/// </summary>
		/// <param name="gmi">[PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC]</param>
		/// <param name="gmj">[PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand]</param>
		/// <param name="nb">[DWORD]</param>
		/// <param name="crq">[DINT]</param>
		public virtual bool gkv(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC gmi, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand gmj, long nb, int crq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			
			// Stores crq as the info revision before painting. fk passes 0 when painting the
			// visualisation and Commands.Flags when painting the dialog host.
			euo.Info.Revision = crq;
			
			// Either argument may be null. fk paints gkp and the host in separate calls by passing
			// null for the other one, with nb carrying the pass flags, for example 4 in the first
			// pass and 65536 before the background fill.
			if (!(gmi == global.Visuelembase.Constants2.NullObject))
			{
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)gmi).Paint( nb, GlobalContext);
			}
			
			if (!(gmj == global.Visuelembase.Constants2.NullObject))
			{
				gmj.Paint( nb, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// gkw(epk : Cx) : BOOL;
		/// </summary>
		/// <param name="epk">[PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand]</param>
		public virtual bool gkw(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand epk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		// Binds euo to gkp and then to epk, optionally remapping GlobalData.awf in between. epk is
		// called without a null check, so it must be set.
		__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			short clientKind = 0;
			
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)gkp).SetClientData( (PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)euo, GlobalContext);
			
			// When a TertiaryReference is registered, awf is replaced by its mapping for the
			// client kind held in ahn. Without one, awf keeps its value.
			if (!(global.Visuinterfaces.ElementReferences.TertiaryReference == global.Visuelembase.Constants2.NullObject))
			{
				clientKind = euo.GlobalData.ahn;
				euo.GlobalData.awf = global.Visuinterfaces.ElementReferences.TertiaryReference.GetMappedValue( euo.GlobalData.awf, clientKind, GlobalContext);
				global.Visuinterfaces.ElementReferences.TertiaryReference.IsMapped( euo.GlobalData.awf, GlobalContext);
			}
			
			epk.SetClientData( euo, GlobalContext);
			
			return result;
		}
		
		/// <summary>
		/// p() : BOOL;
		/// </summary>
		public virtual bool p(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			
			// Returns false while the paint buffer is not idle, so fk skips the whole cycle.
			if (!euo.PaintBuffer.IsIdle(GlobalContext))
			{
				return result;
			}
			else
			{
				// Kind 4 clients with no event this cycle also need dvk.p to return true. With an
				// event, or for other kinds, an idle buffer is enough.
				if (gkq == global.Visuelembase.Constants2.NullObject & euo.GlobalData.ahn == 4)
				{
					if (!euo.GlobalData.dvk.p(GlobalContext))
					{
						return result;
					}
				}
			}
			
			result = true;
			return result;
		}
		
		/// <summary>
		/// gky(gmk : Cx)
		/// </summary>
		/// <param name="gmk">[PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand]</param>
		public virtual void gky(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand gmk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			ParentRef target = null;
			ElementOwner pending = null;
			
			// Both operands of & are evaluated, so Application.dxc runs even when the Cyv.deb
			// setting reads 0. The block acts only when the setting is non-zero and dxc returns
			// true.
			if (!(global.Visuelembase.Commands.SettingsManager.GetDintValue( global.Visuelembase.Cyv.deb.GetString(), 0, GlobalContext) == 0) & euo.GlobalData.Application.dxc(GlobalContext))
			{
				// For a ParentRef host, bmw goes to the host itself when bmx returns true or the
				// host has an active element. In that case the application-level bmw is skipped.
				if ((target = gmk as ParentRef) != null)
				{
					pending = target.GetActiveElement(GlobalContext);
					
					if (((Iv)target).bmx(GlobalContext) | !(pending == global.Visuelembase.Constants2.NullObject))
					{
						((Iv)target).bmw( GlobalContext);
						return;
					}
				}
				
				// Otherwise the application receives the client data and gkp.
				euo.GlobalData.Application.bmw( euo, gkp, GlobalContext);
			}
		}
		
		/// <summary>
		/// fk() : BOOL;
		/// </summary>
		public virtual bool fk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC currentVisu = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand element = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cia infoReceiver = null;
			short frameOffset = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frameRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook frameStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			bool paintSkipped = false;
			bool refreshFlag = false;
			long previousCounter = 0;
			bool horizontal = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook borderStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clearArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clearRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			long now = 0;
			long paintFlags = 0;
			bool flagSetBefore = false;
			long extraFlags = 0;
			short offset = 0;
			// Runs before any check, so ss is called even on cycles that return early.
			euo.GlobalData.ChartMath.ss(((__GlobalContext)GlobalContext).Visuelembase.__Gko__fkm, GlobalContext);
			// Dialog host for this client. It is used as the second element throughout the cycle,
			// and on the full path its methods are called without a null check.
			element = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)global.Visuelembase.Commands.Port).GetDialogHost( GlobalContext);
			
			// A set flag value 4 in euo.Flags disables the cycle entirely. fk then returns false
			// without touching the buffer or the retry state.
			if (!global.Visuelembase.fje( euo.Flags, 4, GlobalContext))
			{
				// When p returns false, the else branch below only lets kind 4 clients record it
				// through dvv.
				if (p(GlobalContext))
				{
					// A non-zero dvz count is logged once with its value and then set back to 0,
					// so the message does not repeat on the next cycle.
					if (euo.GlobalData.dvk.dvz(GlobalContext) != 0)
					{
						global.Visuelembase.Gd( new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 35, "VisuFctExecuteVisu: Recovery after "), __ConversionFunctions.UINT_TO_STRING(euo.GlobalData.dvk.dvz(GlobalContext)), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 20, " additional retries."), global.Cmplog.EventFlags.FlagA, GlobalContext);
						euo.GlobalData.dvk.dvy( 0, GlobalContext);
					}
					
					euo.GlobalData.Canvas.SetClientData( euo, GlobalContext);
					
					// When cb reports fenvavel, the cycle ends early after cdr and t; kind 4 clients
					// still get dvs so their retry state advances.
					if (euo.PaintBuffer.fenvavel(GlobalContext))
					{
						euo.PaintBuffer.cdr(GlobalContext);
						euo.PaintBuffer.SetBusy(GlobalContext);
						
						if (euo.GlobalData.ahn == 4)
						{
							euo.GlobalData.dvk.dvs(GlobalContext);
						}
						
						return result;
					}
					
					// Per-cycle reset: the input slot cro and the paint buffer start empty before
					// client data is wired in.
					euo.InputData.cro = null;
					euo.PaintBuffer.Reset(GlobalContext);
					// glw and gmd bracket gkw by calling gnt and goc with euo.IsPending. The same
					// bracket appears around the host's GetUpdateRects and its final paint passes.
					glw( euo.IsPending, GlobalContext);
					gkw( element, GlobalContext);
					gmd( euo.IsPending, GlobalContext);
					euo.cuc.dta(GlobalContext);
					
					// Reference comparison: the per-visualisation setup (aqh.bbn, gmm, PositionTracker reset,
					// name sent to ahg) runs only when the shown visualisation changed since the
					// last cycle; ahp is updated right after.
					if (!((object)gkp == (object)euo.GlobalData.RootVisu))
					{
						global.Visuelembase.Commands.StyleFallback.ClearTarget( euo, GlobalContext);
						
						global.Visuelembase.gmm( euo, gkp, GlobalContext);
						
						euo.GlobalData.PositionTracker.Reset(GlobalContext);
						
						euo.GlobalData.ChartMath.azs(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(gkp.GetName( true, GlobalContext)), euo.PaintBuffer, GlobalContext);
						euo.GlobalData.Application.OnDialogClosing(GlobalContext);
					}
					
					euo.GlobalData.RootVisu = gkp;
					
					// Addinfinite runs only on a change. For example, with aoj false and gkr true
					// it is called once, and later cycles see equal values.
					if (!(gkr == euo.aoj))
					{
						euo.GlobalData.Canvas.Addinfinite(GlobalContext);
						euo.aoj = gkr;
					}
					
					// Event dispatch happens here, after client data is bound and before gmc and
					// the update pass. With no event this cycle, nothing is dispatched.
					if (!(gkq == global.Visuelembase.Constants2.NullObject))
					{
						glx( element, 0, GlobalContext);
					}
					
					global.Visuelembase.gmo( euo, GlobalContext);
					// gmc sends the event mask and settings only while flag 8 is set in euo.Flags.
					gmc(GlobalContext);
					// Flag 2 is sampled before the update pass, so the later check can tell
					// whether it became set during this cycle.
					bool flagState = glz(GlobalContext);
					flagSetBefore = flagState;
					euo.GlobalData.ChartMath.qe.Clear(GlobalContext);
					so(GlobalContext);
					
					// Only hosts that are also Cia receive the client data through cib.
					if ((infoReceiver = element as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cia) != null)
					{
						infoReceiver.cib( euo, GlobalContext);
					}
					
					// gme runs with cou false because the so bracket opened above is still open.
					// Nesting its own bracket would call gog and gqk twice.
					gku( false, GlobalContext);
					gme( element, false, GlobalContext);
					euo.GlobalData.RedrawState.ForceRedraw = false;
					
					// When ckw is false, gkp's update rectangles are collected with 0. gme uses
					// the same check to skip updating gkp.
					if (!euo.GlobalData.Canvas.ckw(GlobalContext))
					{
						((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)gkp).GetUpdateRects( (short)0, GlobalContext);
					}
					gky( element, GlobalContext);
					sm(GlobalContext);
					
					// Host rectangles are gathered with Commands.Flags converted from DINT to INT,
					// inside the glw and gmd bracket.
					glw( euo.IsPending, GlobalContext);
					element.GetUpdateRects( __ConversionFunctions.DINT_TO_INT(global.Visuelembase.Commands.Flags), GlobalContext);
					gmd( euo.IsPending, GlobalContext);
					// Worked case: flag 2 clear at the earlier sample, set now, and ckw true gives
					// gku(true) and a glm pass. If flag 2 was already set before the update, this
					// is skipped.
					if (!flagSetBefore & glz(GlobalContext) & euo.GlobalData.Canvas.ckw(GlobalContext))
					{
						gku( true, GlobalContext);
						glm(GlobalContext);
					}
					
					euo.GlobalData.RedrawState.ForceRedraw = false;
					
					if (gks)
					{
						euo.GlobalData.ChartMath.sc( global.Visuelembase.Cyv.dbt, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 0, ""), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 0, ""), euo.PaintBuffer, GlobalContext);
					}
					
					so(GlobalContext);
					
					// After an animation change, the rectangles in OutputStore and TempStore are
					// each adjusted by eyo with -frameOffset on all four sides and then
					// invalidated.
					if (euo.InputData.Animation.IsDirty)
					{
						frameStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)global.Visuelembase.Commands.ItemHolder.GetConfigCopy( GlobalContext).__getDeepCopy(GlobalContext);
						// Example: vi 2 and priority -3 give frameOffset 3, then 3 - (-3) = 6, so
						// eyo receives -6 for every side.
						frameOffset = (short)(frameStyle.vi + 1);
						
						if (global.Visuelembase.Commands.ItemHolder.GetPriority( GlobalContext) < 0)
						{
							frameOffset -= global.Visuelembase.Commands.ItemHolder.GetPriority( GlobalContext);
						}
						
						// Deep copies are taken, so eyo changes only local rectangles and not the
						// stored ones.
						frameRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)euo.InputData.Animation.OutputStore.__getDeepCopy(GlobalContext);
						global.Visuelembase.eyo( frameRect, (short)(-frameOffset), (short)(-frameOffset), (short)(-frameOffset), (short)(-frameOffset), GlobalContext);
						euo.GlobalData.Canvas.Invalidate( frameRect, GlobalContext);
						frameRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)euo.InputData.Animation.TempStore.__getDeepCopy(GlobalContext);
						global.Visuelembase.eyo( frameRect, (short)(-frameOffset), (short)(-frameOffset), (short)(-frameOffset), (short)(-frameOffset), GlobalContext);
						euo.GlobalData.Canvas.Invalidate( frameRect, GlobalContext);
						// Cleared only after both invalidations, so one animation change is
						// handled once.
						euo.InputData.Animation.IsDirty = false;
					}
					
					paintSkipped = false;
					
					// While awg is set, painting is skipped until an event of kind MeasureResult
					// arrives. That event clears awg and lets this cycle paint.
					if (euo.GlobalData.awg)
					{
						if (gkq == global.Visuelembase.Constants2.NullObject)
						{
							paintSkipped = true;
						}
						else
						{
							if (!(gkq.Source == global.Cmpvisuhandler.EventKind.MeasureResult))
							{
								paintSkipped = true;
							}
							else
							{
								euo.GlobalData.awg = false;
							}
						}
					}
					else
					{
						// Otherwise gkp and the host are painted with flags 4 after aut(0). If aus
						// then reports a positive count, awg is set and painting waits for a
						// MeasureResult event.
						euo.GlobalData.ChartMath.aut( 0, GlobalContext);
						gkv( gkp, null, 4, 0, GlobalContext);
						gkv( null, element, 4, global.Visuelembase.Commands.Flags, GlobalContext);
						
						if (euo.GlobalData.ChartMath.aus( euo.PaintBuffer, GlobalContext) > 0)
						{
							euo.GlobalData.awg = true;
							paintSkipped = true;
						}
					}
					
					if (!paintSkipped)
					{
						// The pt counter is sampled here and compared after the 65536 pass. The
						// background area is drawn only if that pass changed it.
						previousCounter = __ConversionFunctions.DINT_TO_DWORD(euo.PaintBuffer.pt(GlobalContext)) & 4294967295;
						
						if (!euo.GlobalData.Canvas.ckw(GlobalContext))
						{
							// Flag 2 or a dxm report sets flag 2 and runs gmv and glt. A dxm
							// report also raises OnDialogClosing.
							refreshFlag = euo.GlobalData.PositionTracker.dxm(GlobalContext);
							
							if (glz(GlobalContext) | refreshFlag)
							{
							// The flags go through a ShortWrapper for Visu_FctSetByteFlag, and the
							// wrapper's value is written back to euo.Flags afterwards.
							ShortWrapper flags = new ShortWrapper();
							flags.value = euo.Flags;
								global.Visuelembase.Visu_FctSetByteFlag( flags, 2, GlobalContext);
							euo.Flags = flags.value;

								global.Visuelembase.gmv( euo, GlobalContext);
								glt(GlobalContext);
								
								if (refreshFlag)
								{
									euo.GlobalData.Application.OnDialogClosing(GlobalContext);
								}
							}
							
							gkv( gkp, null, 65536, 0, GlobalContext);
						}
						
						// Three conditions must hold: the client is ready, pt differs from the
						// sample, and the canvas count is above zero.
						if (euo.IsReady & !(__ConversionFunctions.DINT_TO_DWORD(euo.PaintBuffer.pt(GlobalContext)) == previousCounter) & euo.GlobalData.Canvas.GetCount(GlobalContext) > 0)
						{
							// Both fill colours come from the same style key, with 4294967295 as
							// the default and the result masked to 32 bits.
							fillColors.qv = global.Visuelembase.Commands.Style.GetColor( "Visualization-Background-Color", 4294967295, (LongWrapper)null, GlobalContext) & 4294967295;
							fillColors.agp = global.Visuelembase.Commands.Style.GetColor( "Visualization-Background-Color", 4294967295, (LongWrapper)null, GlobalContext) & 4294967295;
							borderStyle.vi = 0;
							borderStyle.agw = 0;
							borderStyle.agx = 0;
							clearRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)euo.PrimaryStore.__getDeepCopy(GlobalContext);
							BoolWrapper horizontalWrapper = new BoolWrapper(false);
							ShortWrapper offsetWrapper = new ShortWrapper((short)0);
							// gmy reads gkp's size and returns horizontal and offset through
							// wrappers. It also receives clearRect.
							global.Visuelembase.gmy( euo, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)gkp.GetSize( GlobalContext), clearRect, horizontalWrapper, offsetWrapper, GlobalContext);
							horizontal = horizontalWrapper.value;
							offset = offsetWrapper.value;
							// The horizontal case zeroes Y and shifts X by offset. Example: a
							// bottom-right of (640, 480) with offset 10 becomes (650, 0), while
							// the vertical case gives (0, 490).
							if (horizontal)
							{
								clearRect.BottomRight.Y = 0;
								clearRect.BottomRight.X = (short)(clearRect.BottomRight.X + offset);
							}
							else
							{
								clearRect.BottomRight.X = 0;
								clearRect.BottomRight.Y = (short)(clearRect.BottomRight.Y + offset);
							}
							
							// The area spans from that corner to PrimaryStore's bottom-right.
							// DeflateRegion is then called with -10 for its last two amounts.
							global.Visuelembase.SetRectangleCorners( clearRect.BottomRight, euo.PrimaryStore.BottomRight, clearArea, GlobalContext);
							global.Visuelembase.DeflateRegion( clearArea, 0, 0, -10, -10, GlobalContext);
							// DrawPixel(1) and DrawPixel(0) bracket bop, which draws the area with
							// the background colours and the all-zero border look.
							euo.GlobalData.ChartMath.DrawPixel( 1, euo, GlobalContext);
							euo.GlobalData.ChartMath.bop( clearArea, 0, borderStyle, fillColors, true, euo, euo.PaintBuffer, false, GlobalContext);
							euo.GlobalData.ChartMath.DrawPixel( 0, euo, GlobalContext);
						}
						
						global.Visuelembase.Commands.Log.gni( euo, GlobalContext);
						
						// nt runs only when Scale differs from Opacity. Opacity then takes the
						// resulting Scale, so nt is not repeated until Scale changes again.
						if (!(euo.InputData.Scale == euo.InputData.Opacity))
						{
						IntWrapper indexWrapper = new IntWrapper();
						indexWrapper.value = euo.InputData.Scale;
							euo.PaintBuffer.nt( indexWrapper, GlobalContext);
						euo.InputData.Scale = (short)indexWrapper.value;

							euo.InputData.Opacity = euo.InputData.Scale;
						}
						
						euo.PaintBuffer.pi(euo.GlobalData.Canvas, GlobalContext);
						euo.GlobalData.RedrawState.ForceRedraw = false;
						
						if (!euo.GlobalData.Canvas.ckw(GlobalContext))
						{
							gkv( gkp, null, 3 | extraFlags, 0, GlobalContext);
						}
						
						// refreshFlag is reused here. It now reports whether StyleFallback has a
						// target for euo, and it is passed to gnt and goc below.
						refreshFlag = false;
						
						if (global.Visuelembase.Commands.StyleFallback.HasTarget( euo, GlobalContext))
						{
							refreshFlag = true;
						}
						
						// gns runs only when the animation's afr is set and is the same object as
						// gkp.
						if (!((object)euo.InputData.Animation.afr == global.Visuelembase.Constants2.NullObject) & (object)euo.InputData.Animation.afr == (object)gkp)
						{
							global.Visuelembase.gns( gkp, euo, GlobalContext);
						}
					}
					
					// sm closes the so bracket opened before the animation handling, also on
					// skipped cycles.
					sm(GlobalContext);
					
					// The host is painted in two passes, first with 458760 and then with 11, with
					// ChartMath buffers cleared in between. ForceRedraw is cleared before and
					// after the first pass.
					if (!paintSkipped)
					{
						glw( euo.IsPending, GlobalContext);
						euo.GlobalData.RedrawState.ForceRedraw = false;
						paintFlags = 458760;
						paintFlags = (paintFlags | extraFlags) & 4294967295;
						
						gkv( null, element, paintFlags, global.Visuelembase.Commands.Flags, GlobalContext);
						euo.GlobalData.ChartMath.ClearBuffers(GlobalContext);
						euo.GlobalData.RedrawState.ForceRedraw = false;
						
						paintFlags = (11 | extraFlags) & 4294967295;
						
						gkv( null, element, paintFlags, global.Visuelembase.Commands.Flags, GlobalContext);
						element.acc(GlobalContext);
						gmd( euo.IsPending, GlobalContext);
						// gnt, NotifyTarget with 3 and goc run after the final paint, each taking
						// the StyleFallback result in refreshFlag where it has a flag parameter.
						global.Visuelembase.gnt( gkp, euo, refreshFlag, GlobalContext);
						global.Visuelembase.Commands.StyleFallback.NotifyTarget( 3 | extraFlags, euo, GlobalContext);
						global.Visuelembase.goc( gkp, euo, refreshFlag, GlobalContext);
						
						if (gks)
						{
							euo.GlobalData.ChartMath.sc( global.Visuelembase.Cyv.dbu, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 0, ""), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 0, ""), euo.PaintBuffer, GlobalContext);
						}
						
						if (global.Visuelembase.EventFlags.fcb)
						{
							euo.InputData.Bindings.efe(GlobalContext);
						}
					}
					
					// cdd steps from 1 to 2, calling bzc and storing a TickCount timestamp. In
					// state 2, once more than 10000 ms have passed, it returns to 0 and bze(0)
					// runs.
					if (euo.GlobalData.cdd == 1)
					{
						euo.GlobalData.ChartMath.bzc( euo.PaintBuffer, GlobalContext);
						euo.GlobalData.cdd = 2;
						euo.GlobalData.dut = System.Environment.TickCount;
					}
					else
					{
						if (euo.GlobalData.cdd == 2)
						{
							now = System.Environment.TickCount;
							
							// Example: dut 5000 and now 15001 differ by 10001 and reset, while now
							// 15000 does not. Abs also counts a now below dut.
							if (System.Math.Abs(now - euo.GlobalData.dut) > 10000)
							{
								euo.GlobalData.cdd = 0;
								euo.GlobalData.dus = 0;
								euo.GlobalData.dut = 0;
								euo.GlobalData.ChartMath.bze( 0, GlobalContext);
							}
						}
					}
					
					// Reached on every full path, skipped or not, like the early return above: the
					// buffer is marked busy and kind 4 clients get dvs.
					euo.PaintBuffer.SetBusy(GlobalContext);
					
					if (euo.GlobalData.ahn == 4)
					{
						euo.GlobalData.dvk.dvs(GlobalContext);
					}
					
					euo.GlobalData.LastUpdateTick = System.Environment.TickCount;
					
					// Canvas.Reset and the steps after it run only when painting was not skipped,
					// so a skipped cycle leaves the canvas as it is.
					if (!paintSkipped)
					{
						euo.GlobalData.Canvas.Reset(GlobalContext);
					}
					
					if (!paintSkipped)
					{
						euo.GlobalData.by.dup(GlobalContext);
						currentVisu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)global.Visuelembase.Commands.Port).GetCurrentVisu( euo, GlobalContext);
						
						// When gkp is still the client's current visualisation, goe is applied to
						// flags 1 and 2 in turn, each through its own wrapper and write-back.
						if ((object)gkp == (object)currentVisu)
						{
						ShortWrapper flags = new ShortWrapper();
						flags.value = euo.Flags;
							global.Visuelembase.goe( flags, 1, GlobalContext);
						euo.Flags = flags.value;

						ShortWrapper flags2 = new ShortWrapper();
						flags2.value = euo.Flags;
							global.Visuelembase.goe( flags2, 2, GlobalContext);
						euo.Flags = flags2.value;
						}
					}
					
					// true means the full path ran, even if painting was skipped. bea is then
					// passed on to the host.
					result = true;
					bea(element, GlobalContext);
				}
				else
				{
					// p returned false: kind 4 clients record it through dvv, and other kinds do
					// nothing.
					if (euo.GlobalData.ahn == 4)
					{
						euo.GlobalData.dvk.dvv(GlobalContext);
					}
				}
			}
			
			return result;
		}
		#endregion

		/// <summary>
		/// Binds the cycle inputs. Call it before fk or any event method, since they dereference
		/// euo and gkp without checks.
		/// </summary>
		public virtual void fkv(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC gcb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, bool gkk, bool gki, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			gkp = gcb;
			euo = abs;
			gkq = vk;
			gkr = gkk;
			gks = gki;
		}

		/// <summary>
		/// Used by fk when flag 2 becomes set mid-cycle. Inside its own so and sm bracket it runs
		/// gme with no host, then collects gkp's update rectangles with 0 whatever ckw reports.
		/// </summary>
		public virtual void glm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			so(GlobalContext);
			
			gme(null, false, GlobalContext);
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)gkp).GetUpdateRects((short)0, GlobalContext);
			
			sm(GlobalContext);
		}

		/// <summary>
		/// Expands a touch event into one mouse-style event per touch point and dispatches each
		/// through glv. Dxt extracts the points for the client kind, and bls is replaced by the
		/// event Dxt holds afterwards.
		/// </summary>
		public virtual void glr(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand epk, long gmn, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dxt touchExtractor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dxt(GlobalContext);
			short index = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent mouseEvent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			bool allDown = true;
			touchExtractor.ahn = euo.GlobalData.ahn;
			touchExtractor.dyl = bls;
			touchExtractor.alb(GlobalContext);
			bls = touchExtractor.dyl;
			
			if (touchExtractor.dyi)
			{
				index = 0;
				
				// allDown stays true when every point has ei 1, or when bmz is 0 and the loop does
				// not run. In both cases Timers.bmg is called.
				while (index <= touchExtractor.dxl.dyd.bmz - 1)
				{
					if (!(touchExtractor.dxl.dyd.dyc[index].ei == 1))
					{
						allDown = false;
						break;
					}
					index++;
				}
				
				if (allDown)
				{
					euo.InputData.Timers.bmg(GlobalContext);
				}
				
				index = 0;
				
				// Points are dispatched in array order. For each, gly builds the event with a
				// fresh LongWrapper, and glv receives it with the same epk and gmn.
				while (index <= touchExtractor.dxl.dyd.bmz - 1)
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 touchPoint = touchExtractor.dxl.dyd.dyc[index];
				LongWrapper extraData = new LongWrapper(0L);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent convertedEvent = gly( touchPoint, extraData, GlobalContext);

					mouseEvent = convertedEvent;
					
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventToHandle = mouseEvent;
					glv( epk, gmn, eventToHandle, GlobalContext);
					index++;
				}
			}
			else
			{
				// When Dxt reports no touch data, nothing is dispatched and a log entry is written
				// instead.
				global.Visuelembase.LogMessage( new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 54, "Unexpected call to ExtractAndExecuteTouchToMouseEvents"), global.Cmplog.EventFlags.FlagB, GlobalContext);
			}
		}

		/// <summary>
		/// Opens the bracket that sm closes by passing gkp and euo to gog.
		/// </summary>
		public virtual void so(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			global.Visuelembase.gog(gkp, euo, GlobalContext);
		}

		/// <summary>
		/// Guarded by flag 16: a call finding it clear sets it and, if bit value 2 of the Cyv.dec
		/// setting is set, sends BaseMode4 with 1. Later calls stop at the test while the flag
		/// stays set.
		/// </summary>
		public virtual void glt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			int options = 0;
			
			if (!global.Visuelembase.fje( euo.Flags, 16, GlobalContext))
			{
			ShortWrapper flags = new ShortWrapper();
			flags.value = euo.Flags;
				global.Visuelembase.Visu_FctSetByteFlag( flags, 16, GlobalContext);
			euo.Flags = flags.value;

				options = global.Visuelembase.Commands.SettingsManager.GetDintValue( global.Visuelembase.Cyv.dec.GetString(), 0, GlobalContext);
				
				if ((__ConversionFunctions.DINT_TO_UDINT(options) & 2) != 0)
				{
					euo.PaintBuffer.SendSetting( global.Visuelembase.BaseMode4, __ConversionFunctions.USINT_TO_DWORD(1), GlobalContext);
				}
			}
		}

		/// <summary>
		/// Dispatches one mouse-style event to gkp and epk through gol, then passes the same event
		/// to duu.dvf.
		/// </summary>
		public virtual void glv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand epk, long gmn, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent followUpEvent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint invalidPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// Point at the minimum INT value on both axes. gqj turns it into the Flags of the
			// follow-up event.
			invalidPoint.X = -32768;
			invalidPoint.Y = -32768;
			euo.GlobalData.RedrawState.BindPending = false;
			global.Visuelembase.gol( gkp, euo, bls, epk, gmn, GlobalContext);
			
			// gqh runs only when ItemHolder reports PhaseOne or PhaseThree.
			if (global.Visuelembase.Commands.ItemHolder.GetFlags( GlobalContext) == global.Visuelembase.Constants.PhaseOne | global.Visuelembase.Commands.ItemHolder.GetFlags( GlobalContext) == global.Visuelembase.Constants.PhaseThree)
			{
				global.Visuelembase.gqh( euo, bls, GlobalContext);
			}
			
			// A bpm event is followed by a copied event with Source MouseUp and the flags built
			// from that point, dispatched through gol the same way.
			if (bls.Source == global.Cmpvisuhandler.EventKind.bpm)
			{
				followUpEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)bls.__getDeepCopy(GlobalContext);
				followUpEvent.Flags = global.Visuelembase.gqj( invalidPoint, GlobalContext) & 4294967295;
				followUpEvent.Source = global.Cmpvisuhandler.EventKind.MouseUp & 4294967295;
				global.Visuelembase.gol( gkp, euo, followUpEvent, epk, gmn, GlobalContext);
			}
			
			// duu receives the original event, not the follow-up.
			euo.GlobalData.duu.dvf( bls, GlobalContext);
		}

		/// <summary>
		/// Pairs with gmd: calls gnt with gkp, euo and the given flag.
		/// </summary>
		public virtual void glw(bool gml, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			global.Visuelembase.gnt(gkp, euo, gml, GlobalContext);
		}
		/// <summary>
		/// Forwards to the element's bea and always returns false.
		/// </summary>
		public virtual bool bea(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand epk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			epk.bea(GlobalContext);
			return result;
		}

		/// <summary>
		/// Dispatches gkq first. For MouseDown or MouseUp it may also dispatch a MouseMove from
		/// Fgx, and for akm an awh event, but only when fgz returns true.
		/// </summary>
		public virtual bool glx(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand epk, long gmn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fgx queuedEvent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fgx(GlobalContext);
			gmg( gkq, epk, gmn, GlobalContext);
			
			if (gkq.Source == global.Cmpvisuhandler.EventKind.MouseDown | gkq.Source == global.Cmpvisuhandler.EventKind.MouseUp)
			{
				if (queuedEvent.fgz(GlobalContext))
				{
					// The owner check compares references, so a queued event whose qo is another
					// client's data is not dispatched here.
					if (queuedEvent.vk.Source == global.Cmpvisuhandler.EventKind.MouseMove & (object)queuedEvent.qo == (object)euo)
					{
						gmg( queuedEvent.vk, epk, gmn, GlobalContext);
					}
				}
			}
			
			if (global.Cmpvisuhandler.EventKind.akm == gkq.Source)
			{
				if (queuedEvent.fgz(GlobalContext))
				{
					if (global.Cmpvisuhandler.EventKind.awh == queuedEvent.vk.Source & (object)queuedEvent.qo == (object)euo)
					{
						gmg( queuedEvent.vk, epk, gmn, GlobalContext);
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// Converts a touch point into a VisuEvent: Index 1, 2 and 3 select MouseDown, MouseMove
		/// and MouseUp, and any other index leaves the default Source.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent gly(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 gof, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper cud, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
			
			if (gof.Index == 1)
			{
				result.Source = global.Cmpvisuhandler.EventKind.MouseDown & 4294967295;
			}
			else
			{
				if (gof.Index == 2)
				{
					result.Source = global.Cmpvisuhandler.EventKind.MouseMove & 4294967295;
				}
				else
				{
					if (gof.Index == 3)
					{
						result.Source = global.Cmpvisuhandler.EventKind.MouseUp & 4294967295;
					}
				}
			}
			
			result.IsActive = true;
			result.Flags = global.Visuelembase.gqj( gof.Origin, GlobalContext) & 4294967295;
			result.Sequence = gof.Id & 4294967295;
			// Sequence puts the point Id in the upper 16 bits with bmq ORed in. Example: Id 3
			// gives 196608 | bmq. The 32-bit mask drops higher Id bits, so Id 65536 gives just
			// bmq.
			result.Sequence = (result.Sequence << 16 | global.Visuelembase.Constants2.bmq) & 4294967295;
			
			// bmr is added only for active points.
			if (gof.IsActive)
			{
				result.Sequence = (result.Sequence | global.Visuelembase.Constants2.bmr) & 4294967295;
			}
			
			return result;
		}

		/// <summary>
		/// Reports flag value 2 of euo.Flags as tested by fje.
		/// </summary>
		public virtual bool glz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			bool flagSet = false;
			
			flagSet = global.Visuelembase.fje( euo.Flags, 2, GlobalContext);
			
			result = flagSet;
			return result;
		}

		/// <summary>
		/// Closes the so bracket by passing gkp and euo to gqk.
		/// </summary>
		public virtual void sm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			global.Visuelembase.gqk(gkp, euo, GlobalContext);
		}
		/// <summary>
		/// Acts only while flag 8 is set in euo.Flags. It applies goe to that flag, then sends the
		/// event mask and three settings to the paint buffer.
		/// </summary>
		public virtual void gmc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			long capabilities = 0;
			int options = 0;
			
			if (global.Visuelembase.fje( euo.Flags, 8, GlobalContext))
			{
			ShortWrapper flags = new ShortWrapper();
			flags.value = euo.Flags;
				global.Visuelembase.goe( flags, 8, GlobalContext);
			euo.Flags = flags.value;

				capabilities = 0;
				capabilities = (capabilities | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag1) & 4294967295;
				options = global.Visuelembase.Commands.SettingsManager.GetDintValue( global.Visuelembase.Cyv.dec.GetString(), 0, GlobalContext);
				
				// Bit value 1 of the Cyv.dec setting adds BaseFlag2. BaseFlag1, BaseFlag4 and
				// BaseFlag8 are always in the mask.
				if ((__ConversionFunctions.DINT_TO_UDINT(options) & 1) != 0)
				{
					capabilities = (capabilities | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag2) & 4294967295;
				}
				
				capabilities = (capabilities | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag4 | ((__GlobalContext)GlobalContext).Visuelembase.BaseFlag8) & 4294967295;
				euo.PaintBuffer.SendEventMask( capabilities, GlobalContext);
				// Gain and Threshold are sent as REAL times 100, so a Gain of 1.5 goes out as
				// 150.0 converted to DWORD.
				euo.PaintBuffer.SendSetting( global.Visuelembase.BaseMode1, __ConversionFunctions.REAL_TO_DWORD((float)(global.Visuelembase.Commands.Gain * 100d)), GlobalContext);
				euo.PaintBuffer.SendSetting( global.Visuelembase.BaseMode2, __ConversionFunctions.REAL_TO_DWORD((float)(global.Visuelembase.Commands.Threshold * 100d)), GlobalContext);
				euo.PaintBuffer.SendSetting( global.Visuelembase.BaseMode3, __ConversionFunctions.BOOL_TO_DWORD(global.Visuelembase.Commands.IsEnabled), GlobalContext);
				euo.GlobalData.Application.OnDialogClosing(GlobalContext);
			}
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Pairs with glw: passes gkp, euo and the flag to goc.
		/// </summary>
		public virtual void gmd(bool gml, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			global.Visuelembase.goc(gkp, euo, gml, GlobalContext);
		}

		/// <summary>
		/// Updates gkp when ckw is false, and gmu when it is non-null. With cou true it wraps the
		/// work in its own so and sm bracket.
		/// </summary>
		public virtual void gme(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand gmu, bool cou, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			if (cou)
			{
				so(GlobalContext);
			}
			
			// ViewRange.Offset is zeroed before any element update.
			euo.ViewRange.Offset = 0;
			
			if (!euo.GlobalData.Canvas.ckw(GlobalContext))
			{
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)gkp).Update( GlobalContext);
			}
			
			if (!(gmu == global.Visuelembase.Constants2.NullObject))
			{
				gmu.Update( GlobalContext);
			}
			
			if (cou)
			{
				sm(GlobalContext);
			}
		}

		/// <summary>
		/// Routes an event: bnq and bnr go to glr for touch expansion, and all other kinds go to
		/// glv. gql runs first, fhc.fhg runs after either path, and the result is always false.
		/// </summary>
		public virtual bool gmg(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand epk, long gmn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result = false;
			bool handled = false;
			
			global.Visuelembase.gql(vk, GlobalContext);
			
			if (vk.Source == global.Cmpvisuhandler.EventKind.bnq | vk.Source == global.Cmpvisuhandler.EventKind.bnr)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent touchEvent = vk;
				glr( epk, gmn, touchEvent, GlobalContext);
				handled = true;
			}
			
			if (!handled)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent mouseEvent = vk;
				glv( epk, gmn, mouseEvent, GlobalContext);
			}
			global.Visuelembase.EventFlags.fhc.fhg(GlobalContext);
			return result;
		}
	}
}
