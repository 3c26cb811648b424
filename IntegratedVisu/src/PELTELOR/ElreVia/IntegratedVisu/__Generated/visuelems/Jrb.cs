/*
 * Holds one boolean flag, jrc, and resets it to false through arm or copies it between instances.
 * The context-taking constructor calls arm, which calls __init, while __getDeepCopy makes an empty
 * instance and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class Jrb
    {
        public bool jrc;
        public Jrb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glctxt = ((__GlobalContext)(GlobalContext));
            // The result of arm is discarded, and only its call to __init matters here.
            this.arm(false, false, GlobalContext);
        }
        public Jrb()
        {
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glctxt = ((__GlobalContext)(GlobalContext));
            this.jrc = false;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glctxt = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Jrb __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Jrb();
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // obj must be a Jrb or the cast throws InvalidCastException, and a null obj throws
            // when jrc is read.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Jrb __obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Jrb)(obj));
            this.jrc = __obj.jrc;
        }
        public virtual bool arm(bool dfa, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // In this class __init sets jrc to false, and arm never reads dfa or baj.
            this.__init(GlobalContext);
            bool arm;
            arm = false;
            return arm;
        }
    }
}
