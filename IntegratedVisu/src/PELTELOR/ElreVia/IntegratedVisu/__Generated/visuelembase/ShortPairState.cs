/*
 * Holds a current short and a saved copy of it. Commit copies CurrentValue into SavedValue, and
 * the checksum folds in both values in that order. __init resets only CurrentValue, so a Reset
 * after a Commit leaves the last committed SavedValue in place.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ShortPairState
    {
        public short CurrentValue;
        public short SavedValue;

        public ShortPairState(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            this.CurrentValue = 0;
        }

        // Deep copy of struct instance
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            ShortPairState tmp = new ShortPairState(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        /// <summary>
        /// Both shorts are copied by value, so the copy does not depend on the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ShortPairState f = (ShortPairState)obj;
            this.CurrentValue = f.CurrentValue;
            this.SavedValue = f.SavedValue;
        }

        // checksum method
        public virtual long __checksum()
        {
            // The seed is 0. Two instances with equal values therefore give the same checksum.
            long checksum = 0;
            // The short is sign-extended to long before rotation, so a negative value such as -1
            // enters with all bits set.
            checksum += __Rotate.ror((long)this.CurrentValue, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror((long)this.SavedValue, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            return checksum;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        public virtual void Commit(IGlobalContext GlobalContext)
        {
            // Afterwards the pair holds equal values until CurrentValue is written again. For
            // example, CurrentValue 7 and SavedValue 3 become 7 and 7.
            this.SavedValue = this.CurrentValue;
        }

        public virtual long GetChecksum(IGlobalContext GlobalContext)
        {
            return __checksum();
        }
    }
}
