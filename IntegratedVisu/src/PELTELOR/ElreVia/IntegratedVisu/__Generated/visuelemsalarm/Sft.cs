/*
 * Holds a group of settings with defaults: two strings of capacity 255 set to "__All", the shorts
 * 0 and 255, and a nested Sfz object. The constructor reaches __init through arm, and __init
 * allocates all of these. __MOVE relies on that allocation, because it copies the strings into the
 * existing instances instead of replacing them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Sft
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sfu;
        public short sfv;
        public short sfw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sfx;
        public Sfz sfy;
        public Sft(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            sfu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, "__All");
            sfv = 0;
            sfw = 255;
            sfx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, "__All");
            sfy = new Sfz(GlobalContext);
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Sft copy = new Sft(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sft source = (Sft)obj;
            // sfu and sfx are filled in place through their own __MOVE, so the target's string
            // objects must already exist; the constructor makes sure they do.
            sfu.__MOVE(source.sfu);
            sfv = source.sfv;
            sfw = source.sfw;
            sfx.__MOVE(source.sfx);
            // sfy is replaced by what source.sfy.__getDeepCopy returns, cast to Sfz, instead of
            // taking the source's reference; the Sfz allocated by the constructor is dropped.
            sfy = (Sfz)source.sfy.__getDeepCopy(GlobalContext);
        }

        public virtual bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
