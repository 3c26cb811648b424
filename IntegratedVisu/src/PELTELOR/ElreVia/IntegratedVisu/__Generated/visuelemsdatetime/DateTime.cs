/*
 * Holds a tree of plain state objects: Pib owns a VisuPoint, two Pid and two Piz; each Pid owns
 * three Pio and three ChildSlots, and each Piz owns three ChildSlots and eight long values. Each
 * class follows the same life cycle. The constructor that takes a context calls arm, arm calls
 * __init to reset scalars and allocate fresh children, and arm then returns false. __getDeepCopy
 * builds a new instance and calls __MOVE on it with the source. __MOVE assigns scalars directly
 * and replaces each child with that child's own __getDeepCopy result, so a copy recurses down the
 * whole tree.
 */
using System.Windows;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Root of this tree, with no scalar state of its own. All five child references are set by
    /// __init, so they are non-null once the constructor returns.
    /// </summary>
    public class Pib
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fis;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid pic;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid piy;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz mbh;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz mbr;
        /// <summary>
        /// The cast requires the context to be a __GlobalContext; any other IGlobalContext
        /// implementation throws InvalidCastException here. The call to arm is what populates the
        /// fields.
        /// </summary>
        public Pib(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Each call assigns newly constructed children, so running it again through arm drops the
        /// existing children and their state rather than resetting them in place.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            this.fis = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.pic = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid(GlobalContext);
            this.piy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid(GlobalContext);
            this.mbh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz(GlobalContext);
            this.mbr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz(GlobalContext);
        }
        /// <summary>
        /// The constructor already allocates five fresh children, and __MOVE then overwrites every
        /// one of them. The result holds only what the children's own copy methods return.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pib temp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pib(GlobalContext);
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        /// <summary>
        /// obj must be a Pib, or the cast throws. Each of its five children must be non-null
        /// because __getDeepCopy is called on every one of them. The source object is only read.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pib __SRCVAR = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pib)(obj));
            this.fis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__SRCVAR.fis.__getDeepCopy(GlobalContext)));
            this.pic = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid)(__SRCVAR.pic.__getDeepCopy(GlobalContext)));
            this.piy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid)(__SRCVAR.piy.__getDeepCopy(GlobalContext)));
            this.mbh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz)(__SRCVAR.mbh.__getDeepCopy(GlobalContext)));
            this.mbr = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz)(__SRCVAR.mbr.__getDeepCopy(GlobalContext)));
        }
        /// <summary>
        /// Reinitialises the whole object through __init and returns false in every case. The
        /// constructor relies on this call to fill the fields.
        /// </summary>
        public virtual bool arm(bool cbr, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __arm = false;
            return __arm;
        }
    }
    /// <summary>
    /// Nine flags plus three Pio and three ChildSlots children. Pib holds two of these.
    /// </summary>
    public class Pid
    {
        public bool pie;
        public bool pif;
        public bool pig;
        public bool pih;
        public bool pii;
        public bool pij;
        public bool pik;
        public bool pil;
        public bool pim;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio pin;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio pit;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio piu;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots piv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots piw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pix;
        public Pid(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Every flag starts false and every child is a new instance, so two Pid objects never
        /// share children after init.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            this.pie = false;
            this.pif = false;
            this.pig = false;
            this.pih = false;
            this.pii = false;
            this.pij = false;
            this.pik = false;
            this.pil = false;
            this.pim = false;
            this.pin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio(GlobalContext);
            this.pit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio(GlobalContext);
            this.piu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio(GlobalContext);
            this.piv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.piw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.pix = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        }
        /// <summary>
        /// Same pattern as Pib: the constructor's freshly allocated children are replaced in the
        /// next step by copies taken from this instance.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid temp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid(GlobalContext);
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        /// <summary>
        /// The flags are value types, so plain assignment gives independent copies.
        /// Pio.__getDeepCopy returns a new Pio, so later changes to this Pid's Pio children leave
        /// the source untouched.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid __SRCVAR = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pid)(obj));
            this.pie = __SRCVAR.pie;
            this.pif = __SRCVAR.pif;
            this.pig = __SRCVAR.pig;
            this.pih = __SRCVAR.pih;
            this.pii = __SRCVAR.pii;
            this.pij = __SRCVAR.pij;
            this.pik = __SRCVAR.pik;
            this.pil = __SRCVAR.pil;
            this.pim = __SRCVAR.pim;
            this.pin = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio)(__SRCVAR.pin.__getDeepCopy(GlobalContext)));
            this.pit = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio)(__SRCVAR.pit.__getDeepCopy(GlobalContext)));
            this.piu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio)(__SRCVAR.piu.__getDeepCopy(GlobalContext)));
            this.piv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__SRCVAR.piv.__getDeepCopy(GlobalContext)));
            this.piw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__SRCVAR.piw.__getDeepCopy(GlobalContext)));
            this.pix = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__SRCVAR.pix.__getDeepCopy(GlobalContext)));
        }
        /// <summary>
        /// Same reset path as in Pib: __init runs first and the result is false.
        /// </summary>
        public virtual bool arm(bool cbr, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __arm = false;
            return __arm;
        }
    }
    /// <summary>
    /// Leaf of the tree: two flags and two 16-bit values with no child objects, so copying is plain
    /// field assignment.
    /// </summary>
    public class Pio
    {
        public bool pip;
        public bool piq;
        public short pir;
        public short pis;
        public Pio(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Skips arm and __init, leaving the fields at C# defaults (false and 0). These match what
        /// __init would set, so the object is in the same state without needing a context.
        /// </summary>
        public Pio() { }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            this.pip = false;
            this.piq = false;
            this.pir = ((short)(0));
            this.pis = ((short)(0));
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            // Uses the parameterless constructor because __MOVE assigns all four fields next,
            // which makes an init pass redundant.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio temp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio();
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // obj must be a Pio or the cast throws. All four fields are value types, so the copy
            // shares nothing with the source.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio __SRCVAR = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Pio)(obj));
            this.pip = __SRCVAR.pip;
            this.piq = __SRCVAR.piq;
            this.pir = __SRCVAR.pir;
            this.pis = __SRCVAR.pis;
        }
        /// <summary>
        /// Resets the two flags to false and both shorts to 0, then returns false.
        /// </summary>
        public virtual bool arm(bool cbr, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __arm = false;
            return __arm;
        }
    }
    /// <summary>
    /// Eight long values and three ChildSlots. __init sets two base values, mirrors them into mgf
    /// and mgg, and derives pjc and pjd from the mirrors.
    /// </summary>
    public class Piz
    {
        public long pja;
        public long pjb;
        public long mgf;
        public long mgg;
        public long pjc;
        public long pjd;
        public long pje;
        public long pjf;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pjg;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pjh;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pji;
        public Piz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            // 0L / 1000000 is integer division and adds 0. So pja = 1388534400 * 1000 =
            // 1388534400000 and pjb = 1388556000000, both well within long range.
            this.pja = ((long)(((1388534400L * ((long)(1000))) + (0L / ((long)(1000000))))));
            this.pjb = ((long)(((1388556000L * ((long)(1000))) + (0L / ((long)(1000000))))));
            // mgf and mgg must be assigned before pjc and pjd, which read them. Moved later, those
            // lines would use 0 on first construction or leftover values on a later arm call.
            this.mgf = this.pja;
            this.mgg = this.pjb;
            // Traced: 1000000 + 1388534400000 = 1388535400000.
            this.pjc = ((long)((((long)(1000000L)) + this.mgf)));
            // Adds half the gap between mgg and mgf: (1388556000000 - 1388534400000) / 2 =
            // 10800000, so pjd = 1388534400000 + 1000000 + 10800000 = 1388546200000. An odd gap
            // would be truncated by the integer division.
            this.pjd = ((long)((((long)(1000000L)) + this.mgf) + ((this.mgg - this.mgf) / ((long)(2)))));
            // pje and pjf carry no derived value and start at 0.
            this.pje = 0L;
            this.pjf = 0L;
            this.pjg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.pjh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.pji = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        }
        /// <summary>
        /// The constructor computes the defaults that __MOVE then overwrites, so the copy never
        /// keeps the freshly derived values.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GLOBCONTEXT = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz temp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz(GlobalContext);
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        /// <summary>
        /// All eight longs are copied verbatim, including pjc and pjd, which are not recomputed
        /// from mgf and mgg. A copy keeps the source's values even if they no longer fit the
        /// formula used in __init.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz __SRCVAR = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Piz)(obj));
            this.pja = __SRCVAR.pja;
            this.pjb = __SRCVAR.pjb;
            this.mgf = __SRCVAR.mgf;
            this.mgg = __SRCVAR.mgg;
            this.pjc = __SRCVAR.pjc;
            this.pjd = __SRCVAR.pjd;
            this.pje = __SRCVAR.pje;
            this.pjf = __SRCVAR.pjf;
            this.pjg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__SRCVAR.pjg.__getDeepCopy(GlobalContext)));
            this.pjh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__SRCVAR.pjh.__getDeepCopy(GlobalContext)));
            this.pji = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__SRCVAR.pji.__getDeepCopy(GlobalContext)));
        }
        /// <summary>
        /// Restores the constants and derived values above and reallocates the three ChildSlots,
        /// then returns false.
        /// </summary>
        public virtual bool arm(bool cbr, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __arm = false;
            return __arm;
        }
    }
}
