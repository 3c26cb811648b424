/*
 * Holds a long timestamp, a long duration and an optional array of short values. The constructor
 * runs Reset, which clears all three through __init, leaving Values null. __getDeepCopy creates
 * such an empty instance and then fills it from the source through __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ValueBlock {
        #region Auto initialize
        public ValueBlock(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Timestamp = 0;
            this.Values = null;
            Duration = 0;
        }

        /// <summary>
        /// The copy gets its own Values array, because __MOVE copies the elements,
        /// not the reference.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            ValueBlock new_structure = new ValueBlock(GlobalContext);
            new_structure.__MOVE(this, GlobalContext);
            return new_structure;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ValueBlock other = (ValueBlock)obj;
            // Values is copied element by element, so writes through one block's array do not
            // show in the other.
            Timestamp = other.Timestamp;
            // Array
            Values = other.Values == null ? null : (short[])other.Values.Clone();
            Duration = other.Duration;
        }

        /// <summary>
        /// retain and copy are not read; the call only reruns __init and always returns false.
        /// </summary>
        public virtual bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
        #endregion

        public long Timestamp;
        /// <summary>
        /// May be null, which is its state after __init and after a move from a block without
        /// values.
        /// </summary>
        public short[] Values;
        public long Duration;
    }
}
