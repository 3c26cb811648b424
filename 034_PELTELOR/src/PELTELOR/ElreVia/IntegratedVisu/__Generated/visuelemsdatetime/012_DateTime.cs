using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    /// <summary>
    /// Holds the element's settings. __init creates every reference field, so none of them is null
    /// after construction, which __MOVE relies on when it deep-copies each one.
    /// </summary>
    public class Qpo {
        public bool njq;
        public bool nye;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpp;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpr;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qps;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpt;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpu;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpx;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpy;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qpz;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqa;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqb;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqc;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqd;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqe;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqf;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqg;
        public short qqh;
        public short qqi;
        public short qqj;
        public short qqk;
        public short qql;
        public double qqm;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqn;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqo;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Mat qqp;
        public short qqq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme nuw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook nux;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij qqr;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Lli qqs;
        /// <summary>
        /// The cast throws InvalidCastException if GlobalContext is not a __GlobalContext. arm then
        /// resets every field to its default.
        /// </summary>
        public Qpo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            njq = false;
            nye = false;
            qpp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qps = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qpz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqh = 0;
            qqi = 0;
            qqj = 0;
            qqk = 0;
            qql = 0;
            qqm = 0d;
            qqn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Mat(GlobalContext);
            qqq = 0;
            nuw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            nux = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            qqr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
            qqs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Lli(GlobalContext);
        }
        /// <summary>
        /// A fresh instance is first built with defaults and then overwritten by __MOVE, so every
        /// nested object is created twice. The result shares no nested object with this one.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qpo copy = new Qpo(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// Each nested object is replaced by its own deep copy, and plain values are copied, so
        /// later changes to the source do not reach this object. obj must be a Qpo, or the cast
        /// throws InvalidCastException.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Qpo source = (Qpo)obj;
            njq = source.njq;
            nye = source.nye;
            qpp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpp.__getDeepCopy(GlobalContext);
            qpq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpq.__getDeepCopy(GlobalContext);
            qpr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpr.__getDeepCopy(GlobalContext);
            qps = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qps.__getDeepCopy(GlobalContext);
            qpt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpt.__getDeepCopy(GlobalContext);
            qpu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpu.__getDeepCopy(GlobalContext);
            qpv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpv.__getDeepCopy(GlobalContext);
            qpw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpw.__getDeepCopy(GlobalContext);
            qpx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpx.__getDeepCopy(GlobalContext);
            qpy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpy.__getDeepCopy(GlobalContext);
            qpz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qpz.__getDeepCopy(GlobalContext);
            qqa = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqa.__getDeepCopy(GlobalContext);
            qqb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqb.__getDeepCopy(GlobalContext);
            qqc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqc.__getDeepCopy(GlobalContext);
            qqd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqd.__getDeepCopy(GlobalContext);
            qqe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqe.__getDeepCopy(GlobalContext);
            qqf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqf.__getDeepCopy(GlobalContext);
            qqg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqg.__getDeepCopy(GlobalContext);
            qqh = source.qqh;
            qqi = source.qqi;
            qqj = source.qqj;
            qqk = source.qqk;
            qql = source.qql;
            qqm = source.qqm;
            qqn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqn.__getDeepCopy(GlobalContext);
            qqo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqo.__getDeepCopy(GlobalContext);
            qqp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Mat)source.qqp.__getDeepCopy(GlobalContext);
            qqq = source.qqq;
            nuw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.nuw.__getDeepCopy(GlobalContext);
            nux = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.nux.__getDeepCopy(GlobalContext);
            qqr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)source.qqr.__getDeepCopy(GlobalContext);
            qqs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Lli)source.qqs.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// ckh and baj are not used here. The call always resets every field through __init and
        /// returns false.
        /// </summary>
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    /// <summary>
    /// __MOVE deep-copies both Qmb parts, so a copy never shares them with its source.
    /// </summary>
    public class Qqt {
        public Qmb jmh;
        public Qmb jmq;
        public Qqt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            jmh = new Qmb(GlobalContext);
            jmq = new Qmb(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qqt copy = new Qqt(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Qqt source = (Qqt)obj;
            jmh = (Qmb)source.jmh.__getDeepCopy(GlobalContext);
            jmq = (Qmb)source.jmq.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    /// <summary>
    /// Holds only the constants 0 and 1. The constructor does nothing.
    /// </summary>
    public class Qse {
        public const short Qsf = 0;
        public const short Qsg = 1;
        public Qse() {
        }
    }
    public class Qsi {
        public bool nnh;
        public bool nni;
        public Qsj nyl;
        public Qsi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// __init always creates a new Qsj, so nyl is never null after construction, which __MOVE
        /// needs for its deep copy.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // nnh starts true while nni starts false.
            nnh = true;
            nni = false;
            nyl = new Qsj(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qsi copy = new Qsi(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Qsi source = (Qsi)obj;
            nnh = source.nnh;
            nni = source.nni;
            nyl = (Qsj)source.nyl.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    public class Qsl {
        public bool qsm;
        public bool qsn;
        public bool qso;
        public Qsl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// This constructor skips __init and leaves all three flags false. __getDeepCopy uses it
        /// because __MOVE sets every flag right afterwards.
        /// </summary>
        public Qsl() {
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // All three flags default to true, unlike a Qsl built by the parameterless
            // constructor.
            qsm = true;
            qsn = true;
            qso = true;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qsl copy = new Qsl();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Qsl source = (Qsl)obj;
            qsm = source.qsm;
            qsn = source.qsn;
            qso = source.qso;
        }
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    /// <summary>
    /// This property link variable. It is provided conversion of link string and value of variable. 
    /// </summary>
    public class Qvq : Qvr {
        public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable qwa;
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
        public bool qwb;
        public bool ff;
        public string qwc;
        public Qvq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // arm calls __init, which resets the base fields through base.__init and then clears
            // the link fields. A new object therefore always starts unlinked, with ff false.
            arm(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            qwa = null;
            ea = null;
            qwb = false;
            ff = false;
            qwc = "";
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Qvq copy = new Qvq(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// Only references are copied here, so the copy shares the registered variable qwa and the
        /// element ea with the source. Because ff is copied as well, the copy never registers a
        /// variable of its own. The base fields ami and qvt are assigned directly here.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Qvq source = (Qvq)obj;
            ami = source.ami;
            qvt = source.qvt;
            qwa = source.qwa;
            ea = source.ea;
            qwb = source.qwb;
            ff = source.ff;
            qwc = source.qwc;
        }
        public override bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        /// <summary>
        /// Returns the linked value as a whole number, or 0 when there is no link or the variable
        /// is not good. The one-time registration in fh runs first, so the first read may register
        /// the variable.
        /// </summary>
        public override long qvu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            fh(GlobalContext);
            if (qwb & qwa.IsGood(GlobalContext)) {
                result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT(qwa.GetValueAsDouble(GlobalContext));
            }
            return result;
        }
        public virtual void fh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // Registration runs at most once per reset. ff is set even when no link was found, so
            // a later change to qwc has no effect until __init clears ff again.
            if (!ff) {
                // The first test compares references, not text. It is false only when qwc is the
                // very same string instance as context.Visuelembase.Constants2.NullObject, so a different string
                // with equal contents still counts as a link. An empty qwc never links.
                qwb = !((object)qwc == context.Visuelembase.Constants2.NullObject) & !qwc.Equals("");
                if (qwb) {
                    // This is the only place qwa is registered and resumed, so qwa is null
                    // whenever qwb is false.
                    qwa = context.Visuelembase.Com.cqm.RegisterVariable(ea, qwc, GlobalContext);
                    qwa.Resume(GlobalContext);
                }
                ff = true;
            }
        }
        /// <summary>
        /// Writes ntp to the linked variable only when a link exists and the variable reports good.
        /// Otherwise the value is dropped without any notice.
        /// </summary>
        public override void nzn(long ntp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            fh(GlobalContext);
            if (qwb & qwa.IsGood(GlobalContext)) {
                // The long passes through a double, which holds integers exactly only up to 2^53
                // (9007199254740992). For example, 9007199254740993 would be written as
                // 9007199254740992.
                qwa.WriteValueAsDouble((double)ntp, GlobalContext);
            }
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Reports whether qwc names a link, and registers that link on the first call.
        /// </summary>
        public override bool qvy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            fh(GlobalContext);
            result = qwb;
            return result;
        }
    }
}
