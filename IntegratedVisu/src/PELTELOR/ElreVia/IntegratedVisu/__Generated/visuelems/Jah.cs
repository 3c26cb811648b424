/*
 * Holds a short and a long that can be reset to zero, copied field by field into another instance,
 * or cloned. The context constructor calls arm, which zeroes both fields through __init and
 * returns false. The parameterless constructor leaves the C# defaults and serves __getDeepCopy,
 * which then fills the new instance via __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Jah
    {
        public short jai;
        public long agu;
        public Jah(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            this.arm(dbh: false, baj: false, GlobalContext);
        }

        public Jah()
        {
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            this.jai = (short) 0;
            this.agu = 0L;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Jah jah = new Jah();
            jah.__MOVE(this, GlobalContext);
            return jah;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A non-null obj that is not a Jah throws InvalidCastException here, and a null obj
            // throws NullReferenceException on the next line.
            Jah jah = (Jah) obj;
            this.jai = jah.jai;
            this.agu = jah.agu;
        }

        public virtual bool arm(
          bool dbh,
          bool baj,
          PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool flag = false;
            return flag;
        }
    }
}
