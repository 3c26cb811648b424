/*
 * Wraps a char array as a string buffer that implements ICharBufferString. The array is kept in
 * gfz, a length masked to 16 bits in gfy, a type code in dqj, and two __IecString values, gga and
 * ggb, are built from the array. The constructor allocates a fresh array of the masked length,
 * while bzu, InitConverted and Initialize adopt an array passed in by the caller. Most operations
 * do no work of their own: they cast the context to __GlobalContext, hand this buffer to a method
 * of its Stringutils member and return that result.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.stringutils
{
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    public class Adl : _3S.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString
    {
        /// <summary>
        /// Every assignment in this class leaves gfy in the range 0 to 65535.
        /// </summary>
        public System.Int32 gfy;
        public System.Char[] gfz;
        public System.Int64 dqj;
        public __IecString gga;
        public __IecString ggb;
        public System.Boolean ggc;
        
        /// <summary>
        /// Allocates a new array of aug &amp; 65535 chars. gga and ggb stay null until bzu or
        /// Initialize runs.
        /// </summary>
        public Adl(System.Int32 aug, System.Int64 gfx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.arm(false, false, aug, gfx, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.gfy = ((int)(0));
            this.dqj = ((long)(0));
            this.gga = ((__IecString)(null));
            this.ggb = ((__IecString)(null));
            this.ggc = ((bool)(false));
        }
        
        public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, System.Int32 aug, System.Int64 gfx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            // Masking keeps only the low 16 bits: aug 70000 gives 4464 and aug -1 gives 65535. A
            // negative length therefore never reaches the array allocation.
            this.gfy = ((System.Int32)(((System.Int32)(aug)) & ((System.Int32)(((int)(65535))))));
            this.dqj = ((long)(gfx));
            this.gfz = ((char[])(new System.Char[this.gfy]));
            return f;
        }
        
        public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual System.Boolean ggd(System.Int16 ggj, __IecString ggk, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // The callee receives a deep copy rather than the caller's ggk. A null ggk throws
            // NullReferenceException here.
            ggk = ((__IecString)(ggk.__getDeepCopy()));
            System.Boolean g = ((bool)(false));
            g = ((System.Boolean)(f.Stringutils.ggl(this, ggj, ggk, GlobalContext)));
            return g;
        }
        
        public virtual System.Int32 gge(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            System.Int32 g = ((int)(0));
            System.Int32 h = ((int)(0));
            h = ((System.Int32)(f.Stringutils.blv(this, GlobalContext)));
            g = ((System.Int32)(h));
            return g;
        }
        
        /// <summary>
        /// Returns dqj, which the constructor, bzu or Initialize set; InitConverted always stores
        /// 17.
        /// </summary>
        public virtual System.Int64 __getStringType(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int64 f = ((long)(0));
            System.Int64 g = ((long)(0));
            g = ((System.Int64)(this.dqj));
            f = ((System.Int64)(g));
            return f;
        }
        
        public virtual System.Boolean bzu(System.Char[] ew, System.Int32 aug, System.Int64 gfx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            // Adopts the caller's array by reference, so later writes through either side are seen
            // by both. gfy comes from aug and does not depend on ew.Length.
            this.gfz = ew;
            this.gfy = ((System.Int32)(((System.Int32)(aug)) & ((System.Int32)(((int)(65535))))));
            this.dqj = ((long)(gfx));
            // gga and ggb are rebuilt from the adopted array on every call.
            this.gga = new __IecString(this.gfz);
            this.ggb = new __IecString(this.gfz);
            return f;
        }
        
        public virtual System.Int32 jf(System.Int16 dwe, System.Int16 ggj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            System.Int32 g = ((int)(0));
            // The return value is always 0; no result of ggq is passed back.
            f.Stringutils.ggq(this, dwe, ggj, GlobalContext);
            return g;
        }
        
        /// <summary>
        /// Returns the internal array itself, so a caller writing into it changes this buffer; ggf
        /// hands out the same reference.
        /// </summary>
        public virtual System.Char[] AsWString(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Char[] f = ((char[])(null));
            f = ((System.Char[])(this.gfz));
            return f;
        }
        
        public virtual System.Char[] ggf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Char[] f = ((char[])(null));
            System.Char[] g = ((char[])(this.gfz));
            f = ((System.Char[])(g));
            return f;
        }
        
        public virtual void ggg(System.Int16 dwe, System.Int16 ggj, _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Adl ggw, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            f.Stringutils.ggx(this, dwe, ggj, ggw, GlobalContext);
        }
        
        public virtual void arn(System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __IecString f = new __IecString(17, "CharBufferString");
        }
        
        public virtual System.Boolean InitConverted(System.Char[] ew, System.Int32 aug, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            // The fixed type code 17 reaches dqj through bzu. False is returned whatever bzu
            // returns.
            this.bzu(ew, aug, 17, GlobalContext);
            return f;
        }
        
        public virtual System.Int16 ggi(_3S.ElreVia.IntegratedVisu.__Generated.stringutils.Adl ghe, System.Int32 ghf, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            System.Int16 g = ((short)(0));
            g = ((System.Int16)(f.Stringutils.ghg(this, ghe, ghf, GlobalContext)));
            return g;
        }
        
        public virtual void esf(_3S.ElreVia.IntegratedVisu.__Generated.stringutils.Adl ghk, System.Int16 ghl, System.Int16 ggj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            f.Stringutils.ghm(this, ghk, ghl, ggj, GlobalContext);
        }
        
        /// <summary>
        /// gfy is public and can be written directly, so the first mask keeps the result in range,
        /// for example gfy = -1 reads as 65535. The second mask leaves the value unchanged.
        /// </summary>
        public virtual System.Int32 arr(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int32 f = ((int)(0));
            System.Int32 g = ((int)(0));
            g = ((int)(((System.Int32)(((System.Int32)(this.gfy))) & ((System.Int32)(((int)(65535)))))));
            f = ((System.Int32)(((System.Int32)(g)) & ((System.Int32)(((int)(65535))))));
            return f;
        }
        
        /// <summary>
        /// ggn must be an Adl; any other ICharBufferString implementation throws
        /// InvalidCastException at the cast.
        /// </summary>
        public virtual System.Int32 Copy(_3S.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString ggn, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            System.Int32 g = ((int)(0));
            g = ((System.Int32)(f.Stringutils.gic(this, ((_3S.ElreVia.IntegratedVisu.__Generated.stringutils.Adl)(ggn)), GlobalContext)));
            return g;
        }
        
        public virtual System.Boolean FromString(System.String gii, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            System.Boolean g = ((bool)(false));
            // gii is wrapped in a new __IecString built with the argument 255, then passed with
            // this buffer to gij.
            g = ((System.Boolean)(f.Stringutils.gij(new __IecString(255, gii), this, GlobalContext)));
            return g;
        }
        
        public virtual System.Int16 bvm(_3S.ElreVia.IntegratedVisu.__Generated.stringutils.Adl ghe, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 f = ((short)(0));
            // Behaves like ggi with ghf fixed at 0.
            f = ((System.Int16)(this.ggi(ghe, ((int)(0)), GlobalContext)));
            return f;
        }
        
        public virtual void je(_3S.ElreVia.IntegratedVisu.__Generated.stringutils.Adl gin, System.Int16 ggj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // Passes ggj + 1, computed as an int and cast back to short. In an unchecked context
            // 32767 becomes -32768.
            f.Stringutils.gio(this, gin, ((short)(((System.Int16)(ggj)) + ((System.Int16)(((short)(1)))))), GlobalContext);
        }
        
        /// <summary>
        /// Unlike the constructor path, this sets gfy to 0 instead of deriving it from the array,
        /// so arr returns 0 until gfy is assigned again.
        /// </summary>
        public virtual System.Boolean Initialize(System.Char[] gim, System.Int64 gfx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            __IecString g = new __IecString(17, "CharBufferString");
            System.Int64 h = ((long)(0));
            this.gfy = ((int)(0));
            this.gfz = ((char[])(gim));
            this.dqj = ((long)(gfx));
            this.gga = new __IecString(this.gfz);
            this.ggb = new __IecString(this.gfz);
            return f;
        }
    }
}
