/*
 * Keeps a flat record of two flags, twenty ChildSlots, six short values, one double and five more
 * nested objects: a Mat, a FilledColorScheme, an ElementLook, an Ij and an Lli. Construction calls
 * arm, which calls __init to build every nested object fresh and zero every value. __getDeepCopy
 * builds such a default instance and then passes it to __MOVE. __MOVE copies the plain values and
 * replaces each nested object with the result of that object's own __getDeepCopy, cast back to the
 * field's type.
 */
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
        /// <summary>
        /// First of eighteen consecutive ChildSlots fields, qpp through qqg; __init gives each its
        /// own instance and __MOVE gives each its own deep copy, so no two fields share an instance
        /// after either call.
        /// </summary>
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
        /// <summary>
        /// qqh to qql, qqm and later qqq are plain values: __init sets them to zero and __MOVE
        /// copies them directly, with no nested copy.
        /// </summary>
        public short qqh;
        public short qqi;
        public short qqj;
        public short qqk;
        public short qql;
        public double qqm;
        /// <summary>
        /// qqn and qqo are two more ChildSlots fields, created and deep-copied exactly as qpp to
        /// qqg are.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqn;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qqo;
        /// <summary>
        /// qqp and qqs come from the visufplot namespace, while nuw, nux and qqr come from
        /// visuelembase; all five are created in __init and deep-copied in __MOVE, like the
        /// ChildSlots fields.
        /// </summary>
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
            // The cast throws InvalidCastException for a context that is not a __GlobalContext,
            // before any field is touched.
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            njq = false;
            nye = false;
            // Each field gets a new instance that replaces any object held before, so a second
            // call drops the current nested state rather than clearing it in place; other code
            // still holding the old objects keeps seeing their old values.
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
            // Zeroing the value fields here is what returns the object to its starting state when
            // arm is called.
            qqh = 0;
            qqi = 0;
            qqj = 0;
            qqk = 0;
            qql = 0;
            qqm = 0d;
            qqn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            qqo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // Every nested constructor receives the same GlobalContext, so all parts of one Qpo
            // are built against one context.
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
            // Construction runs arm and therefore __init, so at this point copy holds fresh
            // default objects; __MOVE then replaces each of them.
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
            // A null obj passes the cast and then throws NullReferenceException on the first read,
            // source.njq, before any field of this object changes. Passing this object itself as
            // obj works: each nested field is replaced by a copy of itself.
            Qpo source = (Qpo)obj;
            njq = source.njq;
            nye = source.nye;
            // Fields are replaced one at a time, so if a nested __getDeepCopy throws, this object
            // is left with the earlier fields copied and the later ones unchanged.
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
            // Value fields are copied directly: for example, a source qqh of 7 leaves this qqh at
            // 7, and later changes to either field do not affect the other.
            qqh = source.qqh;
            qqi = source.qqi;
            qqj = source.qqj;
            qqk = source.qqk;
            qql = source.qql;
            qqm = source.qqm;
            qqn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqn.__getDeepCopy(GlobalContext);
            qqo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.qqo.__getDeepCopy(GlobalContext);
            // The cast throws InvalidCastException if the nested __getDeepCopy returns an object
            // of a different type.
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
            // The constructor reaches __init only through this virtual call, so a subclass that
            // overrides arm without calling it leaves every reference field null, and later __MOVE
            // or __getDeepCopy calls on such an object throw NullReferenceException.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
