/*
 * Holds two OnlineVariableValue slots, grh and gri, that start empty: the constructor calls arm,
 * which runs __init to null both fields and returns false. __getDeepCopy builds a fresh Grg that
 * way, then uses __MOVE to take over the source's two field values, so the copy ends up matching
 * the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces;
    
    public class Grg
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue grh;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gri;
        
        public Grg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _localContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _localContext = ((__GlobalContext)(GlobalContext));
            grh = null;
            gri = null;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _localContext = ((__GlobalContext)(GlobalContext));
            Grg __tmpValue = new Grg(GlobalContext);
            __tmpValue.__MOVE(this, GlobalContext);
            return __tmpValue;
        }
        
        /// <summary>
        /// Casting obj to Grg throws InvalidCastException for any other type, and a null obj fails
        /// at the first field read.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Grg varObj = ((Grg)(obj));
            this.grh = varObj.grh;
            this.gri = varObj.gri;
        }
        
        /// <summary>
        /// Each call resets grh and gri to null through __init before returning, so calling it on a
        /// filled instance clears it; the result is false whatever crs and baj are.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            {
                return arm;
            }
        }
    }
}
