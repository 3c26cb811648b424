/*
 * Hosts several sub-visualisations in ghf.ahx and shows one, the entry at index fyk. Drawing,
 * input, updates, element-info requests and client data are passed on to it, and each nested call
 * is framed by the gjq and gmi clip push and pop. In mode afi 3 the frame owns four scrollbars in
 * fzb and keeps their ranges, visibility and values in step with the per-screen offsets and zoom
 * in fyo and with the bound variables in gha. It also turns drags and zoom gestures into offset
 * changes through fyq. Initialize has to run first, since it creates fzb, sets the slot ids and
 * initialises every screen.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{

    public class Fyi : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.InputElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dra, PELTELOR.ElreVia.VisuGenerated.IFrameElementBase, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie
    {
        /// <summary>
        /// Per-client frame data. ahe is the index that SetClientData and drc copy into fyk, and
        /// ahf is the selected index that ghz reads and gjm writes. Both are only touched while fyl
        /// holds a slot. __MOVE assigns this reference directly instead of deep-copying it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei fyj;
        /// <summary>
        /// Configured element flags. amw starts every cycle from a deep copy of this in frp, so
        /// changes made through fqn never build up here.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 fpm;
        /// <summary>
        /// Index of the shown screen in ghf.ahx. It starts at 0, and most uses first check 0 &lt;=
        /// fyk &lt; ghf.wn. GetUpdateRects swaps it only briefly while it clips the newly selected
        /// screen, and puts it back at once.
        /// </summary>
        public Int16 fyk;
        /// <summary>
        /// Slot id for the per-client frame data, where -1 means none. Initialize sets it only when
        /// more than one screen exists, and arn releases it. While it is -1, ghz returns 0, gjm and
        /// SetVisuIndex store nothing, and drc returns 0 without touching fyk.
        /// </summary>
        public Int32 fyl;
        /// <summary>
        /// Name under which gky registered the frame, up to 255 characters. arn unregisters it and
        /// empties it, and gjz prints it in every error report, so it should hold the name for as
        /// long as the frame is registered.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fym;
        /// <summary>
        /// IsEnabled value from the previous amw cycle. It starts true, so a frame whose first
        /// cycle computes false triggers one ghu broadcast to the shown screen.
        /// </summary>
        public Boolean fyn;
        /// <summary>
        /// Per-screen scroll state, always addressed with a screen index. fxp and fxv read the X
        /// and Y offsets, which fxu and fxs write. fxt reads the zoom and fxo writes it. fxm and
        /// fxr tell whether a horizontal or vertical bar is needed, and fxn and fxq set that. fxw
        /// gates gil and gjr.
        /// </summary>
        public Fxd fyo;
        /// <summary>
        /// Second client slot, -1 for none, taken by Initialize only in mode 3. While it is set,
        /// SetClientData calls gjr so that the bar combination for the shown screen is made
        /// visible. arn releases it and sets it back to -1.
        /// </summary>
        public Int32 fyp;
        /// <summary>
        /// Drag and zoom state. fyx marks an active drag, and fyy holds its id from Timer.ddw (-1
        /// when none was handed out). fyz is the drag rectangle computed by gje. fyw is the id
        /// returned in ApplyBounds and tested by gik. fys to fyv are running offsets that gjl
        /// moves. gjy binds the bars' value holders to this object by name.
        /// </summary>
        public Fyr fyq;
        /// <summary>
        /// Third client slot, -1 for none, taken by Initialize only in mode 3. While it is set,
        /// SetClientData calls gjy, which pushes the current offsets and ranges into the
        /// scrollbars. arn releases it.
        /// </summary>
        public Int32 fza;
        /// <summary>
        /// Scrollbar set, null until Initialize creates it in mode 3. fzd and gfw are the vertical
        /// and horizontal bars shown together, and gfx and gfy are the lone vertical and horizontal
        /// bars. gfz to ggc are the holders that gli assigns to the bars' azx. gge is the drawing
        /// context saved by gla, and ggd is the flag that gje sets for gmk and gih.
        /// </summary>
        public Fzc fzb;
        /// <summary>
        /// Becomes true in gld once Bounds has a non-zero Items[1].X. Until then, gld repeats the
        /// one-time bar layout, range setup and bar initialisation on every call.
        /// </summary>
        public Boolean ggf;
        /// <summary>
        /// Square in the bottom-right corner where the two combined bars meet. glg recomputes it
        /// from Bounds each time gmd lays out the bars.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ggg;
        /// <summary>
        /// Set before and cleared after the OpenElement call in glm. ComputeHitMask tests it so
        /// that the frame answers with its own rectangle during that call.
        /// </summary>
        public Boolean ggh;
        /// <summary>
        /// Pending-redraw flag for gji. It is set by bit 8 of the paint mask or by the DrawRegion
        /// test while ghe is true, and cleared only by a forced redraw (bit 65536). While it is
        /// set, a refresh pass paints twice.
        /// </summary>
        public Boolean ggi;
        /// <summary>
        /// Set by aov in mode 3 and otherwise only reset by __init. It narrows the input hit area
        /// in HandleInput, puts an extra clip around the children in ApplyBounds, and is reported
        /// through the rp output of gis outside mode 3.
        /// </summary>
        public Boolean ggv;
        /// <summary>
        /// Border style 0, 1 or 2. gln deflates the frame rectangle by it, gma derives the clip
        /// scale passed to PushDialog and PopDialog from it, and gjk uses it together with gmt to
        /// pick the single-bar margin.
        /// </summary>
        public Int16 ggw;
        /// <summary>
        /// Frame mode. Mode 3 is the scrollable frame with the bar set, clipping and drag support.
        /// Mode 2 makes gis report ro and widens the invalidated area in GetUpdateRects, and afi 0
        /// is passed to PushDialog and PopDialog as a flag.
        /// </summary>
        public Int16 afi;
        /// <summary>
        /// Optional bound offset variables. ghc mirrors the horizontal offset (fxp) and ghd the
        /// vertical one (fxv), and either may be null, so every use checks them first.
        /// </summary>
        public Ghb gha;
        /// <summary>
        /// Set together with ggv by aov in mode 3. While it is true, gji asks DrawRegion over
        /// Bounds on each paint and marks a pending redraw in ggi when it returns true.
        /// </summary>
        public Boolean ghe;
        /// <summary>
        /// Screen container. ahx holds the screens, and every loop and range check in this class
        /// treats ghf.wn as the exclusive upper bound of valid indices.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ep ghf;
        /// <summary>
        /// Optional index variable. When it is set, amw and drc let its value, converted from REAL
        /// to INT, choose the shown screen, and SetStaticState never reports the frame as static.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue ghg;
        /// <summary>
        /// Optional input configuration. amw lets it modify frp when fuu allows it, and
        /// GetUpdateCounter adds its checksum. Mode 3 shares it with the four bars, and its
        /// presence keeps SetStaticState false.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement fqn;
        /// <summary>
        /// Working flags for the current cycle, rebuilt by amw from fpm. Input, drawing, info
        /// requests and ProcessText all test IsEnabled and IsFocused here, not in fpm.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 frp;
        /// <summary>
        /// Copy of fyk, taken whenever SetClientData or drc reads the shown index from the client
        /// data. It starts at -1, unlike fyk, which starts at 0.
        /// </summary>
        public Int16 ghh;
        
        #region __init__function
        public Fyi ( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) : base ( GlobalContext )
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // arm runs __init, so a new frame starts with no scrollbar set, all three slot ids at
            // -1 and fyk at 0. Only Initialize creates fzb and sets the slot ids.
            this.arm(false, false, GlobalContext);
        }
        #endregion // __init__function

        #region __init__variables
        public override void __init ( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            base.__init ( GlobalContext );
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            
            // Sub-objects are rebuilt with new instances rather than cleared, so anything still
            // holding the old fyj, fyo, fyq or ghf no longer sees what this frame does.
            this.fyj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei(GlobalContext);
            this.fpm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
            this.fyk = (short)0;
            // -1 is the "no slot" value for fyl, fyp and fza. Initialize, SetClientData, arn, ghz,
            // gjm, SetVisuIndex and drc all test this exact value.
            this.fyl = (int)-1;
            this.fym = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            this.fyn = (bool)true;
            this.fyo = new Fxd(GlobalContext);
            this.fyp = (int)-1;
            this.fyq = new Fyr(GlobalContext);
            this.fza = (int)-1;
            this.fzb = null;
            this.ggf = (bool)false;
            this.ggg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.ggh = (bool)false;
            this.ggi = (bool)false;
            this.ggv = (bool)false;
            this.ggw = (short)0;
            this.afi = (short)0;
            this.gha = new Ghb(GlobalContext);
            this.ghe = (bool)false;
            this.ghf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ep(GlobalContext);
            this.ghg = null;
            this.fqn = null;
            this.frp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
            this.ghh = (short)-1;
        }
        #endregion // __init__variables

        #region __getDeepCopy
        public override object __getDeepCopy ( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            
            // The new frame runs __init through its constructor first, and __MOVE then overwrites
            // every field from this one.
            Fyi retVal = new Fyi(GlobalContext);
            retVal.__MOVE(this, GlobalContext );
            return retVal;
        }
        #endregion // __getDeepCopy

        #region MOVE
        public override void __MOVE ( object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
        {
            Fyi __movethis = (Fyi) obj;
            
            // Value fields and the references Data, Owner, Owner2, Visualisation, fyj, fyq, fzb,
            // ghg and fqn are assigned directly rather than deep-copied. Position, Bounds, fpm,
            // fyo, ggg, gha, ghf and frp get deep copies, and fym is copied into the target's own
            // string.
            this.Data = __movethis.Data;
            this.StaticStateSet = __movethis.StaticStateSet;
            this.IsEnabled = __movethis.IsEnabled;
            this.LineWidth = __movethis.LineWidth;
            this.Visualisation = __movethis.Visualisation;
            this.LastIndex = __movethis.LastIndex;
            this.Owner = __movethis.Owner;
            this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) __movethis.Position.__getDeepCopy ( GlobalContext );
            this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __movethis.Bounds.__getDeepCopy ( GlobalContext );
            this.Pressed = __movethis.Pressed;
            this.Owner2 = __movethis.Owner2;
            this.fyj = __movethis.fyj;
            this.fpm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) __movethis.fpm.__getDeepCopy ( GlobalContext );
            this.fyk = __movethis.fyk;
            this.fyl = __movethis.fyl;
            this.fym.__MOVE( __movethis.fym );
            this.fyn = __movethis.fyn;
            this.fyo = (Fxd) __movethis.fyo.__getDeepCopy ( GlobalContext );
            this.fyp = __movethis.fyp;
            this.fyq = __movethis.fyq;
            this.fza = __movethis.fza;
            this.fzb = __movethis.fzb;
            this.ggf = __movethis.ggf;
            this.ggg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __movethis.ggg.__getDeepCopy ( GlobalContext );
            this.ggh = __movethis.ggh;
            this.ggi = __movethis.ggi;
            this.ggv = __movethis.ggv;
            this.ggw = __movethis.ggw;
            this.afi = __movethis.afi;
            this.gha = (Ghb) __movethis.gha.__getDeepCopy ( GlobalContext );
            this.ghe = __movethis.ghe;
            this.ghf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ep) __movethis.ghf.__getDeepCopy ( GlobalContext );
            this.ghg = __movethis.ghg;
            this.fqn = __movethis.fqn;
            this.frp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) __movethis.frp.__getDeepCopy ( GlobalContext );
            this.ghh = __movethis.ghh;
        }
        #endregion // MOVE

        public override bool arm(Boolean clb, Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Puts every field back to its start value through __init. The result is always false,
            // whatever clb and baj hold.
            this.__init(GlobalContext);
            Boolean retVal = false; // 返回值初始化  
            return retVal;

		}

		public override bool aov(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化

            // Only mode 3 does anything here. Other modes return false with no change, which
            // leaves ggv and ghe false for them.
            if (this.afi == (short) 3)
            {
                this.ggv = true;
                this.ghe = true;
                // Sets up the scrollbars once for mode 3, and only when fzb exists. ggv and ghe
                // are set whatever happens, and turn on the reduced hit area and the rb-based
                // redraw for this mode.
                if (this.fzb != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    // gli hides the bars and sets their value holders, step values, colour and
                    // default range before each bar is initialised with adv, so Initialize on a
                    // bar sees the finished setup.
                    this.gli(GlobalContext);
                    this.fzb.fzd.Initialize(adv, GlobalContext);
                    this.fzb.gfw.Initialize(adv, GlobalContext);
                    this.fzb.gfx.Initialize(adv, GlobalContext);
                    this.fzb.gfy.Initialize(adv, GlobalContext);
                }
            }
            return retVal;
        }

        public virtual Int16 ghi( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elemArray = null;
            Int16 elemCnt = (short) 0;
            Int16 i = (short) 0;

            // Applies the request to every element of the shown screen. An out-of-range index
            // returns 0 without doing anything.
            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __elemCnt_tmp = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                // GetElementArray returns the elements of the shown screen and passes their count
                // back through the wrapper, which is read right after.
                PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __elemArray_tmp = this.ghf.ahx[(int) this.fyk].GetElementArray(__elemCnt_tmp, GlobalContext);
                elemCnt = __elemCnt_tmp.value;
                elemArray = __elemArray_tmp;
                if (elemArray != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    // With a count of 0 the loop bound is -1, so no element is called.
                    for (
                        i = (short) 0;
                        (i <= ((short)(elemCnt - (short) 1)));
                        i += 1
                    )
                    {
                        // The same nd object goes to each element, so the request code and
                        // parameters chosen by the caller reach all of them.
                        elemArray[i].ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)nd), GlobalContext);
                    }
                    ;
                }
                // AccessRead is returned whenever fyk is valid, even when the element array was
                // null and nobody was asked.
                retVal = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
            }
            return retVal;

        }

        public virtual Int16 ghu(Int16 dvq, Boolean baq, Boolean gnb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化
            PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC iVisual = null;
            Int16 elemIdx = (short) 0;
            Int16 elemCnt = (short) 0;
            PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC iCurVisual = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString emptyStr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString curVisuName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Ghp ds = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext); // 局部变量初始化
            // nd is a fresh request with Recursive set, and the same object is handed to every
            // receiver below. gij and gky test this flag before they walk their own screens.
            nd.Recursive = true;

            // Bit 1 of baq gives aff the value 1, otherwise 2. With gnb true the request goes to
            // every element of the shown screen through ghi. Otherwise it goes to screen dvq
            // itself as a yy request.
            if (baq)
            {
                nd.Param1 = (long) 1;
            }
            else
            {
                nd.Param1 = (long) 2;
            }

            if (gnb)
            {
                nd.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.bbf;
                this.ghi(nd, GlobalContext);
            }
            else
            {
                // dvq indexes ghf.ahx directly. amw passes fyk here, and GetUpdateRects passes the
                // result of ghz.
                nd.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.yy;
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) dvq]).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)nd), GlobalContext);
            }
            // The result is always 0, and the callers in this class do not use it.
            return retVal;
        }

        public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            Int16 i = (short) 0;

            // Destructs every hosted screen, not just the shown one.
            for (
                i = (short) 0;
                (i <= ((short)(this.ghf.wn - (short) 1)));
                i += 1
            )
            {
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) i]).Destruct(GlobalContext);
            }
            ;
            return retVal;

        }

        public virtual Boolean ghw(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots aqs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // aqs is deep-copied first so that the caller's slots stay untouched by gmf and gjk,
            // which copy again.
            aqs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) aqs.__getDeepCopy ( GlobalContext );
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); // 局部变量初始化

            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {
                size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.ghf.ahx[(int) this.fyk].GetSize(GlobalContext);
                // gmf runs first because it sets the need flags fxm and fxr and resets the offset
                // of any axis that fits. gjk reads those flags to choose which bar ranges to
                // write, so swapping the two calls would size the bars from stale flags.
                this.gmf(size, aqs, this.fyk, GlobalContext);
                this.gjk(size, aqs, this.fyk, GlobalContext);
            }
            // Always returns false, whether or not the index was valid.
            return retVal;
        }

        public virtual Boolean ghx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            Boolean isScrollable = false;

            // HandleInput passes events to the scrollbars only when this is true. Setting dfp in
            // the global data makes it false even in mode 3.
            isScrollable = ((this.afi == (short) 3) && (this.Data.GlobalData.dfp == false));
            retVal = isScrollable;
            return retVal;

        }

        public virtual Boolean ghy(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化

            // Runs only with a render target, a scrollbar set and an active drag. It opens a pair
            // that glo closes: here the buffers are cleared, qp.byg gets the drag id and a full
            // paint begins, and glo ends the paint and calls qp.byh with the same id.
            if ((qp != __globalContext.Visuelembase.Constants2.NullObject) && (this.fzb != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx)
            {
                this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
                qp.byg(this.fyq.fyy, GlobalContext);
                this.Data.GlobalData.Canvas.BeginFullPaint(GlobalContext);
            }
            return retVal;

        }

        public virtual Int16 ghz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Int16 retVal = (short) 0; // 返回值初始化
            Int16 selectedIndex = (short) 0;

            // Without a client slot the selected index is always 0.
            if (this.fyl != (int) -1)
            {
                // fyj.ahf is written by gjm, which GetUpdateRects calls after a screen switch so
                // that this value equals fyk again.
                selectedIndex = this.fyj.ahf;
            }
            retVal = selectedIndex;
            return retVal;

        }

        public virtual void gia(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // gnc gets the frame data with null as its second argument. glm then checks whether
            // the saved element path still leads through this frame and activates it only on an
            // exact match.
            __globalContext.Visuelembase.gnc(this.Data, null, GlobalContext);
            this.glm(GlobalContext);
        }

        public virtual Boolean edc(Boolean eqw, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.edd eqx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            Int16 clientdataIndex = (short) 0;

            return retVal;

        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle gid(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            Int16 anz = (short) 0;
            Int16 i = (short) 0;

            // Same as gln(false): the Bounds rectangle, without CloneBounds, reduced by the ggw
            // border rule. The rectangle created above is replaced.
            retVal = this.gln(false, GlobalContext);
            return retVal;
        }

        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei visuFbFrameClientData = this.fyj; /* VisuElemDataFbFrame  */

            // The base element receives qo first. The shown and selected screens below get
            // this.Data instead, and the four bars get qo.
            base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)qo, GlobalContext);
            // The shown index comes from the client data. fyp and fza mean scrollbar data is in
            // use and is synced. Both the shown screen and, if different and in range, the
            // selected screen get the client data, so that a pending switch is ready.
            if (this.fyl != (int) -1)
            {
                if (visuFbFrameClientData != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    // Example: with three screens and ahe 2 in the client data, fyk and ghh both
                    // become 2, and screen 2 gets the client data further down.
                    this.fyk = visuFbFrameClientData.ahe;
                    this.ghh = this.fyk;
                 }
             }
            if (this.fyp != (int) -1)
            {
                this.gjr(GlobalContext);
            }
            if (this.fzb != __globalContext.Visuelembase.Constants2.NullObject)
            {
                // The four bars receive qo only when the scrollbar set exists. In modes other than
                // 3 fzb stays null, so this block is skipped.
                this.fzb.fzd.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)qo, GlobalContext);
                this.fzb.gfw.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)qo, GlobalContext);
                this.fzb.gfx.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)qo, GlobalContext);
                this.fzb.gfy.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)qo, GlobalContext);
            }
            if (this.fza != (int) -1)
            {
                this.gjy(GlobalContext);
            }
            // gjr and gjy above run before the screens get their client data, so they already work
            // with fyk as updated from ahe. Moving them below would sync the bars to the previous
            // index.
            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.fyk]).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)this.Data), GlobalContext);
                // ghz is read again for each test. It reads fyj.ahf, which nothing in between
                // changes.
                if ((this.ghz(GlobalContext) != this.fyk) && ((this.ghz(GlobalContext) >= 0) && (this.ghz(GlobalContext) < this.ghf.wn)))
                {
                    ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.ghz(GlobalContext)]).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)this.Data), GlobalContext);
                }
            }
            return retVal;
        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

            // The drag size is the current offset in device units minus the drag origin. When rt
            // has reduced the clip, the difference at the top left is added so that the size is
            // measured from the visible corner.
            size.X = (short)(this.Data.GlobalData.ChartMath.ForwardIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxp(this.fyk, GlobalContext)), GlobalContext) - this.fyq.fyz.vf);
            size.Y = (short)(this.Data.GlobalData.ChartMath.ForwardCount(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxv(this.fyk, GlobalContext)), GlobalContext) - this.fyq.fyz.vg);
            // DrawElementHandle fills rect, and only its top-left corner is compared below. rect1
            // is the frame rectangle from gid, passed to TransformRect through the alias Rect.
            this.Data.GlobalData.ChartMath.DrawElementHandle(rect, GlobalContext);
            rect1 = this.gid(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Rect = rect1;
            this.Data.GlobalData.ChartMath.TransformRect(Rect, GlobalContext);
            if (rect1.TopLeft.X < rect.TopLeft.X)
            {
                size.X = (short)(size.X + (rect.TopLeft.X - rect1.TopLeft.X));
            }
            if (rect1.TopLeft.Y < rect.TopLeft.Y)
            {
                size.Y = (short)(size.Y + (rect.TopLeft.Y - rect1.TopLeft.Y));
            }
            // Example: a ForwardIndex result of 150 with fyz.vf 100 gives X 50. If rect's left
            // edge is 30 and rect1's is 10, 20 more is added and X becomes 70. gmk and ApplyBounds
            // pass this value on as the drag offset.
            return size;
        }

        public virtual Boolean gih(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化

            // Opens a full paint while gje's drag setup is still pending (ggd). glo makes its
            // second EndFullPaint call under the same ggd condition.
            if ((this.fzb != __globalContext.Visuelembase.Constants2.NullObject) && this.fzb.ggd)
            {
                this.Data.GlobalData.Canvas.BeginFullPaint(GlobalContext);
            }
            return retVal;

        }

        public override Int16 ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = this.Owner2;
            Boolean inputManaged = false;

            // Requests that match none of the codes below return AccessNone.
            retVal = __globalContext.Visuelembase.InfoCodeSet.AccessNone;
            // LastIndex is set by a zb request, and a value below 0 means no input slot has been
            // stored yet, so the input service is not asked.
            if ((input != __globalContext.Visuelembase.Constants2.NullObject) && (this.LastIndex >= 0))
            {
                // inputManaged is true when the input service reports ali. AnswerElementInfo is then told not to
                // take over the input itself.
                inputManaged = __globalContext.Visuinputs.Fg.ali == input.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext);
            }
            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.zd)
            {
                this.aov(this.Visualisation, GlobalContext);
            }
            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.zb)
            {
                // The zb request stores the input slot as DINT and returns zf. The zd request
                // first calls aov so that the scrollbars exist, and then also goes through HandlePositionRequest.
                this.LastIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).Param1);
                retVal = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
            }
            else
            {
                // The remaining codes go to helpers: yu to gij, yv to gky, yw to glz, yx to glp,
                // yy to gle and bbf to ghi. Each helper's result is returned unchanged.
                if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yu)
                {
                    retVal = this.gij(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), GlobalContext);
                }
                else
                {
                    if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yv)
                    {
                        retVal = this.gky(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), GlobalContext);
                    }
                    else
                    {
                        if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yw)
                        {
                            retVal = this.glz(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), GlobalContext);
                        }
                        else
                        {
                            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yx)
                            {
                                retVal = this.glp(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), GlobalContext);
                            }
                            else
                            {
                                if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yy)
                                {
                                    retVal = this.gle(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), GlobalContext);
                                }
                                else
                                {
                                    if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.bbf)
                                    {
                                        retVal = this.ghi(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), GlobalContext);
                                    }
                                    else
                                    {
                                        if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.za)
                                        {
                                            // LastIndex goes in and out through the wrapper, so
                                            // AnswerElementInfo can replace it, and the new value
                                            // is kept in the frame.
                                            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper __inputSelfPtr_tmp = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.LastIndex);
                                            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint pointer = this.Position;
                                            Int16 __retVal_tmp = __globalContext.Visuelembase.AnswerElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), this.frp.IsEnabled, this.frp.IsFocused, (((input != __globalContext.Visuelembase.Constants2.NullObject) && (inputManaged == false))), __inputSelfPtr_tmp, pointer, GlobalContext);
                                            this.LastIndex = __inputSelfPtr_tmp.value;
                                            retVal = __retVal_tmp;
                                        }
                                        else
                                        {
                                            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.zd)
                                            {
                                                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint pointer = this.Position;
                                                // HandlePositionRequest answers from Position. For
                                                // zd, aov has already run at the top of this method
                                                // for the same request.
                                                Int16 __retVal_tmp = __globalContext.Visuelembase.HandlePositionRequest(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd), pointer, GlobalContext);
                                                retVal = __retVal_tmp;
                                            }
                                            else
                                            {
                                                // ToggleState sets Param1 to 1 when frp.IsFocused is
                                                // true and to 0 otherwise, masked to 32 bits, and
                                                // answers AccessRead.
                                                if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.ToggleState)
                                                {
                                                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(this.frp.IsFocused) & 4294967295;
                                                    retVal = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
                                                }
                                                else
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }
        
        public virtual Int16 gij(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化
            Int16 nr = (short) 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo Dt1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext); // 局部变量初始化
            Int64 length = (long) 0;

            // Without Recursive the loop is skipped, length stays 0 and the answer is 1.
            nd.Param1 = (long) 1;
            if (nd.Recursive)
            {
                // Dt1 is a separate request, so nd keeps the frame's own count while the screens
                // are asked.
                Dt1.Prepare(false, false, GlobalContext);
                Dt1.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.yu;
                Dt1.Recursive = true;

                // aff starts at 1 for the frame itself. The largest value reported by any screen
                // is added, not the sum, because only one screen is shown at a time. For example,
                // screens with 3 and 5 give 1 + 5 = 6.
                for (
                    nr = (short) 0;
                    (nr <= ((short)(this.ghf.wn - (short) 1)));
                    nr += 1
                )
                {
                    // Param1 is cleared before each screen, so a value left behind by one screen
                    // cannot be counted for the next.
                    Dt1.Param1 = (long) 0;
                    if (((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) nr]).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)Dt1), GlobalContext) == __globalContext.Visuelembase.InfoCodeSet.AccessRead)
                    {
                        length = System.Math.Max(length, Dt1.Param1) & 4294967295;
                    }
                }
                ;
            }
            // The sum is masked to 32 bits, like every DWORD value in this class.
            nd.Param1 = (nd.Param1 + length) & 4294967295;
            retVal = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
            return retVal;
        }

        public virtual Boolean gik(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化

            if (this.fyq != __globalContext.Visuelembase.Constants2.NullObject)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent checkedEvent = vk;
                // ews compares the event with fyq.fyw, the id that ApplyBounds got for the scroll
                // region. On a match the event goes to gly and counts as handled, so HandleInput
                // returns before anything else sees it.
                Boolean isScrollEvent = __globalContext.Visuelembase.ews(this.fyq.fyw, checkedEvent, GlobalContext);
                if (isScrollEvent)
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent @event = vk;
                    this.gly(@event, GlobalContext);
                    retVal = true;
                }
            }
            return retVal;

		}

		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gil(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); // 局部变量初始化

            // While fxw is false the result is 0,0. Otherwise the X and Y offsets of the shown
            // screen are converted to INT. ApplyBounds negates this value to get the content
            // shift.
            if (this.fyo.fxw(this.fyk, GlobalContext))
            {
                size.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxp(this.fyk, GlobalContext));
                size.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxv(this.fyk, GlobalContext));
            }
            return size;

        }

        /// <summary>
        /// Unregistering happens only when baj is false. The registered name fym is cleared even if
        /// aqt fails, and the failure is only logged. The slot ids are set to 0 after being
        /// released, not to -1.
        /// </summary>
        public virtual bool arn(Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean bRet = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fv cidVisu = null;
            Int16 cidRet = 0;

            if (!baj)
            {
                if (__globalContext.Stringutils.IsTextEmpty(this.fym.value, GlobalContext) == false)
                {
                    // The manager comes from Commands.Port. When aei returns null, nothing is
                    // unregistered, but the name is still emptied below.
                    cidVisu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) __globalContext.Visuelembase.Commands.Port).aei(GlobalContext);
                    if (cidVisu != __globalContext.Visuelembase.Constants2.NullObject)
                    {
                        // aqt gets the stored name. Any result other than dvw goes to gjz together
                        // with its code.
                        cidRet = (short) cidVisu.aqt(this.fym, GlobalContext);
                        if (cidRet != __globalContext.Visuelembase.Dvt.dvw)
                        {
                            this.gjz(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40, "Unregistering the frame failed, reason: "), cidRet, GlobalContext);
                        }
                    }
                    this.fym.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, ""));
                }

                if (this.fyl != (int) -1)
                {
                    // Each slot is released through Commands.Pump and set back to -1, so a second
                    // call to arn skips it.
                    __globalContext.Visuelembase.Commands.Pump.Release(this.fyl, GlobalContext);
                    this.fyl = -1;
                }

                if (this.fyp != (int) -1)
                {
                    __globalContext.Visuelembase.Commands.Pump.Release(this.fyp, GlobalContext);
                    this.fyp = -1;
                }
                
                if (this.fza != (int) -1)
                {
                    __globalContext.Visuelembase.Commands.Pump.Release(this.fza, GlobalContext);
                    this.fza = -1;
                }
            }
            return bRet;

        }

        /// <summary>
        /// Routes input handling along the element path held in ach at depth adc. bHandle means the
        /// frame handles the input itself, and bCall means it passes the input on to the elements
        /// of the shown screen at depth adc + 1.
        /// </summary>
        public override long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy, long acf, long acg, Int16[] ach, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC aci, Int16 ada, Int16 adb, Int16 adc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int64 retVal = 0; // 返回值初始化
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elemArray = null; // 局部变量初始化
            Int16[] elemIdArray = null;
            Int16 elemCnt = 0;
            Boolean bHandle = false;
            Boolean bCall = false;

            // The result starts at LevelOne. It is replaced by epj when the children are called,
            // and by SetFocusedItem when the frame reports itself. If both happen, SetFocusedItem
            // wins.
            retVal = __globalContext.Visuelembase.Constants.LevelOne & 4294967295;
            if (acf == __globalContext.Visuelembase.Constants.StatusNine)
            {
                // StatusNine follows a fixed path. The frame is on it only when ach at depth adc
                // equals adb.
                if (ach[(int) adc] == adb)
                {
                    bHandle = true;
                    // The frame only handles the path itself when the next path entry is the end
                    // marker abj. A deeper path means the target is inside the shown screen.
                    if (adc < __globalContext.Visuelembase.Constants.MaxIndex)
                    {
                        // Checking adc < MaxIndex keeps adc + 1 inside ach. At the last depth
                        // bHandle stays true.
                        bHandle = (ach[adc + 1] == __globalContext.Visuelembase.Constants.NoIndex);
                    }
                    if (bHandle == false)
                    {
                        bCall = true;
                    }
                }
                else
                {
                    // A path that does not pass through this frame neither handles nor calls, so
                    // the result stays LevelOne unless ggh is set.
                    bHandle = false;
                }
            }
            else
            {
                if (acf == __globalContext.Visuelembase.Constants.StatusSixteen)
                {
                    // StatusSixteen: the frame handles the event itself when aci is its Owner.
                    // Otherwise the event goes to the children.
                    if (aci == this.Owner)
                    {
                        bHandle = true;
                    }
                    else
                    {
                        bCall = true;
                    }
                }
                else
                {
                    // For any other status the frame handles the event when StatesEqual reports a
                    // difference at this depth and ShouldRedraw allows input. Otherwise the event
                    // goes to the children. & evaluates both calls every time.
                    if ((__globalContext.Visuelembase.StatesEqual(ux, uy, ada, adb, adc, GlobalContext) == false) & this.ShouldRedraw(GlobalContext))
                    {
                        bHandle = true;
                    }
                    else
                    {
                        bCall = true;
                    }
                }
            }
            // The child elements are called with the frame clipping in place (gjq ... gmi). The
            // path at this depth is written into uy before the call so that the children can see
            // where they sit.
            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn) && bCall)
            {
                this.gjq(null, GlobalContext);
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __counter_tmp = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __p_array_tmp = this.ghf.ahx[(int) this.fyk].GetElementArray(__counter_tmp, GlobalContext);
                elemCnt = __counter_tmp.value;
                elemArray = __p_array_tmp;

                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __idCounter_tmp = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                Int16[] __idArray_tmp = this.ghf.ahx[(int) this.fyk].GetElementIdArray(__idCounter_tmp, GlobalContext);
                // The id array is read after the element array, and its count replaces the one
                // from GetElementArray for the epj call.
                elemCnt = __idCounter_tmp.value;
                elemIdArray = __idArray_tmp;
                uy.PrimarySlots[(int) adc] = ada;
                uy.SecondarySlots[(int) adc] = adb;
                // epj runs the same test over the children one level deeper. Its result becomes
                // the frame's answer unless the frame reports itself below.
                retVal = __globalContext.Visuelembase.epj(this.Data, elemArray, elemIdArray, elemCnt, ux, uy, acf, acg, ach, aci, ada, adb, (short)(adc + 1), GlobalContext) & 4294967295;
                this.gmi(null, GlobalContext);
            }
            // ggh is true only while glm runs. Then the frame always reports itself, whatever acy
            // returns.
            if ((this.ggh | (this.ShouldRedraw(GlobalContext) & bHandle)))
            {
                uy.Element = this;
                // GetSurroundingRect supplies the rectangle, and SetFocusedItem's result replaces
                // whatever the children returned.
                retVal = __globalContext.Visuelembase.SetFocusedItem(this.Data, uy, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) this.GetSurroundingRect(GlobalContext), ada, adb, adc, GlobalContext) & 4294967295;
            }
            return retVal;
        }

        public virtual Int16 gip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Int16 retVal = (short) 0; // 返回值初始化
            Int16 offset = (short) 0;

            // Always 0, so the 2 * gip terms in gjk, gmd and gmf and the insets in glg subtract
            // nothing.
            offset = 0;
            retVal = offset;
            return retVal;

		}

        public virtual Boolean gis(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle gjo, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper ro, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper rp, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bzg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            Single w = (float) 0.0; // 局部变量初始化
            Single h = (float) 0.0;

            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {
                // bzg first gets the shown screen's size. With a zoom other than 1 in mode 3, it
                // is replaced further down by the size of gjo.
                bzg.__MOVE(this.ghf.ahx[(int) this.fyk].GetSize(GlobalContext), GlobalContext);

                // ro is true for modes 2 and 3, and rp is set from ggv. With afi 3, rp is always
                // cleared afterwards.
                ro.value = ((this.afi == (int) 2) | (this.afi == (int) 3));
                rp.value = this.ggv;

                if (this.afi == (int) 3)
                {
                    // With a zoom of 1, the rectangle is moved by the scroll offset, clamped to
                    // the bar range w or h. A negative offset leaves the rectangle where it is.
                    // With any other zoom, the rectangle is moved by the offset and sized to zoom
                    // times the frame size, and ro is cleared.
                    if (((float) System.Math.Abs(this.fyo.fxt(this.fyk, GlobalContext) - 1.0f)) < 0.000001f)
                    {
                        // When neither bar is needed, gjo is left unchanged, even in mode 3.
                        if ((this.fyo.fxm(this.fyk, GlobalContext) || this.fyo.fxr(this.fyk, GlobalContext)))
                        {
                            if ((this.fyo.fxm(this.fyk, GlobalContext) && this.fyo.fxr(this.fyk, GlobalContext)))
                            {
                                // Example of the clamp below: with both bars and gfw.bab 222, an X
                                // offset of 300 moves TopLeft.X left by 222, while an offset of
                                // 100 moves it by 100.
                                w = (float)this.fzb.gfw.bab;
                                h = (float)this.fzb.fzd.bab;
                            }
                            else
                            {
                                if (this.fyo.fxm(this.fyk, GlobalContext))
                                {
                                    w = (float)this.fzb.gfy.bab;
                                }
                                else
                                {
                                    if (this.fyo.fxr(this.fyk, GlobalContext))
                                    {
                                        h = (float)this.fzb.gfx.bab;
                                    }
                                }
                            }

                            if (this.fyo.fxm(this.fyk, GlobalContext))
                            {
                                if (this.fyo.fxp(this.fyk, GlobalContext) < 0.0f)
                                {
                                    gjo.TopLeft.X = gjo.TopLeft.X;
                                }
                                else
                                {
                                    if (this.fyo.fxp(this.fyk, GlobalContext) > w)
                                    {
                                        gjo.TopLeft.X = (short)(gjo.TopLeft.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)w));
                                    }
                                    else
                                    {
                                        gjo.TopLeft.X = (short)(gjo.TopLeft.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxp(this.fyk, GlobalContext)));
                                    }
                                }
                            }
                            if (this.fyo.fxr(this.fyk, GlobalContext))
                            {
                                if (this.fyo.fxv(this.fyk, GlobalContext) < 0.0f)
                                {
                                    gjo.TopLeft.Y = gjo.TopLeft.Y;
                                }
                                else
                                {
                                    if (this.fyo.fxv(this.fyk, GlobalContext) > h)
                                    {
                                        gjo.TopLeft.Y = (short)(gjo.TopLeft.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)h));
                                    }
                                    else
                                    {
                                        gjo.TopLeft.Y = (short)(gjo.TopLeft.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxv(this.fyk, GlobalContext)));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectIn1 = gjo;
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rectSize1 = __globalContext.Visuelembase.dis(rectIn1, GlobalContext);
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectIn2 = gjo;
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rectSize2 = __globalContext.Visuelembase.dis(rectIn2, GlobalContext);
                        // dis gives the size of gjo, which replaces the screen size in bzg.
                        // Example: zoom 2, gjo 100 wide and an X offset of 30 put TopLeft.X 30
                        // further left and BottomRight.X 200 past the new TopLeft.X.
                        bzg.__MOVE(rectSize2, GlobalContext);
                        gjo.TopLeft.X = (short)(gjo.TopLeft.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxp(this.fyk, GlobalContext)));
                        gjo.TopLeft.Y = (short)(gjo.TopLeft.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.fyo.fxv(this.fyk, GlobalContext)));
                        gjo.BottomRight.X = (short)(gjo.TopLeft.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(this.fyo.fxt(this.fyk, GlobalContext) * bzg.X)));
                        gjo.BottomRight.Y = (short)(gjo.TopLeft.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(this.fyo.fxt(this.fyk, GlobalContext) * bzg.Y)));
                        ro.value = false;

                    }
                    rp.value = false;
                }

                // True whenever fyk is valid. This is what makes gjq and gmi call PushDialog and
                // PopDialog.
                retVal = true;
            }
            return retVal;

        }

        public virtual Boolean giu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget gd = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

            // Ends an active drag. The drag id is released on both the device context and the drag
            // manager, and the area is invalidated so that the end position is drawn.
            if (this.fyq.fyx)
            {
                gd = this.Data.PaintBuffer;
                // ReleaseBuffer and Timer.ddx get the same id fyy that gje got from Timer.ddw and
                // passed to CreateBuffer.
                gd.ReleaseBuffer(this.fyq.fyy, GlobalContext);
                this.Data.Timer.ddx(this.fyq.fyy, GlobalContext);
                rect = this.gjs(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Scrollablerectangle = rect;
                // The rectangle from gjs goes through TransformRect, by way of the alias
                // Scrollablerectangle, before it is invalidated.
                this.Data.GlobalData.ChartMath.TransformRect(Scrollablerectangle, GlobalContext);
                this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                // fyx is cleared last, after every call that still uses fyy. gla, gmj and
                // ApplyBounds then switch back to their non-drag paths.
                this.fyq.fyx = false;
            }
            return retVal;
         }

        public virtual Boolean gje(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gnf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            gnf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) gnf.__getDeepCopy ( GlobalContext );
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pDisplacement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint frameSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint scrollableSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pointer1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pDragOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pDragOverhang = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            Int16 invisualisationRectSizeX = 0;
            Int16 invisualisationRectSizeY = 0;
            Int16 overhang = 0;
            Int16 pressedPointerDelta = 0;
            
            retVal = false;
            // Starts drag scrolling only when no drag is active yet. The drag rectangle (fyz) is
            // the frame area extended by the size of ami.ago on each side and clamped to the
            // screen size. For example, a frame at 100 with an overhang of 50 starts at 50. The
            // width is min(screen width, 100 + 50) - 50.
            if ((this.fyq != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx == false)
            {
                // Timer.ddw supplies the drag id that CreateBuffer uses below, and that giu, gmk,
                // ghy, glo and ApplyBounds use later.
                this.fyq.fyy = this.Data.Timer.ddw(GlobalContext);
                // gjq and gmi bracket the size calculations, so ResolveVisuHandle and
                // TransformSize run while the frame's clip and dialog push are in place.
                this.gjq(null, GlobalContext);
                // frameSize starts as the pressed point gnf after ResolveVisuHandle and
                // TransformSize, so fyz is placed around that point.
                frameSize = this.Data.GlobalData.ChartMath.ResolveVisuHandle(gnf, GlobalContext);
                frameSize = this.Data.GlobalData.ChartMath.TransformSize(frameSize, GlobalContext);
                // scrollableSize is the shown screen's transformed size, and it caps the right and
                // bottom edges of fyz.
                scrollableSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.ghf.ahx[(int) this.fyk].GetSize(GlobalContext);
                scrollableSize = this.Data.GlobalData.ChartMath.TransformSize(scrollableSize, GlobalContext);
                // The + 1 turns the inclusive corner coordinates of ago into a size. Corners 10
                // and 19 give 10.
                pDragOverhang.X = (short)(this.Data.PrimaryStore.BottomRight.X - this.Data.PrimaryStore.TopLeft.X + 1);
                pDragOverhang.Y = (short)(this.Data.PrimaryStore.BottomRight.Y - this.Data.PrimaryStore.TopLeft.Y + 1);
                this.fyq.fyz.vf = System.Math.Max((short) 0, (short)(frameSize.X - pDragOverhang.X));
                this.fyq.fyz.vg = System.Math.Max((short) 0, (short)(frameSize.Y - pDragOverhang.Y));
                this.fyq.fyz.uc = (short)(System.Math.Min(scrollableSize.X, (short)(frameSize.X + pDragOverhang.X)) - this.fyq.fyz.vf);
                this.fyq.fyz.ud = (short)(System.Math.Min(scrollableSize.Y, (short)(frameSize.Y + pDragOverhang.Y)) - this.fyq.fyz.vg);
                // CreateBuffer gets the drag id and the width and height of fyz. Example: point
                // 100, overhang 50 and screen width 800 give fyz.vf 50 and fyz.uc min(800, 150) -
                // 50 = 100.
                this.Data.PaintBuffer.CreateBuffer(this.fyq.fyy, this.fyq.fyz.uc, this.fyq.fyz.ud, 1, GlobalContext);
                this.gmi(null, GlobalContext);
                // ggd set here tells gmk and gih that a drag has been prepared and the host still
                // has to be told about it.
                this.fzb.ggd = true;
                // fyy is -1 when ddw hands out no drag id. In that case no drag is marked active
                // and false is returned.
                retVal = (this.fyq.fyy != -1);
                this.fyq.fyx = (this.fyq.fyy != -1);
            }
            return retVal;
        }

        public virtual Boolean gji(Int64 nb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            Boolean refresh = false;
            Boolean forceRefresh = false;
            Int64 vf = 0;
            Int16 activeIndex = (short) 0;
            
            forceRefresh = false;
            refresh = false;
            // nb is a bit mask. Bit 65536 forces a full redraw, bit 2 requests a refresh, bit 4
            // requests a plain paint pass, and bit 8 marks the frame as needing a redraw. Bit 4
            // paints the shown screen once and returns before any of the other handling runs.
            if ((nb & 65536L) == 65536L)
            {
                forceRefresh = true;
            }
            if ((nb & 2L) == 2L)
            {
                refresh = true;
            }
            if ((nb & 4L) == 4L)
            {
                // gla and gmj bracket the paint. They use the drag clip and shift while a drag is
                // active, and gjq and gmi otherwise.
                this.gla(qp, GlobalContext);
                if (this.ghf.ahx != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this.ghf.ahx[(int) this.fyk]).Paint(nb, GlobalContext);
                }
                this.gmj(qp, GlobalContext);
                return retVal;
            }
            // A forced redraw clears the pending-redraw flag ggi first. Bit 8 and the rb test
            // below can then set it again.
            if ((nb & 65536L) == 65536L)
            {
                this.ggi = false;
            }

            // & evaluates DrawRegion even when ghe is false. Only the combination decides whether
            // ggi is set.
            if (this.ghe & this.Data.GlobalData.ChartMath.DrawRegion(this.Bounds, this.Data, GlobalContext))
            {
                this.ggi = true;
            }
            if ((nb & 8L) == 8L)
            {
                // When bits 8 and 65536 come together, the method returns before anything is
                // painted. The rest of the method is left to the other pass.
                if ((nb & 65536L) == 65536L)
                {
                    return retVal;
                }
                // Bit 8 without bit 65536 marks a pending redraw for the passes below.
                this.ggi = true;
            }

            // The active index of ahg is saved here and restored at the end, so the sr calls below
            // do not leak into the caller's drawing state.
            activeIndex = this.Data.GlobalData.ChartMath.GetRenderLocation(GlobalContext);
            // DrawPixel gets 1 only for a forced redraw without a pending one, and 0 otherwise.
            if (forceRefresh && (this.ggi == false))
            {
                this.Data.GlobalData.ChartMath.DrawPixel(1, this.Data, GlobalContext);
            }
            else
            {
                this.Data.GlobalData.ChartMath.DrawPixel(0, this.Data, GlobalContext);
            }

            this.gla(qp, GlobalContext);
            // A forced redraw with nothing pending paints the screen with 65536 alone and clears
            // the buffers before the regular refresh.
            if (forceRefresh && (this.ggi == false))
            {
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this.ghf.ahx[(int) this.fyk]).Paint(65536L, GlobalContext);
                this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
            }
            // With a pending redraw, the screen is painted once with the fixed mask 458760 before
            // the regular pass. The regular pass then gets bit 8 added to nb.
            if ((refresh && this.ggi))
            {
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this.ghf.ahx[(int) this.fyk]).Paint(458760L, GlobalContext);
                this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
            }
            // Example: nb 2 with ggi true paints 458760 and then 10. nb 65538 with ggi false uses
            // DrawPixel 1, paints 65536 and then 65538.
            if (refresh)
            {
                if (this.ggi)
                {
                    // The & 4294967295 keeps the mask within 32 bits, because the flags are DWORD
                    // values held in an Int64.
                    vf = (nb | 8L) & 4294967295;
                }
                else
                {
                    vf = nb & 4294967295;
                }
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this.ghf.ahx[(int) this.fyk]).Paint(vf, GlobalContext);
            }
            // gmj undoes whatever gla set up before the saved render location is restored.
            this.gmj(qp, GlobalContext);
            this.Data.GlobalData.ChartMath.DrawPixel(activeIndex, this.Data, GlobalContext);
            return retVal;
        }

        public virtual Boolean gjk(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ghv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots aqs, Int16 ahe, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ghv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ghv.__getDeepCopy ( GlobalContext );
            // Both arguments are deep-copied, so the caller's point and slots stay unchanged.
            aqs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) aqs.__getDeepCopy ( GlobalContext );
            Boolean retVal = false; // 返回值初始化
            Int16 j = (short) 0;

            // When neither axis needs a bar, none of the ranges changes.
            if (this.fyo.fxm(this.fyk, GlobalContext) && this.fyo.fxr(this.fyk, GlobalContext))
            {
                j = 2;
                // Scrollbar range: the screen size minus the visible size, plus the margin j. When
                // both bars are shown, 20 is added for the space the other bar takes up. For
                // example, a screen 800 wide in a frame 600 wide gives 800 + 2 - 600 + 20 = 222.
                this.fzb.gfw.bab = ghv.X + j - (aqs.Items[1].X - aqs.Items[0].X - 2 * this.gip(GlobalContext)) + 20;
                this.fzb.fzd.bab = ghv.Y + j - (aqs.Items[2].Y - aqs.Items[1].Y - 2 * this.gip(GlobalContext) - this.gme(GlobalContext)) + 20;
            }
            else
            {
                if (this.fyo.fxm(this.fyk, GlobalContext) == false && this.fyo.fxr(this.fyk, GlobalContext))
                {
                    // With only one bar, the margin is 1 when ggw is 1 or gmt returns true.
                    // Otherwise it is 0.
                    if (((this.ggw == (int) 1) || this.gmt(GlobalContext)))
                    {
                        j = 1;
                    }
                    // Example: a screen 500 high in a frame 400 high, with j 0, gives gfx a range
                    // of 100.
                    this.fzb.gfx.bab = ghv.Y + j - (aqs.Items[2].Y - aqs.Items[1].Y - 2 * this.gip(GlobalContext) - this.gme(GlobalContext));
                }
                else
                {
                    if (this.fyo.fxm(this.fyk, GlobalContext) && this.fyo.fxr(this.fyk, GlobalContext) == false)
                    {
                        if (((this.ggw == (int) 1) || this.gmt(GlobalContext)))
                        {
                            j = 1;
                        }
                        // gfy gets the same formula on X, without the 20 that is added when a
                        // second bar takes up space.
                        this.fzb.gfy.bab = ghv.X + j - (aqs.Items[1].X - aqs.Items[0].X - 2 * this.gip(GlobalContext));
                    }
                }
            }
            return retVal;

        }

        public virtual void gjl(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gng, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // gng is deep-copied, so the caller's delta is not changed.
            gng = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) gng.__getDeepCopy ( GlobalContext );
            // The running offsets in fyq and the per-screen offset in fyo are moved by the same
            // delta. The bound variables ghd (vertical) and ghc (horizontal) then get the new
            // offsets, if they are connected.
            this.fyq.fyt = (float)(this.fyq.fyt + gng.X);
            this.fyq.fyv = (float)(this.fyq.fyv + gng.X);
            this.fyq.fys = (float)(this.fyq.fys + gng.Y);
            this.fyq.fyu = (float)(this.fyq.fyu + gng.Y);
            // The new offsets are not clamped here. The bound variables below get them as they
            // are.
            this.fyo.fxu(this.fyk, (float)(this.fyo.fxp(this.fyk, GlobalContext) + gng.X), GlobalContext);
            this.fyo.fxs(this.fyk, (float)(this.fyo.fxv(this.fyk, GlobalContext) + gng.Y), GlobalContext);
            if (this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject)
            {
                this.gha.ghd.SetValue((float)this.fyo.fxv(this.fyk, GlobalContext), GlobalContext);
            }
            if (this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject)
            {
                this.gha.ghc.SetValue((float)this.fyo.fxp(this.fyk, GlobalContext), GlobalContext);
            }
        }

        public virtual Boolean SetVisuFlagsInternal(long nb, Int64 adx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化

            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {

                // Forwards only to the shown screen, and only when its index is valid.
                this.ghf.ahx[(int) this.fyk].SetVisuFlagsInternal(nb, adx, GlobalContext);
            }
            // Always returns false.
            return retVal;
        }

        public virtual Boolean gjm(Int16 ggm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化

            // Without a slot nothing is stored, and ghz keeps returning 0.
            if (this.fyl != (int) -1)
            {
                this.fyj.ahf = ggm;
            }

            return retVal;
        }

        public virtual Boolean SetVisuIndex(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, Int16 mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei visuFbFrameClientData = this.fyj; /* VisuElemDataFbFrame  */

            // wenn der Zielindex ausserhalb der Elemente liegt und fehlerhaft ist, SetVisuIndex nicht ausführen 
            if (((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) qo) == __globalContext.Visuelembase.Constants2.NullObject) | (mm < 0)) | (mm >= this.ghf.wn))
            {
                retVal = false;
                return retVal;
            }
            // Only ahe is written, and fyk follows when SetClientData or drc next reads the client
            // data. The result is true only when the write happened. Example: mm 3 with three
            // screens returns false straight away.
            if (this.fyl != (int) -1)
            {
                if (visuFbFrameClientData != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    visuFbFrameClientData.ahe = mm;
                    retVal = true;
                }
            }
            return retVal;
        }

        public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC GetVisualization(Int16 mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC retVal = null; // 返回值初始化

            // Returns null for an index outside 0 to wn - 1.
            if ((mm < 0) | (mm >= this.ghf.wn))
            {
                retVal = null;
                return retVal;
            }
            retVal = this.ghf.ahx[(int) mm];
            return retVal;
        }

        public virtual void gjn(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Negates in place. For example, 30, -10 becomes -30, 10.
            sz.X = (short)(sz.X * -1);
            sz.Y = (short)(sz.Y * -1);
        }

        public virtual Boolean gjq(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visual = null;
            Boolean fixedframe = false;
            Boolean scrollableframe = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surroundingrect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

            // rect is the plain Bounds rectangle from gjs, without the border adjustment that gln
            // adds.
            rect = this.gjs(GlobalContext);

            // Only with a device context and afi 3 is clipping pushed. When dkr is set, the
            // line-width-adjusted rectangle from gln is used. gmi undoes the push, so gjq and gmi
            // must always come in pairs around drawing or calling into children.
            if ((qp != __globalContext.Visuelembase.Constants2.NullObject) && (this.afi == (int) 3))
            {
                if (this.Data.GlobalData.dkr)
                {
                    surroundingrect = this.gln(true, GlobalContext);
                }
                else
                {
                    surroundingrect = this.Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
                }
                qp.of(surroundingrect, GlobalContext);
                this.Data.GlobalData.ChartMath.OpenRendererClip(surroundingrect, GlobalContext);
            }

            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lparect = rect;
            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __scrollableFrame_tmp = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __fixedFrame_tmp = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // size1 refers to the same point as size, so what gis writes into bzg is the size
            // PushDialog receives. Passing rect as lparect likewise lets gis move rect itself.
            size1 = size;
            Boolean isScrollable = this.gis(qp, lparect, __scrollableFrame_tmp, __fixedFrame_tmp, size1, GlobalContext);
            scrollableframe = __scrollableFrame_tmp.value;
            fixedframe = __fixedFrame_tmp.value;
            if (isScrollable)
            {
                // PushDialog also gets whether afi is 0 and the clip scale from gma. Nothing is
                // pushed when gis returns false, and gmi then pops nothing either.
                this.Data.GlobalData.ChartMath.PushDialog(size, rect, (this.afi == (int) 0), scrollableframe, fixedframe, this.gma(GlobalContext), qp, GlobalContext);
            }
            return retVal;
        }

        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            Int16 j = (short) 0;

            // Visualisation is stored first, because the screen loop and aov below both pass it
            // on.
            this.Visualisation = adv;
            // Client-specific slots are only created when ct.zl is set, and for fyl only when
            // there is more than one screen. A frame with one screen keeps fyl at -1, and ghz and
            // gjm then always treat the index as 0.
            if ((this.fyl == (int) -1) && __globalContext.Visuelembase.Commands.IsRunning)
            {
                // A frame with a single screen leaves fyl at -1.
                if (this.ghf.wn > 1)
                {
                    this.fyl = 0;
                    if (this.fyl == (int) -1)
                    {
                        __globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(67, "Visu.VisuFbFrame.Initialize: Registering clientspecific data failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
                    }
                }
            }
            if (this.afi == (int) 3)
            {
                if ((this.fyp == (int) -1) && __globalContext.Visuelembase.Commands.IsRunning)
                {
                    // Mode 3 takes two more slots, fyp and fza. While they are set, SetClientData
                    // calls gjr and gjy.
                    this.fyp = 0;
                    if (this.fyp == (int) -1)
                    {
                        __globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(68, "Visu.VisuFbFrame.Initialize: Registering clientspecific data2 failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
                    }
                }
                if ((this.fza == (int) -1) && __globalContext.Visuelembase.Commands.IsRunning)
                {
                    this.fza = 0;
                    if (this.fza == (int) -1)
                    {
                        __globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(68, "Visu.VisuFbFrame.Initialize: Registering clientspecific data3 failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
                    }
                }

                // The scrollbar set is only created when afi is 3. Code that uses fzb without a
                // null check relies on this mode.
                this.fzb = new Fzc(GlobalContext);
            }
            // Every screen is initialised, not just the shown one, so a later switch finds the new
            // screen ready.
            for (
                j = (short) 0;
                (j <= ((short)(this.ghf.wn - (short) 1)));
                j += 1
            )
            {
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) j]).Initialize(this.Visualisation, GlobalContext);
            }
            ;
            // aov has to run after fzb is created so that the scrollbars are set up with the same
            // visualisation as the screens.
            this.aov(this.Visualisation, GlobalContext);
            return retVal;
        }

        public virtual Int16 drc( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei visuFbFrameClientData = this.fyj; /* VisuElemDataFbFrame  */
            Int16 indexOld = (short) 0;

            // Returns -1 when there is no client data or slot, and 0 when there is no slot (fyl is
            // -1). Otherwise it returns the new shown index. glh runs only when the index has
            // actually changed.
            if (qo == __globalContext.Visuelembase.Constants2.NullObject)
            {
                // Example: a null qo gives -1 at once.
                retVal = (short) -1;
                return retVal;
            }
            retVal = (short) -1;
            if (this.fyl != (int) -1)
            {
                if (this.ghg != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    // ghg holds a REAL value. REAL_TO_INT converts it before the range check.
                    indexOld = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.ghg.GetValue(GlobalContext));
                    // A valid value of the index variable ghg is written to the client before the
                    // index is read back. The variable then has the final say.
                    if (((indexOld >= 0) && (indexOld < this.ghf.wn)) && (visuFbFrameClientData.ahe != indexOld))
                    {
                        // index must be changed for clientdata of frame
                        // set visuindex to new scrollable
                        this.SetVisuIndex(this.Data, indexOld, GlobalContext);
                    }
                }
                if (visuFbFrameClientData != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    // indexOld now keeps the shown index from before it is replaced from ahe.
                    // Example: fyk 0 and ahe 2 make fyk 2, call glh and return 2. With ahe already
                    // 0, glh is skipped and 0 is returned.
                    indexOld = this.fyk;
                    this.fyk = visuFbFrameClientData.ahe;
                    this.ghh = this.fyk;
                    if (indexOld != this.fyk)
                    {
                        this.glh(GlobalContext);
                    }
                    retVal = this.fyk;
                }
            }
            else
            {
                // Without a slot, fyk is left as it is and 0 is returned.
                retVal = (short) 0;
            }
            return retVal;
        }

        public virtual void gjr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Shows exactly the bar combination the shown screen needs. When neither bar is
            // needed, visibility stays as it was. SetClientData calls this only when fyp is set,
            // which Initialize does only in mode 3, where fzb exists.
            if (this.fyo.fxw(this.fyk, GlobalContext))
            {
                if (((this.fyo.fxm(this.fyk, GlobalContext) && this.fyo.fxr(this.fyk, GlobalContext))))
                {
                    this.fzb.fzd.SetVisible(true, GlobalContext);
                    this.fzb.gfw.SetVisible(true, GlobalContext);
                    this.fzb.gfx.SetVisible(false, GlobalContext);
                    this.fzb.gfy.SetVisible(false, GlobalContext);
                }
                else
                {
                    if ((this.fyo.fxm(this.fyk, GlobalContext) == false) && this.fyo.fxr(this.fyk, GlobalContext))
                    {
                        this.fzb.fzd.SetVisible(false, GlobalContext);
                        this.fzb.gfw.SetVisible(false, GlobalContext);
                        this.fzb.gfx.SetVisible(true, GlobalContext);
                        this.fzb.gfy.SetVisible(false, GlobalContext);
                    }
                    else
                    {
                        if (this.fyo.fxm(this.fyk, GlobalContext) && (this.fyo.fxr(this.fyk, GlobalContext) == false))
                        {
                            this.fzb.fzd.SetVisible(false, GlobalContext);
                            this.fzb.gfw.SetVisible(false, GlobalContext);
                            this.fzb.gfx.SetVisible(false, GlobalContext);
                            this.fzb.gfy.SetVisible(true, GlobalContext);
                        }
                    }
                }
            }
        }

        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int64 retVal = 0; // 返回值初始化
            Int64 result = 0;

            // Checksum over the inputs, the base element and, with afi 3, the four scrollbars and
            // the bound offset variables. A change in any of them makes GetUpdateRects redraw the
            // frame.
            if (this.fqn != __globalContext.Visuelembase.Constants2.NullObject)
            {
                // Berechnen des Inputchecksummen
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, this.fqn.GetChecksum(GlobalContext), GlobalContext) & 4294967295;
            }

            // The base counter is folded in after the input checksum, and every step is masked to
            // 32 bits.
            result = base.GetUpdateCounter(GlobalContext) & 4294967295;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, result, GlobalContext) & 4294967295;
            // Mode 3 also folds in the four bars, so a change in a bar alone is enough to trigger
            // a redraw.
            if (this.afi == (int) 3)
            {
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, this.fzb.fzd.cs(GlobalContext), GlobalContext) & 4294967295;
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, this.fzb.gfw.cs(GlobalContext), GlobalContext) & 4294967295;
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, this.fzb.gfx.cs(GlobalContext), GlobalContext) & 4294967295;
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, this.fzb.gfy.cs(GlobalContext), GlobalContext) & 4294967295;

                if (this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, this.gha.ghc.cs(GlobalContext), GlobalContext) & 4294967295;
                }
                if (this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, this.gha.ghd.cs(GlobalContext), GlobalContext) & 4294967295;
                }
            }
            return retVal;
        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle gjs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

            // Plain Bounds rectangle. gln uses the same conversion and then adds the border
            // adjustment.
            retVal = __globalContext.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
            return retVal;

        }

        public virtual Boolean ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch bki, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elemArray = null;
            Int16 elemCnt = (short) 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC subVisualization = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfv coordTrans = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfv(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ccc pntBCD = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg pSurfaceCSI = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint delta = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {
                subVisualization = this.ghf.ahx[(int) this.fyk];
                // Only mode 3 with drag state sets up a scroll region. Other modes go straight to
                // the optional clip and the children.
                if (((this.afi == (int) 3) && (this.fyq != __globalContext.Visuelembase.Constants2.NullObject)))
                {
                    // For backends that support it (Ccc), a scroll region is created over the full
                    // frame with the border adjustment, and the drawing rectangle is then swapped
                    // for gid. When no region id comes back (-1), the whole translation step is
                    // skipped.
                    if ((pntBCD = bki as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ccc) != null)
                    {
                        rect = this.gln(true, GlobalContext);
                        // cce returns the region id that gik later compares events with.
                        this.fyq.fyw = pntBCD.cce(1, rect, false, GlobalContext);

                        if ((pSurfaceCSI = bki as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg) != null)
                        {
                            pSurfaceCSI.ceh(rect, false, GlobalContext);
                        }
                        rect = this.gid(GlobalContext);
                    }
                    else
                    {
                        rect = this.gid(GlobalContext);
                        // Backends that are not Ccc get the id from RouteEventWithFocus over gid's
                        // rectangle instead.
                        this.fyq.fyw = bki.RouteEventWithFocus(1, rect, GlobalContext);
                    }

                    if (this.fyq.fyw == -1)
                    {
                        return retVal;
                    }
                    // The content is shifted by the negative scroll offset and scaled by the zoom
                    // of the shown screen.
                    coordTrans.bjq = this.gil(GlobalContext);
                    coordTrans.bjq.vf = (short) (coordTrans.bjq.vf * -1);
                    coordTrans.bjq.vg = (short) (coordTrans.bjq.vg * -1);
                    coordTrans.bjv = (float)this.fyo.fxt(this.fyk, GlobalContext);
                    // bjz gets the frame rectangle, the shown screen's size and the shift and zoom
                    // set just above.
                    bki.bjz(rect, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) subVisualization.GetSize(GlobalContext), coordTrans, GlobalContext);
                    if ((this.fyq != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx && ((pntBCD = bki as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ccc) != null))
                    {
                        // While a drag is active, a Ccc backend also gets the drag id and the
                        // offset from gig through ccd.
                        delta = this.gig(GlobalContext);
                        pntBCD.ccd(0, this.fyq.fyy, false, false, delta.X, delta.Y, GlobalContext);
                    }
                }

                // With ggv set, the children are also bracketed by a clip. Ccc backends get ccg
                // with the border-adjusted rectangle, other backends get bnf with gid's rectangle,
                // and both get bne after the children.
                if (this.ggv)
                {
                    if ((pntBCD = bki as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ccc) != null)
                    {
                        pntBCD.ccg(this.gln(true, GlobalContext), false, GlobalContext);
                    }
                    else
                    {
                        bki.bnf(this.gid(GlobalContext), GlobalContext);
                    }
                }

                this.gjq(null, GlobalContext);
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __counter_tmp = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __p_array_tmp = subVisualization.GetElementArray(__counter_tmp, GlobalContext);
                elemCnt = __counter_tmp.value;
                elemArray = __p_array_tmp;
                // bkd gets every element of the shown screen while gjq's clip is in place, and gmi
                // removes it again.
                bki.bkd(elemArray, elemCnt, subVisualization, GlobalContext);
                this.gmi(null, GlobalContext);

                if (this.ggv)
                {
                    bki.bne(this.gid(GlobalContext), GlobalContext);
                }
            }

            // The result is always false, including the early return when no region id was handed
            // out.
            return retVal;

        }

        public virtual void gjy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

            // Each bar's value holder is tied by name to a field of fyq. gli has already linked
            // the holders to the bars through azx.
            if (this.fyq != __globalContext.Visuelembase.Constants2.NullObject)
            {
                // aktuelle Werte weitersetzen
                this.fzb.gfz.SetVariable("m_scrollbarvertcurrentvalue", this.fyq, GlobalContext);
                this.fzb.ggb.SetVariable("m_scrollbarsinglevertcurrentvalue", this.fyq, GlobalContext);
                this.fzb.gga.SetVariable("m_scrollbarhorcurrentvalue", this.fyq, GlobalContext);
                this.fzb.ggc.SetVariable("m_scrollbarsinglehorcurrentvalue", this.fyq, GlobalContext);
                if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
                {
                    size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.ghf.ahx[(int) this.fyk].GetSize(GlobalContext);
                    // The ranges are then recomputed from the shown screen's size and the current
                    // Bounds.
                    this.gjk(size, this.Bounds, this.fyk, GlobalContext);
                }
                // Each bar is marked modified and updated so that the new range and value are
                // taken up.
                this.fzb.fzd.SetModified(true, GlobalContext);
                this.fzb.fzd.Update(GlobalContext);
                this.fzb.gfw.SetModified(true, GlobalContext);
                this.fzb.gfw.Update(GlobalContext);
                this.fzb.gfy.SetModified(true, GlobalContext);
                this.fzb.gfy.Update(GlobalContext);
                this.fzb.gfx.SetModified(true, GlobalContext);
                this.fzb.gfx.Update(GlobalContext);

                // A zoom of about 0 is set to 1, so that later scaling does not collapse the
                // content.
                if (((float) System.Math.Abs(this.fyo.fxt(this.fyk, GlobalContext)) < 0.000001f))
                {
                    this.fyo.fxo(this.fyk, 1.0f, GlobalContext);
                }

            }
        }

        public virtual Boolean gjz(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gnd, Int16 gne, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            gnd = gnd.__getDeepCopy();
            Boolean retVal = false; // 返回值初始化

            // The report joins "Frame: ", the registered name fym, ", " followed by gnd, and gne
            // as text, with event flag FlagA. gnd was deep-copied first so the caller's string is
            // not changed.
            __globalContext.Visuelembase.ReportErrorWithDetails(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(7, "Frame: "), this.fym, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(", ", gnd), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(gne), __globalContext.Cmplog.EventFlags.FlagA, GlobalContext);
            return retVal;
        }

        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化

            // A frame with an index variable or input configuration is never static. With afi 3
            // the result is always false, because the scrollbars can change.
            if ((this.ghg != __globalContext.Visuelembase.Constants2.NullObject) || (this.fqn != __globalContext.Visuelembase.Constants2.NullObject))
            {
                this.StaticStateSet = false;
            }
            else
            {
                this.StaticStateSet = true;
            }
            if (this.StaticStateSet)
            {
                // The base element is asked only when neither ghg nor fqn exists.
                this.StaticStateSet = base.SetStaticState(GlobalContext);
            }
            if (this.afi == (int) 3)
            {
                // The bars still compute their own static state, even though the frame's result is
                // forced to false.
                this.fzb.fzd.SetStaticState(GlobalContext);
                this.fzb.gfw.SetStaticState(GlobalContext);
                this.fzb.gfx.SetStaticState(GlobalContext);
                this.fzb.gfy.SetStaticState(GlobalContext);
                this.StaticStateSet = false;
            }
            retVal = this.StaticStateSet;
            return retVal;
        }

        public virtual Int16 gky(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString visuName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __localStr = visuName;
            Int16 i = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fv clientData = null;
            Int16 cidRet = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gkk[] clSearchList;
            Int32[] __bounds_7 = new Int32[]{
                            21
                        };
            // The search list always has 21 entries, the same count that clSearchResults is
            // initialised with below.
            clSearchList = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_26(__bounds_7, GlobalContext);
            for (
                Int32 listIdx = 0;
                listIdx < 21;
                ++listIdx
             ) clSearchList[listIdx] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gkk(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gkd clSearchResults = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gkd(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC nextVisu = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString visuKeywordStr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            Int16 posVisu = (short) 0;

            // The frame name comes from nd. An empty name returns zh and a missing client data
            // manager returns zg, both before anything changes. The name is registered only when
            // there is more than one screen.
            __localStr.__MOVE((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)nd.Param1Object);
            if (__globalContext.Visuelembase.gnh(__localStr.value, GlobalContext) <= 0)
            {
                retVal = __globalContext.Visuelembase.InfoCodeSet.AccessReadWrite;
                return retVal;
            }
            clientData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) __globalContext.Visuelembase.Commands.Port).aei(GlobalContext);
            if (clientData == __globalContext.Visuelembase.Constants2.NullObject)
            {
                retVal = __globalContext.Visuelembase.InfoCodeSet.AccessWrite;
                return retVal;
            }
            // The name is stored before registration, so arn can unregister it and gjz can report
            // it even when registration fails.
            this.fym.__MOVE(__localStr);
            // also register new visu as possible visu to
            // show of this frame
            if (this.ghf.wn > 1)
            {
                // aqq registers the name together with this frame. Any result other than dvw is
                // only reported.
                cidRet = (short) clientData.aqq(this.fym, this, GlobalContext);
                if ((cidRet != __globalContext.Visuelembase.Dvt.dvw))
                {
                    this.gjz(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40, "Registering a frame failed with result: "), cidRet, GlobalContext);
                }
            }

            // Each screen gets a number for its name: how many earlier screens in this frame have
            // the same name. The first copy gets 0, the next 1, and so on. Up to 21 different
            // names fit. Beyond that, cem fails and the error is logged, while the screen still
            // gets the current count.
            if (nd.Recursive)
            {
                clSearchResults.Initialize(clSearchList, 21, GlobalContext);
                for (
                    i = (short) 0;
                    (i <= ((short)(this.ghf.wn - (short) 1)));
                    i += 1
                )
                {
                    nextVisu = this.ghf.ahx[(int) i];
                    visuKeywordStr.__MOVE(nextVisu.GetName(false, GlobalContext));
                    if (clSearchResults.gkv(visuKeywordStr, GlobalContext))
                    {
                        posVisu = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(clSearchResults.GetValue(visuKeywordStr, GlobalContext));
                    }
                    else
                    {
                        posVisu = 0;
                    }
                    // Example: screens named A, B, A get Param2 values 0, 0 and 1, because the
                    // stored count for A is 1 when the third screen is reached.
                    nd.Param2 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(posVisu) & 4294967295;
                    ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)nextVisu).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)nd), GlobalContext);
                    if (clSearchResults.cem(visuKeywordStr, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)(posVisu + 1)), GlobalContext) == false)
                    {
                        this.gjz(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(44, "Too many different visualizations in a frame"), (short) 0, GlobalContext);
                    }
                }
            };
            // On every path past the early returns the result stays 0.
            return retVal;

        }

        public virtual Int32 GetAdditionalClientDataSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int32 retVal = 0; // 返回值初始化
            
            // gni works over all screens in ghf.ahx, not just the shown one.
            retVal = __globalContext.Visuelembase.gni(this.ghf.ahx, this.ghf.wn, GlobalContext);
            return retVal;
        }

        public virtual Boolean gla(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxm translation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxm(GlobalContext); // 局部变量初始化

            // While a drag is active, the clip is the drag rectangle from 0,0 and the transform is
            // moved by -fyz. The previous transform is kept in gge so that gmj can restore it.
            if ((this.fyq != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx)
            {
                rect.TopLeft.X = 0;
                rect.TopLeft.Y = 0;
                rect.BottomRight.X = this.fyq.fyz.uc;
                rect.BottomRight.Y = this.fyq.fyz.ud;
                if (qp != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    qp.of(rect, GlobalContext);
                    this.Data.GlobalData.ChartMath.OpenRendererClip(rect, GlobalContext);
                }
                // gge keeps the drawing context from before the shift, so that gmj can restore it
                // through CloneSummary.
                this.fzb.gge = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);

                // Example: fyz.vf 50 and fyz.vg 20 give a shift of -50, -20, so the point 50, 20
                // lands at 0, 0 of the drag buffer. The scale parts cyk to cyn are taken over
                // unchanged.
                translation.czh(0 - this.fyq.fyz.vf, 0 - this.fyq.fyz.vg, (float) this.fzb.gge.cyk, (float) this.fzb.gge.cyl, (float) this.fzb.gge.cym, (float) this.fzb.gge.cyn, GlobalContext);
                this.Data.GlobalData.ChartMath.CloneSummary(translation, GlobalContext);
            }
            else
            {
                // Without an active drag, the normal clip and dialog push of gjq applies, and gmj
                // undoes it through gmi.
                this.gjq(qp, GlobalContext);
            }
            return retVal;

        }

        public virtual void gld(Int16 ahe, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); // 局部变量初始化
            Boolean needsScrollbars = false;

            // Scrollbars are kept in step for screen ahe. Out-of-range indices are ignored. The
            // first pass lays out and initialises the bars. ggf stays false until the frame has a
            // non-zero corner, so the layout is repeated until the frame has a size.
            if ((ahe < 0) || (ahe >= this.ghf.wn))
            {
                return;
            }

            // The size of screen ahe drives both the layout and the need test below.
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.ghf.ahx[(int) ahe].GetSize(GlobalContext);
            if (this.ggf == false)
            {
                // gmd(false) positions the bars without the ged calls, and gjk sets their ranges.
                // Only then is each bar initialised with the frame's visualisation.
                this.gmd(false, GlobalContext);
                this.gjk(size, this.Bounds, ahe, GlobalContext);
                this.fzb.fzd.Initialize(this.Visualisation, GlobalContext);
                this.fzb.gfw.Initialize(this.Visualisation, GlobalContext);
                this.fzb.gfx.Initialize(this.Visualisation, GlobalContext);
                this.fzb.gfy.Initialize(this.Visualisation, GlobalContext);
                if (this.Bounds.Items[1].X != 0)
                {
                    this.ggf = true;
                }
            }

            // gmf sets the need flags and resets the offset of any axis that fits.
            needsScrollbars = this.gmf(size, this.Bounds, ahe, GlobalContext);
            if (needsScrollbars == false)
            {
                // With nothing to scroll, all four bars are hidden and nothing is synced.
                this.fzb.fzd.SetVisible(false, GlobalContext);
                this.fzb.gfw.SetVisible(false, GlobalContext);
                this.fzb.gfx.SetVisible(false, GlobalContext);
                this.fzb.gfy.SetVisible(false, GlobalContext);
                return;
            }

            Boolean horizontal = this.fyo.fxm(ahe, GlobalContext);
            Boolean vertical = this.fyo.fxr(ahe, GlobalContext);

            if (horizontal && vertical)
            {
                this.fzb.fzd.SetVisible(true, GlobalContext);
                this.fzb.gfw.SetVisible(true, GlobalContext);
                this.fzb.gfx.SetVisible(false, GlobalContext);
                this.fzb.gfy.SetVisible(false, GlobalContext);

                // Precedence per axis: a change made by the user on the bar (GetScrollBarInteraction != 0) wins. Next
                // comes a change of the bound variable. Only then is the bar reset to the stored
                // offset. Each case returns at once, so only one source is applied per cycle.
                if (this.fzb.fzd.GetScrollBarInteraction(GlobalContext) != 0)
                {
                    this.fyo.fxs(ahe, (float) this.fzb.fzd.azx.GetValue(GlobalContext), GlobalContext);
                    if (this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject)
                    {
                        this.gha.ghd.SetValue((float) this.fyo.fxv(ahe, GlobalContext), GlobalContext);
                    }
                    return;
                }
                // Only when both bars are shown, the vertical axis is handled before the
                // horizontal one. A change on both axes in the same cycle is picked up over two
                // cycles.
                if ((this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject) && (this.fzb.fzd.azx.GetValue(GlobalContext) != this.gha.ghd.GetValue(GlobalContext)))
                {
                    this.fzb.fzd.azx.SetValue((float) this.gha.ghd.GetValue(GlobalContext), GlobalContext);
                    this.fyo.fxs(ahe, (float) this.fzb.fzd.azx.GetValue(GlobalContext), GlobalContext);
                    return;
                }
                if (this.fzb.gfw.GetScrollBarInteraction(GlobalContext) != 0)
                {
                    this.fyo.fxu(ahe, (float) this.fzb.gfw.azx.GetValue(GlobalContext), GlobalContext);
                    if (this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject)
                    {
                        this.gha.ghc.SetValue((float) this.fyo.fxp(ahe, GlobalContext), GlobalContext);
                    }
                    return;
                }
                if ((this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject) && (this.fzb.gfw.azx.GetValue(GlobalContext) != this.gha.ghc.GetValue(GlobalContext)))
                {
                    this.fzb.gfw.azx.SetValue((float) this.gha.ghc.GetValue(GlobalContext), GlobalContext);
                    this.fyo.fxu(ahe, (float) this.fzb.gfw.azx.GetValue(GlobalContext), GlobalContext);
                    return;
                }
                // With no change from either source, both bars are set to the stored offsets. The
                // bound variables are written only when they differ.
                this.fzb.fzd.azx.SetValue((float) this.fyo.fxv(ahe, GlobalContext), GlobalContext);
                this.fzb.gfw.azx.SetValue((float) this.fyo.fxp(ahe, GlobalContext), GlobalContext);
                if ((this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject) && (this.gha.ghc.GetValue(GlobalContext) != this.fyo.fxp(ahe, GlobalContext)))
                {
                    this.gha.ghc.SetValue((float) this.fyo.fxp(ahe, GlobalContext), GlobalContext);
                }
                if ((this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject) && (this.gha.ghd.GetValue(GlobalContext) != this.fyo.fxv(ahe, GlobalContext)))
                {
                    this.gha.ghd.SetValue((float) this.fyo.fxv(ahe, GlobalContext), GlobalContext);
                }
            }
            else if ((horizontal == false) && vertical)
            {
                this.fzb.fzd.SetVisible(false, GlobalContext);
                this.fzb.gfw.SetVisible(false, GlobalContext);
                this.fzb.gfx.SetVisible(true, GlobalContext);
                this.fzb.gfy.SetVisible(false, GlobalContext);

                // The lone vertical bar follows the same order: a change on the bar, then ghd,
                // then the stored offset.
                if (this.fzb.gfx.GetScrollBarInteraction(GlobalContext) != 0)
                {
                    this.fyo.fxs(ahe, (float) this.fzb.gfx.azx.GetValue(GlobalContext), GlobalContext);
                    if (this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject)
                    {
                        this.gha.ghd.SetValue((float) this.fyo.fxv(ahe, GlobalContext), GlobalContext);
                    }
                    return;
                }
                if ((this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject) && (this.fzb.gfx.azx.GetValue(GlobalContext) != this.gha.ghd.GetValue(GlobalContext)))
                {
                    this.fzb.gfx.azx.SetValue((float) this.gha.ghd.GetValue(GlobalContext), GlobalContext);
                    this.fyo.fxs(ahe, (float) this.fzb.gfx.azx.GetValue(GlobalContext), GlobalContext);
                    return;
                }
                this.fzb.gfx.azx.SetValue((float) this.fyo.fxv(ahe, GlobalContext), GlobalContext);
                if ((this.gha.ghd != __globalContext.Visuelembase.Constants2.NullObject) && (this.gha.ghd.GetValue(GlobalContext) != this.fyo.fxv(ahe, GlobalContext)))
                {
                    this.gha.ghd.SetValue((float) this.fyo.fxv(ahe, GlobalContext), GlobalContext);
                }
            }
            else if (horizontal && (vertical == false))
            {
                this.fzb.fzd.SetVisible(false, GlobalContext);
                this.fzb.gfw.SetVisible(false, GlobalContext);
                this.fzb.gfx.SetVisible(false, GlobalContext);
                this.fzb.gfy.SetVisible(true, GlobalContext);

                // The lone horizontal bar does the same with ghc and the X offset.
                if (this.fzb.gfy.GetScrollBarInteraction(GlobalContext) != 0)
                {
                    this.fyo.fxu(ahe, (float) this.fzb.gfy.azx.GetValue(GlobalContext), GlobalContext);
                    if (this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject)
                    {
                        this.gha.ghc.SetValue((float) this.fyo.fxp(ahe, GlobalContext), GlobalContext);
                    }
                    return;
                }
                if ((this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject) && (this.fzb.gfy.azx.GetValue(GlobalContext) != this.gha.ghc.GetValue(GlobalContext)))
                {
                    this.fzb.gfy.azx.SetValue((float) this.gha.ghc.GetValue(GlobalContext), GlobalContext);
                    this.fyo.fxu(ahe, (float) this.fzb.gfy.azx.GetValue(GlobalContext), GlobalContext);
                    return;
                }
                this.fzb.gfy.azx.SetValue((float) this.fyo.fxp(ahe, GlobalContext), GlobalContext);
                if ((this.gha.ghc != __globalContext.Visuelembase.Constants2.NullObject) && (this.gha.ghc.GetValue(GlobalContext) != this.fyo.fxp(ahe, GlobalContext)))
                {
                    this.gha.ghc.SetValue((float) this.fyo.fxp(ahe, GlobalContext), GlobalContext);
                }
            }
        }

        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual Int16 gle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化

            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {
                ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.fyk]).ElementInfo(((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)nd), GlobalContext);
            }
            // A yy request also ends a drag that is still active.
            if ((this.fyq != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx)
            {
                this.giu(GlobalContext);
            }
            // AccessRead is returned even when fyk is out of range and no screen was asked.
            retVal = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
            return retVal;
        }

        public virtual Boolean glf(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle gno, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle gnp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; /* TRUE, wenn gnp innerhalb gno liegt */

            retVal = true;
            // Equal edges count as inside. Example: gno from 0,0 to 100,100 and gnp from 0,0 to
            // 100,101 give false because of the bottom edge.
            if (gnp.TopLeft.X < gno.TopLeft.X)
            {
                retVal = false;
                return retVal;
            }

            if (gnp.BottomRight.X > gno.BottomRight.X)
            {
                retVal = false;
                return retVal;
            }

            if (gnp.TopLeft.Y < gno.TopLeft.Y)
            {
                retVal = false;
                return retVal;
            }

            if (gnp.BottomRight.Y > gno.BottomRight.Y)
            {
                retVal = false;
                return retVal;
            }
            return retVal;
        }

        public virtual void glg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Bounds is deep-copied, so the frame's own corners stay as they are.
            this.ggg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy ( GlobalContext );

            // ggg becomes the 20 x 20 square in the bottom-right corner where the two bars meet,
            // moved in by gip.
            this.ggg.Items[0].X = (short)(this.ggg.Items[1].X - 20 - this.gip(GlobalContext));
            this.ggg.Items[1].X = (short)(this.ggg.Items[1].X - this.gip(GlobalContext));
            this.ggg.Items[2].X = this.ggg.Items[1].X;
            this.ggg.Items[3].X = this.ggg.Items[0].X;
            this.ggg.Items[0].Y = (short)(this.ggg.Items[2].Y - 20 - this.gip(GlobalContext));
            this.ggg.Items[1].Y = this.ggg.Items[0].Y;
            this.ggg.Items[2].Y = (short)(this.ggg.Items[2].Y - this.gip(GlobalContext));
            // Example with gip 0: corners at X 600 and Y 400 give a box from 580 to 600 on X and
            // from 380 to 400 on Y.
            this.ggg.Items[3].Y = this.ggg.Items[2].Y;
        }

        public virtual Int16 drd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Int16 retVal = (short) 0; // 返回值初始化
            Int16 num = (short) 0;

            // Returns ghf.wn, the bound that every index check here uses.
            num = this.ghf.wn;
            retVal = num;
            return retVal;

		}

        public virtual void glh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;

            // drc calls this after the shown index changed. The new screen gets the frame's client
            // data, and gjy then pushes its offsets and ranges into the bars.
            if (this.fyj != __globalContext.Visuelembase.Constants2.NullObject)
            {
                if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
                {
                    ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.fyk]).SetClientData(((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)this.Data), GlobalContext);
                    this.gjy(GlobalContext);
                }
            }
        }

        public virtual void gli(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int64 colorIn = 0;
            Int64 color = 0;

            // gcp is set on all four bars before anything else.
            fzb.fzd.gcp = true;
            fzb.gfw.gcp = true;
            fzb.gfx.gcp = true;
            fzb.gfy.gcp = true;

            // All bars start hidden. gjr, gld and amw show the right ones later.
            fzb.fzd.SetVisible(false, GlobalContext);
            fzb.gfw.SetVisible(false, GlobalContext);
            fzb.gfx.SetVisible(false, GlobalContext);
            fzb.gfy.SetVisible(false, GlobalContext);
            fzb.gfw.bad.bbs = 0;
            fzb.gfw.bad.bbt = 0;
            fzb.gfy.bad.bbs = 0;
            fzb.gfy.bad.bbt = 0;

            fzb.fzd.bad.bbs = 1;
            fzb.fzd.bad.bbu = 0;
            fzb.gfx.bad.bbs = 1;
            fzb.gfx.bad.bbu = 0;

            // Each bar's azx points at one of the holders gfz to ggc, the same holders that gjy
            // ties to fyq: fzd to gfz, gfw to gga, gfx to ggb and gfy to ggc.
            fzb.fzd.azx = fzb.gfz;
            fzb.gfw.azx = fzb.gga;
            fzb.gfx.azx = fzb.ggb;
            fzb.gfy.azx = fzb.ggc;
            // Every bar gets the same step value and colour. The combined bars (gfw, gfy) get
            // style 0, the vertical ones style 1. The range starts at 0 to 10 and is set properly
            // later by gjk.
            fzb.gfz.dg = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DWORD(6.0f) & 4294967295;
            fzb.ggb.dg = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DWORD(6.0f) & 4294967295;
            fzb.gga.dg = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DWORD(6.0f) & 4294967295;
            fzb.ggc.dg = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DWORD(6.0f) & 4294967295;
            fzb.fzd.gee(true, GlobalContext);
            fzb.gfw.gee(true, GlobalContext);
            fzb.gfx.gee(true, GlobalContext);
            fzb.gfy.gee(true, GlobalContext);

            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper colorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            // colorIn goes in and comes back through the wrapper, but only the returned colour is
            // used.
            colorWrapper.value = colorIn;
            // 4292137160 is the fallback colour that GetColor uses when fgy has no entry.
            Int64 colorRet = __globalContext.Visuelembase.Commands.Style.GetColor(__globalContext.Visuelembase.Fgs.fgy.GetString(), 4292137160, colorWrapper, GlobalContext);
            colorIn = colorWrapper.value;
            color = colorRet & 4294967295;

            fzb.fzd.bae.ColorMaskHigh = color & 4294967295;
            fzb.gfw.bae.ColorMaskHigh = color & 4294967295;
            fzb.gfx.bae.ColorMaskHigh = color & 4294967295;
            fzb.gfy.bae.ColorMaskHigh = color & 4294967295;

            // Every bar starts with the range 0 to 10 until gjk writes the computed bab values.
            fzb.fzd.baa = 0.0f;
            fzb.fzd.bab = 10.0f;
            fzb.gfx.baa = 0.0f;
            fzb.gfx.bab = 10.0f;

            fzb.gfw.baa = 0.0f;
            fzb.gfw.bab = 10.0f;
            fzb.gfy.baa = 0.0f;
            fzb.gfy.bab = 10.0f;

        }

        public virtual void glm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // auxLm saves a deep copy of the current animation state, which OpenElement below may
            // overwrite.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState auxLm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState(GlobalContext);
            Int16 elemCnt = (short) 0;
            Boolean identical = false;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC visualelement = null;

            // glm checks whether the path found for this frame matches the path saved before. The
            // saved path is always put back afterwards. Only on an exact match up to afv, with no
            // -1 entry, is ado called for ami.
            auxLm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState) this.Data.InputData.Animation.__getDeepCopy ( GlobalContext );
            // ggh must be true during the acz call so that the frame answers with its own
            // rectangle. See acz.
            this.ggh = true;
            // OpenElement runs while ggh is set, so ComputeHitMask answers with the frame itself.
            __globalContext.Visuelembase.Commands.ItemHolder.OpenElement(this.Data, this, GlobalContext);
            visualelement = this;
            // The slots are compared only when the element that was found is this frame. Otherwise
            // identical stays false.
            if (((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this.Data.InputData.Animation.Element == (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) visualelement))
            {
                for (
                    elemCnt = (short) 0;
                    (elemCnt <= this.Data.InputData.Animation.Level);
                    elemCnt += 1
                )
                {
                    if (auxLm.SecondarySlots[elemCnt] == -1)
                    {
                        identical = false;
                        break;
                    }
                    // Example: Level 2 with saved slots 3, 1, 4 and new slots 3, 1, 4 gives
                    // identical. A -1 anywhere in the saved slots up to Level gives false.
                    identical = auxLm.SecondarySlots[elemCnt] == this.Data.InputData.Animation.SecondarySlots[elemCnt] ? true : false;
                    if (identical == false)
                    {
                        break;
                    }
                }
            }
            this.ggh = false;
            // The saved state is put back as a deep copy whether or not the paths matched.
            this.Data.InputData.Animation = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState) auxLm.__getDeepCopy ( GlobalContext );
            if (identical == true)
            {
                __globalContext.Visuelembase.Commands.ItemHolder.Activate(this.Data, GlobalContext);
            }
        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle gln(Boolean boq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            Int16 half = (short) 0;
            Int16 others = (short) 0;

            retVal = __globalContext.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
            if (boq)
            {
                // When boq is true, the rectangle first goes through CloneBounds.
                retVal = this.Data.GlobalData.ChartMath.CloneBounds(retVal, GlobalContext);
            }

            // Border adjustment by ggw: with 1 the rectangle is reduced by half the line width,
            // rounded up at the top left. For example, aml 3 gives 2 at the top left and 1 at the
            // bottom right. With 0 it reduces by 0,0,-1,-1, and with 2 by 1,1,0,0.
            if (this.ggw == (int) 1)
            {
                half = (short)((this.LineWidth + 1) / 2);
                others = (short)(this.LineWidth / 2);
                __globalContext.Visuelembase.DeflateRect(retVal, half, half, others, others, GlobalContext);
            }
            else
            {
                if (this.ggw == (int) 0)
                {
                    __globalContext.Visuelembase.DeflateRect(retVal, 0, 0, -1, -1, GlobalContext);
                }
                else
                {
                    // Any other ggw value leaves the rectangle as converted.
                    if (this.ggw == (int) 2)
                    {
                        __globalContext.Visuelembase.DeflateRect(retVal, 1, 1, 0, 0, GlobalContext);
                    }
                }
            }
            return retVal;

        }

        public virtual Boolean glo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化

            // The drag region is unset before ru runs, and the flag is reset once more when the
            // drag is still pending.
            if ((qp != __globalContext.Visuelembase.Constants2.NullObject) && (this.fzb != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx)
            {
                // Closes the pair opened by ghy: EndFullPaint, then qp.byh with the same drag id,
                // then ClearBuffers.
                this.Data.GlobalData.Canvas.EndFullPaint(GlobalContext);
                qp.byh(this.fyq.fyy, GlobalContext);
                this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
                if (this.fzb.ggd)
                {
                    this.Data.GlobalData.Canvas.EndFullPaint(GlobalContext);
                }
            }
            return retVal;

        }

        public virtual Int16 glp(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化

            // Param1 starts at 0. Example: focused and enabled gives 3, and enabled alone gives 1.
            nd.Param1 = (long) 0;
            if (this.frp.IsFocused)
            {
                // Bit 1 stands for agy and bit 0 for ue.
                nd.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(nd.Param1, 1, (short) 1);
            }
            if (this.frp.IsEnabled)
            {
                nd.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(nd.Param1, 0, (short) 1);
            }
            retVal = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
            return retVal;
        }

        public virtual void gly(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dbw dragRecognize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dbw(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dragdeltaTmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            Single requestScaleX = (float) 0.0;
            Single requestScaleY = (float) 0.0;
            Single currFixedScale = (float) 0.0;
            Boolean doRecognize = false;
            Single implicitScaleFactorX = (float) 0.0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxn rotHandlerPtr = null;
            
            // dragRecognize gets the global ahn and the event, alb runs the recognition, and the
            // event, possibly changed, is copied back into bls.
            dragRecognize.ahn = this.Data.GlobalData.ahn;
            dragRecognize.cqh = bls;
            dragRecognize.alb(GlobalContext);
            bls = dragRecognize.cqh;
            if (dragRecognize.dck)
            {
                rotHandlerPtr = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
                // Drag deltas come in device units. Scaling 1000 through the current transform
                // gives the implicit factor per axis. For example, auv(1000) = 2000 gives a factor
                // of 2, and a raw delta of 40 becomes 20.
                implicitScaleFactorX = (float)(rotHandlerPtr.auv(1000, GlobalContext) / 1000.0f);
                dragdeltaTmp.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(dragRecognize.dbx.dbz.bjq.vf / implicitScaleFactorX));
                // The Y factor comes from auu instead of auv, and the same variable is reused for
                // it.
                implicitScaleFactorX = (float)(rotHandlerPtr.auu(1000, GlobalContext) / 1000.0f);
                dragdeltaTmp.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(dragRecognize.dbx.dbz.bjq.vg / implicitScaleFactorX));
                doRecognize = true;
            }
            else
            {
                // Pinch zoom: the new zoom is the old zoom times bjv. The offset is adjusted so
                // that the point ws stays fixed. Each axis takes ws * zoom * (1 - bjv) plus the
                // pan distance (ws - bju) times zoom times bjv.
                if (dragRecognize.dcl)
                {

                    // ddl runs with the frame's clip in place, bracketed by gjq and gmi.
                    this.gjq(null, GlobalContext);
                    dragRecognize.ddl(this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext), GlobalContext);
                    this.gmi(null, GlobalContext);
                    size.X = (short)(dragRecognize.dbx.dcb.ws.vf - dragRecognize.dbx.dcb.bju.vf);
                    size.Y = (short)(dragRecognize.dbx.dcb.ws.vg - dragRecognize.dbx.dcb.bju.vg);
                    // requestScaleX holds the current zoom, and requestScaleY and currFixedScale
                    // hold the X and Y pan terms.
                    requestScaleX = (float)this.fyo.fxt(this.fyk, GlobalContext);
                    requestScaleY = (float)(size.X * requestScaleX * dragRecognize.dbx.dcb.bjv);
                    currFixedScale = (float)(size.Y * requestScaleX * dragRecognize.dbx.dcb.bjv);
                    dragdeltaTmp.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(requestScaleX * dragRecognize.dbx.dcb.ws.vf * (1.0 - dragRecognize.dbx.dcb.bjv) + requestScaleY));
                    dragdeltaTmp.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(requestScaleX * dragRecognize.dbx.dcb.ws.vg * (1.0 - dragRecognize.dbx.dcb.bjv) + currFixedScale));
                    // Example: zoom 1, bjv 2, ws 100, 50 and bju 90, 50 give pan terms 20 and 0,
                    // deltas -80 and -50, and a new zoom of 2. After gjn, the offsets grow by 80
                    // and 50.
                    this.fyo.fxo(this.fyk, (float)(this.fyo.fxt(this.fyk, GlobalContext) * dragRecognize.dbx.dcb.bjv), GlobalContext);
                    doRecognize = true;
                }
            }
            if (doRecognize)
            {
                // The delta is negated before it is applied, so that dragging the content moves
                // the scroll offset the opposite way.
                this.gjn(dragdeltaTmp, GlobalContext);
                this.gjl(dragdeltaTmp, GlobalContext);
                // gjy pushes the new offset into the scrollbars. giu then ends the drag and
                // invalidates the area.
                this.gjy(GlobalContext);
                // dft.bkg is called after the offsets are pushed and before the drag is ended.
                this.Data.GlobalData.dft.bkg(GlobalContext);
                this.giu(GlobalContext);
            }
        }

        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            
            // The base update always runs, even when the frame is hidden.
            base.Update(GlobalContext);
            // Child updates run only when the frame is visible (amk).
            if (this.IsEnabled)
            {
                if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
                {
                    ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.fyk]).Update(GlobalContext);
                }
            }
            return retVal;
        }

        public virtual Int16 glz(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Int16 retVal = (short) 0; // 返回值初始化

            // Answers AccessRead without changing nd.
            retVal = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
            return retVal;
        }

        public virtual Int16 gma(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Int16 retVal = (short) 0; // 返回值初始化
            Int16 scale = (short) 0;

            if (this.ggw == (int) 0)
            {
                scale = 0;
            }
            else
            {
                // The scale is 0 when ggw is 0. It is aml when ggw is 1 and aml is at least 2, and
                // 1 otherwise.
                scale = this.LineWidth < 2 ? (short) 1 : this.ggw == (int) 1 ? this.LineWidth : (short) 1;
            }

            // Example: ggw 1 with LineWidth 4 gives 4, ggw 2 with LineWidth 4 gives 1, and ggw 1
            // with LineWidth 1 gives 1. PushDialog and PopDialog receive this value.
            retVal = scale;
            return retVal;

        }

        public virtual Boolean gmd(Boolean gnn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint po = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint me = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);

            // The inner area is the frame rectangle reduced by gip on every side and by gme at the
            // top. Each bar is a 20-wide strip along the right or bottom edge. The combined bars
            // are shortened by 20 so that they do not overlap in the corner, while the single bars
            // get the full length.
            me.X = (short)(this.Bounds.Items[0].X + this.gip(GlobalContext));
            me.Y = (short)(this.Bounds.Items[0].Y + this.gip(GlobalContext) + this.gme(GlobalContext));
            me.Extra2 = (short)(this.Bounds.Items[2].Y - this.Bounds.Items[1].Y - 2 * this.gip(GlobalContext) - this.gme(GlobalContext));
            me.Extra1 = (short)(this.Bounds.Items[1].X - this.Bounds.Items[0].X - 2 * this.gip(GlobalContext));

            po = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) me.__getDeepCopy ( GlobalContext );
            // Example: Bounds 600 by 400 at 0,0 gives fzd a strip at X 580, 20 wide and 380 high,
            // and gfx the same strip 400 high. gfw is a strip at Y 380, 580 wide, and gfy the same
            // strip 600 wide.
            me.X = (short)(me.X + me.Extra1 - 20);
            me.Extra1 = 20;
            me.Extra2 = (short)(me.Extra2 - 20);
            this.fzb.fzd.amg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) me.__getDeepCopy ( GlobalContext );

            me.Extra2 = (short)(me.Extra2 + 20);
            this.fzb.gfx.amg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) me.__getDeepCopy ( GlobalContext );

            po.Y = (short)(po.Y + po.Extra2 - 20);
            po.Extra2 = 20;
            po.Extra1 = (short)(po.Extra1 - 20);
            this.fzb.gfw.amg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) po.__getDeepCopy ( GlobalContext );

            po.Extra1 = (short)(po.Extra1 + 20);
            this.fzb.gfy.amg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) po.__getDeepCopy ( GlobalContext );

            // When gnn is true, ged is also called on each bar. gld calls with false.
            if (gnn)
            {
                this.fzb.fzd.ged(GlobalContext);
                this.fzb.gfx.ged(GlobalContext);
                this.fzb.gfw.ged(GlobalContext);
                this.fzb.gfy.ged(GlobalContext);
            }
            // glg recomputes the corner box ggg from the same corners. It has to run after the bar
            // positions are set.
            this.glg(GlobalContext);
            return retVal;
        }

        public virtual Int16 gme(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Int16 retVal = (short) 0; // 返回值初始化
            Int16 offset = (short) 0;

            // Always 0, so the height terms that subtract gme are unchanged.
            offset = 0;
            retVal = offset;
            return retVal;
        }

        public virtual Boolean gmf(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ghv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots aqs, Int16 ahe, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ghv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ghv.__getDeepCopy ( GlobalContext );
            aqs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) aqs.__getDeepCopy ( GlobalContext );
            Boolean retVal = false; // 返回值初始化
            
            retVal = false;
            // A scrollbar is needed on an axis when the screen is larger than the frame's inner
            // size, which is the corner distance minus 2 * gip and, for height, minus gme. An axis
            // that does not need one has its offset reset to 0, so a screen that shrinks does not
            // stay scrolled.
            if (ghv.X > aqs.Items[1].X - aqs.Items[0].X - 2 * this.gip(GlobalContext))
            {
                // Example: a screen 800 by 300 in a frame 600 by 400 needs only the horizontal
                // bar. The Y offset is set to 0 and the result is true.
                retVal = true;
                this.fyo.fxn(this.fyk, true, GlobalContext);
            }
            else
            {
                this.fyo.fxn(this.fyk, false, GlobalContext);
                this.fyo.fxu(this.fyk, 0.0f, GlobalContext);
            }

            if (ghv.Y > aqs.Items[2].Y - aqs.Items[1].Y - 2 * this.gip(GlobalContext) - this.gme(GlobalContext))
            {
                retVal = true;
                this.fyo.fxq(this.fyk, true, GlobalContext);
            }
            else
            {
                this.fyo.fxq(this.fyk, false, GlobalContext);
                this.fyo.fxs(this.fyk, 0.0f, GlobalContext);
            }
            return retVal;
        }

        public virtual Boolean gmh(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString qa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            Int16 i = (short) 0;
            Int16 j = (short) 0;
            Int16 Interfaceanzahl = (short) 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString iext = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(12, "GenElemInst");
	
            return retVal;

		}

        public virtual Boolean gmi(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            Boolean fixedframe = false;
            Boolean scrollableframe = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surroundingrect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            
            // Mirror of gjq: it uses the same rectangle and the same gis call, so that PopDialog
            // gets the arguments PushDialog got.
            rect = this.gjs(GlobalContext);
            if (((qp != __globalContext.Visuelembase.Constants2.NullObject) && (this.afi == (int) 3)))
            {
                surroundingrect = this.Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
                // qp.ps and bzh here match qp.of and OpenRendererClip in gjq, but always use the
                // CloneBounds rectangle.
                qp.ps(surroundingrect, GlobalContext);
                this.Data.GlobalData.ChartMath.bzh(GlobalContext);
            }

            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lparect = rect;
            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __scrollableFrame_tmp = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __fixedFrame_tmp = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            size1 = size;
            Boolean isScrollable = this.gis(qp, lparect, __scrollableFrame_tmp, __fixedFrame_tmp, size1, GlobalContext);
            scrollableframe = __scrollableFrame_tmp.value;
            fixedframe = __fixedFrame_tmp.value;
            if (isScrollable)
            {
                this.Data.GlobalData.ChartMath.PopDialog(size, rect, (this.afi == (int) 0), scrollableframe, fixedframe, this.gma(GlobalContext), qp, GlobalContext);
            }
            return retVal;
        }

        public virtual Boolean gmj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化

            if ((this.fyq != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx)
            {
                rect.TopLeft.X = 0;
                rect.TopLeft.Y = 0;
                // The clip end is uc - 1, because gla uses the exclusive size while gmj works with
                // inclusive corners.
                rect.BottomRight.X = (short)(this.fyq.fyz.uc - 1);
                rect.BottomRight.Y = (short)(this.fyq.fyz.ud - 1);
                if (qp != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    qp.ps(rect, GlobalContext);
                    this.Data.GlobalData.ChartMath.bzh(GlobalContext);
                }
                // The drawing context saved by gla is restored, so the shift by -fyz ends here.
                this.Data.GlobalData.ChartMath.CloneSummary(this.fzb.gge, GlobalContext);
           }
            else
            {
                // Without a drag this is plain gmi.
                this.gmi(qp, GlobalContext);
            }
            return retVal;
        }


        public override bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme add, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ade, short adf, short adc, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // add and ade are deep-copied, so the caller's colour scheme and look stay unchanged.
            add = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) add.__getDeepCopy ( GlobalContext );
            ade = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) ade.__getDeepCopy ( GlobalContext );
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots localAux = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots transAux = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualization = null;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elemArray = null;
            Int16 elemCnt = (short) 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget gd = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler subVisu = null;

            // Nothing is drawn or passed on while frp.IsEnabled is true.
            if (this.frp.IsEnabled == false)
            {
                localAux = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy ( GlobalContext );
                transAux = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) localAux.__getDeepCopy ( GlobalContext );
                gd = this.Data.PaintBuffer;
                // At the frame's own depth, the rectangle is drawn only when it lies inside the
                // current clip (rb).
                if (ux.Level == adc)
                {
                      // localAux is widened by ade.Version for the DrawRegion test, while
                      // transAux, shrunk by adf on every side, is what gets drawn.
                      __globalContext.Visuelembase.InflateRegion(localAux, ade.Version, GlobalContext);
                      __globalContext.Visuelembase.DeflateRegion(transAux, adf, adf, adf, adf, GlobalContext);
                      if (this.Data.GlobalData.ChartMath.DrawRegion(localAux, this.Data, GlobalContext))
                      {
                        this.Data.GlobalData.ChartMath.DrawRegionEdges(transAux, 0, ade, add, true, this.Data, gd, GlobalContext);
                      }
                    }
                else
                {
                    if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
                    {
                        visualization = this.ghf.ahx[(int) this.fyk];
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __counter_tmp = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __p_array_tmp = visualization.GetElementArray(__counter_tmp, GlobalContext);
                        elemCnt = __counter_tmp.value;
                        elemArray = __p_array_tmp;
                        // A path below this frame is passed on only when the next index names an
                        // existing element of the shown screen that is a Df. Clipping is applied
                        // around the call.
                        if ((ux.PrimarySlots[adc + 1] >= 0) && (ux.PrimarySlots[adc + 1] < elemCnt))
                        {
                            if (elemArray[ux.PrimarySlots[adc + 1]] as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler != null)
                            {
                                subVisu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler) elemArray[ux.PrimarySlots[adc + 1]];
                                this.gjq(gd, GlobalContext);
                                // The child gets depth adc + 1 and 0 as its last argument.
                                subVisu.ProcessText(ux, add, ade, adf, (short)(adc + 1), (long) 0, GlobalContext);
                                this.gmi(gd, GlobalContext);
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        public virtual Boolean gmk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint delta = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

            // The drag region is handed to the host only once after gje, and ggd is cleared
            // afterwards.
            if ((this.fzb != __globalContext.Visuelembase.Constants2.NullObject) && this.fzb.ggd)
            {
                delta = this.gig(GlobalContext);
                // qp.byi gets the scroll region id fyw, the drag id and the offset from gig.
                qp.byi(this.fyq.fyw, 0, this.fyq.fyy, false, false, delta.X, delta.Y, GlobalContext);
                this.fzb.ggd = false;
            }
            return retVal;

		}

        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = this.Owner2;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC visuEl = null;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC visuEl1 = null;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC pasteEl = null;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC delVisuEl = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint p1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint p2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.edd auxLm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.edd(GlobalContext);
            Boolean reduceRect = false;

            retVal = false;
            // Input is ignored completely while frp.ue or frp.agy is set.
            if (((this.frp.IsEnabled == false) && (this.frp.IsFocused == false)))
            {
                /* ReduceRect */
                reduceRect = this.ggv & (__globalContext.Visuelembase.dfb((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, GlobalContext) | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __globalContext.Cmpvisuhandler.EventKind.bvf);
                // With a reduced hit area (ggv), pointer events outside the frame rectangle are
                // dropped before anything else sees them.
                if (reduceRect)
                {
                    // reduceRect needs ggv together with either a dfb match or a bvf event, and
                    // the | and & operators above evaluate every side.
                    rect = this.gjs(GlobalContext);
                    p1 = __globalContext.Visuelembase.ddm(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Flags, GlobalContext);
                    p2 = this.Data.GlobalData.ChartMath.ResolveVisuHandle(p1, GlobalContext);
                    if (!__globalContext.Visuelembase.IsPointInRect(p2, rect, GlobalContext))
                    {
                        return retVal;
                    }
                }

                // Order: drag or zoom gestures first, then the frame's own input service, then the
                // scrollbars in mode 3, then the shown screen inside clipping. Only pointer-down
                // or pointer-up events that nobody handled start or end drag scrolling.
                if (this.gik((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, GlobalContext))
                {
                    retVal = true;
                    return retVal;
                }
                /* Input-Service */
                if (!(input == __globalContext.Visuelembase.Constants2.NullObject))
                {
                    if (!(this.LastIndex < 0))
                    {
                        // The input service's answer becomes the result. Each later stage runs
                        // only while the result is still false.
                        retVal = input.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, this.Data, this, this.LastIndex, GlobalContext);
                    }
                }
                if (this.ghx(GlobalContext))
                {
                    // The same flag is tested twice, so the combined bars are used whenever fzd is
                    // enabled.
                    if (((this.fzb.fzd.frp.ue == false) && (this.fzb.fzd.frp.ue == false)))
                    {
                        if (retVal == false)
                        {
                            // The combined vertical bar is tried before the horizontal one.
                            retVal = this.fzb.fzd.HandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, GlobalContext);
                        }

                        if (retVal == false)
                        {
                            retVal = this.fzb.gfw.HandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, GlobalContext);
                        }
                    }
                    else
                    {
                        if (this.fzb.gfx.frp.ue == false)
                        {
                            if (retVal == false)
                            {
                                retVal = this.fzb.gfx.HandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, GlobalContext);
                            }
                        }
                        else
                        {
                            if (this.fzb.gfy.frp.ue == false)
                            {
                                if (retVal == false)
                                {
                                    retVal = this.fzb.gfy.HandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, GlobalContext);
                                }
                            }
                        }
                    }
                }
                if ((this.fyk >= 0) && (this.fyk < this.ghf.wn) && (retVal == false))
                {

                    this.gjq(null, GlobalContext);
                    this.edc(true, auxLm, GlobalContext);
                    // The shown screen gets the event inside the frame's clip, bracketed by gjq
                    // and gmi.
                    retVal = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.fyk]).HandleInput(((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk)), GlobalContext);
                    this.edc(false, auxLm, GlobalContext);
                    this.gmi(null, GlobalContext);

                }
                if (((retVal == false) && ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) vk).Source == __globalContext.Cmpvisuhandler.EventKind.bvf) || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) vk).Source == __globalContext.Cmpvisuhandler.EventKind.bvg))))
                {
                    rect = this.gjs(GlobalContext);
                    p1 = __globalContext.Visuelembase.ddm(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Flags, GlobalContext);
                    p2 = this.Data.GlobalData.ChartMath.ResolveVisuHandle(p1, GlobalContext);
                    // A drag starts only on pointer-down inside the frame rectangle. A pointer-up
                    // ends an active drag.
                    if ((((this.fyq != __globalContext.Visuelembase.Constants2.NullObject) && __globalContext.Visuelembase.IsPointInRect(p2, rect, GlobalContext)) && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __globalContext.Cmpvisuhandler.EventKind.bvf)))
                    {
                        // gje's result becomes the result. It is true only when a drag id was
                        // handed out.
                        retVal = this.gje(p1, GlobalContext);
                    }
                    else
                    {
                        if ((((this.fyq != __globalContext.Visuelembase.Constants2.NullObject) && this.fyq.fyx) && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __globalContext.Cmpvisuhandler.EventKind.bvg)))
                        {
                            this.giu(GlobalContext);
                        }
                    }
                }
            }
            return retVal;
        }

        public override bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = this.Owner2;

            // The frame only accepts input when it is enabled and has an input configuration.
            // Without a valid input slot (amn < 0) it accepts it at once. Otherwise the input
            // service decides.
            if (((this.frp.IsEnabled == false) && (this.frp.IsFocused == false) && (this.Owner2 != __globalContext.Visuelembase.Constants2.NullObject)))
            {
                if (!(input == __globalContext.Visuelembase.Constants2.NullObject)
                    && (this.LastIndex >= 0))
                {
                    // Example: an enabled frame with an input configuration and LastIndex 2
                    // answers false when the service returns ali.
                    retVal = (input.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) != __globalContext.Visuinputs.Fg.ali);
                }
                else
                {
                    retVal = true;
                }
            }
            return retVal;

		}

        public virtual Boolean gmt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean retVal = false; // 返回值初始化
            Boolean applyScale = false;

            // Always false, so in gjk only ggw 1 gives the single-bar margin 1.
            applyScale = false;
            retVal = applyScale;
            return retVal;

		}

		/// <summary>
		/// Redraws only when the checksum from cs() differs from the one stored for slot acb. The
		/// whole frame area is then invalidated, and the old area too if the two no longer overlap.
		/// After that, the active index is compared with the shown index (fyk) to decide whether a
		/// screen switch has to be carried out.
		/// </summary>
		public override bool GetUpdateRects(Int16 acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 gurect = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); // 局部变量初始化
            Boolean reduce = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            Int64 csum = (long) 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle areaRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle derivedRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle relInvalid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            Int16 activeIdx = (short) 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint visualloesSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint translation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots localAux = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

            // Nothing happens when IsUpdateRequired returns false for acb and Commands.Counter.
            if (!__globalContext.Visuelembase.IsUpdateRequired(acb, __globalContext.Visuelembase.Commands.Counter, GlobalContext))
            {
                return retVal;
            }

            csum = this.cs(GlobalContext) & 4294967295;
            // gurect is entry acb of Data.Info.Items. Its Flags hold the last stored checksum, and
            // its Bounds the last invalidated rectangle.
            gurect = this.Data.Info.Items[(int) acb];
            if (csum != gurect.Flags)
            {
                __globalContext.Visuelembase.gnr(GlobalContext);
                // DrawElementHandle fills rect1. When it returns true, derivedRect is later cut
                // down to it.
                if (this.Data.GlobalData.ChartMath.DrawElementHandle(rect1, GlobalContext))
                {
                    reduce = true;
                }
                if (this.afi == (int) 2)
                {
                    if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
                    {
                        visualloesSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.ghf.ahx[(int) this.fyk].GetSize(GlobalContext);
                        areaRect = __globalContext.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
                        translation.X = 0;
                        translation.Y = 0;
                        // When afi is 2 and the screen is larger than the frame area, the area is
                        // shifted by the overhang. For example, a screen 800 wide in a frame 600
                        // wide gives translation.vf 200, so the invalidated area reaches the part
                        // that lies outside the frame.
                        if (visualloesSize.X > areaRect.BottomRight.X - areaRect.TopLeft.X)
                        {
                            translation.X = (short)(visualloesSize.X - (areaRect.BottomRight.X - areaRect.TopLeft.X));
                        }
                        if (visualloesSize.Y > areaRect.BottomRight.Y - areaRect.TopLeft.Y)
                        {
                            translation.Y = (short)(visualloesSize.Y - (areaRect.BottomRight.Y - areaRect.TopLeft.Y));
                        }
                        if ((translation.X > 0) || (translation.Y > 0))
                        {
                            localAux = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy ( GlobalContext );
                            // DeflateRegion with negative amounts enlarges the copy by the
                            // overhang.
                            __globalContext.Visuelembase.DeflateRegion(localAux, 0, 0, (short)(0 - translation.Y), (short)(0 - translation.X), GlobalContext);
                            derivedRect = __globalContext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(localAux, GlobalContext), GlobalContext);
                        }
                        else
                        {
                            derivedRect = __globalContext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
                        }
                    }
                }
                else
                {
                    derivedRect = __globalContext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
                }
                // The rectangle is first normalised with 0, optionally clipped to the active clip
                // rect1, and only then widened by the line width aml.
                __globalContext.Visuelembase.InflateRect(derivedRect, 0, GlobalContext);
                if (reduce)
                {
                    derivedRect = __globalContext.Visuelembase.IntersectRects(derivedRect, rect1, GlobalContext);
                }
                __globalContext.Visuelembase.InflateRect(derivedRect, this.LineWidth, GlobalContext);
                this.Data.GlobalData.Canvas.Invalidate(derivedRect, GlobalContext);
                // The checksum is stored only after invalidating, so a frame that does not change
                // causes no further redraws.
                gurect.Flags = csum & 4294967295;
                if (gurect.Bounds != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __Intersect_in1 = gurect.Bounds;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __Intersect_in2 = derivedRect;
                    Boolean __Intersect = __globalContext.Visuelembase.RectsEqual(__Intersect_in1, __Intersect_in2, GlobalContext);
                    if (!__Intersect)
                    {
                        this.Data.GlobalData.Canvas.Invalidate(gurect.Bounds, GlobalContext);
                    }
                    gurect.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) derivedRect.__getDeepCopy ( GlobalContext );
                }
            }
            if ((this.fyk >= 0) && (this.fyk < this.ghf.wn))
            {
                // ghz differs from fyk when a selected index in fyj.ahf has not been shown yet.
                // The block below invalidates the areas of both screens and sends each one a yy
                // request through ghu.
                if (!(this.ghz(GlobalContext) == this.fyk))
                {
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper byteFlag = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                    byteFlag.value = this.Data.Flags;
                    // Visu_FctSetByteFlag is applied with 2 to Data.Flags through a wrapper, and
                    // the result is written back.
                    __globalContext.Visuelembase.Visu_FctSetByteFlag(byteFlag, (short) 2, GlobalContext);
                    this.Data.Flags = byteFlag.value;
                    this.Data.GlobalData.dft.bkg(GlobalContext);
                    // dft.bkg and esn run on the frame data before the new screen is addressed.
                    __globalContext.Visuelembase.esn(this.Data, false, GlobalContext);

                    // Screen switch: ghu is first called with baq false, so the newly selected
                    // screen gets the value 2 in aff. The second ghu call further down passes
                    // true, which gives the value 1.
                    this.ghu(this.ghz(GlobalContext), false, false, GlobalContext);
                    // rect1 is reused here for the whole frame area after GetRegionOffset.
                    rect1 = __globalContext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
                    
                    rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.ghz(GlobalContext)]).GetSurroundingRect(GlobalContext);
                    // The rectangle is widened by 2 on every side, presumably so that a border
                    // drawn by the screen is included in the invalidated area.
                    __globalContext.Visuelembase.DeflateRect(rect, -2, -2, -2, -2, GlobalContext);
                    // fyk is set to the selected index only for as long as gjq/gmi run, so that
                    // the new screen's area is clipped like the shown screen. It is restored
                    // straight afterwards. The final commit to the new index happens later,
                    // through drc when the client data is read.
                    activeIdx = this.fyk;
                    this.fyk = this.ghz(GlobalContext);
                    this.gjq(null, GlobalContext);
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __Insure_in1 = rect;
                    this.Data.GlobalData.ChartMath.TransformRect(__Insure_in1, GlobalContext);
                    this.gmi(null, GlobalContext);
                    this.fyk = activeIdx;
                    
                    // A rectangle that lies wholly inside rect1 is already covered by the
                    // invalidation of rect1 further down, so it is only invalidated separately
                    // when it sticks out.
                    if (!this.glf(rect1, rect, GlobalContext))
                    {
                        this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                    }

                    // derivedRect is reused for the area of the screen that is still shown,
                    // widened and transformed the same way.
                    derivedRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.fyk]).GetSurroundingRect(GlobalContext);

                    __globalContext.Visuelembase.DeflateRect(derivedRect, -2, -2, -2, -2, GlobalContext);
                    this.gjq(null, GlobalContext);
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __Insure_in2 = derivedRect;
                    this.Data.GlobalData.ChartMath.TransformRect(__Insure_in2, GlobalContext);
                    this.gmi(null, GlobalContext);
                    if (!this.glf(rect1, derivedRect, GlobalContext))
                    {
                        this.Data.GlobalData.Canvas.Invalidate(derivedRect, GlobalContext);
                    }

                    // Stores the shown index as the selected one, so that ghz equals fyk again and
                    // the next pass does not repeat the switch.
                    this.gjm(this.fyk, GlobalContext);
                    // The shown screen gets SetVisuFlagsInternal with DefaultOneAlt and 1 before
                    // the second ghu call.
                    this.ghf.ahx[(int) this.fyk].SetVisuFlagsInternal(__globalContext.Visuelembase.Constants2.DefaultOneAlt, (long) 1, GlobalContext);

                    this.ghu(this.ghz(GlobalContext), true, false, GlobalContext);
                    this.gjq(null, GlobalContext);
                    // rect1, the whole frame area, is invalidated inside gjq and gmi. gia then
                    // checks whether the input path still leads through the frame.
                    this.Data.GlobalData.Canvas.Invalidate(rect1, GlobalContext);
                    this.gmi(null, GlobalContext);
                    this.gia(GlobalContext);
                }
                // The shown screen only gets its own update-rect pass when frp.ue is false. acb +
                // 1 is the nesting level of that screen below this frame.
                if (!(this.frp.IsEnabled))
                {
                    this.gjq(null, GlobalContext);
                    ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this.ghf.ahx[(int) this.fyk]).GetUpdateRects((short)(acb + 1), GlobalContext);
                    this.gmi(null, GlobalContext);
                }
            }
            return retVal;

        }

        public override bool amw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Boolean retVal = false; // 返回值初始化
            Int16 activeIndexLoc = (short) 0;
            Boolean cbVisChanged = false;

            // Each cycle starts from a fresh copy of the configured state fpm. fqn can then change
            // it, but only when fuu allows it, so changes do not add up over cycles.
            this.frp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) this.fpm.__getDeepCopy ( GlobalContext );

            if (this.fqn != __globalContext.Visuelembase.Constants2.NullObject)
            {
                if (((__globalContext.Visuinputs.fuu(this, this.Owner2, this.LastIndex, this.Data, GlobalContext))))
                {
                    // Commit runs on frp through Target, and the result is deep-copied back into
                    // frp.
                    this.fqn.Target = this.frp;
                    this.fqn.Commit(GlobalContext);
                    this.frp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) this.fqn.Target.__getDeepCopy ( GlobalContext );
                }
            }
            // IsEnabled is the inverse of frp.IsEnabled, and Pressed is the inverse of
            // frp.IsFocused.
            this.IsEnabled = (this.frp.IsEnabled == false);
            this.Pressed = (this.frp.IsFocused == false);
            // When the visible state changes, ghu is called with gnb true. This passes the change
            // to every element of the shown screen through ghi.
            if (!(this.fyn == this.IsEnabled))
            {
                this.ghu(this.fyk, this.IsEnabled, true, GlobalContext);
            }
            // fyn keeps this cycle's value for the change test in the next cycle.
            this.fyn = this.IsEnabled;
            if (this.IsEnabled)
            {
                // A connected index variable (ghg) overrides the client's index, but only within 0
                // to wn - 1. With afi 3, the scrollbars are synced for the requested index when it
                // differs, even if that index is out of range. gld ignores an out-of-range index.
                if (this.ghg != __globalContext.Visuelembase.Constants2.NullObject)
                {
                    // Example: ghg 5 with three screens marks a change but skips SetVisuIndex.
                    activeIndexLoc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)this.ghg.GetValue(GlobalContext));
                    if (!(activeIndexLoc == this.fyk))
                    {
                        cbVisChanged = true;
                    }
                    if ((activeIndexLoc >= 0) && (activeIndexLoc < this.ghf.wn))
                    {
                        // SetVisuIndex only writes ahe. fyk follows through drc or SetClientData.
                        this.SetVisuIndex(this.Data, activeIndexLoc, GlobalContext);
                    }
                }

                if (this.afi == (int) 3)
                {
                    if ((cbVisChanged))
                    {
                        this.gld(activeIndexLoc, GlobalContext);
                    }
                    else
                    {
                        this.gld(this.fyk, GlobalContext);
                    }
                }
            }
            if (this.afi == (int) 3)
            {
                // The scrollbars share the input configuration fqn with the frame. Bars that the
                // current mode does not use are hidden here, so that only the right combination
                // can be seen.
                if (!(this.fqn == __globalContext.Visuelembase.Constants2.NullObject))
                {
                    this.fzb.fzd.fqn = this.fqn;
                    this.fzb.gfw.fqn = this.fqn;
                    this.fzb.gfx.fqn = this.fqn;
                    this.fzb.gfy.fqn = this.fqn;
                    if (!this.frp.IsEnabled)
                    {
                        if (this.fyo.fxm(this.fyk, GlobalContext) && this.fyo.fxr(this.fyk, GlobalContext))
                        {
                            this.fzb.gfy.SetVisible(false, GlobalContext);
                            this.fzb.gfx.SetVisible(false, GlobalContext);
                        }
                        else
                        {
                            if (this.fyo.fxm(this.fyk, GlobalContext) && (this.fyo.fxr(this.fyk, GlobalContext) == false))
                            {
                                this.fzb.gfw.SetVisible(false, GlobalContext);
                                this.fzb.fzd.SetVisible(false, GlobalContext);
                                this.fzb.gfx.SetVisible(false, GlobalContext);
                            }
                            else
                            {
                                if ((this.fyo.fxm(this.fyk, GlobalContext) == false) && this.fyo.fxr(this.fyk, GlobalContext))
                                {
                                    this.fzb.gfw.SetVisible(false, GlobalContext);
                                    this.fzb.fzd.SetVisible(false, GlobalContext);
                                    this.fzb.gfy.SetVisible(false, GlobalContext);
                                }
                            }
                        }
                    }
                }
                // All four bars are updated every cycle in mode 3, whether or not the frame is
                // visible.
                this.fzb.fzd.Update(GlobalContext);
                this.fzb.gfw.Update(GlobalContext);
                this.fzb.gfy.Update(GlobalContext);
                this.fzb.gfx.Update(GlobalContext);
            }
            return retVal;

        }
    }
}
