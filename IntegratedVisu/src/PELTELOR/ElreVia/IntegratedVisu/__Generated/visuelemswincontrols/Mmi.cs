/*
 * Holds a character array and an IEC string. Construction runs arm, which calls __init to create
 * the string. A deep copy builds a new instance, then moves the source's fields into it.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Mmi
    {
        public char[] np;
        public __IecString jcm;
        #region CONSTRUCTORS 
        public Mmi(IGlobalContext GlobalContext)
        {
            __GlobalContext _GlobalContext = (__GlobalContext)GlobalContext;
            // Going through arm ensures jcm exists before any later __MOVE call uses it.
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _GlobalContext = (__GlobalContext)GlobalContext;
            jcm = new __IecString();
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _GlobalContext = (__GlobalContext)GlobalContext;
            // Constructing first gives the copy its own jcm for __MOVE to fill.
            Mmi _out = new Mmi(GlobalContext);
            _out.__MOVE(this, GlobalContext);
            return _out;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // np is a reference assignment, so both instances share one array.
            Mmi obj2 = (Mmi)obj; np = obj2.np; jcm.__MOVE(obj2.jcm);
        }
        #endregion CONSTRUCTORS 
        #region METHODS 
        /// <summary>
        /// Ignores dbd and baj, resets jcm through __init, and returns false.
        /// </summary>
        public virtual bool arm(bool dbd, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _out = false;
            return _out;
        }
        #endregion METHODS 
    }
}
