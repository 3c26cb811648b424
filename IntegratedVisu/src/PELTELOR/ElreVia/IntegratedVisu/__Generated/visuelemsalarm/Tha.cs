/*
 * Holds two flags, three short values and a third flag, which __init defaults to true, true, 20,
 * 40, 20 and false. The constructor that takes a context applies these defaults through arm. The
 * parameterless constructor leaves every field at zero or false, and __getDeepCopy uses it because
 * __MOVE then overwrites all six fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Tha
    {
        public bool mcz;
        public bool mda;
        public short ldi;
        public short leh;
        public short ldj;
        public bool thb;
        public Tha(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public Tha()
        {
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            mcz = true;
            mda = true;
            ldi = 20;
            leh = 40;
            ldj = 20;
            thb = false;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // Built without a context, so __init does not run; every field comes from the source
            // through __MOVE.
            Tha copy = new Tha();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Tha source = (Tha)obj;
            mcz = source.mcz;
            mda = source.mda;
            ldi = source.ldi;
            leh = source.leh;
            ldj = source.ldj;
            thb = source.thb;
        }

        public virtual bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
