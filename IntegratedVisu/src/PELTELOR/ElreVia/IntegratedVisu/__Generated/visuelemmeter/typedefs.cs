/*
 * Holds four numeric fields with fixed defaults, plus a class of two short constants. Construction
 * runs arm, which calls __init to load the defaults. A deep copy builds a new instance that way
 * and then overwrites every field from the source through __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    public class Lvs
    {
        public short axh;
        public long ltf;
        public short lun;
        public short luo;

        public Lvs(IGlobalContext GlobalContext)
        {
            __GlobalContext __LocalContext = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __LocalContext = (__GlobalContext)GlobalContext;
            axh = 0;
            // The field is a 64-bit long, so this holds 4294967295, not -1.
            ltf = 0xFFFFFFFF;
            lun = 220;
            luo = -40;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __LocalContext = (__GlobalContext)GlobalContext;
            Lvs __result__ = new Lvs(GlobalContext);
            __result__.__MOVE(this, GlobalContext);
            return __result__;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-Lvs argument makes this cast throw, and a null one fails at the first field
            // read.
            Lvs __source = (Lvs)obj;
            axh = __source.axh;
            ltf = __source.ltf;
            lun = __source.lun;
            luo = __source.luo;
        }
        /// <summary>
        /// Both flags are ignored; the call resets all fields through __init and always returns
        /// false.
        /// </summary>
        public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool clw = false;
            return clw;
        }
    }
    public class Lvt
    {
        public const short Lvu = 6;
        public const short Lvv = 7;
    }
}
