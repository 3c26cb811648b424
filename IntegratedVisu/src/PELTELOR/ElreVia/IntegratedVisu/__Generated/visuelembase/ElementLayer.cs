/*
 * Stores a layer number and an offset for an element and combines them into a checksum. The
 * context constructor runs Activate, so __init sets Layer to 1 and Offset to 0. The parameterless
 * constructor leaves Layer at 0; __getDeepCopy uses it and then fills the new object through
 * __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public unsafe class ElementLayer {
        public short Layer;
        public long Offset;
        public ElementLayer(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        public ElementLayer() {
            
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Layer = 1;
            Offset = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            var res =  new ElementLayer();
            res.__MOVE(this, GlobalContext);
            return res;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            ElementLayer _ElementLayer = (ElementLayer)obj;
            Layer = _ElementLayer.Layer;
            Offset = _ElementLayer.Offset;
        }
        /// <summary>
        /// Layer is widened to long, passed through __Rotate.ror with 2 and 32 and added to the
        /// total, which then goes through __Rotate.ror with 3 and 32. Offset follows the same two
        /// steps, so swapping the fields would change the result.
        /// </summary>
        public virtual long __checksum() {
            long RETVAL;
            RETVAL = 0;
            RETVAL = RETVAL + __Rotate.ror((long)Layer, 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror(Offset, 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            return RETVAL;
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool RETVAL;
            RETVAL = false;
            return RETVAL;
        }
    }
}
