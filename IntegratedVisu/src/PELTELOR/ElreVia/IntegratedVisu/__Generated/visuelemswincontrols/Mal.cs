/*
 * Wraps a single Man in mam and gives it the same lifecycle as the other records: construction
 * runs arm, which runs __init and creates a new Man, and a deep copy gives the new Mal its own
 * duplicate of the source's Man instead of sharing that object.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Mal
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Man mam;
        
        public Mal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Each call replaces mam with a fresh Man, so calling arm or __init discards whatever
            // the old Man held.
            this.mam = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Man(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The constructor already creates a Man, which __MOVE below then replaces with the
            // duplicate.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mal __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mal(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mal temp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mal)(obj));
            // The duplicate comes from Man's own __getDeepCopy, so how deep the copy goes depends
            // on Man; a null temp.mam throws NullReferenceException, and an obj that is not a Mal
            // throws InvalidCastException.
            this.mam = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Man)(temp.mam.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool cyt, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Resets mam and then always returns false.
            this.__init(GlobalContext);
            bool RETVAL = false;
            return RETVAL;
        }
    }
}
