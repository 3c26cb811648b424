/*
 * Moves element coordinates by a fixed integer offset. Dey supplies the hooks as pass-throughs:
 * the short hooks return their argument, def, sy and deg return deep copies, and the rest do
 * nothing. Dfa overrides them to apply the offset (dfb, dfc), which ss sets from two REAL values
 * and __init resets to zero. Methods that return a point work on copies, while dek, dei and the
 * void shift hooks change their arguments. Both constructors run arm, which runs __init. Because
 * arm is virtual, a Dfa is already initialised during Dey's constructor.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    /// <summary>
    /// Base element whose coordinate hooks all pass their values through unchanged. Dfa overrides
    /// them to apply an offset.
    /// </summary>
    public class Dey : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dej, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dee
    {
        /// <summary>
        /// arm is virtual, so for a Dfa this call reaches Dfa.arm and zeroes dfb and dfc before
        /// Dfa's own constructor body runs.
        /// </summary>
        public Dey(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// Always builds a plain Dey. Dfa overrides this, so copying a Dfa keeps both its type and
        /// its offsets.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dey TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dey(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Dey has no fields, so nothing is copied. The cast still throws InvalidCastException
            // when obj is not a Dey, and a null obj passes through.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dey obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dey)(obj));
        }
        #endregion
        
        #region ================================  arm  =================================
        /// <summary>
        /// crs and baj are not read, and the result is always false.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
        
        #region ================================  def  =================================
        
        /// <summary>
        /// Returns a clone of sz, never sz itself, so the caller may change the result without
        /// touching the input.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint def(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dev;
            // Rebinding sz changes only the local parameter; the caller's point is not touched.
            sz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
            dev = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            dev = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
            return dev;
        }
        #endregion
        
        #region ================================  dek  =================================
        public virtual void dek(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi rd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
        
        #region ================================  auo  =================================
        
        /// <summary>
        /// Dfa does not override auo, auv, cgf, auu or bzj, so in both classes they return their
        /// argument unchanged. Only cgd gains an offset in Dfa.
        /// </summary>
        public virtual short auo(short aup, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short auo;
            auo = aup;
            return auo;
        }
        #endregion
        
        #region ================================  del  =================================
        /// <summary>
        /// Here it does nothing, as do dek, azu, dei and alb, so a plain Dey leaves every
        /// coordinate where it is.
        /// </summary>
        public virtual void del(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
        
        #region ================================  azu  =================================
        public virtual void azu(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
        
        #region ================================  deg  =================================
        
        /// <summary>
        /// Returns a deep copy, so callers may change the result. Dfa relies on this when it
        /// offsets the copy's corners.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots deg(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots deh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots dee;
            // deh is rebound to a local copy, and dee is taken from that copy, so the returned
            // ChildSlots is never the caller's deh object.
            deh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(deh.__getDeepCopy(GlobalContext)));
            dee = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            dee = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(deh.__getDeepCopy(GlobalContext)));
            return dee;
        }
        #endregion
        
        #region ================================  auv  =================================
        
        public virtual short auv(short uc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short auv;
            auv = uc;
            return auv;
        }
        #endregion
        
        #region ================================  cgf  =================================
        
        public virtual short cgf(short ud, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short cgf;
            cgf = ud;
            return cgf;
        }
        #endregion
        
        #region ================================  su  =================================
        
        /// <summary>
        /// Only a local copy is made, and it is thrown away. The argument is not changed and the
        /// result is always false.
        /// </summary>
        public virtual bool su(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement qs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool su = false;
            qs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement)(qs.__getDeepCopy(GlobalContext)));
            return su;
        }
        #endregion
        
        #region ================================  cgd  =================================
        
        public virtual short cgd(short cge, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short cgd;
            cgd = cge;
            return cgd;
        }
        #endregion
        
        #region ================================  auu  =================================
        
        public virtual short auu(short ud, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short auu;
            auu = ud;
            return auu;
        }
        #endregion
        
        #region ================================  bzl  =================================
        
        public virtual bool bzl(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm qs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool bzl = false;
            // The copy is assigned only to the local qs and then dropped, so the method always
            // returns false and leaves the argument as it was.
            qs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm)(qs.__getDeepCopy(GlobalContext)));
            return bzl;
        }
        #endregion
        
        #region ================================  sy  =================================
        
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sy(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sy;
            // Like def, this returns a fresh deep copy, so the caller may change the result
            // without touching sz.
            sz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
            sy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            sy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
            return sy;
        }
        #endregion
        
        #region ================================  alb  =================================
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
        
        #region ================================  dei  =================================
        public virtual void dei(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
        
        #region ================================  bzj  =================================
        
        public virtual short bzj(short uc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short bzj;
            bzj = uc;
            return bzj;
        }
        #endregion
    }
    
    /// <summary>
    /// Element that shifts points by the integer offset (dfb, dfc). def and azu add the offset and
    /// sy subtracts it, so sy(def(p)) returns p unless short overflow wraps.
    /// </summary>
    public class Dfa : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dey, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dej, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dee
    {
        /// <summary>
        /// The X offset: def, azu and del add it and sy subtracts it. ss sets it and __init zeroes
        /// it.
        /// </summary>
        public short dfb;
        
        /// <summary>
        /// The Y offset, used the same way as dfb; it is also the only offset that cgd adds.
        /// </summary>
        public short dfc;
        
        public Dfa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The base constructor has already run arm once through virtual dispatch, so this
            // second call zeroes the offsets again.
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // With both offsets at zero, every Dfa hook gives the same coordinates as Dey's
            // pass-through until ss stores a value.
            this.dfb = ((short)(0));
            this.dfc = ((short)(0));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfa TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfa(GlobalContext);
            // The new Dfa starts with zero offsets; __MOVE then copies this one's dfb and dfc into
            // it.
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        /// <summary>
        /// Copies only dfb and dfc; this override does not call the base __MOVE.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast means a plain Dey passed here throws InvalidCastException. Dey.__MOVE
            // copies nothing, so leaving it out loses no state.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfa obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfa)(obj));
            this.dfb = obj_cast.dfb;
            this.dfc = obj_cast.dfc;
        }
        #endregion
        
        #region ================================  arm  =================================
        /// <summary>
        /// Both flags are ignored and the result is always false. The only effect is that __init
        /// resets dfb and dfc to zero, which discards any offset ss stored.
        /// </summary>
        public override bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
        
        #region ================================  del  =================================
        /// <summary>
        /// Shifts in place on float coordinates. The short offset is widened, and the result is
        /// converted back to float.
        /// </summary>
        public override void del(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Example: X = 2.5 and dfb = 3 give 5.5, so a fractional part survives the shift.
            sz.X = ((float)((sz.X + this.dfb)));
            sz.Y = ((float)((sz.Y + this.dfc)));
        }
        #endregion
        
        #region ================================  dek  =================================
        /// <summary>
        /// Changes the four corners of rd in place; ahu must hold at least indices 0 to 3.
        /// </summary>
        public override void dek(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi rd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short index;
            index = 0;
            // The bound is inclusive, so the loop visits indices 0, 1, 2 and 3 and passes each to
            // del with the same offset.
            for (; !(index > 3); index = ((short)(index + 1)))
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D sz = rd.ahu[index];
                this.del(sz, GlobalContext);
            }
        }
        #endregion
        
        #region ================================  azu  =================================
        public override void azu(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The sum is cast back to short, so coordinates beyond 32767 wrap around silently.
            sz.X = ((short)((sz.X + this.dfb)));
            // Example: X = 32760 and dfb = 10 give 32770, which becomes -32766 after the cast. Y
            // wraps the same way with dfc.
            sz.Y = ((short)((sz.Y + this.dfc)));
        }
        #endregion
        
        #region ================================  bzl  =================================
        
        /// <summary>
        /// The loop runs over a deep copy of qs, so the caller's points stay unshifted and the
        /// method has no visible effect unless Cdm's copy shares its elements. It always returns
        /// false. fl &lt;= 0 runs no iterations.
        /// </summary>
        public override bool bzl(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm qs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            qs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm)(qs.__getDeepCopy(GlobalContext)));
            bool bzl = false;
            short index;
            index = 0;
            // The test is inclusive, hence the bound fl - 1. Example: fl = 3 runs indices 0, 1 and
            // 2.
            for (; !(index > (qs.fl - 1)); index = ((short)(index + 1)))
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D sz = qs.ahv[index];
                this.del(sz, GlobalContext);
            }
            return bzl;
        }
        #endregion
        
        #region ================================  def  =================================
        
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint def(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dev;
            // Example: dfb = 10, dfc = -5 and sz = (3, 4) return a new point (13, -1), and the
            // caller's sz stays at (3, 4).
            sz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
            dev = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            dev.X = ((short)((sz.X + this.dfb)));
            dev.Y = ((short)((sz.Y + this.dfc)));
            return dev;
        }
        #endregion
        
        #region ================================  ss  =================================
        
        /// <summary>
        /// Stores a new offset rounded to INT. Every shift that follows uses it, and ss always
        /// returns null.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dee ss(float dfd, float dfe, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dee ss = null;
            // dfd becomes the X offset and dfe the Y offset. Example: after ss(12.0, -3.0), def
            // moves (0, 0) to (12, -3).
            this.dfb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(dfd);
            this.dfc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(dfe);
            return ss;
        }
        #endregion
        
        #region ================================  su  =================================
        
        /// <summary>
        /// Same pattern as bzl: the shifts are applied to points of a deep copy of qs, and the
        /// result is always false.
        /// </summary>
        public override bool su(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement qs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            qs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement)(qs.__getDeepCopy(GlobalContext)));
            bool su = false;
            short index;
            index = 0;
            // Index acts as the count of entries in Items. Example: Index = 2 shifts Items[0] and
            // Items[1] of the copy.
            for (; !(index > (qs.Index - 1)); index = ((short)(index + 1)))
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz = qs.Items[index];
                this.azu(sz, GlobalContext);
            }
            return su;
        }
        #endregion
        
        #region ================================  cgd  =================================
        
        /// <summary>
        /// Only the second offset component, dfc, is applied here.
        /// </summary>
        public override short cgd(short cge, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short cgd;
            // Example: cge = 100 and dfc = -20 give 80. dfb plays no part, and the cast wraps past
            // the short range as in azu.
            cgd = ((short)((cge + this.dfc)));
            return cgd;
        }
        #endregion
        
        #region ================================  deg  =================================
        
        /// <summary>
        /// Offsets the corners of a copy and returns it; deh itself stays unchanged.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots deg(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots deh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots dee;
            deh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(deh.__getDeepCopy(GlobalContext)));
            dee = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            dee = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(deh.__getDeepCopy(GlobalContext)));
            short index;
            index = 0;
            // Exactly the four corners at indices 0 to 3 are shifted, each through azu with its
            // short wrap-around.
            for (; !(index > 3); index = ((short)(index + 1)))
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz = dee.Items[index];
                this.azu(sz, GlobalContext);
            }
            return dee;
        }
        #endregion
        
        #region ================================  sy  =================================
        
        /// <summary>
        /// The inverse of def, subtracting the offset. Example: dfb = 10, sz.vf = 15 gives 5.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sy(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sy;
            sz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
            sy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // Both casts wrap modulo 65536, so sy undoes def even across overflow: def wraps 32760
            // + 10 to -32766, and -32766 - 10 wraps back to 32760 here.
            sy.X = ((short)((sz.X - this.dfb)));
            sy.Y = ((short)((sz.Y - this.dfc)));
            return sy;
        }
        #endregion
        
        #region ================================  alb  =================================
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
        
        #region ================================  dei  =================================
        /// <summary>
        /// Unlike deg, this shifts rd's own four corners in place.
        /// </summary>
        public override void dei(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short index;
            index = 0;
            // Each call shifts the corners again. Example: two calls with dfb = 10 move a corner's
            // X by 20.
            for (; !(index > 3); index = ((short)(index + 1)))
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz = rd.Items[index];
                this.azu(sz, GlobalContext);
            }
        }
        #endregion
    }
}
