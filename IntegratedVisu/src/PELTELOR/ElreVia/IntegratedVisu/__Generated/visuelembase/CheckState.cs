using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The BOOL animation state of an element (the callers' names; no other line names it): a
    /// setter key writes the bound value cz, and the element hands its own flag in as da, calls
    /// alb and takes da back, as it does with ShortPairState's SavedValue and Commit. So alb is
    /// the BOOL form of ShortPairState.Commit (da takes cz), and cs the checksum that the element
    /// adds to its update counter (ButtonElement's IsPressed, VisuElement2's IsLowered, Hof's hos).
    /// </summary>
    public class CheckState
    {
        public bool cz;
        public bool da;

        public CheckState(IGlobalContext GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.cz = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            CheckState tmp = new CheckState(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            CheckState f = (CheckState)obj;
            this.cz = f.cz;
            this.da = f.da;
        }

        public virtual long __checksum()
        {
            long checksum = 0;
            checksum += __Rotate.ror(this.cz ? 1L : 0L, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror(this.da ? 1L : 0L, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            return checksum;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }

        public virtual void alb(IGlobalContext GlobalContext)
        {
            this.da = this.cz;
        }

        public virtual long cs(IGlobalContext GlobalContext)
        {
            return __checksum();
        }
    }
}
