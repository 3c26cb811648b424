/*
 * Holds the data records behind a 3D path element and the 2D line-segment geometry it works with.
 * Each class except Rvv follows one lifecycle. The context-taking constructor calls arm, and arm
 * calls __init to reset every field. __getDeepCopy builds a fresh instance and fills it through
 * __MOVE, which copies field by field, cloning vectors but sharing arrays and nested object
 * references. Xtl keeps path nodes in a ring buffer and grows a bounding box over them in xtu,
 * while Xvx models a bounded or open segment that xwb builds and that rxl, rxa, rxd and xsp
 * measure, threshold and intersect.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    /// <summary>
    /// Ring buffer of path nodes whose storage and three counters are read together only by xtu;
    /// nothing shown here writes into nd or advances the counters.
    /// </summary>
    public class Xtl
    {
        /// <summary>
        /// Null after __init. xtu indexes it directly, so an array holding a node with a non-null
        /// xpc at every visited index must be assigned before xtu runs with xtr above 0. __MOVE
        /// copies the reference, so a copy and its source share one array.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathNode3D[] nd;
        
        /// <summary>
        /// Wrap size used as the modulo in xtu; 0 after __init, which is only harmless while xtr is
        /// also 0.
        /// </summary>
        public long xtp;
        
        /// <summary>
        /// Index of the first node xtu reads; 0 after __init.
        /// </summary>
        public long xtq;
        
        /// <summary>
        /// Number of nodes xtu reads; 0 after __init, which makes xtu a no-op.
        /// </summary>
        public long xtr;
        
        /// <summary>
        /// Null after __init and shared by reference between an Xtl and its copies.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xqo xts;
        
        /// <summary>
        /// Brings a new instance to the __init state through arm. The explicit cast throws
        /// InvalidCastException when the context is another IGlobalContext implementation, while a
        /// null context passes the cast.
        /// </summary>
        public Xtl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        /// <summary>
        /// Resets every field, so after a reset nd is null and xtu only stays safe because xtr is
        /// 0.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.nd = null;
            this.xtp = 0;
            this.xtq = 0;
            this.xtr = 0;
            this.xts = null;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// Only the top-level object is new: since __MOVE copies nd and xts by reference, changing
        /// a node through the copy's array changes the source as well. The constructor's __init
        /// runs first and __MOVE then overwrites all five fields.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        /// <summary>
        /// obj must be an Xtl: another type throws InvalidCastException and null throws
        /// NullReferenceException at the first field read.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl)(obj));
            this.nd = obj_cast.nd;
            this.xtp = obj_cast.xtp;
            this.xtq = obj_cast.xtq;
            this.xtr = obj_cast.xtr;
            this.xts = obj_cast.xts;
        }
        #endregion
        
        #region ================================  arm  =================================
        /// <summary>
        /// Resets the object through __init and returns false on every call; crs and baj are not
        /// read. Calling it on a live object drops the nd reference and zeroes the counters.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
        
        #region ================================  xtu  =================================
        /// <summary>
        /// Grows the box held in ruo so that it also covers the points of nd taken as a ring
        /// buffer: xtr points starting at index xtq, wrapping modulo xtp. ruo.Max only ever rises
        /// and ruo.Min only ever falls, so the caller must seed them (for example Max very low and
        /// Min very high) or with a previous box to merge into.
        /// </summary>
        public virtual void xtu(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.BoundingBox3D ruo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int i;
            int step;
            // The start index is converted to a signed int once, before the loop; after that i is
            // only ever advanced and wrapped, never reset from xtq.
            i = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(this.xtq);
            step = 1;
            // Runs for step = 1 through xtr inclusive, so exactly xtr points are visited and xtr =
            // 0 leaves ruo untouched. xtr larger than xtp revisits points, which does not change
            // the result.
            for (; !(step > PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(this.xtr)); step = step + 1)
            {
                // Each axis is widened on its own, so the result is the axis-aligned box of the
                // visited points. Example: Max (0,0,0), Min (0,0,0) and point (2,-1,5) give Max
                // (2,0,5) and Min (0,-1,0).
                ruo.Max.X = ((double)(System.Math.Max(((double)(ruo.Max.X)), ((double)(this.nd[i].xpc.X)))));
                ruo.Max.Y = ((double)(System.Math.Max(((double)(ruo.Max.Y)), ((double)(this.nd[i].xpc.Y)))));
                ruo.Max.Z = ((double)(System.Math.Max(((double)(ruo.Max.Z)), ((double)(this.nd[i].xpc.Z)))));
                // With a seeded box whose Min lies above Max on every axis, the first visited
                // point sets both Max and Min to that point, and later points only widen it.
                ruo.Min.X = ((double)(System.Math.Min(((double)(ruo.Min.X)), ((double)(this.nd[i].xpc.X)))));
                ruo.Min.Y = ((double)(System.Math.Min(((double)(ruo.Min.Y)), ((double)(this.nd[i].xpc.Y)))));
                ruo.Min.Z = ((double)(System.Math.Min(((double)(ruo.Min.Z)), ((double)(this.nd[i].xpc.Z)))));
                // Wraps the index. Example: xtp = 8, xtq = 6, xtr = 4 visits 6, 7, 0, 1. xtp = 0
                // makes the modulo throw DivideByZeroException as soon as a point has been
                // processed, so it must be positive whenever xtr is.
                i = ((i + 1) 
                            % PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(this.xtp));
            }
        }
        #endregion
        
        #region ================================  alb  =================================
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
    }
    
    /// <summary>
    /// One entry of the nd buffer in Xtl: a 3D point xpc plus two counters. The copy made by __MOVE
    /// clones xpc, so entries do not share their point.
    /// </summary>
    public class PathNode3D
    {
        /// <summary>
        /// Created fresh by __init and cloned by __MOVE, so a node is never constructed with a null
        /// point and a copy never shares its point with the source.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D xpc;
        
        /// <summary>
        /// Both counters start at 0 and are copied by value.
        /// </summary>
        public long xtn;
        
        public long xto;
        
        /// <summary>
        /// Runs arm, so a new node already owns its own Vector3D in xpc.
        /// </summary>
        public PathNode3D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        /// <summary>
        /// Replaces xpc with a new Vector3D rather than changing the old one, so code holding the
        /// previous point keeps its values.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.xpc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
            this.xtn = 0;
            this.xto = 0;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// Unlike the Xtl copy, this one shares nothing with its source, because xpc is cloned and
        /// the two counters are value types.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathNode3D TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathNode3D(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        /// <summary>
        /// obj must be a PathNode3D with a non-null xpc; the cast and the clone call throw
        /// otherwise.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathNode3D obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathNode3D)(obj));
            // xpc is deep-copied, unlike the references copied in Xtl.__MOVE; changing the copy's
            // point leaves the source's point unchanged.
            this.xpc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D)(obj_cast.xpc.__getDeepCopy(GlobalContext)));
            this.xtn = obj_cast.xtn;
            this.xto = obj_cast.xto;
        }
        #endregion
        
        #region ================================  arm  =================================
        /// <summary>
        /// Returns false on every call; each call swaps in a fresh xpc through __init.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
    }
    
    /// <summary>
    /// Holds a Xtl reference with an integer colour-like default and a small count. __MOVE copies
    /// xug as a reference, so a copy still shares the same Xtl.
    /// </summary>
    public class SecondaryPathSettings
    {
        /// <summary>
        /// Null after __init until something assigns an Xtl.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl xug;
        
        public long xuh;
        
        public short xui;
        
        /// <summary>
        /// Runs arm, so new settings start with xug null and the fixed __init values in xuh and
        /// xui.
        /// </summary>
        public SecondaryPathSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.xug = null;
            // The literal exceeds int.MaxValue but fits in a long, so the cast is a plain
            // widening.
            this.xuh = ((long)(4280295679));
            this.xui = ((short)(2));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// The copy gets its own xuh and xui, yet changing the ring buffer through either object is
        /// seen by both, since only the reference to the Xtl is duplicated.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.SecondaryPathSettings TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.SecondaryPathSettings(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.SecondaryPathSettings obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.SecondaryPathSettings)(obj));
            this.xug = obj_cast.xug;
            this.xuh = obj_cast.xuh;
            this.xui = obj_cast.xui;
        }
        #endregion
        
        #region ================================  arm  =================================
        /// <summary>
        /// Returns false on every call; calling it on a live object drops the xug reference.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
    }
    
    /// <summary>
    /// Wraps one Xum reference that is null after construction, so a Xum must be assigned before
    /// its fields can be read through xul.
    /// </summary>
    public class Xuk
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xum xul;
        
        public Xuk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.xul = null;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// Copy and source end up pointing at the same Xum, because __MOVE copies xul as a
        /// reference.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuk TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuk(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuk obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuk)(obj));
            this.xul = obj_cast.xul;
        }
        #endregion
        
        #region ================================  arm  =================================
        /// <summary>
        /// Clears xul through __init and returns false.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
    }
    
    /// <summary>
    /// Plain record of six short fields and three flags, all zero or false after __init and all
    /// copied by value.
    /// </summary>
    public class Xum
    {
        public short vf;
        
        public short vg;
        
        public short xun;
        
        public short xuo;
        
        public short xup;
        
        public short xuq;
        
        public bool xur;
        
        public bool xus;
        
        public bool xut;
        
        /// <summary>
        /// Goes through arm and __init, unlike the parameterless constructor below.
        /// </summary>
        public Xum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Leaves every field at its CLR default, which equals what __init sets, so both
        /// constructors produce the same state.
        /// </summary>
        public Xum()
        {
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.vf = ((short)(0));
            this.vg = ((short)(0));
            this.xun = ((short)(0));
            this.xuo = ((short)(0));
            this.xup = ((short)(0));
            this.xuq = ((short)(0));
            this.xur = false;
            this.xus = false;
            this.xut = false;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// Uses the parameterless constructor and skips arm; __MOVE then copies all nine fields, so
        /// the result equals the source and shares nothing with it.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xum TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xum();
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xum obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xum)(obj));
            this.vf = obj_cast.vf;
            this.vg = obj_cast.vg;
            this.xun = obj_cast.xun;
            this.xuo = obj_cast.xuo;
            this.xup = obj_cast.xup;
            this.xuq = obj_cast.xuq;
            this.xur = obj_cast.xur;
            this.xus = obj_cast.xus;
            this.xut = obj_cast.xut;
        }
        #endregion
        
        #region ================================  arm  =================================
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
    }
    
    /// <summary>
    /// Two flags and a long that __init sets to non-default values: both flags true and xuy a fixed
    /// constant.
    /// </summary>
    public class Xuv
    {
        public bool xuw;
        
        public bool xux;
        
        public long xuy;
        
        public Xuv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Leaves xuw and xux false and xuy 0, which differs from __init; an instance built this
        /// way holds these values only until __MOVE or __init overwrites them.
        /// </summary>
        public Xuv()
        {
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.xuw = true;
            this.xux = true;
            this.xuy = ((long)(4288716960));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// The false and 0 values of the parameterless constructor never reach the caller, because
        /// __MOVE overwrites all three fields right after.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuv TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuv();
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuv obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuv)(obj));
            this.xuw = obj_cast.xuw;
            this.xux = obj_cast.xux;
            this.xuy = obj_cast.xuy;
        }
        #endregion
        
        #region ================================  arm  =================================
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
    }
    
    /// <summary>
    /// Holds only two Int16 constants, 0 in Rvw and 1 in Rvx. As const fields they are read through
    /// the type and compiled into callers, so callers in other assemblies must be rebuilt to see
    /// changed values.
    /// </summary>
    public class Rvv
    {
        public const System.Int16 Rvw = ((System.Int16)(0));
        
        public const System.Int16 Rvx = ((System.Int16)(1));
        
        public Rvv()
        {
        }
    }
    
    /// <summary>
    /// Record of two shorts, a flag and a long. __init sets vi to 1 and a fixed constant in xvi, so
    /// a new instance does not have all-zero fields.
    /// </summary>
    public class Xvh
    {
        public short vi;
        
        public short agx;
        
        public bool wyr;
        
        public long xvi;
        
        public Xvh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.vi = ((short)(1));
            this.agx = ((short)(0));
            this.wyr = false;
            this.xvi = ((long)(4291875071));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// The copy shares nothing with its source, since all four fields are value types.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvh TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvh(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvh obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvh)(obj));
            this.vi = obj_cast.vi;
            this.agx = obj_cast.agx;
            this.wyr = obj_cast.wyr;
            this.xvi = obj_cast.xvi;
        }
        #endregion
        
        #region ================================  arm  =================================
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
    }
    
    /// <summary>
    /// A 2D line segment in parametric form: start point rrk, direction xvy (made unit length by
    /// xwb), and the parameter range rwx..rwy. An open end is represented by 1E+20 in magnitude
    /// rather than infinity, so comparisons stay ordinary finite arithmetic.
    /// </summary>
    public class Xvx
    {
        /// <summary>
        /// Start point, at parameter 0. xwb stores a clone of its first argument here, so later
        /// changes to the caller's vector do not move the segment.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D rrk;
        
        /// <summary>
        /// Direction. After xwb it has unit length, so a parameter along the segment equals a
        /// distance from rrk.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D xvy;
        
        /// <summary>
        /// Lower parameter bound: 0 for a bounded start, -1E+20 for an open one; rxl compares the
        /// projected position against it.
        /// </summary>
        public double rwx;
        
        /// <summary>
        /// Upper parameter bound: the segment length for a bounded end, 1E+20 for an open one.
        /// </summary>
        public double rwy;
        
        /// <summary>
        /// After construction the range is 0..0, so xwb must run before rxl, rxa, rxd or xsp give
        /// meaningful results.
        /// </summary>
        public Xvx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.rrk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            this.xvy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            this.rwx = ((double)(0));
            this.rwy = ((double)(0));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        /// <summary>
        /// The copy shares nothing with its source, because __MOVE clones both vectors and copies
        /// the two doubles.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx)(obj));
            this.rrk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D)(obj_cast.rrk.__getDeepCopy(GlobalContext)));
            this.xvy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D)(obj_cast.xvy.__getDeepCopy(GlobalContext)));
            this.rwx = obj_cast.rwx;
            this.rwy = obj_cast.rwy;
        }
        #endregion
        
        #region ================================  arm  =================================
        /// <summary>
        /// Resets the segment to the __init state and returns false; crs and baj are not read.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        #endregion
        
        #region ================================  xwb  =================================
        
        /// <summary>
        /// Builds the segment from rpl to rpm. rxm and rxn choose whether the start and end are
        /// bounded; a false flag turns that end into a ray extending to plus or minus 1E+20. Only
        /// the X and Y components are used, so the segment lies in the plane.
        /// </summary>
        public virtual bool xwb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D rpl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D rpm, bool rxm, bool rxn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The return value stays false on every path, so callers get nothing from it beyond
            // the effect on the fields.
            bool xwb = false;
            // rrk receives a clone of rpl, while xvy keeps its own object and is written in place.
            this.rrk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D)(rpl.__getDeepCopy(GlobalContext)));
            this.xvy.X = (rpm.X - rpl.X);
            this.xvy.Y = (rpm.Y - rpl.Y);
            // A bounded start is parameter 0, that is rrk itself; an open start reaches back to
            // -1E+20.
            this.rwx = (rxm ? 0D : -1E+20D);
            // The end parameter is the length measured before rse is called; that order matters,
            // because after normalising the length would be 1. Example: rpl (0,0), rpm (3,4) gives
            // rwy = 5 and, after rse, a direction of (0.6, 0.8).
            this.rwy = (rxn ? ((double)(this.xvy.Length(GlobalContext))) : 1E+20D);
            // rxl expects xvy to have unit length within 1e-6 and returns 0 otherwise, so this
            // step must remain the last one. A zero-length segment cannot satisfy that.
            this.xvy.rse(GlobalContext);
            return xwb;
        }
        #endregion
        
        #region ================================  rxa  =================================
        
        /// <summary>
        /// True when rrv lies strictly closer than rxo to the segment; with rxo = 0 it is false,
        /// because rxl never returns a negative value. Example: for the segment (0,0) to (3,4) and
        /// point (-3,4), at distance 4.8, rxo = 5 gives true and rxo = 4.8 gives false.
        /// </summary>
        public virtual bool rxa(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D rrv, double rxo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool rxa;
            rxa = (this.rxl(rrv, GlobalContext) < rxo);
            return rxa;
        }
        #endregion
        
        #region ================================  alb  =================================
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        #endregion
        
        #region ================================  rxd  =================================
        
        /// <summary>
        /// Intersects the line through this segment with the line through rxp, then keeps the
        /// crossing only if it lies on both segments. On success it writes the crossing into rrv
        /// and returns true. Parallel or degenerate input, or a crossing outside either range,
        /// returns false and leaves rrv unchanged.
        /// </summary>
        public virtual bool rxd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx rxp, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D rrv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool rxd = false;
            double factor;
            double denominator;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            factor = 0;
            // Dividing by the larger-magnitude component of xvy keeps the slope at most 1 in size,
            // so no tiny component ends up as a divisor.
            if ((System.Math.Abs(this.xvy.X) > System.Math.Abs(this.xvy.Y)))
            {
                // denominator is zero when rxp runs parallel to this line, so nearly parallel
                // pairs, including overlapping ones, count as having no crossing. Example: this
                // direction (1,0) and rxp direction (0,1) give 0*0 - 1 = -1.
                denominator = (((this.xvy.Y / this.xvy.X) 
                            * rxp.xvy.X) - rxp.xvy.Y);
                if ((System.Math.Abs(denominator) < 0.000000001))
                {
                    return rxd;
                }
                // factor is the parameter along rxp, and since rxp.xvy is unit length it is a
                // distance from rxp.rrk. It solves for rxp's point that lies on this line.
                factor = ((rxp.rrk.Y - this.rrk.Y) - ((this.xvy.Y / this.xvy.X) 
                            * (rxp.rrk.X - this.rrk.X))) / denominator;
            }
            else
            {
                // This branch is only reached when |X| <= |Y|, so Y = 0 here means a zero
                // direction, that is, a degenerate segment.
                if ((this.xvy.Y != 0))
                {
                    // The same solve with X and Y swapped, using the inverse slope, which is at
                    // most 1 in size in this branch.
                    denominator = (((this.xvy.X / this.xvy.Y) 
                                * rxp.xvy.Y) - rxp.xvy.X);
                    if ((System.Math.Abs(denominator) < 0.000000001))
                    {
                        return rxd;
                    }
                    factor = ((rxp.rrk.X - this.rrk.X) - ((this.xvy.X / this.xvy.Y) 
                                * (rxp.rrk.Y - this.rrk.Y))) / denominator;
                }
                else
                {
                    return rxd;
                }
            }
            // Example: this segment from (0,0) to (4,0) and rxp from (2,-1) to (2,3) take the
            // first branch with slope 0 and denominator -1, so factor = ((-1 - 0) - 0) / -1 = 1
            // and point = (2,-1) + 1*(0,1) = (2,0).
            point = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D)(rxp.rrk.__getDeepCopy(GlobalContext)));
            point.AddScaled(rxp.xvy, factor, GlobalContext);
            // The point already lies on both lines, so a distance below 1e-10 from each segment
            // means it falls inside both parameter ranges, because rxl measures to the nearer end
            // beyond a bound. Both rxp and this must have unit directions from xwb for the test to
            // mean that. The non-short-circuit & evaluates both calls.
            if ((this.rxa(point, 0.0000000001, GlobalContext) & rxp.rxa(point, 0.0000000001, GlobalContext)))
            {
                // rrv is written field by field, so the caller's own vector object is updated
                // rather than replaced.
                rrv.X = point.X;
                rrv.Y = point.Y;
                rxd = true;
            }
            return rxd;
        }
        #endregion
        
        #region ================================  xsp  =================================
        
        /// <summary>
        /// Looks for a crossing of this segment with the closed outline through og.Items[0] to
        /// og.Items[3], taken in the order 0, 1, 2, 3 and back to 0. Only X and Y of each item are
        /// read, and indices 0 to 3 must exist.
        /// </summary>
        public virtual bool xsp(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots og, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D rrv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool xsp = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D corner1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D corner0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D corner3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D corner2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx edge = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx(GlobalContext);
            corner0.X = ((double)(og.Items[0].X));
            corner0.Y = ((double)(og.Items[0].Y));
            corner1.X = ((double)(og.Items[1].X));
            corner1.Y = ((double)(og.Items[1].Y));
            corner2.X = ((double)(og.Items[2].X));
            corner2.Y = ((double)(og.Items[2].Y));
            corner3.X = ((double)(og.Items[3].X));
            corner3.Y = ((double)(og.Items[3].Y));
            // One edge object is rebuilt for each side. xwb fully resets rrk, xvy and the range,
            // so nothing carries over from the previous side.
            edge.xwb(corner1, corner0, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                xsp = true;
                return xsp;
            }
            edge.xwb(corner1, corner2, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                xsp = true;
                return xsp;
            }
            edge.xwb(corner2, corner3, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                xsp = true;
                return xsp;
            }
            edge.xwb(corner0, corner3, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                xsp = true;
                return xsp;
            }
            // No edge crossed, so rrv is left untouched; this includes a segment lying wholly
            // inside the outline and one that only runs along an edge.
            return xsp;
        }
        #endregion
        
        #region ================================  rxl  =================================
        
        /// <summary>
        /// Distance from rrv to this segment, clamped at its ends. It returns 0 when xvy is not
        /// unit length, which cannot be told apart from a point lying on the segment, so xwb must
        /// have been called first.
        /// </summary>
        public virtual double rxl(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D rrv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            double rxl;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D normal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D endPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
            double baseDistance;
            double offset;
            double position;
            rxl = 0;
            if ((System.Math.Abs((1 - this.xvy.Length(GlobalContext))) > 0.000001))
            {
                return rxl;
            }
            // Rotating the unit direction by a quarter turn gives a unit normal, so projections
            // onto it are true distances.
            normal.X = (0 - this.xvy.Y);
            normal.Y = this.xvy.X;
            baseDistance = normal.rtu(this.rrk, GlobalContext);
            // offset is the signed perpendicular gap from rrv to the line. Its absolute value is
            // the answer when the foot point falls inside the range.
            offset = baseDistance 
                        - normal.rtu(rrv, GlobalContext);
            // projected becomes the foot of the perpendicular: rrv moved by offset along the
            // normal onto the line.
            projected = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D)(normal.__getDeepCopy(GlobalContext)));
            projected.rsh(offset, GlobalContext);
            projected.rsf(rrv, GlobalContext);
            position = 0;
            // The foot's parameter is read from the larger component of xvy. Because xvy has unit
            // length, that component is at least about 0.707 in size, so the division stays well
            // conditioned.
            if ((System.Math.Abs(this.xvy.X) >= System.Math.Abs(this.xvy.Y)))
            {
                position = ((projected.X - this.rrk.X) / this.xvy.X);
            }
            else
            {
                position = ((projected.Y - this.rrk.Y) / this.xvy.Y);
            }
            // Before the start, the distance is to rrk itself; with an open start at -1E+20 this
            // branch is in practice never taken.
            if ((position < this.rwx))
            {
                rxl = this.rrk.rtv(rrv, GlobalContext);
            }
            else
            {
                if ((position > this.rwy))
                {
                    // Past the end, the distance is to the end point rrk + xvy*rwy.
                    endPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D)(this.xvy.__getDeepCopy(GlobalContext)));
                    endPoint.rsh(this.rwy, GlobalContext);
                    endPoint.rsf(this.rrk, GlobalContext);
                    rxl = endPoint.rtv(rrv, GlobalContext);
                }
                else
                {
                    // Example: segment (0,0) to (3,4) with direction (0.6,0.8) and rwy 5, point
                    // (-3,4): normal (-0.8,0.6), offset 0 - 4.8 = -4.8, foot (0.84,1.12), position
                    // 1.12/0.8 = 1.4 inside 0..5, so the result is 4.8. Point (6,8) instead gives
                    // position 10 > 5 and distance 5 to the end (3,4).
                    rxl = System.Math.Abs(offset);
                }
            }
            return rxl;
        }
        #endregion
    }
    
}
