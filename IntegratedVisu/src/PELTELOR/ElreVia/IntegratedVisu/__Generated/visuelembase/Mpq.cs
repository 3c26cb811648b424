/*
 * Implements a dialog element that shows one mask element (mpw) inside the client's visualisation
 * under its own view transform. mqu opens it: it stores the mask and the client, has the dialog
 * host from Commands.Port place it with ComputeDropRect, moves the dialog view to that position
 * and opens it through OpenDialogCore; mqv closes it again. Paint, HandleInput, GetSize and the
 * other mask calls apply the dialog view (Mpz.moq) to the client's ChartMath, delegate to the mask
 * and then put the earlier view back. Mpz holds the state these calls share: the view, the drop
 * position and the open, painted and page-replacement flags. Most other interface methods return
 * fixed values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

   public class Mpq : PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, ElementOwner
      {
         /// <summary>
         /// Element list reported by GetElementArray; only slot 0 is used, holding the mask or the
         /// mrj element that mqu was given.
         /// </summary>
         public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] mpu;
         /// <summary>
         /// Element id list reported by GetElementIdArray; slot 0 is set to 0 by __init and is not
         /// changed elsewhere in this class.
         /// </summary>
         public short[] mpv;
         /// <summary>
         /// The mask that painting, input, sizing and rectangles are delegated to; it is null after
         /// __init, so those calls need mqu or mqn to have run first.
         /// </summary>
         public IVisibilityHandler mpw;
         /// <summary>
         /// Client data stored by SetClientData; null until then, and read by nearly every method
         /// through its GlobalData.ChartMath.
         /// </summary>
         public ClientData2 mpx;
         /// <summary>
         /// Shared dialog state; __MOVE copies only the reference, so a deep copy and its source
         /// see the same flags and view.
         /// </summary>
         public Mpz mpy;
         /// <summary>
         /// -1 until mqp runs while Commands.IsRunning, after which it is 0.
         /// </summary>
         public int mqe;
         /// <summary>
         /// When true, Paint and HandleInput skip the mask but still apply and restore the dialog
         /// view.
         /// </summary>
         public bool mqj;
         /// <summary>
         /// Draw context captured by mqu after the dialog view is set; mqq hands out copies of it.
         /// </summary>
         public ZoomableElement mqk;
         public Mpq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // The constructor goes through arm, whose two flags are ignored, only to run __init.
            this.arm(((bool) false), ((bool) false), GlobalContext);
         }
         public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // Both arrays are built with one element, matching the count of 1 that GetElementArray
            // and GetElementIdArray report.
            this.mpu = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_40(new int[]{((int) (short) 1)}, GlobalContext);
            this.mpv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[]{((int) (short) 1)}, GlobalContext);
            this.mpv[((int) (short) 0)] = ((short) 0);
            this.mpw = ((IVisibilityHandler) null);
            this.mpx = ((ClientData2) null);
            this.mpy = new Mpz(GlobalContext);
            this.mqe = ((int) (-1));
            this.mqj = ((bool) false);
            this.mqk = new ZoomableElement(GlobalContext);
         }
         public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mpq __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mpq(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return ((object) __result);
         }
         public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            Mpq f = (Mpq) obj;
            // The arrays go through __ArrayCopy.__MOVE, while mpw, mpx and mpy below are plain
            // reference assignments and only mqk gets its own deep copy.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.mpu, this.mpu, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.mpv, this.mpv, GlobalContext);
            this.mpw = f.mpw;
            this.mpx = f.mpx;
            this.mpy = f.mpy;
            this.mqe = f.mqe;
            this.mqj = f.mqj;
            this.mqk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) f.mqk.__getDeepCopy(GlobalContext));
         }
         /// <summary>
         /// Resets every field through __init and returns false; dbh and baj are not read.
         /// </summary>
         public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
         }
         /// <summary>
         /// Applies the dialog view, asks the mask about flag acb, discards that answer and
         /// restores the earlier view, so the result is always false.
         /// </summary>
         public virtual bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement _prj_visuelembase_Mpq_2_GetUpdateRects_oldView_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            _prj_visuelembase_Mpq_2_GetUpdateRects_oldView_0 = this.mpx.GlobalData.ChartMath.CloneSummary(this.mpy.moq, GlobalContext);
            this.mpw.IsFlagSet(acb, GlobalContext);
            this.mpx.GlobalData.ChartMath.CloneSummary(_prj_visuelembase_Mpq_2_GetUpdateRects_oldView_0, GlobalContext);
            return __result;
         }
         public virtual long GetPaintFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy, long acf, long acg, short[] ach, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC aci, short ada, short adb, short adc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            long __result = ((long) 0);
            // Only a Ctz mask supplies its own paint flags; any other mask, or a null mpw, falls
            // back to Constants.LevelOne.
            if ((object) this.mpw is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ctz)
            {
               // The mask keeps the low 32 bits, so a ctu result of -1 becomes 4294967295.
               __result = ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ctz) this.mpw).ctu(qo, ux, uy, acf, acg, ach, aci, ada, adb, adc, GlobalContext)) & 4294967295L);
            }
            else
            {
               __result = ((__globalContext.Visuelembase.Constants.LevelOne) & 4294967295L);
            }
            return __result;
         }
         public virtual bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            // The point is deep-copied as a VisuPoint, so any other IVisuStructPoint throws here;
            // the result is false for every point.
            sz = ((PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint) (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) sz)).__getDeepCopy(GlobalContext)));
            bool __result = false;
            return __result;
         }
         /// <summary>
         /// Replaces the mask without opening anything; slot 0 of mpu becomes null when the handler
         /// is not also an IVisualElementIEC.
         /// </summary>
         public virtual bool mqn(IVisibilityHandler mqo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            this.mpw = mqo;
            this.mpu[((int) (short) 0)] = mqo as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
            return __result;
         }
         public virtual bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual bool mqp(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC bow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            bool __result = false;
            // The single & evaluates both operands. Once mqe leaves -1 this block no longer runs,
            // so only the first call made while running has an effect.
            if (((((int) this.mqe) == ((int) (-1))) & ((bool) __globalContext.Visuelembase.Commands.IsRunning)))
            {
               this.mqe = ((int) (short) 0);
               if (((int) this.mqe) == ((int) (-1)))
               {
                  __globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(81, "Visu.VisuFbPaintAfterAllDialog.Initialize: Registering clientspecific data failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
               }
            }
            return __result;
         }
         public virtual int GetDialogInterfaceSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            int __result = ((int) (short) 0);
            return __result;
         }
         public virtual short GetID(short byd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            short __result = ((short) 0);
            // Maps an index to an id by adding 1, for example 4 gives 5; with the default
            // unchecked arithmetic 32767 wraps to -32768. mqx does the reverse.
            __result = (((short) (byd + ((short) 1))));
            return __result;
         }
         public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement mqq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            // The new element is replaced at once by a deep copy of mqk, so callers cannot change
            // the stored draw context through the result.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            __result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) this.mqk.__getDeepCopy(GlobalContext));
            return __result;
         }
         public virtual bool SetResult(short aeb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual short mqr(short gab, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent gac, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            short __result = ((short) 0);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent _prj_visuelembase_Mpq_2_mqr_tmpVar__1 = gac;
            // Forwards the event and gab unchanged to Visuelembase.gad and returns its answer.
            short _prj_visuelembase_Mpq_2_mqr_tempres_0 = __globalContext.Visuelembase.gad(gab, _prj_visuelembase_Mpq_2_mqr_tmpVar__1, GlobalContext);
            __result = ((short) _prj_visuelembase_Mpq_2_mqr_tempres_0);
            return __result;
         }
         public virtual bool UpdateClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            // The visibility answer is discarded; the call that matters is mrg, which clears the
            // open and painted flags so Paint returns at once until mqu raises mqc again.
            this.mpw.IsVisible(GlobalContext);
            this.mrg(GlobalContext);
            return __result;
         }
         public virtual PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator GetTranslator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator __result = null;
            return __result;
         }
         /// <summary>
         /// Opens the dialog. The steps are order dependent. Mask and client data (mpx) must be
         /// stored before mpx is read at the rw call and in GetSize. The dialog view moq must be
         /// set before GetSize, which scales by it. mqc is raised before ComputeDropRect so that Paint can run
         /// during it. The dialog view is moved to the position in mqa only after ComputeDropRect has filled
         /// mqa in.
         /// </summary>
         public virtual bool mqu(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rd, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ana, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC mrh, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement mqy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fud fxk, bool mri, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC mrj, bool mrk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // mqy is copied on entry, so the caller's object is left alone; moq takes a second
            // copy below, so the SetOffset after ComputeDropRect moves only moq and not the mqy
            // handed to ComputeDropRect.
            mqy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) mqy.__getDeepCopy(GlobalContext));
            bool __result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _prj_visuelembase_Mpq_2_mqu_clientsize_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef _prj_visuelembase_Mpq_2_mqu_paintview_0 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand _prj_visuelembase_Mpq_2_mqu_currentview_0 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler _prj_visuelembase_Mpq_2_mqu_mask_1 = null;
            // A mask that is not an IVisibilityHandler leaves mpw null, and every later call that
            // reads mpw then fails.
            _prj_visuelembase_Mpq_2_mqu_mask_1 = mrh as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler;
            this.mpw = _prj_visuelembase_Mpq_2_mqu_mask_1;
            this.mpu[((int) (short) 0)] = _prj_visuelembase_Mpq_2_mqu_mask_1 as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
            // The host is cast directly to IVisuManager, so a Port of any other type throws here.
            _prj_visuelembase_Mpq_2_mqu_currentview_0 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) __globalContext.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
            _prj_visuelembase_Mpq_2_mqu_paintview_0 = _prj_visuelembase_Mpq_2_mqu_currentview_0 as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef;
            this.SetClientData(ana, GlobalContext);
            // mrk arms mqd, which makes the first Paint after opening replace the client's page;
            // mqd is cleared again by that Paint.
            if (((bool) mrk))
            {
               if (((object) this.mpy != (object) __globalContext.Visuelembase.Constants2.NullObject))
               {
                  this.mpy.mqd = ((bool) true);
               }
            }
            this.mpy.moq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) mqy.__getDeepCopy(GlobalContext));
            this.mqk = this.mpx.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            if (((object) mrj != (object) __globalContext.Visuelembase.Constants2.NullObject))
            {
               // A non-null mrj takes slot 0 from the mask, so the element list then names mrj
               // while painting and input still go to mpw.
               this.mpu[((int) (short) 0)] = mrj;
            }
            // GetSize reads mpw, mpx and moq, all of which must already be set at this point.
            _prj_visuelembase_Mpq_2_mqu_clientsize_0 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.GetSize(GlobalContext));
            _prj_visuelembase_Mpq_2_mqu_paintview_0.SetActiveElement(this, GlobalContext);
            this.mpy.mqc = ((bool) true);
            // This call needs paintview to be a ParentRef. The current view from aeg is cast with "as",
            // so any other type reaches here as null.
            _prj_visuelembase_Mpq_2_mqu_paintview_0.ComputeDropRect(rd, _prj_visuelembase_Mpq_2_mqu_clientsize_0, mrh, this, ana, this.mpy.mqa, fxk, mqy, GlobalContext);
            // mqa now holds the position that ComputeDropRect wrote, and it becomes the dialog
            // view's offset.
            this.mpy.moq.SetOffset(this.mpy.mqa.X, this.mpy.mqa.Y, GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand) _prj_visuelembase_Mpq_2_mqu_paintview_0).OpenDialogCore(this, ana, ((bool) false), rd, null, this.fyv(fxk, GlobalContext), GlobalContext);
            return __result;
         }
         /// <summary>
         /// Closes the dialog, undoing mqu in reverse order. It calls bmv, then unregisters from
         /// the paint view with SetActiveElement(null), then clears the open and painted flags through mrg so
         /// that Paint stops drawing.
         /// </summary>
         public virtual bool mqv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ana, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            bool __result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef _prj_visuelembase_Mpq_2_mqv_paintview_0 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand _prj_visuelembase_Mpq_2_mqv_currentview_0 = null;
            // The host is looked up again here rather than kept from mqu, so bmv and
            // SetActiveElement(null) go to whatever host Port returns now.
            _prj_visuelembase_Mpq_2_mqv_currentview_0 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) __globalContext.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
            _prj_visuelembase_Mpq_2_mqv_paintview_0 = _prj_visuelembase_Mpq_2_mqv_currentview_0 as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef;
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iu) _prj_visuelembase_Mpq_2_mqv_paintview_0).bmv(this, ana, ((long) 0), GlobalContext);
            _prj_visuelembase_Mpq_2_mqv_paintview_0.SetActiveElement(null, GlobalContext);
            this.mrg(GlobalContext);
            return __result;
         }
         /// <summary>
         /// Stores the client by reference. It is cast directly to ClientData2, so any other
         /// IVisuStructClientData fails here.
         /// </summary>
         public virtual bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            this.mpx = ((ClientData2) (object) qo);
            return __result;
         }
         public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement CreateDialogState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            // Applies the dialog view to abs's ChartMath and returns the view it replaced; unlike
            // the other methods, this one does not put that view back.
            __result = abs.GlobalData.ChartMath.CloneSummary(this.mpy.moq, GlobalContext);
            return __result;
         }
         public virtual object GetInstance(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            object __result = null;
            return __result;
         }
         public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData __result = null;
            return __result;
         }
         /// <summary>
         /// nb is passed on to the mask; the result is the mask's answer, or false while the dialog
         /// is closed or mqj is set.
         /// </summary>
         public virtual bool Paint(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            bool __result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement _prj_visuelembase_Mpq_2_Paint_Doz_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement _prj_visuelembase_Mpq_2_Paint_oldview_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ctz _prj_visuelembase_Mpq_2_Paint_mask_2 = null;
            // mqc is raised by mqu just before ComputeDropRect and cleared by mrg, so painting
            // happens only while the dialog is open.
            if (!this.mpy.mqc)
            {
               return __result;
            }
            // Doz keeps the view that was active before the dialog view was applied, and it is
            // restored at the end.
            _prj_visuelembase_Mpq_2_Paint_Doz_0 = this.mpx.GlobalData.ChartMath.CloneSummary(this.mpy.moq, GlobalContext);
            // mqb makes this setup run once per opening; mrg clears it, so the next opening
            // repeats it.
            if (!this.mpy.mqb)
            {
               this.mpy.mqb = ((bool) true);
               PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget _prj_visuelembase_Mpq_2_Paint_paintdc_0 = this.mpx.PaintBuffer;
               this.mpx.InputData.Bindings.efd(_prj_visuelembase_Mpq_2_Paint_paintdc_0, GlobalContext);
               this.mpx.InputData.Timers.Reset(GlobalContext);
               // oldview is read after the dialog view was applied, so the offset restored below
               // is the dialog view's offset, not the client's.
               _prj_visuelembase_Mpq_2_Paint_oldview_0 = this.mpx.GlobalData.ChartMath.GetDrawContext(GlobalContext);
               // The zero offset holds only while the page is being replaced; the offset is
               // restored right after.
               this.mpx.GlobalData.ChartMath.Matrix.SetOffset(((float) 0), ((float) 0), GlobalContext);
               if (((bool) this.mpy.mqd))
               {
                  // The animation call is skipped when the mask is a Ctz; in every other case it
                  // runs before ReplacePage.
                  if ((_prj_visuelembase_Mpq_2_Paint_mask_2 = this.mpw as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ctz) == null)
                  {
                     __globalContext.Visuelembase.gbd(this.mpx.InputData.Animation, 0, GlobalContext);
                  }
                  __globalContext.Visuelembase.Commands.ItemHolder.ReplacePage(this.mpx, __globalContext.Visuelembase.Constants.StatusOne, __globalContext.Visuelembase.Constants.ModeOne, GlobalContext);
                  // Clearing mqd keeps the page replacement to one per opening made with mrk.
                  this.mpy.mqd = ((bool) false);
               }
               this.mpx.GlobalData.ChartMath.Matrix.SetOffset(((float) _prj_visuelembase_Mpq_2_Paint_oldview_0.OffsetX), ((float) _prj_visuelembase_Mpq_2_Paint_oldview_0.OffsetY), GlobalContext);
            }
            if (((bool) this.mqj))
            {
            }
            else
            {
               __result = this.mpw.IsMaskSet(nb, GlobalContext);
            }
            this.mpx.GlobalData.ChartMath.CloneSummary(_prj_visuelembase_Mpq_2_Paint_Doz_0, GlobalContext);
            return __result;
         }
         public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] GetElementArray(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper ady, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __result = null;
            // Reports one element and returns mpu itself, so a caller that writes into the array
            // changes this dialog's element list.
            ady.value = ((short) 1);
            __result = this.mpu;
            return __result;
         }
         public virtual bool SetVisuFlagsInternal(long nb, long adx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            char[] __result = null;
            return __result;
         }
         public virtual char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            char[] __result = null;
            return __result;
         }
         public virtual bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont rg, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper adw, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // The rectangle made above is discarded; the answer is the mask's visible element.
            __result = this.mpw.GetVisibleElement(GlobalContext);
            return __result;
         }
         public virtual short mqx(short bid, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            short __result = ((short) 0);
            __result = (((short) (bid - ((short) 1))));
            return __result;
         }
         public virtual string GetNamespace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            string __result = "";
            return __result;
         }
         public virtual short GetResult(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            short __result = ((short) 0);
            return __result;
         }
         public virtual string GetName(bool adz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            string __result = "";
            return __result;
         }
         public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement _prj_visuelembase_Mpq_2_GetSize_oldview_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement _prj_visuelembase_Mpq_2_GetSize_tmpView_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            float _prj_visuelembase_Mpq_2_GetSize_maskLeft_0 = ((float) 0);
            float _prj_visuelembase_Mpq_2_GetSize_maskTop_0 = ((float) 0);
            float _prj_visuelembase_Mpq_2_GetSize_maskScaleX_0 = ((float) 0);
            float _prj_visuelembase_Mpq_2_GetSize_maskScaleY_0 = ((float) 0);
            // The mask's scale is the dialog scale relative to the client matrix scale, and its
            // left edge removes the client offset expressed in mask units. Example: moq scale 2
            // and offset 10, matrix scale 1 and offset 40 give mask scale 2 and left 10 - 40/2 =
            // -10.
            _prj_visuelembase_Mpq_2_GetSize_maskScaleX_0 = ((float) (this.mpy.moq.ScaleX / this.mpx.GlobalData.ChartMath.Matrix.ScaleX));
            _prj_visuelembase_Mpq_2_GetSize_maskScaleY_0 = ((float) (this.mpy.moq.ScaleY / this.mpx.GlobalData.ChartMath.Matrix.ScaleY));
            _prj_visuelembase_Mpq_2_GetSize_maskLeft_0 = ((float)(this.mpy.moq.OffsetX - (this.mpx.GlobalData.ChartMath.Matrix.OffsetX / _prj_visuelembase_Mpq_2_GetSize_maskScaleX_0)));
            _prj_visuelembase_Mpq_2_GetSize_maskTop_0 = ((float)(this.mpy.moq.OffsetY - (this.mpx.GlobalData.ChartMath.Matrix.OffsetY / _prj_visuelembase_Mpq_2_GetSize_maskScaleY_0)));
            _prj_visuelembase_Mpq_2_GetSize_tmpView_0.SetWithDivisors(((float) _prj_visuelembase_Mpq_2_GetSize_maskLeft_0), ((float) _prj_visuelembase_Mpq_2_GetSize_maskTop_0), ((float) _prj_visuelembase_Mpq_2_GetSize_maskScaleX_0), ((float) _prj_visuelembase_Mpq_2_GetSize_maskScaleY_0), ((float) 1), ((float) 1), GlobalContext);
            // The temporary view is applied only while the mask's handle is transformed; the
            // earlier view is put back before returning.
            _prj_visuelembase_Mpq_2_GetSize_oldview_0 = this.mpx.GlobalData.ChartMath.CloneSummary(_prj_visuelembase_Mpq_2_GetSize_tmpView_0, GlobalContext);
            __result = this.mpx.GlobalData.ChartMath.TransformSize(this.mpw.GetVisuHandle(GlobalContext), GlobalContext);
            this.mpx.GlobalData.ChartMath.CloneSummary(_prj_visuelembase_Mpq_2_GetSize_oldview_0, GlobalContext);
            return __result;
         }
         public virtual bool SetDialogInterface(PELTELOR.ElreVia.VisuGenerated.IDialogInterface aea, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual long fyv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fud mrl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            long __result = ((long) 0);
            // Starts from the fixed value 11264 and ORs in one bit chosen by fue and one chosen by
            // fuh. Only fue 0 or 1 and fuh 0 or 2 add a bit; for example fue 0 and fuh 1 give
            // 11264 | 4096 = 15360.
            __result = ((long) 11264);
            if (((int) mrl.fue) == ((int) 0))
            {
               // The & 4294967295L and the shift by 0 leave these small values unchanged.
               __result = ((((((__result | ((long) 4096))))) & 4294967295L) << 0);
            }
            else
            {
               if (((int) mrl.fue) == ((int) 1))
               {
                  __result = ((((((__result | ((long) 16384))))) & 4294967295L) << 0);
               }
            }
            if (((int) mrl.fuh) == ((int) 0))
            {
               __result = ((((((__result | ((long) 262144))))) & 4294967295L) << 0);
            }
            else
            {
               if (((int) mrl.fuh) == ((int) 2))
               {
                  __result = ((((((__result | ((long) 524288))))) & 4294967295L) << 0);
               }
            }
            return __result;
         }
         public virtual bool GetDialogInterface(PELTELOR.ElreVia.VisuGenerated.IDialogInterface aea, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            return __result;
         }
         public virtual bool mrb(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent gac, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            bool __result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent _prj_visuelembase_Mpq_2_mrb_tmpVar__1 = gac;
            // Forwards the event unchanged to Visuelembase.jgd and returns its answer.
            bool _prj_visuelembase_Mpq_2_mrb_tempres_0 = __globalContext.Visuelembase.jgd(_prj_visuelembase_Mpq_2_mrb_tmpVar__1, GlobalContext);
            __result = _prj_visuelembase_Mpq_2_mrb_tempres_0;
            return __result;
         }
         public virtual void bmw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement _prj_visuelembase_Mpq_2_bmw_oldView_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            // Only a Cqt mask is called, under the dialog view; for any other mask this method
            // does nothing.
            if ((object) this.mpw is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqt)
            {
               _prj_visuelembase_Mpq_2_bmw_oldView_0 = this.mpx.GlobalData.ChartMath.CloneSummary(this.mpy.moq, GlobalContext);
               ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqt) this.mpw).cqu(this.mpx.GlobalData.dwi, GlobalContext);
               this.mpx.GlobalData.ChartMath.CloneSummary(_prj_visuelembase_Mpq_2_bmw_oldView_0, GlobalContext);
            }
         }
         /// <summary>
         /// Has no body; it does nothing for this dialog.
         /// </summary>
         public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
         }
         /// <summary>
         /// Passes the event to the mask under the dialog view unless mqj is set, and restores the
         /// client view afterward. The event is cast to VisuEvent, so it must be one.
         /// </summary>
         public virtual bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            bool __result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement _prj_visuelembase_Mpq_2_HandleInput_Doz_0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            _prj_visuelembase_Mpq_2_HandleInput_Doz_0 = this.mpx.GlobalData.ChartMath.CloneSummary(this.mpy.moq, GlobalContext);
            // An mqj value of true leaves the result false, but the dialog view is still applied
            // and restored.
            if (((bool) this.mqj))
            {
            }
            else
            {
               __result = this.mpw.IsRefVisible(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) vk), GlobalContext);
            }
            this.mpx.GlobalData.ChartMath.CloneSummary(_prj_visuelembase_Mpq_2_HandleInput_Doz_0, GlobalContext);
            return __result;
         }
         public virtual bool mrg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            bool __result = false;
            // Clears the open and painted flags, so Paint returns at once and a later opening
            // repeats the first-paint setup; the check compares only against
            // Constants2.NullObject.
            if ((object) this.mpy != (object) __globalContext.Visuelembase.Constants2.NullObject)
            {
               this.mpy.mqc = ((bool) false);
               this.mpy.mqb = ((bool) false);
            }
            return __result;
         }
         public virtual short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            short __result = ((short) 0);
            return __result;
         }
         public virtual short[] GetElementIdArray(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper ady, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            short[] __result = null;
            // Reports one id and returns mpv itself rather than a copy.
            ady.value = ((short) 1);
            __result = this.mpv;
            return __result;
         }
      }


   /// <summary>
   /// Shared dialog state: moq is the dialog view, mqa the drop position written by
   /// ComputeDropRect, mqc marks the dialog open, mqb marks the first paint done, and mqd asks that
   /// first paint to replace the client's page.
   /// </summary>
   public class Mpz
      {
         public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement moq;
         public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint mqa;
         public bool mqb;
         public bool mqc;
         public bool mqd;
         public Mpz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.arm(((bool) false), ((bool) false), GlobalContext);
         }
         public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.moq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            this.mqa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.mqb = ((bool) false);
            this.mqc = ((bool) false);
            this.mqd = ((bool) false);
         }
         public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mpz __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mpz(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return ((object) __result);
         }
         public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            Mpz f = (Mpz) obj;
            // Unlike Mpq.__MOVE, this copy gives the view and the position their own deep copies,
            // while the three flags are copied by value.
            this.moq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) f.moq.__getDeepCopy(GlobalContext));
            this.mqa = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) f.mqa.__getDeepCopy(GlobalContext));
            this.mqb = f.mqb;
            this.mqc = f.mqc;
            this.mqd = f.mqd;
         }
         /// <summary>
         /// Resets all fields through __init and returns false; dbh and baj are not read.
         /// </summary>
         public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
         }
      }

}
