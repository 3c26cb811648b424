/*
 * Defines trace-manager records that can be deep-copied. Dravevio holds a flag, an embedded Abc in
 * fqt and two numeric fields, while Abc holds an __IecString and five numeric fields. Both follow
 * one lifecycle: the constructor calls arm, arm calls __init to reset every field, __getDeepCopy
 * creates a fully initialised instance, and __MOVE then overwrites it from the source.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.tracemanager
{
    using System;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    public class Dravevio
    {
        public System.Boolean bmy;
        public Abc fqt;
        public System.Int32 aug;
        public System.Int64 fqy;
        
        public Dravevio(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Each call replaces fqt with a new Abc, so a reference held to the old Abc no longer
        /// follows this object.
        /// </summary>
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.bmy = ((bool)(false));
            this.fqt = new Abc(GlobalContext);
            this.aug = ((int)(0));
            this.fqy = ((long)(0));
        }
        
        public virtual System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.tracemanager.Dravevio g = new _3S.ElreVia.IntegratedVisu.__Generated.tracemanager.Dravevio(GlobalContext);
            g.__MOVE(this, GlobalContext);
            return g;
        }
        
        public virtual void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            var f = ((Dravevio)(obj));
            this.bmy = f.bmy;
            // fqt is deep-copied, so the copy and the source never share an Abc after __MOVE.
            this.fqt = ((Abc)(f.fqt.__getDeepCopy(GlobalContext)));
            this.aug = f.aug;
            this.fqy = f.fqy;
        }
        
        /// <summary>
        /// aum and aun are ignored, and the return value is always false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            return f;
        }
    }
    
    public class Abc
    {
        public __IecString fqu;
        public System.Int64 fqv;
        public System.Int64 fqw;
        public System.Int64 fqx;
        public System.Int16 bdn;
        public System.Int64 px;
        
        public Abc(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // fqu is built with the argument 255. __MOVE later copies content into this same
            // instance instead of replacing it.
            this.fqu = new __IecString(255);
            this.fqv = ((long)(0));
            this.fqw = ((long)(0));
            this.fqx = ((long)(0));
            this.bdn = ((short)(0));
            this.px = ((long)(0));
        }
        
        public virtual System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.tracemanager.Abc g = new _3S.ElreVia.IntegratedVisu.__Generated.tracemanager.Abc(GlobalContext);
            g.__MOVE(this, GlobalContext);
            return g;
        }
        
        public virtual void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            var f = ((Abc)(obj));
            // Requires fqu to be non-null, which __init ensures for every constructed Abc.
            this.fqu.__MOVE(f.fqu);
            this.fqv = f.fqv;
            this.fqw = f.fqw;
            this.fqx = f.fqx;
            this.bdn = f.bdn;
            this.px = f.px;
        }
        
        public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            return f;
        }
    }
}
