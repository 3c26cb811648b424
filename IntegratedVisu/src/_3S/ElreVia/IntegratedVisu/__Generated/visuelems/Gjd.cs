/*
 * Gjd holds two Af references that start null: the constructor calls arm, which calls __init to
 * clear them. __getDeepCopy builds a fresh instance and then copies this instance's two field
 * values into it through __MOVE.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Gjd
    {
        public Af gje;
        public Af gjf;

        public Gjd(IGlobalContext GlobalContext)
        {
            __GlobalContext XC = (__GlobalContext)GlobalContext;
            // Because arm calls __init, both fields are null once construction ends; the two false
            // arguments do not change that.
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext XC = (__GlobalContext)GlobalContext;
            gje = null;
            gjf = null;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext XC = (__GlobalContext)GlobalContext;
            Gjd __CURINST = new Gjd(GlobalContext);
            // __MOVE overwrites the nulls the constructor just set, so the copy ends with the same
            // gje and gjf values as this instance.
            __CURINST.__MOVE(this, GlobalContext);
            return __CURINST;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Gjd __CURINST = (Gjd)obj;
            gje = __CURINST.gje;
            gjf = __CURINST.gjf;
        }

        public virtual bool arm(bool cqm, bool baj, IGlobalContext GlobalContext)
        {
            // arm reads neither bool argument; each call resets both fields and returns false.
            __init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
