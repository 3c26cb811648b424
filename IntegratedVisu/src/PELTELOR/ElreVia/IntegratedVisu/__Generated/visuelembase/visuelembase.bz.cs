/*
 * Holds a pair of short X and Y offsets. The constructor that takes a context runs Reset and
 * __init to zero both. The parameterless constructor skips that step, leaving them at the C#
 * default, which is also zero. __getDeepCopy uses the parameterless constructor and then copies X
 * and Y through __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class Offsets {
        #region Auto initialize
        public Offsets(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        /// <summary>
        /// Lets __getDeepCopy build an instance without a context, because __MOVE overwrites both
        /// fields right after.
        /// </summary>
        public Offsets() { }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.X = 0;
            this.Y = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            Offsets new_structure = new Offsets();
            new_structure.__MOVE(this, GlobalContext);
            return new_structure;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Offsets other = (Offsets)obj;
            X = other.X;
            Y = other.Y;
        }

        public virtual bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
        #endregion

        public short X;
        public short Y;
    }
}
