/*
 * Maps between a diagram's value ranges and its pixel rectangle, and holds a set of small record
 * and constant types used alongside that mapping. CurveDiagramState needs SetValueRanges and
 * SetPixelArea before its conversions give results. SetValueRanges stores two value spans and
 * derives a tick spacing for each, and SetPixelArea stores the pixel corners. PixelToValues then
 * turns a pixel into upx and upy and reports whether it lies inside the area, while alb turns baw
 * and bax into pixels vf and vg. Most records reset through arm, which calls __init, and copy
 * through __getDeepCopy, which fills a fresh instance with __MOVE; Uvi instead needs its own
 * __Init call before use.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    
    
    /// <summary>
    /// Holds one diagram's value spans (upl..upm horizontal, upn..upo vertical), its pixel
    /// rectangle (krp..krq across, krr..krs down), one tick spacing per span, and the inputs and
    /// outputs of both conversions. Everything starts at zero, so a conversion run before
    /// SetValueRanges and SetPixelArea falls into the zero-span guards and leaves its outputs
    /// unchanged.
    /// </summary>
    public class CurveDiagramState
    {
        
        /// <summary>
        /// Value at the left pixel edge krp; both conversions scale the horizontal axis between
        /// this and upm.
        /// </summary>
        public double upl;
        
        /// <summary>
        /// Value at the right pixel edge krq.
        /// </summary>
        public double upm;
        
        /// <summary>
        /// Value at the bottom pixel edge krs; the vertical scale runs between this and upo.
        /// </summary>
        public double upn;
        
        /// <summary>
        /// Value at the top pixel edge krr.
        /// </summary>
        public double upo;
        
        /// <summary>
        /// Left pixel edge, from the rectangle's top-left X.
        /// </summary>
        public short krp;
        
        /// <summary>
        /// Right pixel edge, from the bottom-right X.
        /// </summary>
        public short krq;
        
        /// <summary>
        /// Top pixel edge, from the top-left Y; the conversions treat smaller pixel y as higher on
        /// screen.
        /// </summary>
        public short krr;
        
        /// <summary>
        /// Bottom pixel edge, from the bottom-right Y.
        /// </summary>
        public short krs;
        
        /// <summary>
        /// Tick spacing derived from the upl..upm span; returned by uql.
        /// </summary>
        public double upp;
        
        /// <summary>
        /// Tick spacing derived from the upn..upo span; returned by GetXTickSpacing.
        /// </summary>
        public double upq;
        
        /// <summary>
        /// Horizontal value that alb turns into pixel vf; callers assign it before calling alb.
        /// </summary>
        public double baw;
        
        /// <summary>
        /// Vertical value that alb turns into pixel vg.
        /// </summary>
        public double bax;
        
        /// <summary>
        /// Horizontal pixel written by alb; kept unchanged when upl equals upm.
        /// </summary>
        public short vf;
        
        /// <summary>
        /// Vertical pixel written by alb; kept unchanged when upn equals upo.
        /// </summary>
        public short vg;
        
        /// <summary>
        /// Horizontal value written by PixelToValues.
        /// </summary>
        public double upx;
        
        /// <summary>
        /// Vertical value written by PixelToValues.
        /// </summary>
        public double upy;
        
        /// <summary>
        /// Every field is zeroed through arm, whose two flags make no difference.
        /// </summary>
        public CurveDiagramState(IGlobalContext GlobalContext)
        {
            // A non-null context that is not a __GlobalContext makes this cast throw
            // InvalidCastException, as in every method here that casts it.
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Zeroes all sixteen fields; because arm calls this, re-arming an existing diagram
        /// discards its ranges, pixel area, spacings and last results.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.upl = 0;
            this.upm = 0;
            this.upn = 0;
            this.upo = 0;
            this.krp = 0;
            this.krq = 0;
            this.krr = 0;
            this.krs = 0;
            this.upp = 0;
            this.upq = 0;
            this.baw = 0;
            this.bax = 0;
            this.vf = 0;
            this.vg = 0;
            this.upx = 0;
            this.upy = 0;
        }
        
        /// <summary>
        /// Builds a zeroed instance and copies every field into it; all fields are value types, so
        /// the copy shares no state with this object.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            CurveDiagramState __dcSelf = new CurveDiagramState(GlobalContext);
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        /// <summary>
        /// obj must be a CurveDiagramState: another type throws at the cast, and null throws on the
        /// first field read.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            CurveDiagramState orig = ((CurveDiagramState)(obj));
            this.upl = orig.upl;
            this.upm = orig.upm;
            this.upn = orig.upn;
            this.upo = orig.upo;
            this.krp = orig.krp;
            this.krq = orig.krq;
            this.krr = orig.krr;
            this.krs = orig.krs;
            this.upp = orig.upp;
            this.upq = orig.upq;
            this.baw = orig.baw;
            this.bax = orig.bax;
            this.vf = orig.vf;
            this.vg = orig.vg;
            this.upx = orig.upx;
            this.upy = orig.upy;
        }
        
        /// <summary>
        /// Resets the object and returns false.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool rd = ((bool)(default(bool)));
            return rd;
        }
        
        /// <summary>
        /// Returns krs, the bottom pixel edge.
        /// </summary>
        public virtual short GetPixelYMax(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            short rd = ((short)(default(short)));
            short rc50 = ((short)(default(short)));
            rc50 = ((short)(this.krs));
            rd = rc50;
            return rd;
        }
        
        /// <summary>
        /// Returns krq, the right pixel edge.
        /// </summary>
        public virtual short GetPixelXMax(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            short rd = ((short)(default(short)));
            short rc51 = ((short)(default(short)));
            rc51 = ((short)(this.krq));
            rd = rc51;
            return rd;
        }
        
        /// <summary>
        /// Stores the four limits in call order (upt to upl, upr to upm, upu to upn, ups to upo)
        /// and then picks a tick spacing for each span. Limits are stored as given, even when a
        /// maximum lies below its minimum.
        /// </summary>
        public virtual void SetValueRanges(double upt, double upr, double upu, double ups, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            double delta = default(double);
            double exp = default(double);
            short d10 = default(short);
            this.upl = ((double)(upt));
            // y-Minimum speichern
            this.upm = ((double)(upr));
            // y-Maximum speichern
            this.upn = ((double)(upu));
            // x-Minimum speichern
            this.upo = ((double)(ups));
            // x-Maximum speichern
            delta = ((double)(ups - upu));
            // exp is the spacing that would cut the span into exactly twenty parts; the steps
            // below round it up to 2, 4, 5, 6, 8 or 10 times a power of ten.
            exp = ((double)(delta / 20.0));
            // A zero or negative span skips the logarithm, which has no finite result there, and
            // takes the 1.0 fallback below.
            if (exp > 0.0)
            {
                // Math.Log10(10.0) is 1, so this rounds log10(exp) minus 0.5; when log10(exp) is
                // not a whole number that equals its floor, so the scaled exp on the next line
                // lies between 1 and 10.
                d10 = ((short)(__ConversionFunctions.LREAL_TO_INT((Math.Log10(exp) / Math.Log10(10.0)) - 0.5)));
                exp = ((double)(exp * Math.Pow(10.0, -d10)));
                // Each test picks the smallest candidate above the mantissa, with 10 as the last
                // choice. Example: span 100 gives exp 5, d10 0 and mantissa 5, which fails the
                // tests for 2, 4 and 5 and yields 6, about 16.7 intervals; span 37 gives exp 1.85
                // and spacing 2.
                if (exp < 2.0)
                {
                    this.upq = ((double)(2.0 * Math.Pow(10.0, d10)));
                }
                else
                {
                    if (exp < 4.0)
                    {
                        this.upq = ((double)(4.0 * Math.Pow(10.0, d10)));
                    }
                    else
                    {
                        if (exp < 5.0)
                        {
                            this.upq = ((double)(5.0 * Math.Pow(10.0, d10)));
                        }
                        else
                        {
                            if (exp < 6.0)
                            {
                                this.upq = ((double)(6.0 * Math.Pow(10.0, d10)));
                            }
                            else
                            {
                                if (exp < 8.0)
                                {
                                    this.upq = ((double)(8.0 * Math.Pow(10.0, d10)));
                                }
                                else
                                {
                                    this.upq = ((double)(10.0 * Math.Pow(10.0, d10)));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Positive fallback spacing for an empty or reversed span.
                this.upq = ((double)(1.0));
            }
            // Same procedure for the upl..upm span, writing upp; delta, exp and d10 are simply
            // overwritten, and each block reads only its own two parameters.
            delta = ((double)(upr - upt));
            exp = ((double)(delta / 20.0));
            if (exp > 0.0)
            {
                d10 = ((short)(__ConversionFunctions.LREAL_TO_INT((Math.Log10(exp) / Math.Log10(10.0)) - 0.5)));
                exp = ((double)(exp * Math.Pow(10.0, -d10)));
                if (exp < 2.0)
                {
                    this.upp = ((double)(2.0 * Math.Pow(10.0, d10)));
                }
                else
                {
                    if (exp < 4.0)
                    {
                        this.upp = ((double)(4.0 * Math.Pow(10.0, d10)));
                    }
                    else
                    {
                        if (exp < 5.0)
                        {
                            this.upp = ((double)(5.0 * Math.Pow(10.0, d10)));
                        }
                        else
                        {
                            if (exp < 6.0)
                            {
                                this.upp = ((double)(6.0 * Math.Pow(10.0, d10)));
                            }
                            else
                            {
                                if (exp < 8.0)
                                {
                                    this.upp = ((double)(8.0 * Math.Pow(10.0, d10)));
                                }
                                else
                                {
                                    this.upp = ((double)(10.0 * Math.Pow(10.0, d10)));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.upp = ((double)(1.0));
            }
        }
        
        /// <summary>
        /// Takes the drawing area's pixel corners from a deep copy of rd, so later changes to rd do
        /// not reach this object until SetPixelArea is called again. The vn corner gives the minimum pixels
        /// and the vo corner gives the maximum pixels.
        /// </summary>
        public virtual void SetPixelArea(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rd, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle cp = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle);
            cp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rd.__getDeepCopy(GlobalContext)));
            this.krp = ((short)(cp.TopLeft.X));
            // xa-pos min speichern
            this.krq = ((short)(cp.BottomRight.X));
            // xa-pos Max speichern
            this.krr = ((short)(cp.TopLeft.Y));
            // ya-pos min speichern
            this.krs = ((short)(cp.BottomRight.Y));
            // ya-pos Max speichern
        }
        
        /// <summary>
        /// Converts pixel (uqp, uqq) into upx and upy by linear interpolation and returns whether
        /// the pixel lies in the rectangle, edges included. Values are written for outside pixels
        /// too, as extrapolations, and a zero-width or zero-height area leaves that output as it
        /// was. Example: upl 0, upm 100, krp 10, krq 210 and uqp 60 give upx = 0 + 50 * 100 / 200 =
        /// 25.
        /// </summary>
        public virtual bool PixelToValues(short uqp, short uqq, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            bool rd = ((bool)(default(bool)));
            // Abbildung der Diagrammkoordinaten auf
            if (this.krq != this.krp)
            {
                // Anwendungskoordinaten
                this.upx = ((double)(this.upl + ((double)(((uqp - this.krp) * (this.upm - this.upl)) / (this.krq - this.krp))))); // Wert der y-Achse (x - Koordinate)
            }
            // Pixel y grows downward, so distance is measured up from krs: with krr 20, krs 220,
            // upn 0, upo 50 and uqq 120, upy = 0 + 100 * 50 / 200 = 25.
            if (this.krs != this.krr)
            {
                this.upy = ((double)(this.upn + ((double)(((this.krs - uqq) * (this.upo - this.upn)) / (this.krs - this.krr))))); // Wert der x-Achse (y - Koordinate)
            }
            // The test expects krp <= krq and krr <= krs; with swapped corners no pixel counts as
            // inside.
            rd = ((bool)((((this.krp <= uqp) && (uqp <= this.krq)) && (this.krr <= uqq)) && (uqq <= this.krs)));
            // Punkt befindet sich im Diagrammbereich
            return rd;
        }
        
        /// <summary>
        /// Returns upl, the value at the left pixel edge.
        /// </summary>
        public virtual double GetXMin(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            double rd = ((double)(default(double)));
            double rc52 = ((double)(default(double)));
            rc52 = ((double)(this.upl));
            rd = rc52;
            return rd;
        }
        
        /// <summary>
        /// Returns upn, the value at the bottom pixel edge.
        /// </summary>
        public virtual double GetYMin(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            double rd = ((double)(default(double)));
            double rc53 = ((double)(default(double)));
            rc53 = ((double)(this.upn));
            rd = rc53;
            return rd;
        }
        
        /// <summary>
        /// Returns upm, the value at the right pixel edge.
        /// </summary>
        public virtual double uqj(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            double rd = ((double)(default(double)));
            double rc54 = ((double)(default(double)));
            rc54 = ((double)(this.upm));
            rd = rc54;
            return rd;
        }
        
        /// <summary>
        /// Returns upo, the value at the top pixel edge.
        /// </summary>
        public virtual double uqk(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            double rd = ((double)(default(double)));
            double rc55 = ((double)(default(double)));
            rc55 = ((double)(this.upo));
            rd = rc55;
            return rd;
        }
        
        /// <summary>
        /// The inverse of PixelToValues: turns the values baw and bax into pixel positions vf and vg. For
        /// example, with upl = 0, upm = 100, krp = 10, krq = 210 and baw = 25, vf = 10 + 50 = 60.
        /// Positions are rounded by LREAL_TO_INT. A zero value span leaves the previous pixel in
        /// place.
        /// </summary>
        public virtual void alb(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            if (this.upm != this.upl)
            {
                this.vf = ((short)(this.krp + __ConversionFunctions.LREAL_TO_INT((((this.baw - this.upl) / (this.upm - this.upl)) * (this.krq - this.krp)))));
            }
            if (this.upo != this.upn)
            {
                // The vertical axis is flipped as in PixelToValues: with upn 0, upo 50, krr 20,
                // krs 220 and bax 25, vg = 220 - 100 = 120, so larger values sit higher.
                this.vg = ((short)(this.krs - __ConversionFunctions.LREAL_TO_INT((((this.bax - this.upn) / (this.upo - this.upn)) * (this.krs - this.krr)))));
            }
        }
        
        /// <summary>
        /// Returns upp, the spacing derived from the upl..upm span.
        /// </summary>
        public virtual double uql(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            double rd = ((double)(default(double)));
            double rc56 = ((double)(default(double)));
            rc56 = ((double)(this.upp));
            rd = rc56;
            return rd;
        }
        
        /// <summary>
        /// Returns upq, which SetValueRanges derives from the upn..upo span.
        /// </summary>
        public virtual double GetXTickSpacing(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            double rd = ((double)(default(double)));
            double rc57 = ((double)(default(double)));
            rc57 = ((double)(this.upq));
            rd = rc57;
            return rd;
        }
        
        /// <summary>
        /// Returns krr, the top pixel edge.
        /// </summary>
        public virtual short GetPixelYMin(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            short rd = ((short)(default(short)));
            short rc58 = ((short)(default(short)));
            rc58 = ((short)(this.krr));
            rd = rc58;
            return rd;
        }
        
        /// <summary>
        /// Returns krp, the left pixel edge.
        /// </summary>
        public virtual short GetPixelXMin(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            short rd = ((short)(default(short)));
            short rc59 = ((short)(default(short)));
            rc59 = ((short)(this.krp));
            rd = rc59;
            return rd;
        }
    }
    
    /// <summary>
    /// Record with an array uro of Urp, an array urt of Uru, and three scalars.
    /// </summary>
    public class Urn
    {
        
        public Urp[] uro;
        
        public short urs;
        
        public Uru[] urt;
        
        public short usk;
        
        public long usl;
        
        public Urn(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Both arrays start null, so readers must check them before indexing.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.uro = null;
            this.urs = ((short)(0));
            this.urt = null;
            this.usk = ((short)(0));
            this.usl = ((long)(0));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            Urn __dcSelf = new Urn(GlobalContext);
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Urn orig = ((Urn)(obj));
            // Array references are copied, so an object made by __getDeepCopy shares its arrays
            // and their Urp and Uru elements with the original, and a change through either one is
            // seen by both.
            this.uro = orig.uro;
            this.urs = orig.urs;
            this.urt = orig.urt;
            this.usk = orig.usk;
            this.usl = orig.usl;
        }
        
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool rd = ((bool)(default(bool)));
            return rd;
        }
    }
    
    /// <summary>
    /// Record of four doubles, all zero after arm.
    /// </summary>
    public class Urp
    {
        
        public double baw;
        
        public double bax;
        
        public double urq;
        
        public double urr;
        
        public Urp(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves fields at their C# default of zero; __getDeepCopy uses it because __MOVE
        /// overwrites all four fields right after.
        /// </summary>
        public Urp()
        {
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.baw = 0;
            this.bax = 0;
            this.urq = 0;
            this.urr = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            Urp __dcSelf = new Urp();
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Urp orig = ((Urp)(obj));
            this.baw = orig.baw;
            this.bax = orig.bax;
            this.urq = orig.urq;
            this.urr = orig.urr;
        }
        
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool rd = ((bool)(default(bool)));
            return rd;
        }
    }
    
    /// <summary>
    /// Record of seven fields reset through arm.
    /// </summary>
    public class Uru
    {
        
        public short urv;
        
        public short usa;
        
        public long usg;
        
        public long ush;
        
        public short usi;
        
        public double cml;
        
        public long usj;
        
        public Uru(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.urv = ((short)(0));
            this.usa = ((short)(0));
            this.usg = ((long)(0));
            this.ush = ((long)(0));
            this.usi = ((short)(0));
            this.cml = 0;
            // usj is the only field given a nonzero start, so a freshly reset Uru is not all
            // zeros.
            this.usj = 4294967295;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            Uru __dcSelf = new Uru(GlobalContext);
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Uru orig = ((Uru)(obj));
            this.urv = orig.urv;
            this.usa = orig.usa;
            this.usg = orig.usg;
            this.ush = orig.ush;
            this.usi = orig.usi;
            this.cml = orig.cml;
            this.usj = orig.usj;
        }
        
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool rd = ((bool)(default(bool)));
            return rd;
        }
    }
    
    /// <summary>
    /// Holds three short constants, 0 to 2, and nothing else.
    /// </summary>
    public class Urw
    {
        
        public const short Urx = 0;
        
        public const short Ury = 1;
        
        public const short Urz = 2;
    }
    
    /// <summary>
    /// Holds four short constants, 0 to 3, and nothing else.
    /// </summary>
    public class Usb
    {
        
        public const short Usc = 0;
        
        public const short Usd = 1;
        
        public const short Use = 2;
        
        public const short Usf = 3;
    }
    
    /// <summary>
    /// Record of two shorts and a flag, reset through arm.
    /// </summary>
    public class Usx
    {
        
        public short vi;
        
        public short agx;
        
        public bool tzh;
        
        public Usx(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            // vi starts at 1, unlike the other two fields.
            this.vi = ((short)(1));
            this.agx = ((short)(0));
            this.tzh = ((bool)(false));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            Usx __dcSelf = new Usx(GlobalContext);
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Usx orig = ((Usx)(obj));
            this.vi = orig.vi;
            this.agx = orig.agx;
            this.tzh = orig.tzh;
        }
        
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool rd = ((bool)(default(bool)));
            return rd;
        }
    }
    
    /// <summary>
    /// Record of four longs and a short whose reset values are nonzero.
    /// </summary>
    public class Usz
    {
        
        public long uta;
        
        public long utb;
        
        public long utc;
        
        public long utd;
        
        public short ute;
        
        public Usz(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Skips __init, so its fields stay zero; __getDeepCopy uses it because __MOVE then
        /// overwrites all five fields.
        /// </summary>
        public Usz()
        {
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            // These values, not zero, are what a newly constructed or re-armed Usz holds.
            this.uta = ((long)(4278190080));
            this.utb = ((long)(4278190335));
            this.utc = ((long)(4278255360));
            this.utd = ((long)(4284506208));
            this.ute = ((short)(2));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            Usz __dcSelf = new Usz();
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Usz orig = ((Usz)(obj));
            this.uta = orig.uta;
            this.utb = orig.utb;
            this.utc = orig.utc;
            this.utd = orig.utd;
            this.ute = orig.ute;
        }
        
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool rd = ((bool)(default(bool)));
            return rd;
        }
    }
    
    /// <summary>
    /// Three __IecString fields that stay null after construction. Unlike the other records it has
    /// no arm, copy or move method, and its setup method is spelled __Init.
    /// </summary>
    public class Uvi
    {
        
        public __IecString hav;
        
        public __IecString haz;
        
        public __IecString hbb;
        
        /// <summary>
        /// The constructor leaves every field null, so __Init must run before any field is read.
        /// </summary>
        public Uvi(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Each call creates three new string objects and replaces the earlier references.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.hav = new __IecString("Font-Standard");
            this.haz = new __IecString("Element-Background-Color");
            this.hbb = new __IecString("Element-Frame-Color");
        }
    }
}
