/*
 * Keeps a reference array of IVisualElementIEC elements, a short array and a short value, and
 * resets, copies and duplicates them. The constructor calls arm, which resets every field through
 * __init. __getDeepCopy builds a fresh instance and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    using System.Windows.Forms;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
    
    public class Hsb {
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ahx;
        public short[] hsc;
        public short wn;
        /// <summary>
        /// The cast throws InvalidCastException when GlobalContext is not a __GlobalContext, before
        /// any field is set.
        /// </summary>
        public Hsb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
            return;
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            this.ahx = null;
            this.hsc = null;
            this.wn = 0;
            return;
        }
        /// <summary>
        /// The new object first passes through the constructor's reset, then __MOVE overwrites all
        /// three fields with this object's values.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hsb __theObj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hsb(GlobalContext);
            __theObj.__MOVE(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hsb)(this)), GlobalContext);
            return __theObj;
        }
        /// <summary>
        /// obj must be an Hsb, or the cast throws. Only the array references are copied, so
        /// afterwards both objects share the same ahx and hsc arrays.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hsb __tmp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hsb)(obj));
            this.ahx = __tmp.ahx;
            this.hsc = __tmp.hsc;
            this.wn = __tmp.wn;
            return;
        }
        /// <summary>
        /// csv and baj are not read. The result is always false once __init has nulled both arrays
        /// and set wn to zero.
        /// </summary>
        public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool __ret__ = false;
            return __ret__;
        }
    }
}
