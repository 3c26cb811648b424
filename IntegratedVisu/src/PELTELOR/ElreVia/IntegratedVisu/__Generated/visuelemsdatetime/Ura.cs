/*
 * Groups four sub-structures, two Urc values, one Urf and one Urg, and gives them value semantics.
 * The constructor calls arm, which calls __init to allocate fresh members. __getDeepCopy builds a
 * new instance, and __MOVE replaces each member with a deep copy of the source's, so a copy shares
 * no member objects with the original.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Ura {
        public Urc urb;
        public Urc urd;
        public Urf ure;
        public Urg juf;
        public Ura(IGlobalContext GlobalContext) {
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            urb = new Urc(GlobalContext);
            urd = new Urc(GlobalContext);
            ure = new Urf(GlobalContext);
            juf = new Urg(GlobalContext);
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            Ura copy = new Ura(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Ura orig = (Ura)obj;
            urb = (Urc)(orig.urb.__getDeepCopy(GlobalContext));
            urd = (Urc)(orig.urd.__getDeepCopy(GlobalContext));
            ure = (Urf)(orig.ure.__getDeepCopy(GlobalContext));
            juf = (Urg)(orig.juf.__getDeepCopy(GlobalContext));
        }
        /// <summary>
        /// Ignores cyt and baj, reallocates every member through __init and returns false.
        /// </summary>
        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
    }
}
