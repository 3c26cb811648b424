/*
 * Maps between a pixel rectangle and a two-axis value range, and defines small record and constant
 * types used alongside it. In Ald, izy stores the value range izf..izg for the first axis and
 * izh..izi for the second, and picks a rounded grid step for each axis. izz takes the pixel edges
 * from the vn and vo members of an Fe. jaa turns a pixel position into values, and alb turns the
 * values in baw and bax into a pixel position. Both izy and izz must run before jaa or alb. Until
 * then the spans are zero, and those methods skip every calculation that would divide by them. In
 * each record class the constructor calls arm, arm calls __init to reset the fields, and
 * __getDeepCopy fills a fresh instance through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer {
    
    
    public class Ald {
        
        /// <summary>
        /// Value at the pixel edge ebc of the first axis; izg is the value at the opposite edge
        /// ebd.
        /// </summary>
        public double izf;
        
        public double izg;
        
        /// <summary>
        /// Value at the pixel edge ebf of the second axis; izi is the value at ebe, so this axis
        /// runs opposite to its pixel order.
        /// </summary>
        public double izh;
        
        public double izi;
        
        /// <summary>
        /// Pixel edges written by izz: ebc and ebd bound the first axis, ebe and ebf the second.
        /// jaa treats all four as inclusive bounds.
        /// </summary>
        public short ebc;
        
        public short ebd;
        
        public short ebe;
        
        public short ebf;
        
        /// <summary>
        /// Grid steps chosen by izy: izj for the first axis, izk for the second. Both are zero
        /// until izy runs.
        /// </summary>
        public double izj;
        
        public double izk;
        
        /// <summary>
        /// Value pair that alb converts into the pixel pair vf, vg.
        /// </summary>
        public double baw;
        
        public double bax;
        
        public short vf;
        
        public short vg;
        
        /// <summary>
        /// Values produced by jaa from the last pixel position. Each one keeps its previous value
        /// when its axis has a zero pixel span.
        /// </summary>
        public double izr;
        
        public double izs;
        
        /// <summary>
        /// Construction goes through arm, which resets every field to zero by calling __init.
        /// </summary>
        public Ald(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.izf = ((double)(0));
            this.izg = ((double)(0));
            this.izh = ((double)(0));
            this.izi = ((double)(0));
            this.ebc = ((short)(0));
            this.ebd = ((short)(0));
            this.ebe = ((short)(0));
            this.ebf = ((short)(0));
            this.izj = ((double)(0));
            this.izk = ((double)(0));
            this.baw = ((double)(0));
            this.bax = ((double)(0));
            this.vf = ((short)(0));
            this.vg = ((short)(0));
            this.izr = ((double)(0));
            this.izs = ((double)(0));
        }

        /// <summary>
        /// The new instance has already run __init; __MOVE then overwrites all sixteen fields with
        /// this object's values.
        /// </summary>
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ald dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ald(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        /// <summary>
        /// obj is cast to Ald, so any other type throws InvalidCastException. All fields are value
        /// types, so the copy shares no state with the source.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ald source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ald)(obj));
            this.izf = source.izf;
            this.izg = source.izg;
            this.izh = source.izh;
            this.izi = source.izi;
            this.ebc = source.ebc;
            this.ebd = source.ebd;
            this.ebe = source.ebe;
            this.ebf = source.ebf;
            this.izj = source.izj;
            this.izk = source.izk;
            this.baw = source.baw;
            this.bax = source.bax;
            this.vf = source.vf;
            this.vg = source.vg;
            this.izr = source.izr;
            this.izs = source.izs;
        }

        /// <summary>
        /// Both flags are ignored and the result is always false. The only effect is the reset
        /// through __init, so calling arm again wipes the ranges, pixel edges and steps.
        /// </summary>
        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }

        /// <summary>
        /// Returns ebf, the second-axis pixel edge where the value izh is drawn.
        /// </summary>
        public virtual short izt(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short rtnValue = 0;
            short ret = 0;
            ret = this.ebf;
            rtnValue = ret;
            return rtnValue;
        }

        /// <summary>
        /// Returns ebd, the first-axis pixel edge that maps to izg.
        /// </summary>
        public virtual short izu(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short rtnValue = 0;
            short ret = 0;
            ret = this.ebd;
            rtnValue = ret;
            return rtnValue;
        }

        /// <summary>
        /// Stores both value ranges and derives each axis's grid step from a twentieth of its span.
        /// The exponent is LREAL_TO_INT of log10(step) minus 0.5, and the step is scaled by 10 to
        /// the minus exponent. The first of 2, 4, 5, 6 and 8 that the scaled step is below becomes
        /// the multiplier, or 10 if none is. Example: izo 0 and izm 60 give step 3, exponent 0 and
        /// scaled 3, so izk is 4. A span of 100 gives step 5, which is not below 5, so izk is 6.
        /// </summary>
        public virtual void izy(double izn, double izl, double izo, double izm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double Value_Range = ((double)(0));
            double Step = ((double)(0));
            short Exp = ((short)(0));
            this.izf = izn;
            this.izg = izl;
            this.izh = izo;
            this.izi = izm;
            // The second-axis step izk is worked out first, from izm minus izo.
            Value_Range = (izm - izo);
            Step = (Value_Range / 20);
            // An empty or reversed range gives a step of zero or less, where the logarithm is
            // undefined, so the step falls back to 1.
            if ((Step > 0)) {
                // Dividing by Log10(10) divides by one, so this is simply log10(Step) minus 0.5.
                Exp = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(((System.Math.Log10(System.Convert.ToDouble(Step)) / System.Math.Log10(System.Convert.ToDouble(10))) - 0.5));
                // Scaling brings Step into a single decade, so the fixed thresholds below apply
                // whatever the magnitude of the range.
                Step = (Step * ((double)(System.Math.Pow(10, ((double)(-Exp))))));
                if ((Step < 2)) {
                    this.izk = ((double)((2 * System.Math.Pow(10, ((double)(Exp))))));
                }
                else {
                    if ((Step < 4)) {
                        this.izk = ((double)((4 * System.Math.Pow(10, ((double)(Exp))))));
                    }
                    else {
                        if ((Step < 5)) {
                            this.izk = ((double)((5 * System.Math.Pow(10, ((double)(Exp))))));
                        }
                        else {
                            if ((Step < 6)) {
                                this.izk = ((double)((6 * System.Math.Pow(10, ((double)(Exp))))));
                            }
                            else {
                                if ((Step < 8)) {
                                    this.izk = ((double)((8 * System.Math.Pow(10, ((double)(Exp))))));
                                }
                                else {
                                    this.izk = ((double)((10 * System.Math.Pow(10, ((double)(Exp))))));
                                }
                            }
                        }
                    }
                }
            }
            else {
                this.izk = ((double)(1));
            }
            // Same selection for the first axis, from izl minus izn, stored in izj.
            Value_Range = (izl - izn);
            Step = (Value_Range / 20);
            if ((Step > 0)) {
                Exp = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(((System.Math.Log10(System.Convert.ToDouble(Step)) / System.Math.Log10(System.Convert.ToDouble(10))) - 0.5));
                Step = (Step * ((double)(System.Math.Pow(10, ((double)(-Exp))))));
                if ((Step < 2)) {
                    this.izj = ((double)((2 * System.Math.Pow(10, ((double)(Exp))))));
                }
                else {
                    if ((Step < 4)) {
                        this.izj = ((double)((4 * System.Math.Pow(10, ((double)(Exp))))));
                    }
                    else {
                        if ((Step < 5)) {
                            this.izj = ((double)((5 * System.Math.Pow(10, ((double)(Exp))))));
                        }
                        else {
                            if ((Step < 6)) {
                                this.izj = ((double)((6 * System.Math.Pow(10, ((double)(Exp))))));
                            }
                            else {
                                if ((Step < 8)) {
                                    this.izj = ((double)((8 * System.Math.Pow(10, ((double)(Exp))))));
                                }
                                else {
                                    this.izj = ((double)((10 * System.Math.Pow(10, ((double)(Exp))))));
                                }
                            }
                        }
                    }
                }
            }
            else {
                this.izj = ((double)(1));
            }
        }

        /// <summary>
        /// Reads the pixel edges from rd after replacing rd with the result of its __getDeepCopy.
        /// vn supplies ebc and ebe, and vo supplies ebd and ebf, each through a short cast. Nothing
        /// reorders the edges, and jaa's inside test can only pass when ebc is at most ebd and ebe
        /// is at most ebf.
        /// </summary>
        public virtual void izz(_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            rd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(rd.__getDeepCopy(GlobalContext)));
            this.ebc = ((short)(rd.vn.vf));
            this.ebd = ((short)(rd.vo.vf));
            this.ebe = ((short)(rd.vn.vg));
            this.ebf = ((short)(rd.vo.vg));
        }

        /// <summary>
        /// Converts the pixel position (jaj, jak) into values by linear interpolation and stores
        /// them in izr and izs. Returns whether the position lies inside the pixel rectangle, edges
        /// included. Positions outside are still converted, extrapolating beyond the range.
        /// Example: ebc 0, ebd 200, izf 0, izg 100 and jaj 50 give izr = 0 + 50 * 100 / 200 = 25.
        /// </summary>
        public virtual bool jaa(short jaj, short jak, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            // A zero first-axis pixel span would divide by zero, so in that case izr keeps its
            // previous value.
            if ((!(this.ebd == this.ebc))) {
                this.izr = (this.izf + (((jaj - this.ebc) 
                                * (this.izg - this.izf)) / (this.ebd - this.ebc)));
            }
            // The second axis is measured from ebf, so jak equal to ebf gives izh and jak equal to
            // ebe gives izi.
            if ((!(this.ebf == this.ebe))) {
                this.izs = (this.izh + (((this.ebf - jak) 
                                * (this.izi - this.izh)) / (this.ebf - this.ebe)));
            }
            rtnValue = ((((this.ebc <= jaj) 
                        && (jaj <= this.ebd)) 
                        && (this.ebe <= jak)) 
                        && (jak <= this.ebf));
            return rtnValue;
        }

        /// <summary>
        /// Returns izf, the value drawn at the first-axis edge ebc.
        /// </summary>
        public virtual double jab(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double rtnValue = 0;
            double retVal = 0;
            retVal = this.izf;
            rtnValue = retVal;
            return rtnValue;
        }

        /// <summary>
        /// Returns izh, the value drawn at the second-axis edge ebf.
        /// </summary>
        public virtual double jac(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double rtnValue = 0;
            double retVal = 0;
            retVal = this.izh;
            rtnValue = retVal;
            return rtnValue;
        }

        /// <summary>
        /// Returns izg, the value drawn at ebd.
        /// </summary>
        public virtual double jad(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double rtnValue = 0;
            double retVal = 0;
            retVal = this.izg;
            rtnValue = retVal;
            return rtnValue;
        }

        /// <summary>
        /// Returns izi, the value drawn at ebe.
        /// </summary>
        public virtual double jae(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double rtnValue = 0;
            double retVal = 0;
            retVal = this.izi;
            rtnValue = retVal;
            return rtnValue;
        }

        /// <summary>
        /// Inverse of jaa: turns the values baw and bax into the pixel position vf, vg, with the
        /// offset rounded through LREAL_TO_INT. Example: izf 0, izg 100, ebc 0, ebd 200 and baw 25
        /// give vf = 0 + (25 / 100) * 200 = 50. An axis with an empty value range is skipped, and
        /// its pixel keeps the previous value.
        /// </summary>
        public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((!(this.izg == this.izf))) {
                this.vf = ((short)((this.ebc + _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT((((this.baw - this.izf) 
                                / (this.izg - this.izf)) * (this.ebd - this.ebc))))));
            }
            // The offset is subtracted from ebf, so bax equal to izh lands on ebf and bax equal to
            // izi lands on ebe.
            if ((!(this.izi == this.izh))) {
                this.vg = ((short)((this.ebf - _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT((((this.bax - this.izh) 
                                / (this.izi - this.izh)) * (this.ebf - this.ebe))))));
            }
        }

        /// <summary>
        /// Returns the first-axis grid step izj, as last set by izy.
        /// </summary>
        public virtual double jaf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double rtnValue = 0;
            double reVal = 0;
            reVal = this.izj;
            rtnValue = reVal;
            return rtnValue;
        }

        /// <summary>
        /// Returns the second-axis grid step izk, as last set by izy.
        /// </summary>
        public virtual double jag(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double rtnValue = 0;
            double reVal = 0;
            reVal = this.izk;
            rtnValue = reVal;
            return rtnValue;
        }

        /// <summary>
        /// Returns ebe, the second-axis edge where izi is drawn.
        /// </summary>
        public virtual short jah(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short rtnValue = 0;
            short reValue = 0;
            reValue = this.ebe;
            rtnValue = reValue;
            return rtnValue;
        }

        /// <summary>
        /// Returns ebc, the first-axis edge where izf is drawn.
        /// </summary>
        public virtual short jai(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short rtnValue = 0;
            short reValue = 0;
            reValue = this.ebc;
            rtnValue = reValue;
            return rtnValue;
        }
    }
    
    /// <summary>
    /// Holds an array of Alf and an array of Alg, each with a short beside it. __init leaves both
    /// arrays null.
    /// </summary>
    public class Ale {
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alf[] jbi;
        
        public short jbj;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alg[] jbk;
        
        public short jbl;
        
        public Ale(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.jbi = null;
            this.jbj = ((short)(0));
            this.jbk = null;
            this.jbl = ((short)(0));
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ale dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ale(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        /// <summary>
        /// Only the array references are copied, so a deep copy shares the same Alf and Alg arrays
        /// and elements with its source.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ale source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Ale)(obj));
            this.jbi = source.jbi;
            this.jbj = source.jbj;
            this.jbk = source.jbk;
            this.jbl = source.jbl;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }
    }
    
    /// <summary>
    /// Four doubles, all zero after __init.
    /// </summary>
    public class Alf {
        
        public double baw;
        
        public double bax;
        
        public double jbm;
        
        public double jbn;
        
        public Alf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        /// <summary>
        /// This constructor skips arm and leaves the fields at zero. __getDeepCopy can use it
        /// because __MOVE overwrites every field.
        /// </summary>
        public Alf() {
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.baw = ((double)(0));
            this.bax = ((double)(0));
            this.jbm = ((double)(0));
            this.jbn = ((double)(0));
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alf dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alf();
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alf source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alf)(obj));
            this.baw = source.baw;
            this.bax = source.bax;
            this.jbm = source.jbm;
            this.jbn = source.jbn;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }
    }
    
    /// <summary>
    /// Mixed shorts, longs and a double. All of them start at zero except jbt, which __init sets to
    /// 4294967295.
    /// </summary>
    public class Alg {
        
        public short jbo;
        
        public short jbp;
        
        public long jbq;
        
        public long jbr;
        
        public short jbs;
        
        public double dzh;
        
        public long jbt;
        
        public Alg(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.jbo = ((short)(0));
            this.jbp = ((short)(0));
            this.jbq = ((long)(0));
            this.jbr = ((long)(0));
            this.jbs = ((short)(0));
            this.dzh = ((double)(0));
            this.jbt = ((long)(4294967295));
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alg dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alg(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alg source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alg)(obj));
            this.jbo = source.jbo;
            this.jbp = source.jbp;
            this.jbq = source.jbq;
            this.jbr = source.jbr;
            this.jbs = source.jbs;
            this.dzh = source.dzh;
            this.jbt = source.jbt;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }
    }
    
    /// <summary>
    /// Named short constants 0, 1 and 2, with no instance state.
    /// </summary>
    public class Alh {
        
        public const short Ali = 0;
        
        public const short Alj = 1;
        
        public const short Alk = 2;
        
        public Alh() {
        }
    }
    
    /// <summary>
    /// Named short constants 0 to 3, with no instance state.
    /// </summary>
    public class All {
        
        public const short Alm = 0;
        
        public const short Aln = 1;
        
        public const short Alo = 2;
        
        public const short Alp = 3;
        
        public All() {
        }
    }
    
    /// <summary>
    /// Holds one Af and five Fj references, all null after __init.
    /// </summary>
    public class Alq {
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Af jbv;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fj jbw;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fj jbx;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fj jby;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fj jbz;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fj jca;
        
        public Alq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.jbv = null;
            this.jbw = null;
            this.jbx = null;
            this.jby = null;
            this.jbz = null;
            this.jca = null;
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alq dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alq(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        /// <summary>
        /// Only references are copied, so the copy and the source point to the same Af and Fj
        /// objects.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alq source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alq)(obj));
            this.jbv = source.jbv;
            this.jbw = source.jbw;
            this.jbx = source.jbx;
            this.jby = source.jby;
            this.jbz = source.jbz;
            this.jca = source.jca;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }
    }
    
    /// <summary>
    /// Holds a single Fj reference, null after __init.
    /// </summary>
    public class Alr {
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fj jcc;
        
        public Alr(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.jcc = null;
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alr dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alr(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alr source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alr)(obj));
            this.jcc = source.jcc;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }
    }
    
    /// <summary>
    /// __init sets vi to 1, agx to 0 and itc to false.
    /// </summary>
    public class Als {
        
        public short vi;
        
        public short agx;
        
        public bool itc;
        
        public Als(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.vi = ((short)(1));
            this.agx = ((short)(0));
            this.itc = false;
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Als dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Als(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Als source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Als)(obj));
            this.vi = source.vi;
            this.agx = source.agx;
            this.itc = source.itc;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }
    }
    
    /// <summary>
    /// Four longs and a short. __init gives every field except jce a nonzero default.
    /// </summary>
    public class Alt {
        
        public long jce;
        
        public long jcf;
        
        public long jcg;
        
        public long jch;
        
        public short jci;
        
        public Alt(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Leaves all five fields at zero rather than at the __init defaults. __getDeepCopy relies
        /// on __MOVE overwriting them, but any other caller gets zeros.
        /// </summary>
        public Alt() {
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.jce = ((long)(0));
            this.jcf = ((long)(255));
            this.jcg = ((long)(65280));
            this.jch = ((long)(6316128));
            this.jci = ((short)(2));
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alt dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alt();
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alt source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Alt)(obj));
            this.jce = source.jce;
            this.jcf = source.jcf;
            this.jcg = source.jcg;
            this.jch = source.jch;
            this.jci = source.jci;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }
    }
}
