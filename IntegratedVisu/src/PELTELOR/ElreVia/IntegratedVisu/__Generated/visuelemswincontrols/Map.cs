/*
 * Pairs a text held as a char array, np, with a text ID held in the __IecString irn. Construction
 * runs arm and then __init, which creates irn but leaves np null. __getDeepCopy gives the copy its
 * own clone of the array and its own irn, filled from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Map
    {
        
        public char[] np;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString irn;
        
        public Map(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Only irn is reset: a new empty __IecString replaces the old one, while np keeps its
            // array across later arm or __init calls.
            this.irn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The constructor creates this copy's irn, which __MOVE below fills from the source.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Map __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Map(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException when obj is not a Map.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Map temp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Map)(obj));
            // The array is cloned, so a deep copy and its source hold separate characters.
            this.np = temp.np == null ? null : (char[])temp.np.Clone();
            // Copies into this instance's existing irn instead of taking the source's reference,
            // so irn must already be set, as construction and __init ensure.
            this.irn.__MOVE(temp.irn);
        }
        
        public virtual bool arm(bool cyt, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Resets irn and then always returns false; np is left as it is.
            this.__init(GlobalContext);
            bool RETVAL = false;
            return RETVAL;
        }
    }
}
