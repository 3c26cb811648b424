/*
 * Provides helpers for alarm visual elements. Abn is a base whose virtual read, write and check
 * methods return false or an empty __IecString; Abm overrides them to reach two online variables
 * whose paths are stored in fwf and fwg. Abm registers those variables lazily: every read or write
 * first calls fh, which checks the paths on its first run, registers and resumes each path that
 * qualifies, and sets ff so later calls skip the step. Values move as strings; if a variable is
 * unused or not IsGood, reads return an empty string and writes do nothing. Abp is a separate
 * holder of two flags with default-valued virtual methods.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using System;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    public class Abn
    {
        public System.Int64 dwv;
        public System.Boolean dwx;
        
        public Abn(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // dwv starts at 16777215 and dwx starts false; __MOVE copies both by value.
            this.dwv = ((long)(16777215));
            this.dwx = ((bool)(false));
        }
        
        public virtual System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            Abn g = new Abn(GlobalContext);
            g.__MOVE(this, GlobalContext);
            return g;
        }
        
        public virtual void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            var f = ((Abn)(obj));
            this.dwv = f.dwv;
            this.dwx = f.dwx;
        }
        
        public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        /// <summary>
        /// Abm overrides this method to write fvz to its first variable.
        /// </summary>
        public virtual void fvt(__IecString fvz, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            fvz = ((__IecString)(fvz.__getDeepCopy()));
        }
        
        public virtual System.Boolean fvu(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public virtual System.Boolean fvv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        /// <summary>
        /// Returns a new empty __IecString; Abm overrides this method to read its second variable.
        /// </summary>
        public virtual __IecString fvw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __IecString f = new __IecString();
            return f;
        }
        
        public virtual void fvx(__IecString fwa, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            fwa = ((__IecString)(fwa.__getDeepCopy()));
        }
        
        public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual __IecString fvy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __IecString f = new __IecString();
            return f;
        }
    }
    
    /// <summary>
    /// fwd and fwe record whether the first and second variables are in use, and fwb and fwc hold
    /// them once registered. ea is the element passed to registration, and ff marks that fh has
    /// already run.
    /// </summary>
    public class Abm : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abn
    {
        public _3S.ElreVia.VisuGenerated.IVisuOnlineVariable fwb;
        public _3S.ElreVia.VisuGenerated.IVisuOnlineVariable fwc;
        public _3S.ElreVia.VisuGenerated.IVisualElementIEC ea;
        public System.Boolean fwd;
        public System.Boolean fwe;
        public System.Boolean ff;
        public System.String fwf;
        public System.String fwg;
        
        /// <summary>
        /// The base constructor calls arm virtually, which dispatches to this class's arm. __init
        /// therefore runs once from Abn's constructor and again here, and the second run resets the
        /// same defaults.
        /// </summary>
        public Abm(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            this.arm(false, false, GlobalContext);
        }
        
        public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Calls base.__init first so that dwv and dwx reset as well. fwf and fwg become empty
            // strings, which keeps fvu and fvv false until paths are set.
            base.__init(GlobalContext);
            this.fwb = null;
            this.fwc = null;
            this.ea = null;
            this.fwd = ((bool)(false));
            this.fwe = ((bool)(false));
            this.ff = ((bool)(false));
            this.fwf = "";
            this.fwg = "";
        }
        
        public override System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abm g = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abm(GlobalContext);
            g.__MOVE(this, GlobalContext);
            return g;
        }
        
        public override void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Copies fwb, fwc and ea as shared references and also copies ff. A copy made after
            // registration therefore reuses the same variables and does not register again.
            var f = ((Abm)(obj));
            this.dwv = f.dwv;
            this.dwx = f.dwx;
            this.fwb = f.fwb;
            this.fwc = f.fwc;
            this.ea = f.ea;
            this.fwd = f.fwd;
            this.fwe = f.fwe;
            this.ff = f.ff;
            this.fwf = f.fwf;
            this.fwg = f.fwg;
        }
        
        public override System.Boolean arm(System.Boolean aum, System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public override void fvt(__IecString fvz, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            fvz = ((__IecString)(fvz.__getDeepCopy()));
            // fh must run before the check, because fwd and fwb are only set there.
            this.fh(GlobalContext);
            // The && operator skips IsGood when fwd is false, so a null fwb is never dereferenced.
            // When the variable is not good, the value is dropped without an error.
            if (this.fwd && this.fwb.IsGood(GlobalContext))
            {
                this.fwb.WriteValueAsString(fvz.GetString(), GlobalContext);
            }
        }
        
        public override System.Boolean fvu(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            System.Boolean g = ((bool)(false));
            // True only when fwf is a non-empty string that is not the same reference as
            // f.Visuelembase.E.yd. A null fwf that is not that reference throws on the Equals
            // call.
            g = ((System.Boolean)((!object.ReferenceEquals(this.fwf, f.Visuelembase.E.yd) && !this.fwf.Equals(""))));
            return g;
        }
        
        public override __IecString fvy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __IecString f = new __IecString();
            this.fh(GlobalContext);
            if (this.fwd && this.fwb.IsGood(GlobalContext))
            {
                // Without a usable variable, the new empty __IecString is returned.
                f.__MOVE(this.fwb.GetValueAsString(GlobalContext));
            }
            return f;
        }
        
        public override System.Boolean fvv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            System.Boolean g = ((bool)(false));
            // Applies the same test as fvu, but to fwg for the second variable.
            g = ((System.Boolean)((!object.ReferenceEquals(this.fwg, f.Visuelembase.E.yd) && !this.fwg.Equals(""))));
            return g;
        }
        
        public override void fvx(__IecString fwa, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            fwa = ((__IecString)(fwa.__getDeepCopy()));
            this.fh(GlobalContext);
            // Mirrors fvt for the second variable, using fwe and fwc in place of fwd and fwb.
            if (this.fwe && this.fwc.IsGood(GlobalContext))
            {
                this.fwc.WriteValueAsString(fwa.GetString(), GlobalContext);
            }
        }
        
        public override __IecString fvw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __IecString f = new __IecString();
            this.fh(GlobalContext);
            if (this.fwe && this.fwc.IsGood(GlobalContext))
            {
                f.__MOVE(this.fwc.GetValueAsString(GlobalContext));
            }
            return f;
        }
        
        public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Runs the checks and registration at most once per arming. Calling arm or __init clears
        /// ff and nulls fwb and fwc, so the next call registers again. A path set after the first
        /// call is not picked up while ff stays true.
        /// </summary>
        public virtual void fh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            if (!this.ff)
            {
                this.fwe = ((System.Boolean)(this.fvv(GlobalContext)));
                this.fwd = ((System.Boolean)(this.fvu(GlobalContext)));
                if (this.fwd)
                {
                    // The variable is resumed immediately after registration, before any read or
                    // write can reach it.
                    this.fwb = f.Visuelembase.Gz.ayu.RegisterVariable(this.ea, this.fwf, GlobalContext);
                    this.fwb.Resume(GlobalContext);
                }
                if (this.fwe)
                {
                    this.fwc = f.Visuelembase.Gz.ayu.RegisterVariable(this.ea, this.fwg, GlobalContext);
                    this.fwc.Resume(GlobalContext);
                }
                // ff is set even when neither path qualified, so empty paths are not checked again
                // on later calls.
                this.ff = ((bool)(true));
            }
        }
    }
    
    /// <summary>
    /// Every query method returns false and every void method is empty; only the two flags hold
    /// state, and __MOVE copies both.
    /// </summary>
    public class Abp
    {
        public System.Boolean fwi;
        public System.Boolean fwj;
        
        public Abp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.fwi = ((bool)(false));
            this.fwj = ((bool)(false));
        }
        
        public virtual System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abp g = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abp(GlobalContext);
            g.__MOVE(this, GlobalContext);
            return g;
        }
        
        public virtual void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            var f = ((Abp)(obj));
            this.fwi = f.fwi;
            this.fwj = f.fwj;
        }
        
        public virtual System.Boolean arm(System.Boolean aum, System.Boolean aun, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public virtual System.Boolean fwo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public virtual System.Boolean fwp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public virtual System.Boolean fwq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public virtual System.Boolean fwt(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public virtual void fwu(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual System.Boolean fwv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean f = ((bool)(false));
            return f;
        }
        
        public virtual void fww(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
