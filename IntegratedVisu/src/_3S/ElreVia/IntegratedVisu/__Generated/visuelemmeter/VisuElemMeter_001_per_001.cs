/*
 * Defines four plain data classes that share one life cycle. The constructor that takes a context
 * calls arm, which calls __init to set every field to its default. arm always returns false and
 * never reads its two flags. __getDeepCopy builds a fresh instance and fills it through __MOVE,
 * which casts its argument to the same class and copies each field. Ixj nests an Ixl and an Ibs,
 * and its __MOVE copies them through their own __getDeepCopy, so a copied Ixj shares no nested
 * object with its source.
 */
#region Usings
using System;
using System.Windows.Forms;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu;
using _3S.ElreVia.IntegratedVisu.__Generated;
#endregion


namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    /// <summary>
    /// Holds one flag and two 16-bit integers, all value types, so the field-by-field copy in
    /// __MOVE already yields an independent object.
    /// </summary>
    public class Iwz {
        public bool ixa;
        public Int16 awj;
        public Int16 awk;
        
        public Iwz(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves the fields at language defaults (false and 0) without running __init, which
        /// __getDeepCopy relies on, since __MOVE overwrites each field anyway.
        /// </summary>
        public Iwz() {
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.ixa = false;
            this.awj = ((Int16)(0));
            this.awk = ((Int16)(0));
        }
        
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            Iwz copy = new Iwz();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException if obj is another type, and a null obj passes
            // the cast but fails on the first field read.
            Iwz __varconfig__ = ((Iwz)(obj));
            this.ixa = __varconfig__.ixa;
            this.awj = __varconfig__.awj;
            this.awk = __varconfig__.awk;
        }
        
        /// <summary>
        /// Runs from the context constructor, and calling it again later resets all three fields to
        /// false and 0.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool __ret = false;
            return __ret;
        }
    }
    /// <summary>
    /// Stores five numeric values and a 64-bit integer, and __init gives several of them non-zero
    /// defaults, so an instance made with the parameterless constructor starts at 0 everywhere
    /// until __init or __MOVE runs.
    /// </summary>
    public class Ixh {
        public float hzc;
        public float hzd;
        public float hze;
        public float hzf;
        public Int64 ane;
        public float ixi;
        
        public Ixh(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public Ixh() {
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.hzc = ((float)(0f));
            this.hzd = ((float)(100f));
            this.hze = ((float)(20f));
            this.hzf = ((float)(5f));
            this.ane = ((Int64)(4290822336));
            this.ixi = ((float)(0f));
        }
        
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // Uses the parameterless constructor, so the copy skips __init and takes every value
            // from the source through __MOVE.
            Ixh copy = new Ixh();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
            Ixh __varconfig__ = ((Ixh)(obj));
            this.hzc = ((float)(__varconfig__.hzc));
            this.hzd = ((float)(__varconfig__.hzd));
            this.hze = ((float)(__varconfig__.hze));
            this.hzf = ((float)(__varconfig__.hzf));
            this.ane = __varconfig__.ane;
            this.ixi = ((float)(__varconfig__.ixi));
        }
        
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool __ret = false;
            return __ret;
        }
    }
    /// <summary>
    /// Owns one Ixl and one Ibs, both created in __init, and has only the context constructor, so
    /// every Ixj starts with both nested objects allocated.
    /// </summary>
    public class Ixj {
        public Int64 ibi;
        public Ixl ixk;
        public bool ixr;
        public Ibs ibr;
        
        public Ixj(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.ibi = ((Int64)(4278255360));
            this.ixk = new Ixl(GlobalContext);
            this.ixr = true;
            this.ibr = new Ibs(GlobalContext);
        }
        
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // Unlike Iwz and Ixh, the copy is built with the context constructor, so __init first
            // allocates a new Ixl and Ibs that __MOVE then replaces with copies of the source's.
            Ixj copy = new Ixj(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
            Ixj __varconfig__ = ((Ixj)(obj));
            this.ibi = __varconfig__.ibi;
            // Copies the nested objects instead of sharing references, so later changes to the
            // source's ixk or ibr do not reach this object, and a null ixk or ibr in the source
            // throws here.
            this.ixk = ((Ixl)(__varconfig__.ixk.__getDeepCopy(GlobalContext)));
            this.ixr = __varconfig__.ixr;
            this.ibr = ((Ibs)(__varconfig__.ibr.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext) {
            // Recreates ixk and ibr on every call, so code still holding the previous nested
            // objects no longer sees this object's values.
            this.__init(GlobalContext);
            bool __ret = false;
            return __ret;
        }
    }
    /// <summary>
    /// Holds a float, a 16-bit integer and a 64-bit integer that __init sets to a fixed constant,
    /// and Ixj embeds one instance.
    /// </summary>
    public class Ixl {
        public float ixm;
        public Int16 ixn;
        public Int64 afy;
        
        public Ixl(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.ixm = ((float)(0f));
            this.ixn = ((Int16)(0));
            this.afy = ((Int64)(4294901760));
        }
        
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // Runs __init before __MOVE overwrites all three fields, so none of the defaults
            // survive into the copy.
            Ixl copy = new Ixl(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
            Ixl __varconfig__ = ((Ixl)(obj));
            // These casts keep each field's own type, so every value copies exactly.
            this.ixm = ((float)(__varconfig__.ixm));
            this.ixn = ((Int16)(__varconfig__.ixn));
            this.afy = ((Int64)(__varconfig__.afy));
        }
        
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool __ret = false;
            return __ret;
        }
    }
}
