/*
 * Pairs a tooltip held as a char array, agz, with its ID in the __IecString mar, using the same
 * lifecycle as Map. Construction goes through arm to __init, which creates mar but leaves agz
 * null. A deep copy clones the array and fills a newly created mar from the source's.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Maq
    {
        
        public char[] agz;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString mar;
        
        public Maq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Only mar is reset here; agz keeps whatever array it held, so calling arm again does
            // not clear the tooltip text.
            this.mar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The constructor gives this copy its own mar, which __MOVE below fills.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Maq __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Maq(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not a Maq.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Maq temp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Maq)(obj));
            // The array is cloned, so a deep copy and its source hold separate characters.
            this.agz = temp.agz == null ? null : (char[])temp.agz.Clone();
            // Writes into the existing mar rather than sharing the source's object, which relies
            // on construction or __init having created mar first.
            this.mar.__MOVE(temp.mar);
        }
        
        public virtual bool arm(bool cyt, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Replaces mar with an empty ID and always returns false; agz is not touched.
            this.__init(GlobalContext);
            bool RETVAL = false;
            return RETVAL;
        }
    }
}
