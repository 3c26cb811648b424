namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    public class Rue
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruj[] nd;
        
        public long ruf;
        
        public long rug;
        
        public long ruh;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrc rui;
        
        public Rue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.nd = null;
            this.ruf = 0;
            this.rug = 0;
            this.ruh = 0;
            this.rui = null;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rue TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rue(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rue obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rue)(obj));
            this.nd = obj_cast.nd;
            this.ruf = obj_cast.ruf;
            this.rug = obj_cast.rug;
            this.ruh = obj_cast.ruh;
            this.rui = obj_cast.rui;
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
        
        #region ================================  run  =================================
        /// <summary>
        /// Grows the box held in ruo so that it also covers the points of nd taken as a ring
        /// buffer: ruh points starting at index rug, wrapping modulo ruf. ruo.rtw only ever rises
        /// and ruo.rtv only ever falls, so the caller must seed them (for example rtw very low and
        /// rtv very high) or with a previous box to merge into.
        /// </summary>
        public virtual void run(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtu ruo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int i;
            int step;
            // The start index is converted to a signed int once, before the loop; after that i is
            // only ever advanced and wrapped, never reset from rug.
            i = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(this.rug);
            step = 1;
            // Runs for step = 1 through ruh inclusive, so exactly ruh points are visited and ruh =
            // 0 leaves ruo untouched. ruh larger than ruf revisits points, which does not change
            // the result.
            for (; !(step > PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(this.ruh)); step = step + 1)
            {
                // Upper corner, one axis at a time. Each axis is handled on its own, so the box
                // corner need not be a point of the path.
                ruo.rtw.rrn = ((double)(System.Math.Max(((double)(ruo.rtw.rrn)), ((double)(this.nd[i].rpr.rrn)))));
                ruo.rtw.rro = ((double)(System.Math.Max(((double)(ruo.rtw.rro)), ((double)(this.nd[i].rpr.rro)))));
                ruo.rtw.rrp = ((double)(System.Math.Max(((double)(ruo.rtw.rrp)), ((double)(this.nd[i].rpr.rrp)))));
                // Lower corner, same per-axis rule as the upper one.
                ruo.rtv.rrn = ((double)(System.Math.Min(((double)(ruo.rtv.rrn)), ((double)(this.nd[i].rpr.rrn)))));
                ruo.rtv.rro = ((double)(System.Math.Min(((double)(ruo.rtv.rro)), ((double)(this.nd[i].rpr.rro)))));
                ruo.rtv.rrp = ((double)(System.Math.Min(((double)(ruo.rtv.rrp)), ((double)(this.nd[i].rpr.rrp)))));
                // Wraps the index. Example: ruf = 8, rug = 6, ruh = 4 visits 6, 7, 0, 1. ruf = 0
                // makes the modulo throw DivideByZeroException as soon as a point has been
                // processed, so it must be positive whenever ruh is.
                i = ((i + 1) 
                            % PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(this.ruf));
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
    /// One entry of the nd buffer in Rue: a 3D point rpr plus two counters. The copy made by __MOVE
    /// clones rpr, so entries do not share their point.
    /// </summary>
    public class Ruj
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm rpr;
        
        public long ruk;
        
        public long rul;
        
        public Ruj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.rpr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm(GlobalContext);
            this.ruk = 0;
            this.rul = 0;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruj TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruj(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruj obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruj)(obj));
            // rpr is deep-copied, unlike the references copied in Rue.__MOVE; changing the copy's
            // point leaves the source's point unchanged.
            this.rpr = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm)(obj_cast.rpr.__getDeepCopy(GlobalContext)));
            this.ruk = obj_cast.ruk;
            this.rul = obj_cast.rul;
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
    /// Holds a Rue reference with an integer colour-like default and a small count. __MOVE copies
    /// ruz as a reference, so a copy still shares the same Rue.
    /// </summary>
    public class Ruy
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rue ruz;
        
        public long rva;
        
        public short rvb;
        
        public Ruy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.ruz = null;
            this.rva = ((long)(4280295679));
            this.rvb = ((short)(2));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruy TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruy(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruy obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Ruy)(obj));
            this.ruz = obj_cast.ruz;
            this.rva = obj_cast.rva;
            this.rvb = obj_cast.rvb;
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
    
    public class Rvd
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvf rve;
        
        public Rvd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.rve = null;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvd TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvd(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvd obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvd)(obj));
            this.rve = obj_cast.rve;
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
    
    public class Rvf
    {
        public short vf;
        
        public short vg;
        
        public short rvg;
        
        public short rvh;
        
        public short rvi;
        
        public short rvj;
        
        public bool rvk;
        
        public bool rvl;
        
        public bool rvm;
        
        public Rvf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        public Rvf()
        {
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.vf = ((short)(0));
            this.vg = ((short)(0));
            this.rvg = ((short)(0));
            this.rvh = ((short)(0));
            this.rvi = ((short)(0));
            this.rvj = ((short)(0));
            this.rvk = false;
            this.rvl = false;
            this.rvm = false;
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvf TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvf();
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvf obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvf)(obj));
            this.vf = obj_cast.vf;
            this.vg = obj_cast.vg;
            this.rvg = obj_cast.rvg;
            this.rvh = obj_cast.rvh;
            this.rvi = obj_cast.rvi;
            this.rvj = obj_cast.rvj;
            this.rvk = obj_cast.rvk;
            this.rvl = obj_cast.rvl;
            this.rvm = obj_cast.rvm;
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
    
    public class Rvo
    {
        public bool rvp;
        
        public bool rvq;
        
        public long rvr;
        
        public Rvo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        public Rvo()
        {
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.rvp = true;
            this.rvq = true;
            this.rvr = ((long)(4288716960));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvo TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvo();
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvo obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rvo)(obj));
            this.rvp = obj_cast.rvp;
            this.rvq = obj_cast.rvq;
            this.rvr = obj_cast.rvr;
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
    
    public class Rvv
    {
        public const System.Int16 Rvw = ((System.Int16)(0));
        
        public const System.Int16 Rvx = ((System.Int16)(1));
        
        public Rvv()
        {
        }
    }
    
    public class Rwa
    {
        public short vi;
        
        public short agx;
        
        public bool qwi;
        
        public long rwb;
        
        public Rwa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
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
            this.qwi = false;
            this.rwb = ((long)(4291875071));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwa TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwa(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwa obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwa)(obj));
            this.vi = obj_cast.vi;
            this.agx = obj_cast.agx;
            this.qwi = obj_cast.qwi;
            this.rwb = obj_cast.rwb;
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
    /// A 2D line segment in parametric form: start point rrk, direction rww (made unit length by
    /// rwz), and the parameter range rwx..rwy. An open end is represented by 1E+20 in magnitude
    /// rather than infinity, so comparisons stay ordinary finite arithmetic.
    /// </summary>
    public class Rwv
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rrk;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rww;
        
        public double rwx;
        
        public double rwy;
        
        public Rwv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        #region ================================  __init  =================================
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.rrk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            this.rww = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            this.rwx = ((double)(0));
            this.rwy = ((double)(0));
        }
        #endregion
        
        #region ================================  __getDeepCopy  =================================
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwv TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwv(GlobalContext);
            TmpCopy.__MOVE(this, GlobalContext);
            return TmpCopy;
        }
        #endregion
        
        #region ================================  __MOVE  =================================
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwv obj_cast = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwv)(obj));
            this.rrk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf)(obj_cast.rrk.__getDeepCopy(GlobalContext)));
            this.rww = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf)(obj_cast.rww.__getDeepCopy(GlobalContext)));
            this.rwx = obj_cast.rwx;
            this.rwy = obj_cast.rwy;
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
        
        #region ================================  rwz  =================================
        
        /// <summary>
        /// Builds the segment from rpl to rpm. rxm and rxn choose whether the start and end are
        /// bounded; a false flag turns that end into a ray extending to plus or minus 1E+20. Only
        /// the rrn and rro components are used, so the segment lies in the plane.
        /// </summary>
        public virtual bool rwz(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rpl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rpm, bool rxm, bool rxn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool rwz = false;
            // rpl is cloned, so the caller may reuse or change rpl afterwards without moving the
            // segment.
            this.rrk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf)(rpl.__getDeepCopy(GlobalContext)));
            this.rww.rrn = (rpm.rrn - rpl.rrn);
            this.rww.rro = (rpm.rro - rpl.rro);
            this.rwx = (rxm ? 0D : -1E+20D);
            // The end parameter is the length measured before rrq is called; that order matters,
            // because after normalising the length would be 1. Example: rpl (0,0), rpm (3,4) gives
            // rwy = 5 and, after rrq, a direction of (0.6, 0.8).
            this.rwy = (rxn ? ((double)(this.rww.Length(GlobalContext))) : 1E+20D);
            // rxl expects rww to have unit length within 1e-6 and returns 0 otherwise, so this
            // step must remain the last one. A zero-length segment cannot satisfy that.
            this.rww.rrq(GlobalContext);
            return rwz;
        }
        #endregion
        
        #region ================================  rxa  =================================
        
        /// <summary>
        /// True when rrv is closer to this segment than rxo, using the clamped distance from rxl.
        /// </summary>
        public virtual bool rxa(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rrv, double rxo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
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
        /// Intersects this segment with rxp. On success it writes the crossing point into rrv and
        /// returns true; otherwise rrv is left as it was. Parallel or nearly parallel lines
        /// (denominator below 1e-9) report no intersection.
        /// </summary>
        public virtual bool rxd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwv rxp, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rrv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool rxd = false;
            double factor;
            double denominator;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            factor = 0;
            // Divides by whichever direction component is larger in magnitude, so the slope ratio
            // stays at most 1 in magnitude and a vertical or horizontal line never divides by
            // zero.
            if ((System.Math.Abs(this.rww.rrn) > System.Math.Abs(this.rww.rro)))
            {
                denominator = (((this.rww.rro / this.rww.rrn) 
                            * rxp.rww.rrn) - rxp.rww.rro);
                if ((System.Math.Abs(denominator) < 0.000000001))
                {
                    return rxd;
                }
                // factor is the parameter along rxp, and since rxp.rww is unit length it is a
                // distance from rxp.rrk. It solves for rxp's point that lies on this line.
                factor = ((rxp.rrk.rro - this.rrk.rro) - ((this.rww.rro / this.rww.rrn) 
                            * (rxp.rrk.rrn - this.rrk.rrn))) / denominator;
            }
            else
            {
                // This branch is only reached when |rrn| <= |rro|, so rro = 0 here means a zero
                // direction, that is, a degenerate segment.
                if ((this.rww.rro != 0))
                {
                    denominator = (((this.rww.rrn / this.rww.rro) 
                                * rxp.rww.rro) - rxp.rww.rrn);
                    if ((System.Math.Abs(denominator) < 0.000000001))
                    {
                        return rxd;
                    }
                    factor = ((rxp.rrk.rrn - this.rrk.rrn) - ((this.rww.rrn / this.rww.rro) 
                                * (rxp.rrk.rro - this.rrk.rro))) / denominator;
                }
                else
                {
                    return rxd;
                }
            }
            // The candidate point lies on both infinite lines. The checks that follow keep it only
            // if it also falls within both parameter ranges.
            point = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf)(rxp.rrk.__getDeepCopy(GlobalContext)));
            point.rrs(rxp.rww, factor, GlobalContext);
            // Closeness of 1e-10 to each segment acts as the in-range test, because rxl clamps to
            // the ends. The operator is a non-short-circuit &, so both distances are always
            // computed.
            if ((this.rxa(point, 0.0000000001, GlobalContext) & rxp.rxa(point, 0.0000000001, GlobalContext)))
            {
                rrv.rrn = point.rrn;
                rrv.rro = point.rro;
                rxd = true;
            }
            return rxd;
        }
        #endregion
        
        #region ================================  rti  =================================
        
        /// <summary>
        /// Tests this segment against the four edges of the quad given by og.ahu[0..3] (integer
        /// vf/vg coordinates) and stops at the first hit, writing that point into rrv. The edges
        /// are 1-0, 1-2, 2-3 and 0-3, so the corners are expected in order around the quad. When
        /// two edges are hit, the earliest in that order wins.
        /// </summary>
        public virtual bool rti(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots og, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rrv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool rti = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf corner1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf corner0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf corner3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf corner2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwv edge = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rwv(GlobalContext);
            corner0.rrn = ((double)(og.Items[0].X));
            corner0.rro = ((double)(og.Items[0].Y));
            corner1.rrn = ((double)(og.Items[1].X));
            corner1.rro = ((double)(og.Items[1].Y));
            corner2.rrn = ((double)(og.Items[2].X));
            corner2.rro = ((double)(og.Items[2].Y));
            corner3.rrn = ((double)(og.Items[3].X));
            corner3.rro = ((double)(og.Items[3].Y));
            // One edge object is rebuilt for each side. rwz fully resets rrk, rww and the range,
            // so nothing carries over from the previous side.
            edge.rwz(corner1, corner0, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                rti = true;
                return rti;
            }
            edge.rwz(corner1, corner2, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                rti = true;
                return rti;
            }
            edge.rwz(corner2, corner3, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                rti = true;
                return rti;
            }
            edge.rwz(corner0, corner3, true, true, GlobalContext);
            if (this.rxd(edge, rrv, GlobalContext))
            {
                rti = true;
                return rti;
            }
            return rti;
        }
        #endregion
        
        #region ================================  rxl  =================================
        
        /// <summary>
        /// Distance from rrv to this segment, clamped at its ends. It returns 0 when rww is not
        /// unit length, which cannot be told apart from a point lying on the segment, so rwz must
        /// have been called first.
        /// </summary>
        public virtual double rxl(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf rrv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            double rxl;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf normal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf endPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf(GlobalContext);
            double baseDistance;
            double offset;
            double position;
            rxl = 0;
            if ((System.Math.Abs((1 - this.rww.Length(GlobalContext))) > 0.000001))
            {
                return rxl;
            }
            // The left-hand normal (-y, x) of a unit direction, itself unit length, so dot
            // products with it give signed perpendicular distances.
            normal.rrn = (0 - this.rww.rro);
            normal.rro = this.rww.rrn;
            baseDistance = normal.rtg(this.rrk, GlobalContext);
            // offset is the signed perpendicular distance between rrv and the segment's line.
            // Example: line through (0,0) along (1,0), rrv (2,3): the normal is (0,1) and offset =
            // 0 - 3 = -3.
            offset = baseDistance 
                        - normal.rtg(rrv, GlobalContext);
            projected = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf)(normal.__getDeepCopy(GlobalContext)));
            // Scales the normal by offset and adds rrv, which gives the foot of the perpendicular
            // on the line (2,0 in the example). How far along the line that foot lies is recovered
            // next.
            projected.rrt(offset, GlobalContext);
            projected.rrr(rrv, GlobalContext);
            position = 0;
            // Uses the larger direction component, which is non-zero for a unit vector, so the
            // division cannot be by zero.
            if ((System.Math.Abs(this.rww.rrn) >= System.Math.Abs(this.rww.rro)))
            {
                position = ((projected.rrn - this.rrk.rrn) / this.rww.rrn);
            }
            else
            {
                position = ((projected.rro - this.rrk.rro) / this.rww.rro);
            }
            // Before the start of the segment, the distance is to the start point. With rwx =
            // -1E+20 this only happens for positions beyond that bound.
            if ((position < this.rwx))
            {
                rxl = this.rrk.rth(rrv, GlobalContext);
            }
            else
            {
                if ((position > this.rwy))
                {
                    // Past the end, the distance is to the end point rrk + rww*rwy.
                    endPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtf)(this.rww.__getDeepCopy(GlobalContext)));
                    endPoint.rrt(this.rwy, GlobalContext);
                    endPoint.rrr(this.rrk, GlobalContext);
                    rxl = endPoint.rth(rrv, GlobalContext);
                }
                else
                {
                    // Within the range, the perpendicular distance applies. In the example this is
                    // 3.
                    rxl = System.Math.Abs(offset);
                }
            }
            return rxl;
        }
        #endregion
    }
    
    /// <summary>
    /// Three unit axis vectors, (1,0,0), (0,1,0) and (0,0,1), set once in the constructor. __Init
    /// does not restore them.
    /// </summary>
    public class Ryl
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm rym;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm ryn;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm ryo;
        
        public Ryl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.rym = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm(GlobalContext);
            this.rym.rrn = ((double)(1));
            this.rym.rro = ((double)(0));
            this.rym.rrp = ((double)(0));
            this.ryn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm(GlobalContext);
            this.ryn.rrn = ((double)(0));
            this.ryn.rro = ((double)(1));
            this.ryn.rrp = ((double)(0));
            this.ryo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rrm(GlobalContext);
            this.ryo.rrn = ((double)(0));
            this.ryo.rro = ((double)(0));
            this.ryo.rrp = ((double)(1));
        }
        
        #region ================================  __Init  =================================
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
        #endregion
    }
}
