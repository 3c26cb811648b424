/*
 * Holds a short value and a text style, with reset, copy and deep-copy operations that build on
 * one another. The constructor runs arm, which runs __init, so each new instance starts with jrh
 * at 0 and jri read from the global context's Visuelembase command texts. __getDeepCopy builds
 * such a fresh instance and then overwrites both fields from the source through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;

using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Kgx
    {
        public short jrh;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle jri;

        public Kgx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base()
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            jrh = (short)(0);
            jri = f.Visuelembase.Commands.Texts;
        }



        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            Kgx mi = new Kgx(GlobalContext);
            mi.__MOVE(this, GlobalContext);
            return mi;
        }


        /// <summary>
        /// Casting obj throws InvalidCastException when it is not a Kgx; both fields are then
        /// assigned straight from it.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Kgx f = (Kgx)obj;
            jrh = f.jrh;
            jri = f.jri;
        }

        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    }
}
