/*
 * Holds a long and a bool under a reset, copy and duplicate scheme that Mac extends: __init zeroes
 * both fields, __MOVE copies them from another instance, and __getDeepCopy pairs a blank instance
 * with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Mad
    {
        
        public long cs;
        
        public bool ifg;
        
        public Mad(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The virtual arm calls the virtual __init, so a subclass's __init override runs here,
            // before the subclass constructor body.
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Needs no context; cs stays 0 and ifg false by C# defaults, the same values __init would
        /// set.
        /// </summary>
        public Mad()
        {
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.cs = 0;
            this.ifg = false;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Builds a plain Mad, so a subclass that does not override this method would lose its
            // own fields in the copy; Mac overrides it.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mad __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mad();
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException when obj is not a Mad or a subclass of it.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mad temp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mad)(obj));
            this.cs = temp.cs;
            this.ifg = temp.ifg;
        }
        
        public virtual bool arm(bool cyt, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            // The result is always false once the fields are reset.
            bool RETVAL = false;
            return RETVAL;
        }
    }
}
